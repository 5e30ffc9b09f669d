/*
 * Ties a gateway branch to its outgoing sequence flow and to a list of assignments that is created
 * on first read. Copying keeps this gate's existing flow object when there is one and overwrites
 * that object's contents from the source. The assignments are replaced with clones of the
 * source's.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class Gate : SupportingElement, ICopiable, System.ICloneable {
        private PrireNor.PM.BPMN.SequenceFlow outgoingSequenceFlowRef;
        private List<Assignment> assignments;

        public Gate() : base() { }
        public Gate(Gate prototype) : base(prototype) { }

        public PrireNor.PM.BPMN.SequenceFlow OutgoingSequenceFlowRef {
            get { return outgoingSequenceFlowRef; }
            set { outgoingSequenceFlowRef = value; }
        }

        public List<Assignment> Assignments {
            get {
                if (assignments == null) {
                    assignments = new List<Assignment>();
                }

                return assignments;
            }
            set { assignments = value; }
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            Gate gate = obj as Gate;
            if (gate != null) {
                // Copying into the existing flow updates it in place, so every holder of that same
                // SequenceFlow reference sees the new values.
                if (this.outgoingSequenceFlowRef != null) {
                    this.outgoingSequenceFlowRef.CopyFrom(gate.outgoingSequenceFlowRef);
                }
                else {
                    // With no flow yet, the source's flow is shared by reference rather than
                    // cloned.
                    this.outgoingSequenceFlowRef = gate.outgoingSequenceFlowRef;
                }

                // Cleared first so repeated copies do not accumulate assignments.
                this.Assignments.Clear();
                foreach (Assignment assignment in gate.Assignments) {
                    this.Assignments.Add((Assignment)assignment.Clone());
                }
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new Gate(this);
        }

        #endregion
    }
}
