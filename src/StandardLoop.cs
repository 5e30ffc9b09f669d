using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    /// <summary>
    /// Not a graphical element. It has no base CopyFrom, so every field is copied here.
    /// </summary>
    [Serializable]
    public class StandardLoop : ICopiable, ICloneable
    {
        #region Private members

        Expression loopCondition;
        int loopCounter;
        int loopMaximum;
        /// <summary>
        /// Defaults to testing after each iteration.
        /// </summary>
        TestTime testTime = TestTime.After;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the loop condition.
        /// </summary>
        /// <value>The loop condition.</value>
        public Expression LoopCondition
        {
            get { return loopCondition; }
            set { loopCondition = value; }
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
        /// Gets or sets the loop maximum.
        /// </summary>
        /// <value>The loop maximum.</value>
        public int LoopMaximum
        {
            get { return loopMaximum; }
            set { loopMaximum = value; }
        }

        /// <summary>
        /// Gets or sets the test time.
        /// </summary>
        /// <value>The test time.</value>
        public TestTime TestTime
        {
            get { return testTime; }
            set { testTime = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardLoop"/> class.
        /// </summary>
        public StandardLoop()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardLoop"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public StandardLoop(StandardLoop prototype)
        {
            // Runs CopyFrom on a new instance. A null prototype leaves all defaults in place.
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
            StandardLoop t = obj as StandardLoop;
            if (t != null)
            {
                // The condition is cloned and not shared. A null source condition leaves the
                // target's value unchanged.
                if (t.loopCondition != null)
                {
                    loopCondition = (Expression)t.loopCondition.Clone();
                }
                loopCounter = t.loopCounter;
                loopMaximum = t.loopMaximum;
                testTime = t.testTime;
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
            return new StandardLoop(this);
        }

        #endregion
    }
}
