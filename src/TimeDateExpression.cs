using System;

namespace PrireNor.PM.BPMN
{
    /// <summary>
    /// Separate type so timer details can insist on time expressions. It adds no state. The
    /// override keeps Clone from returning a plain Expression.
    /// </summary>
    [Serializable]
    public class TimeDateExpression : Expression
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeDateExpression"/> class.
        /// </summary>
        public TimeDateExpression()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeDateExpression"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public TimeDateExpression(TimeDateExpression prototype)
            : base(prototype)
        {
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return new TimeDateExpression(this);
        }

        #endregion
    }
}
