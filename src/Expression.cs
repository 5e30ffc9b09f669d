using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    /// <summary>
    /// Body text and language name of a condition or value. Both are strings and are copied by
    /// reference.
    /// </summary>
    [Serializable]
    public class Expression : SupportingElement, ICopiable, ICloneable
    {
        #region Private members

        private string expressionBody;
        private string expressionLanguage;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the expression body.
        /// </summary>
        /// <value>The expression body.</value>
        public string ExpressionBody
        {
            get { return expressionBody; }
            set { expressionBody = value; }
        }

        /// <summary>
        /// Gets or sets the expression language.
        /// </summary>
        /// <value>The expression language.</value>
        public string ExpressionLanguage
        {
            get { return expressionLanguage; }
            set { expressionLanguage = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Expression"/> class.
        /// </summary>
        public Expression()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Expression"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public Expression(Expression prototype)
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
            Expression t = obj as Expression;
            if (t != null)
            {
                expressionBody = t.expressionBody;
                expressionLanguage = t.expressionLanguage;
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
            return new Expression(this);
        }

        #endregion
    }
}
