namespace PrireNor.PM.BPMN
{
  // Represents a role that a Process participant can play.
  [System.SerializableAttribute()]
  public class Role : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Functions
    public Role()
    {
    }
    public Role(Role prototype) : base(prototype)
    {
    }
    #endregion
    #region Operators
    public override object Clone()
    {
      return new Role(this);
    }
    #endregion
  }
}
