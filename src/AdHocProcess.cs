using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    [Serializable]
    public class AdHocProcess : Process, ICopiable, ICloneable
    {
        #region Private members

        /// <summary>
        /// New ad hoc processes default to parallel ordering.
        /// </summary>
        AdHocOrdering adHocOrdering = AdHocOrdering.Parallel;
        Expression adHocCompletionConditon;
        #endregion
        #region Public Members

        public AdHocProcess()
        {
        }

        public AdHocProcess(AdHocProcess prototype)
            : base(prototype)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the ad hoc ordering.
        /// </summary>
        /// <value>The ad hoc ordering.</value>
        public AdHocOrdering AdHocOrdering
        {
            get { return adHocOrdering; }
            set { adHocOrdering = value; }
        }

        /// <summary>
        /// Gets or sets the ad hoc completion conditon.
        /// </summary>
        /// <value>The ad hoc completion conditon.</value>
        public Expression AdHocCompletionConditon
        {
            get { return adHocCompletionConditon; }
            set { adHocCompletionConditon = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="AdHocProcess"/> is ad hoc.
        /// </summary>
        /// <value><c>true</c> if ad hoc; otherwise, <c>false</c>.</value>
        public override bool AdHoc
        {
            get
            {
                return true;
            }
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
            AdHocProcess t = obj as AdHocProcess;
            if (t != null)
            {
                adHocOrdering = t.adHocOrdering;
                // A null condition on the source leaves the target's current condition in place
                // instead of clearing it.
                if (t.adHocCompletionConditon != null)
                {
                    adHocCompletionConditon = (Expression)t.adHocCompletionConditon.Clone();
                }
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
            return new AdHocProcess(this);
        }

        #endregion
    }
}
