/*
 * A link event detail with no data of its own. IntermediateEvent.CopyFrom sets the Name of each
 * cloned link detail to the event's own name.
 */
namespace PrireNor.PM.BPMN
{
  // An Event detail for a unidirectional Link.
  [System.SerializableAttribute()]
  public class LinkEventDetail : EventDetail, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Functions
    public LinkEventDetail()
    {
    }
    public LinkEventDetail(LinkEventDetail prototype) : base(prototype)
    {
    }
    #endregion

    #region Properties
    public override EventDetailType EventDetailType
    {
      get
      {
        return EventDetailType.Link;
      }
    }
    #endregion

    #region Operators
    public override object Clone()
    {
      return new LinkEventDetail(this);
    }
    #endregion
  }
}
