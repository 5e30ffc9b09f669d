using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    [Serializable]
    public class ReferenceSubProcess : SubProcess, ICopiable, ICloneable
    {
        #region Private members

        private SubProcess subProcessRef;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the sub process.
        /// </summary>
        /// <value>The type of the sub process.</value>
        public override SubProcessType SubProcessType
        {
            get
            {
                return SubProcessType.Reference;
            }
        }

        /// <summary>
        /// Gets or sets the sub process ref.
        /// </summary>
        /// <value>The sub process ref.</value>
        public SubProcess SubProcessRef
        {
            get { return subProcessRef; }
            set { subProcessRef = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceSubProcess"/> class.
        /// </summary>
        public ReferenceSubProcess()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceSubProcess"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public ReferenceSubProcess(ReferenceSubProcess prototype)
            : base(prototype)
        {
        }
        #endregion

        #region ICopiable Members

        /// <summary>
        /// Copies from.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public override void CopyFrom(object obj)
        {
            base.CopyFrom(obj);
            ReferenceSubProcess t = obj as ReferenceSubProcess;
            if (t != null)
            {
                // Shallow on purpose for a reference: the copy points at the same sub-process
                // object.
                subProcessRef = t.subProcessRef;
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return new ReferenceSubProcess(this);
        }

        #endregion
    }
}
