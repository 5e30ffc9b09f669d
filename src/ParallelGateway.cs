/*
 * A gateway of the parallel type that adds no state, so copying is entirely the base gateway's
 * gate syncing, and cloning uses the prototype constructor.
 */
using System;
using System.Xml.Serialization;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class ParallelGateway : Gateway {
        public ParallelGateway() : base() { }
        public ParallelGateway(ParallelGateway prototype) : base(prototype) { }

        public override GatewayType GatewayType {
            get { return GatewayType.Parallel; }
        }

        #region ICloneable Members

        public override object Clone() {
            return new ParallelGateway(this);
        }

        #endregion
    }
}
