namespace PrireNor.PM.BPMN
{
  // An enumeration of the SubProcessTypes.
  public enum SubProcessType
  {
    Embedded,
    /// <summary>
    /// ReusableSubProcess reports Reusable.
    /// </summary>
    Reusable,
    Reference,
  }
}
