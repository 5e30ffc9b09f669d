/*
 * Adds no data to SupportingElement. Clone returns a new Category built with this one as the
 * prototype.
 */
namespace PrireNor.PM.BPMN
{
  // A Process itself is a Category.
  [System.SerializableAttribute()]
  public class Category : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Functions
    public Category()
    {
    }
    public Category(Category prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override object Clone()
    {
      return new Category(this);
    }
    #endregion
  }
}
