namespace PrireNor.PM.BPMN
{
  // An enumeration of the ActivityTypes -- either Task or SubProcess.
  public enum ActivityType
  {
    Task,
    SubProcess,
  }

  // A structure containing information on an Activity that can be easily manipulated.
  [System.SerializableAttribute()]
  public struct ActivityDescriptor
  {
    #region Member Variables
    /// <summary>
    /// Selects which of the two type fields below applies.
    /// </summary>
    public ActivityType Type; // The specific ActivityType: either Task or SubProcess.
    public TaskType TaskType; // The specific TaskType, if the specific ActivityType is Task.
    public SubProcessType SubProcessType; // The specific SubProcessType, if the specific ActivityType is SubProcess.
    /// <summary>
    /// Read only when Type is SubProcess.
    /// </summary>
    public bool AdHocSubProcess; // A value indicating whether the SubProcess is Ad-Hoc (true) or not (false).
    #endregion
  }
}
