namespace PrireNor.PM.BPMN
{
  // An enumeration of the times when a conditional event can be tested.
  public enum TestTime
  {
    /// <summary>
    /// Before tests the condition before the flow continues.
    /// </summary>
    Before, // Conditional event is tested before the Sequence Flow continues.
    After, // Conditional event is tested after the Sequence Flow continues.
  }
}
