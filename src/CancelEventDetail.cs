/*
 * Marks an event as a transaction cancellation. It has no data of its own, so it only reports its
 * detail kind and clones through the copy constructor.
 */
namespace PrireNor.PM.BPMN
{
  // An Event detail for a Transaction cancellation.
  [System.SerializableAttribute()]
  public class CancelEventDetail : EventDetail
  {
    #region Member Functions
    public CancelEventDetail()
    {
    }
    public CancelEventDetail(CancelEventDetail prototype) : base(prototype)
    {
    }
    #endregion

    #region Properties

    public override EventDetailType EventDetailType
    {
      get
      {
        return EventDetailType.Cancel;
      }
    }
    #endregion

    #region Operators
    public override object Clone()
    {
      return new CancelEventDetail(this);
    }
    #endregion
  }
}
