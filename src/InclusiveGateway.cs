/*
 * A gateway of the Inclusive kind whose default path is one of the Gates in its own Gates list.
 */
namespace PrireNor.PM.BPMN
{
  // Used to create alternative Paths within the Flow; however, all Paths can be traversed if the conditions allow it.
  [System.SerializableAttribute()]
  public class InclusiveGateway : Gateway, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private Gate defaultGate; // The default Path of the Gateway.
    #endregion

    #region Accessor Functions
    public override GatewayType GatewayType
    {
      get
      {
        return GatewayType.Inclusive;
      }
    }
    public Gate DefaultGate
    {
      get
      {
        return defaultGate;
      }
      set
      {
        this.defaultGate = value;
      }
    }
    #endregion

    #region Member Functions
    public InclusiveGateway()
    {
    }
    public InclusiveGateway(InclusiveGateway prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      InclusiveGateway og = obj as InclusiveGateway;
      if (og != null)
      {
        // Cleared first, so a source with no default, or a default with no match here, leaves
        // none. After base.CopyFrom, the loop picks the first of this gateway's Gates whose
        // outgoing sequence flow Id equals that of the source's default. For example, if the
        // source default uses flow "F2" and this gateway's gates use "F1" and "F2", the second
        // gate becomes the default.
        this.defaultGate = null;
        if (og.defaultGate != null)
        {
          foreach (Gate g in this.Gates)
          {
            if (g.OutgoingSequenceFlowRef.Id.CompareTo(og.defaultGate.OutgoingSequenceFlowRef.Id) == 0)
            {
              this.defaultGate = g;
              break;
            }
          }
        }
      }
    }
    public override object Clone()
    {
      return new InclusiveGateway(this);
    }
    #endregion
  }
}
