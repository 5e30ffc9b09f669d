/*
 * A grouping artifact that holds an optional Category and a lazily created list of contained
 * elements. It reports the Group kind, supplies its own default box size and colors, and copies
 * through CopyFrom.
 */
using System.Collections.Generic;
using System.Drawing;

namespace PrireNor.PM.BPMN
{
  // A visual notation that does not affect the sequence flow of a Process.
  [System.SerializableAttribute()]
  public class Group : Artifact, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private Category categoryRef; // An optional Category that defines the Group.
    private List<GraphicalElement> graphicalElements; // The GraphicalElements contained in this Group.
    #endregion

    #region Accessor Functions
    public override ArtifactType ArtifactType
    {
      get
      {
        return ArtifactType.Group;
      }
    }
    public Category CategoryRef
    {
      get
      {
        return this.categoryRef;
      }
      set
      {
        this.categoryRef = value;
      }
    }
    /// <summary>
    /// The getter never returns null. A missing list, including one set to null, is replaced by an
    /// empty list on the next read.
    /// </summary>
    public List<GraphicalElement> GraphicalElements
    {
      get
      {
        if (this.graphicalElements == null)
        {
          this.graphicalElements = new List<GraphicalElement>();
        }
        return this.graphicalElements;
      }
      set
      {
        this.graphicalElements = value;
      }
    }
    public override GraphicalProperties DefaultGraphicalProperties
    {
      get
      {
        GraphicalProperties gp = base.DefaultGraphicalProperties;
        // Gives a 250 by 200 box with a dark gray border and a near-white background. All other
        // defaults come from the base.
        gp.Size = new SizeF(250, 200);
        gp.BorderColor = Color.FromArgb(102, 102, 102);
        gp.BackgroundColor = Color.FromArgb(240, 240, 240);
        return gp;
      }
    }
    #endregion

    #region Member Functions
    public Group()
    {
    }
    public Group(Group prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      Group g = obj as Group;
      if (g != null)
      {
        // Only the category reference is taken from the source, and it is shared rather than
        // cloned.
        this.categoryRef = g.categoryRef;
      }
    }
    public override object Clone()
    {
      return new Group(this);
    }
    #endregion
  }
}
