/*
 * Identifies a process participant through either a role or an entity reference; both references
 * are shared when copying. Its type is derived rather than stored, and a set role takes
 * precedence.
 */
using System;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class Participant : SupportingElement, ICopiable, System.ICloneable {
        private Role roleRef;
        private Entity entityRef;

        public Participant() : base() { }
        public Participant(Participant prototype) : base(prototype) { }

        public ParticipantType ParticipantType {
            get {
                // The role is checked first: with both references set the type is Role, and with
                // neither set it is Entity.
                if (this.roleRef != null) {
                    return ParticipantType.Role;
                }
                else {
                    return ParticipantType.Entity;
                }
            }
        }

        public Role RoleRef {
            get { return roleRef; }
            set { roleRef = value; }
        }
        public Entity EntityRef {
            get { return entityRef; }
            set { entityRef = value; }
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            Participant participant = obj as Participant;
            if (participant != null) {
                this.roleRef = participant.roleRef;
                this.entityRef = participant.entityRef;
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new Participant(this);
        }

        #endregion
    }
}
