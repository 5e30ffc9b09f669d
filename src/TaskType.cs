namespace PrireNor.PM.BPMN
{
  // An enumeration of the TaskTypes.
  public enum TaskType
  {
    /// <summary>
    /// The order differs from the Tasks group in ElementType.
    /// </summary>
    Service,
    Receive,
    Send,
    User,
    Script,
    Abstract,
    Manual,
    Reference,
    None,
  }
}
