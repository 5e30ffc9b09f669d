namespace PrireNor.PM.BPMN
{
  // A collection of event details, with functions to ease the manipulation and maintenance of such a group.
  [System.SerializableAttribute()]
  public class EventDetailCollection : System.Collections.Generic.List<EventDetail>
  {
    #region Accessor Functions
    /// <summary>
    /// Derived from the count: 0 details gives None, 1 gives that detail's own type, and 2 or more
    /// give Multiple.
    /// </summary>
    public EventDetailType EventDetailType
    {
      get
      {
        if (this.Count == 0)
        {
          return EventDetailType.None;
        }
        else if (this.Count == 1)
        {
          return this[0].EventDetailType;
        }
        else
        {
          return EventDetailType.Multiple;
        }
      }
    }
    #endregion

    #region Member Functions
    public EventDetailCollection()
    {
    }
    #endregion
  }
}
