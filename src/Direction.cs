namespace PrireNor.PM.BPMN
{
  // An enumeration of the Directions available.
  public enum Direction
  {
    /// <summary>
    /// Direction applies from source to target; None blocks both ways.
    /// </summary>
    None, // Nothing can be sent or received through this association.
    One, // Information can be passed in one direction only -- from the source to the target.
    Both, // Information can be passed in both directions.
  }
}
