/*
 * Models a text note artifact. It reports its artifact kind as Annotation, holds free text, and
 * supplies its own default box. It copies through CopyFrom and through a copy constructor.
 */
using System.Drawing;

namespace PrireNor.PM.BPMN
{
  // Provides additional text information for the reader of a Process diagram.
  [System.SerializableAttribute()]
  public class Annotation : Artifact, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private string text; // The text of the Annotation.
    #endregion

    #region Accessor Functions
    public override ArtifactType ArtifactType
    {
      get
      {
        return ArtifactType.Annotation;
      }
    }
    public string Text
    {
      get
      {
        return this.text;
      }
      set
      {
        this.text = value;
      }
    }
    /// <summary>
    /// Starts from the base defaults and overrides only the border, background and size. Equal RGB
    /// components give a light gray, and the note box defaults to 100 wide by 60 high.
    /// </summary>
    public override GraphicalProperties DefaultGraphicalProperties
    {
      get
      {
        GraphicalProperties gp = base.DefaultGraphicalProperties;
        gp.BorderColor = Color.FromArgb(213, 213, 213);
        gp.BackgroundColor = Color.FromArgb(213, 213, 213);
        gp.Size = new SizeF(100, 60);
        return gp;
      }
    }
    #endregion

    #region Member Functions
    public Annotation()
    {
    }
    public Annotation(Annotation prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      // A null or non-Annotation source stops after the base copy. The text is a string, so
      // sharing the reference is enough.
      Annotation a = obj as Annotation;
      if (a != null)
      {
        this.text = a.text;
      }
    }
    public override object Clone()
    {
      return new Annotation(this);
    }
    #endregion
  }
}
