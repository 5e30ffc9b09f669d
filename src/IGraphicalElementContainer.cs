using System.Collections.Generic;

namespace PrireNor.PM.BPMN
{
  // An object that holds GraphicalElements and can look them up.
  public interface IGraphicalElementContainer
  {
    List<GraphicalElement> GraphicalElements
    {
      get;
      set;
    }
    /// <summary>
    /// Looks up a contained element by its identifier, given either as a string or as an object.
    /// </summary>
    GraphicalElement GetGraphicalElement(string id);
    GraphicalElement GetGraphicalElement(Object id);
  }
}
