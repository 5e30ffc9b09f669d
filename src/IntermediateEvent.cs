using System.Drawing;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
  // An event that occurs in order to alter the normal flow of the Process.
  [System.SerializableAttribute()]
  public class IntermediateEvent : Event, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    /// <summary>
    /// Lazily created by the Trigger getter; never reaches callers as null from it.
    /// </summary>
    private EventDetailCollection trigger; // The cause of the Event.
    private Activity target; // The Activity to which the Intermediate Event is attached, if IsAttached is true.
    private bool isAttached; // A value indicating whether the event is attached to an activity (true) or not (false).
    private bool isThrow; // A value indicating whether the event is used to throw a signal (true) or catch one (false).
    #endregion

    #region Accessor Functions
    public override EventType EventType
    {
      get
      {
        return EventType.Intermediate;
      }
    }
    /// <summary>
    /// Attribute arguments are passed as they stand; their meaning depends on the Property
    /// attribute.
    /// </summary>
    [Property(false, false, "General", 3)]
    public EventDetailCollection Trigger
    {
      get
      {
        if (this.trigger == null)
        {
          this.trigger = new EventDetailCollection();
        }
        return this.trigger;
      }
      set
      {
        this.trigger = value;
      }
    }
    public Activity Target
    {
      get
      {
        return this.target;
      }
      set
      {
        this.target = value;
      }
    }
    public bool IsAttached
    {
      get
      {
        return this.isAttached;
      }
      set
      {
        this.isAttached = value;
      }
    }
    public bool IsThrow
    {
      get
      {
        return this.isThrow;
      }
      set
      {
        this.isThrow = value;
      }
    }
    /// <summary>
    /// Starts from the base defaults and overrides only the border and background colours.
    /// </summary>
    public override GraphicalProperties DefaultGraphicalProperties
    {
      get
      {
        GraphicalProperties gp = base.DefaultGraphicalProperties;
        gp.BorderColor = Color.FromArgb(150, 145, 73);
        gp.BackgroundColor = Color.FromArgb(254, 250, 239);
        return gp;
      }
    }
    #endregion

    #region Member Functions
    public IntermediateEvent()
    {
    }
    public IntermediateEvent(IntermediateEvent prototype) : base(prototype)
    {
    }
    #endregion
    #region Operators
    /// <summary>
    /// Triggers are deep-cloned, while target is shared by reference with the source event.
    /// </summary>
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      IntermediateEvent ie = obj as IntermediateEvent;
      if (ie != null)
      {
        // Clearing first makes this a replace rather than a merge when CopyFrom is called on an
        // event that already has triggers.
        this.Trigger.Clear();
        foreach (EventDetail ed in ie.Trigger)
        {
          this.Trigger.Add((EventDetail)ed.Clone());
        }

        // Fix all of the copied Trigger objects to have the same name
        foreach (EventDetail ed in this.Trigger)
        {
          // Runs after cloning. A Link detail is the copy's own, but a Signal detail's clone shares
          // the source's Signal (see SignalEventDetail.CopyFrom), so the source's signal is renamed too.
          if (ed.EventDetailType == EventDetailType.Signal)
          {
            ((SignalEventDetail)ed).SignalRef.Name = this.Name;
          }
          else if (ed.EventDetailType == EventDetailType.Link)
          {
            ((LinkEventDetail)ed).Name = this.Name;
          }
        }

        // Shared Activity reference; clones attach to the same activity as the source.
        this.target = ie.target;
        this.isAttached = ie.isAttached;
        this.isThrow = ie.isThrow;
      }
    }
    public override object Clone()
    {
      return new IntermediateEvent(this);
    }
    #endregion
  }
}
