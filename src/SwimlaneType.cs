namespace PrireNor.PM.BPMN
{
  // An enumeration of the SwimlaneTypes available.
  public enum SwimlaneType
  {
    /// <summary>
    /// The same three names as the Swimlanes group in ElementType.
    /// </summary>
    Pool, Lane, Milestone,
  }
}
