using System;
using PrireNor.PM.Common;
namespace PrireNor.PM.BPMN
{
    [Serializable]
    public class ScriptTask : Task, ICopiable, ICloneable
    {
        #region Private members

        /// <summary>
        /// Script text, copied by reference in CopyFrom.
        /// </summary>
        private string script;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the task.
        /// </summary>
        /// <value>The type of the task.</value>
        public override TaskType TaskType
        {
            get
            {
                return TaskType.Script;
            }
        }

        /// <summary>
        /// Gets or sets the script.
        /// </summary>
        /// <value>The script.</value>
        public string Script
        {
            get { return script; }
            set { script = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptTask"/> class.
        /// </summary>
        public ScriptTask()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptTask"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public ScriptTask(ScriptTask prototype)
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
            ScriptTask t = obj as ScriptTask;
            if (t != null)
            {
                script = t.script;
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
            return new ScriptTask(this);
        }

        #endregion
    }
}
