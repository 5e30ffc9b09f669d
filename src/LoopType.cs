namespace PrireNor.PM.BPMN
{
  // An enumeration of the types of loops that an Activity can have.
  public enum LoopType
  {
    /// <summary>
    /// None means the activity runs once with no iteration.
    /// </summary>
    None, // No iteration mechanism in activated for the Activity.
    Standard, // A normal loop is in effect.
    MultiInstance, // Multiple instances are in effect.
  }
}
