/*
 * Abstract base that fixes the gateway type to exclusive and leaves each subclass to report its
 * exclusive kind through ExclusiveType.
 */
using System;
using System.Xml.Serialization;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public abstract class ExclusiveGateway : Gateway {
        public abstract ExclusiveType ExclusiveType { get; }

        #region Constructors
        public ExclusiveGateway() : base() { }
        public ExclusiveGateway(ExclusiveGateway prototype) : base(prototype) { }
        #endregion

        public override GatewayType GatewayType {
            get { return GatewayType.Exclusive; }
        }
    }
}
