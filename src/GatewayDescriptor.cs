namespace PrireNor.PM.BPMN
{
  // An enumeration of the GatewayTypes.
  public enum GatewayType
  {
    Exclusive, Inclusive, Complex, Parallel,
  }

  // A structure containing information on a Gateway that can be easily manipulated.
  [System.SerializableAttribute()]
  public struct GatewayDescriptor
  {
    #region Member Variables
    /// <summary>
    /// Selects whether ExclusiveType below is meaningful.
    /// </summary>
    public GatewayType Type; // The GatewayType -- either Exclusive, Inclusive, Complex, or Parallel.
    /// <summary>
    /// Read only when Type is Exclusive.
    /// </summary>
    public ExclusiveType ExclusiveType; // The determining factor, if the GatewayType is Exclusive.
    #endregion
  }
}
