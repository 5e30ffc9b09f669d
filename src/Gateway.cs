/*
 * Abstract base for gateways: it keeps the list of gates, one per outgoing branch, and supplies
 * default drawing values. Gates are identified by the Id of their outgoing sequence flow, both in
 * lookups and when copying from another gateway. Copying syncs gates in place when both sides have
 * the same count and rebuilds the list from clones otherwise.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public abstract class Gateway : PrireNor.PM.BPMN.FlowObject {
        private List<Gate> gates;

        public abstract GatewayType GatewayType { get; }

        protected Gateway() {}
        protected Gateway(Gateway prototype) : base(prototype){}

        #region properties
        public List<Gate> Gates {
            get {
                if (gates == null) {
                    gates = new List<Gate>();
                }

                return gates;
            }
            set { gates = value; }
        }

        public override GraphicalProperties DefaultGraphicalProperties {
            get {
                // Starts from the base defaults, then overrides the two colors and sets a 40 by 40
                // size.
                GraphicalProperties graphicalProperties = base.DefaultGraphicalProperties;
                graphicalProperties.BorderColor = Color.FromArgb(166, 166, 29);
                graphicalProperties.BackgroundColor = Color.FromArgb(255, 255, 204);
                graphicalProperties.Size = new SizeF(40, 40);
                return graphicalProperties;
            }
        }
        #endregion

        /// <summary>
        /// Returns the first gate whose outgoing flow Id compares equal, or null when no gate
        /// matches.
        /// </summary>
        public Gate GetGate(Object outgoingSequenceFlowId) {
            Gate outGate = null;
            foreach(Gate gate in this.Gates) {
                if (gate.OutgoingSequenceFlowRef.Id.CompareTo(outgoingSequenceFlowId) == 0) {
                    outGate = gate;
                    break;
                }
            }

            return outGate;
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            Gateway gateway = obj as Gateway;
            if (gateway != null) {
                // Equal counts: each existing gate copies from the source gate with the same flow
                // Id, and the existing Gate objects are kept. A gate with no matching source gate
                // keeps its current values.
                if (this.Gates.Count == gateway.Gates.Count) {
                    foreach (Gate gate in this.Gates) {
                        foreach (Gate newGate in gateway.Gates) {
                            if (gate.OutgoingSequenceFlowRef.Id.CompareTo(newGate.OutgoingSequenceFlowRef.Id)==0) {
                                gate.CopyFrom(newGate);
                                break;
                            }
                        }
                    }
                }
                else {
                    // Different counts: the list is replaced with clones of the source's gates.
                    this.Gates.Clear();
                    foreach (Gate gate in gateway.Gates) {
                        this.Gates.Add((Gate)gate.Clone());
                    }
                }
            }
        }

        #endregion
    }
}
