namespace PrireNor.PM.BPMN
{
  // An enumeration of the statuses.
  public enum Status
  {
    None, // No status defined.
    /// <summary>
    /// Values run roughly in lifecycle order, from Ready through to Completed.
    /// </summary>
    Ready, // Process source Events have been activated, but there has been no further activity.
    Active, // Process is activated and is being processed.
    Cancelled, // A Transaction has been cancelled and no compensation is undertaken.
    /// <summary>
    /// Aborting comes before Aborted, once event handling is exhausted.
    /// </summary>
    Aborting, // An error has been raised and the Process is aborting via Event handling.
    Aborted, // An error has been raised, all Event handling has been exhausted, and the Process has now aborted.
    Completing, // Normal completion of the Process is being undertaken.
    Completed, // Normal completion of the Process has been undertaken.
  }
}
