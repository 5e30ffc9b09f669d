namespace PrireNor.PM.BPMN
{
  // An enumeration of the ordering for multi-instanced Activities.
  public enum MI_Ordering
  {
    /// <summary>
    /// Sequential runs the instances one after another.
    /// </summary>
    Sequential, // Activities are performed in seqential order.
    Parallel, // Activities are performed concurrently.
  }
}
