namespace PrireNor.PM.BPMN
{
  // An Event detail that defines the immediate abortion of all Processes in a sub-Process or Process.
  [System.SerializableAttribute()]
  public class TerminateEventDetail : EventDetail
  {
    #region Member Functions
    public TerminateEventDetail()
    {
    }
    /// <summary>
    /// Adds no fields, so the prototype constructor copies only the base EventDetail state.
    /// </summary>
    public TerminateEventDetail(TerminateEventDetail prototype) : base(prototype)
    {
    }
    #endregion

    #region Accessor Functions
    public override EventDetailType EventDetailType
    {
      get
      {
        return EventDetailType.Terminate;
      }
    }
    #endregion

    #region Operators
    /// <summary>
    /// Clone returns a new TerminateEventDetail carrying the same base settings.
    /// </summary>
    public override object Clone()
    {
      return new TerminateEventDetail(this);
    }
    #endregion
  }
}
