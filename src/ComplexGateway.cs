namespace PrireNor.PM.BPMN
{
  // Defines complex ways of how the Gateway handles incoming and outgoing flow.
  [System.SerializableAttribute()]
  public class ComplexGateway : Gateway, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    /// <summary>
    /// Null means no condition; CopyFrom then leaves this side's value untouched.
    /// </summary>
    private Expression incomingCondition; // The condition under which the Gateway waits for incoming flow from all non-ready connections.
    private Expression outgoingCondition; // The condition under which outgoing connections are evaluated.
    #endregion

    #region Accessor Functions
    public override GatewayType GatewayType
    {
      get
      {
        return GatewayType.Complex;
      }
    }
    public Expression IncomingCondition
    {
      get
      {
        return this.incomingCondition;
      }
      set
      {
        this.incomingCondition = value;
      }
    }
    public Expression OutgoingCondition
    {
      get
      {
        return this.outgoingCondition;
      }
      set
      {
        this.outgoingCondition = value;
      }
    }
    #endregion

    #region Member Functions
    public ComplexGateway()
    {
    }
    public ComplexGateway(ComplexGateway prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    /// <summary>
    /// Each condition is cloned only when the source has one, so a null in the source does not
    /// clear an existing condition here.
    /// </summary>
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      ComplexGateway cg = obj as ComplexGateway;
      if (cg != null)
      {
        if (cg.incomingCondition != null)
        {
          // Cloned so that editing the copy's expression leaves the source gateway's expression
          // unchanged.
          this.incomingCondition = (Expression)cg.incomingCondition.Clone();
        }
        if (cg.outgoingCondition != null)
        {
          this.outgoingCondition = (Expression)cg.outgoingCondition.Clone();
        }
      }
    }
    public override object Clone()
    {
      return new ComplexGateway(this);
    }
    #endregion
  }
}
