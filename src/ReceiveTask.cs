using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    [Serializable]
    public class ReceiveTask : Task, ICopiable, ICloneable
    {
        #region Private members

        /// <summary>
        /// A non-null message is cloned, so the copy owns its own message. A null on the source
        /// keeps the target's current message.
        /// </summary>
        private Message messageRef;
        private bool instantiate;
        private Implementation implementation;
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
                return TaskType.Receive;
            }
        }
        /// <summary>
        /// Gets or sets the message ref.
        /// </summary>
        /// <value>The message ref.</value>
        public Message MessageRef
        {
            get { return messageRef; }
            set { messageRef = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [instantiate].
        /// </summary>
        /// <value><c>true</c> if [instantiate]; otherwise, <c>false</c>.</value>
        public bool Instantiate
        {
            get { return instantiate; }
            set { instantiate = value; }
        }

        /// <summary>
        /// Gets or sets the implementation.
        /// </summary>
        /// <value>The implementation.</value>
        public Implementation Implementation
        {
            get { return implementation; }
            set { implementation = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiveTask"/> class.
        /// </summary>
        public ReceiveTask()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiveTask"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public ReceiveTask(ReceiveTask prototype)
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
            ReceiveTask t = obj as ReceiveTask;
            if (t != null)
            {
                if (t.messageRef != null)
                {
                    messageRef = (Message)t.messageRef.Clone();
                }
                instantiate = t.instantiate;
                // Copied by assignment, without cloning.
                implementation = t.implementation;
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
            return new ReceiveTask(this);
        }

        #endregion
    }
}
