using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    /// <summary>
    /// Summary description for MultiInstanceLoop.
    /// </summary>
    [Serializable]
    public class MultiInstanceLoop : ICopiable, ICloneable
    {
        #region Private members

        Expression mI_Condition;
        int loopCounter;
        MI_Ordering mI_Ordering;
        /// <summary>
        /// New loops default to the All flow condition.
        /// </summary>
        MI_FlowCondition mI_FlowCondition = MI_FlowCondition.All;
        Expression complexMI_FlowCondition;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the m I_ condition.
        /// </summary>
        /// <value>The m I_ condition.</value>
        public Expression MI_Condition
        {
            get { return mI_Condition; }
            set { mI_Condition = value; }
        }

        /// <summary>
        /// Gets or sets the loop counter.
        /// </summary>
        /// <value>The loop counter.</value>
        public int LoopCounter
        {
            get { return loopCounter; }
            set { loopCounter = value; }
        }

        /// <summary>
        /// Gets or sets the m I_ ordering.
        /// </summary>
        /// <value>The m I_ ordering.</value>
        public MI_Ordering MI_Ordering
        {
            get { return mI_Ordering; }
            set { mI_Ordering = value; }
        }

        /// <summary>
        /// Gets or sets the m I_ flow condition.
        /// </summary>
        /// <value>The m I_ flow condition.</value>
        public MI_FlowCondition MI_FlowCondition
        {
            get { return mI_FlowCondition; }
            set { mI_FlowCondition = value; }
        }

        /// <summary>
        /// Gets or sets the complex MI_ flow condition.
        /// </summary>
        /// <value>The complex MI_ flow condition.</value>
        public Expression ComplexMI_FlowCondition
        {
            get { return complexMI_FlowCondition; }
            set { complexMI_FlowCondition = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiInstanceLoop"/> class.
        /// </summary>
        public MultiInstanceLoop()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiInstanceLoop"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public MultiInstanceLoop(MultiInstanceLoop prototype)
        {
            // Same pattern as StandardLoop: a null prototype keeps the defaults.
            CopyFrom(prototype);
        }

        #endregion


        #region ICopiable Members

        /// <summary>
        /// Copies from.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public void CopyFrom(object obj)
        {
            MultiInstanceLoop t = obj as MultiInstanceLoop;
            if (t != null)
            {
                // Both expressions are cloned when present. A null on the source keeps the
                // target's current value.
                if (t.mI_Condition != null)
                {
                    mI_Condition = (Expression)t.mI_Condition.Clone();
                }
                loopCounter = t.loopCounter;
                mI_Ordering = t.mI_Ordering;
                mI_FlowCondition = t.mI_FlowCondition;
                if (t.complexMI_FlowCondition != null)
                {
                    complexMI_FlowCondition = (Expression)t.complexMI_FlowCondition.Clone();
                }
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new MultiInstanceLoop(this);
        }

        #endregion
    }
}
