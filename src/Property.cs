using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    [Serializable]
    public class Property : SupportingElement, ICopiable, ICloneable
    {
        #region Private members

        /// <summary>
        /// The type name is kept as plain text. Value is an Expression and is cloned when copied.
        /// </summary>
        private string type;
        private Expression value;
        private bool correlation;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public Expression Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [correlation].
        /// </summary>
        /// <value><c>true</c> if [correlation]; otherwise, <c>false</c>.</value>
        public bool Correlation
        {
            get { return correlation; }
            set { correlation = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Property"/> class.
        /// </summary>
        public Property()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Property"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public Property(Property prototype)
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
            Property t = obj as Property;
            if (t != null)
            {
                type = t.type;
                // A null source value leaves the target's value unchanged.
                if (t.value != null)
                {
                    this.value = (Expression)t.value.Clone();
                }
                correlation = t.correlation;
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
            return new Property(this);
        }

        #endregion
    }
}
