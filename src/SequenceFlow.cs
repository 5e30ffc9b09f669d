using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    /// <summary>
    /// Summary description for SequenceFlow.
    /// </summary>
    [Serializable]
    public class SequenceFlow : ConnectingObject, ICopiable, ICloneable
    {
        #region Private members

        private ConditionType conditionType;
        private Expression conditionExpression;
        #endregion
        #region Public Members

        public SequenceFlow()
        {
        }

        public SequenceFlow(SequenceFlow prototype)
            : base(prototype)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the type of the condition.
        /// </summary>
        /// <value>The type of the condition.</value>
        public ConditionType ConditionType
        {
            get { return conditionType; }
            set { conditionType = value; }
        }

        /// <summary>
        /// Gets or sets the condition expression.
        /// </summary>
        /// <value>The condition expression.</value>
        public Expression ConditionExpression
        {
            get { return conditionExpression; }
            set { conditionExpression = value; }
        }

        /// <summary>
        /// Gets the type of the connecting object.
        /// </summary>
        /// <value>The type of the connecting object.</value>
        public override ConnectingObjectType ConnectingObjectType
        {
            get { return ConnectingObjectType.SequenceFlow; }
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
            SequenceFlow t = obj as SequenceFlow;
            if (t != null)
            {
                conditionType = t.conditionType;
                // Unlike the other CopyFrom methods, a null source condition clears the target's
                // condition, so a copy never keeps a stale condition.
                if (t.conditionExpression != null)
                {
                    conditionExpression = (Expression)t.conditionExpression.Clone();
                }
                else
                {
                    conditionExpression = null;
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
            return new SequenceFlow(this);
        }

        #endregion
    }
}
