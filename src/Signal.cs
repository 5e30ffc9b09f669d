/*
 * A supporting element carrying a list of Properties that is created on first read. Each copy gets
 * its own clone of every Property.
 */
using System.Collections.Generic;

namespace PrireNor.PM.BPMN
{
  // An object passes such information along its path.
  [System.SerializableAttribute()]
  public class Signal : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private List<Property> properties; // A collection of the Properties of the Signal.
    #endregion

    #region Accessor Functions
    public List<Property> Properties
    {
      get
      {
        if (this.properties == null)
        {
          this.properties = new List<Property>();
        }
        return this.properties;
      }
      set
      {
        this.properties = value;
      }
    }
    #endregion

    #region Member Functions
    public Signal()
    {
    }
    public Signal(Signal prototype) : base(prototype)
    {
    }
    #endregion
    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      Signal signal = obj as Signal;
      if (signal != null)
      {
        // Clearing before adding replaces this signal's properties with clones of the source's.
        // Because each Property is cloned, changing one on the copy leaves the source's unchanged.
        // A non-Signal source copies only the base part.
        this.Properties.Clear();
        foreach (Property p in signal.Properties)
        {
          this.Properties.Add((Property)p.Clone());
        }
      }
    }
    public override object Clone()
    {
      return new Signal(this);
    }
    #endregion
  }
}
