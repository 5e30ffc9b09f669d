/*
 * An exclusive gateway that reports the event kind and adds one flag, Instantiate, which defaults
 * to false. Copying runs the base gateway copy for the gate handling and then takes the flag.
 * Cloning goes through the prototype constructor.
 */
using System;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class EventBasedGateway : ExclusiveGateway, ICopiable, System.ICloneable {
        private bool instantiate = false;

        public EventBasedGateway() : base() { }
        public EventBasedGateway(EventBasedGateway prototype) : base(prototype) { }

        #region Properties
        public override ExclusiveType ExclusiveType {
            get { return ExclusiveType.Event; }
        }

        public bool Instantiate {
            get { return instantiate; }
            set { instantiate = value; }
        }

        #endregion

        #region ICopiable Members
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            EventBasedGateway eventBasedGateway = obj as EventBasedGateway;
            if (eventBasedGateway != null) {
                // Only the flag is taken here; the gates were already handled by the base copy
                // above.
                this.instantiate = eventBasedGateway.instantiate;
            }
        }
        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new EventBasedGateway(this);
        }

        #endregion
    }
}
