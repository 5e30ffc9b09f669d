/*
 * Describes a message with a list of properties and the participants it comes from and goes to.
 * Copying replaces the properties with clones of the source's, so the two messages edit separate
 * Property objects. The participants are shared by reference.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class Message : SupportingElement, ICopiable, System.ICloneable {
        private List<Property> properties;
        private Participant fromRef;
        private Participant toRef;

        public Message() : base() { }
        public Message(Message prototype) : base(prototype) { }

        public List<Property> Properties {
            get {
                if (properties == null) {
                    properties = new List<Property>();
                }
                
                return properties;
            }
            set { properties = value; }
        }
        public Participant FromRef {
            get { return fromRef; }
            set { fromRef = value; }
        }
        public Participant ToRef {
            get { return toRef; }
            set { toRef = value; }
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            Message message = obj as Message;
            if (message != null) {
                // Cleared before adding, so the result mirrors the source rather than being
                // appended to existing properties.
                this.Properties.Clear();
                foreach (Property property in message.Properties) {
                    this.Properties.Add((Property)property.Clone());
                }
                // Participants are not cloned; both messages point at the same Participant
                // instances.
                this.fromRef = message.fromRef;
                this.toRef = message.toRef;
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new Message(this);
        }
        #endregion
    }
}
