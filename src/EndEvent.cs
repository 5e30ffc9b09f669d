using System;
using System.Drawing;
using PrireNor.PM.Common;
namespace PrireNor.PM.BPMN
{
	/// <summary>
	/// Descripción resumida de EndEvent.
	/// </summary>
    [Serializable]
	public class EndEvent : Event, ICopiable, ICloneable
	{
        #region Private members

        /// <summary>
        /// Created lazily, so Result never returns null.
        /// </summary>
        private EventDetailCollection result;
		#endregion

        #region Properties

        /// <summary>
        /// Gets the type of the event.
        /// </summary>
        /// <value>The type of the event.</value>
        public override EventType EventType
        {
            get
            {
                return EventType.End;
            }
        }
        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        [PropertyAttribute(false, false, "General", 3)]
        public EventDetailCollection Result
        {
            get
            {
                if (result == null)
                {
                    result = new EventDetailCollection();
                }
                return result;
            }
            set { result = value; }
        }
        /// <summary>
        /// Gets the default graphical propeties.
        /// </summary>
        /// <value>The default graphical properties.</value>
        public override GraphicalProperties DefaultGraphicalProperties
        {
            get
            {
                // Starts from the base defaults and overrides only the colours, so the size and
                // other settings still come from the base class.
                GraphicalProperties retorno = base.DefaultGraphicalProperties;
                retorno.BorderColor = Color.FromArgb(0x99, 0, 0);
                retorno.BackgroundColor = Color.FromArgb(0xEE, 0xAA, 0xAA);
                return retorno;
            }
        }
        #endregion
        #region Constructors

       /// <summary>
       /// Initializes a new instance of the <see cref="EndEvent"/> class.
       /// </summary>
        public EndEvent():base()
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="EndEvent"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public EndEvent(EndEvent prototype)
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
            EndEvent t = obj as EndEvent;
            if (t != null)
            {
                // The target's results are cleared, then each source detail is cloned. The copy
                // replaces the list and shares no details.
                Result.Clear();
                foreach (EventDetail ed in t.Result)
                {
                    Result.Add((EventDetail)ed.Clone());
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
            return new EndEvent(this);
        }

        #endregion
    }
}
