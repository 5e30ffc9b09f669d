namespace PrireNor.PM.BPMN
{
  // Represents an entity that can participate in a Process.
  [System.SerializableAttribute()]
  public class Entity : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Functions
    public Entity()
    {
    }
    /// <summary>
    /// Entity adds no fields, so the prototype constructor and Clone copy only the
    /// SupportingElement state.
    /// </summary>
    public Entity(Entity prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override object Clone()
    {
      return new Entity(this);
    }
    #endregion
  }
}
