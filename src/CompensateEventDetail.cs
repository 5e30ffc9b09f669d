/*
 * An event detail that names the Activity to compensate. It reports the Compensate kind and
 * carries that Activity reference through CopyFrom and Clone.
 */
namespace PrireNor.PM.BPMN
{
  // An Event detail that is associated with the compensation of an Activity.
  [System.SerializableAttribute()]
  public class CompensateEventDetail : EventDetail, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private Activity activityRef; // The Activity that is being compensated.
    #endregion

    #region Accessor Functions
    public override EventDetailType EventDetailType
    {
      get
      {
        return EventDetailType.Compensate;
      }
    }
    public Activity ActivityRef
    {
      get
      {
        return this.activityRef;
      }
      set
      {
        this.activityRef = value;
      }
    }
    #endregion

    #region Member Functions
    public CompensateEventDetail()
    {
    }
    public CompensateEventDetail(CompensateEventDetail prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      // Only the reference is copied, so the source and the copy point at the same Activity
      // object. A null or other-type source leaves activityRef unchanged.
      CompensateEventDetail ced = obj as CompensateEventDetail;
      if (ced != null)
      {
        this.activityRef = ced.activityRef;
      }
    }
    public override object Clone()
    {
      return new CompensateEventDetail(this);
    }
    #endregion
  }
}
