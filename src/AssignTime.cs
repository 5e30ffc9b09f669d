namespace PrireNor.PM.BPMN
{
  // An enumeration of the times when the Assignment should take effect.
  public enum AssignTime
  {
    /// <summary>
    /// Used by Assignment to choose when To receives the From value.
    /// </summary>
    Start, // Assignment is taken at start.
    End, // Assignment is taken at end.
  }
}
