using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    [Serializable]
    public class TimerEventDetail : EventDetail, ICopiable, ICloneable
    {
        #region Private members

        /// <summary>
        /// Either field may be null. CopyFrom clones only the non-null ones and keeps the target's
        /// value otherwise.
        /// </summary>
        TimeDateExpression timeDate;
        TimeDateExpression timeCycle;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the event detail.
        /// </summary>
        /// <value>The type of the event detail.</value>
        public override EventDetailType EventDetailType
        {
            get { return EventDetailType.Timer; }
        }

        /// <summary>
        /// Gets or sets the time date.
        /// </summary>
        /// <value>The time date.</value>
        public TimeDateExpression TimeDate
        {
            get { return timeDate; }
            set { timeDate = value; }
        }

        /// <summary>
        /// Gets or sets the time cycle.
        /// </summary>
        /// <value>The time cycle.</value>
        public TimeDateExpression TimeCycle
        {
            get { return timeCycle; }
            set { timeCycle = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimerEventDetail"/> class.
        /// </summary>
        public TimerEventDetail()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimerEventDetail"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public TimerEventDetail(TimerEventDetail prototype)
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
            TimerEventDetail t = obj as TimerEventDetail;
            if (t != null)
            {
                if (t.timeDate != null)
                {
                    // The cast holds because TimeDateExpression overrides Clone to return its own
                    // type.
                    timeDate = (TimeDateExpression)t.timeDate.Clone();
                }
                if (t.timeCycle != null)
                {
                    timeCycle = (TimeDateExpression)t.timeCycle.Clone();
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
            return new TimerEventDetail(this);
        }

        #endregion
    }
}
