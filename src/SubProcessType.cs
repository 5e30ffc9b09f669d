namespace PrireNor.PM.BPMN
{
  // An enumeration of the SubProcessTypes.
  public enum SubProcessType
  {
    /// <summary>
    /// ReusableSubProcess reports Reusable.
    /// </summary>
    Embedded,
    Reusable,
    Reference,
  }
}
