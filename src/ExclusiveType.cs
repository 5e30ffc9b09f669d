namespace PrireNor.PM.BPMN
{
  // An enumeration of the types of exclusivity.
  public enum ExclusiveType
  {
    Data, // Data substantiates exclusive path.
    Event, // An event substantiates exclusive path.
  }
}
