/*
 * An exclusive gateway that reports the data kind and carries a marker-visibility flag and an
 * optional default gate. Copying relies on the base gateway copy to bring the gate list up to date
 * first. It then re-resolves the default gate among this gateway's own gates, so the order of
 * those two steps matters.
 */
using System;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class DataBasedGateway : ExclusiveGateway, ICopiable, System.ICloneable {
        private bool markerVisible = false;
        private Gate defaultGate;

        public DataBasedGateway() : base() { }
        public DataBasedGateway(DataBasedGateway prototype) : base(prototype) { }

        public override ExclusiveType ExclusiveType {
            get { return ExclusiveType.Data; }
        }
        public Gate DefaultGate {
            get { return defaultGate; }
            set { defaultGate = value; }
        }
        public bool MarkerVisible {
            get { return markerVisible; }
            set { markerVisible = value; }
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            DataBasedGateway dataBasedGateway = obj as DataBasedGateway;
            if (dataBasedGateway != null) {
                // Cleared first, so a source with no default, or one whose default matches none of
                // this gateway's gates, leaves no stale default behind.
                this.defaultGate = null;
                this.MarkerVisible = dataBasedGateway.MarkerVisible;
                if (dataBasedGateway.defaultGate != null) {
                    // Matched by outgoing sequence flow Id, so the default refers to a gate owned
                    // by this gateway rather than to the source's Gate instance.
                    foreach (Gate gate in this.Gates) {
                        if (gate.OutgoingSequenceFlowRef.Id.CompareTo(dataBasedGateway.defaultGate.OutgoingSequenceFlowRef.Id) == 0) {
                            this.defaultGate = gate;
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new DataBasedGateway(this);
        }

        #endregion
    }
}
