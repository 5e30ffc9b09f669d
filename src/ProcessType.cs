namespace PrireNor.PM.BPMN
{
  // An enumeration of the types of process.
  public enum ProcessType
  {
    None, // A Process type has not been defined.
    /// <summary>
    /// Private processes have no Pool.
    /// </summary>
    Private, // The process is either an internal Process (most common) or the description of an external Process, and are hence undrawn.  In this instance, the Process has no Pool.
    Abstract, // The process is a public Process which involves interaction with another Process (or Private Process).  In this instance, the Process is rendered without a Pool, and limits the graphical element to Sequence Flow, Messages, some Activities, attachments, Gateways, and certain Events.
    /// <summary>
    /// Collaboration gives each Participant its own Pool.
    /// </summary>
    Collaboration, // The process represents a collaboration between different Participants.  In this instance, each Participants involved has a separate Pool.  Messages represented by Message Flow and Associations show the interactions between Participants.  Private Processes are visible within a PoolParticipant, and Abstract Processes are visible at the boundary between a PoolParticipant and external Participants.
  }
}
