namespace PrireNor.PM.BPMN
{
  // An enumeration of the EventTypes.
  public enum EventType
  {
    Start, End,
    /// <summary>
    /// IntermediateEvent reports Intermediate.
    /// </summary>
    Intermediate,
  }

  // An enumeration of the EventDetails.
  public enum EventDetailType
  {
    /// <summary>
    /// EventDetailCollection returns None when it is empty.
    /// </summary>
    None, // The event has no visible details.
    Message, // The event has a visible message flow that has left or entered the event.
    Timer, // The event has an attached or detached timing detail.
    Error, // The event has an internal error.
    Conditional, // The event is waiting for an expression to become true before continuing.
    Link, // The event acts as a linking mechanism between two processes.
    Signal, // The event handles signals sent or received in order to continue.
    Compensate, // The event is used to invoke the compensation of an Activity.
    Cancel, // The event is used to cancel a Transaction.
    Terminate, // The event is used to terminate all processes in a Sub-Process or Process.
    /// <summary>
    /// EventDetailCollection returns Multiple when it holds two or more details.
    /// </summary>
    Multiple, // The event has more than one detail.
  }

  // A structure containing information on an Event that can be easily manipulated.
  [System.SerializableAttribute()]
  public struct EventDescriptor
  {
    #region Member Variables
    public EventType Type; // The EventType -- either Start, End, or Intermediate.
    /// <summary>
    /// Holds Multiple whenever the event has more than one detail.
    /// </summary>
    public EventDetailType EventDetailType; // The specific event that is triggered.
    #endregion
  }
}
