using System;
using PrireNor.PM.Common;
namespace PrireNor.PM.BPMN
{
    /// <summary>
    /// Summary description for Association.
    /// </summary>
    [Serializable]
    public class Association : ConnectingObject, ICopiable, ICloneable
    {
        #region Private members

        /// <summary>
        /// Copied by value in CopyFrom.
        /// </summary>
        Direction direction;

        #endregion
        #region Public Members

        public Association()
        {
        }

        public Association(Association prototype)
            : base(prototype)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>The direction.</value>
        public Direction Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Gets the type of the connecting object.
        /// </summary>
        /// <value>The type of the connecting object.</value>
        public override ConnectingObjectType ConnectingObjectType
        {
            // Fixed per type. Callers can tell connector kinds apart without type checks.
            get { return ConnectingObjectType.Association; }
        }

        #endregion

        #region ICopiable Members

        /// <summary>
        /// Copies from.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public override void CopyFrom(object obj)
        {
            // Base state such as the connector points is copied first. Then the association's own
            // field is copied.
            base.CopyFrom(obj);
            Association t = obj as Association;
            if (t != null)
            {
                direction = t.direction;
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
            return new Association(this);
        }

        #endregion
    }
}
