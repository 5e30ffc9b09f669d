namespace PrireNor.PM.BPMN
{
  // An enumeration of the AdHoc ordering.
  public enum AdHocOrdering
  {
    /// <summary>
    /// Sequential means one activity at a time, in no set order.
    /// </summary>
    Sequential, // Activities are performed in no specific order (assuming no constraints on this rule), as if they are ordered in the Sequence Flow.
    Parallel, // Activities are performed concurrently.
  }
}
