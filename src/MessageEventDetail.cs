/*
 * Event detail of the message kind, holding a message, an implementation and a throw flag. Copying
 * clones the message so that each detail owns its own Message, and shares the implementation by
 * reference.
 */
using System;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class MessageEventDetail : EventDetail, ICopiable, System.ICloneable {
        private Message message;
        private Implementation implementation;
        private bool isThrow = false;

        public MessageEventDetail() : base() {}
        public MessageEventDetail(MessageEventDetail prototype) : base(prototype){}

        /// <summary>
        /// Fixed to the message kind for every instance, independent of any field.
        /// </summary>
        public override EventDetailType EventDetailType {
            get { return EventDetailType.Message; }
        }
        public Message Message {
            get { return message; }
            set { message = value; }
        }
        public Implementation Implementation {
            get { return implementation; }
            set { implementation = value; }
        }
        public bool IsThrow {
            get { return isThrow; }
            set { isThrow = value; }
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            MessageEventDetail messageEventDetail = obj as MessageEventDetail;
            if (messageEventDetail != null) {
                if (messageEventDetail.message != null) {
                    // Cloned rather than shared, so edits to one detail's message do not reach the
                    // other.
                    this.message = (Message)messageEventDetail.Message.Clone();
                }
                // The implementation is shared by reference, so both details point at the same
                // Implementation object.
                this.implementation = messageEventDetail.implementation;
                this.isThrow = messageEventDetail.isThrow;
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new MessageEventDetail(this);
        }

        #endregion
    }
}
