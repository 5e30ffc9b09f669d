/*
 * Groups the Artifact and Property inputs an Activity needs. Both lists are created on first read,
 * and copying builds independent clones of every entry.
 */
using System.Collections.Generic;

namespace PrireNor.PM.BPMN
{
  // Represents a combination of Properties and Artifacts that are needed to start an Activity.
  [System.SerializableAttribute()]
  public class InputSet : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    /// <summary>
    /// Without an access modifier these fields are private. Reading them through the properties
    /// guarantees a non-null list.
    /// </summary>
    List<ArtifactInput> artifactInputs; // Inputs that are Artifacts.
    List<Property> propertyInputs; // Inputs that are Properties.
    #endregion

    #region Accessor Functions
    public List<ArtifactInput> ArtifactInputs
    {
      get
      {
        if (this.artifactInputs == null)
        {
          this.artifactInputs = new List<ArtifactInput>();
        }
        return this.artifactInputs;
      }
      set
      {
        this.artifactInputs = value;
      }
    }
    public List<Property> PropertyInputs
    {
      get
      {
        if (this.propertyInputs == null)
        {
          this.propertyInputs = new List<Property>();
        }
        return this.propertyInputs;
      }
      set
      {
        this.propertyInputs = value;
      }
    }
    #endregion

    #region Member Functions
    public InputSet()
    {
    }
    public InputSet(InputSet prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      InputSet inputSet = obj as InputSet;
      if (inputSet != null)
      {
        // Going through the properties creates the lists if needed. Clearing first replaces the
        // entries instead of appending. For example, copying a set that holds two artifact inputs
        // leaves exactly two clones here, not the old entries plus two.
        this.ArtifactInputs.Clear();
        foreach (ArtifactInput ai in inputSet.ArtifactInputs)
        {
          this.ArtifactInputs.Add((ArtifactInput)ai.Clone());
        }
        this.PropertyInputs.Clear();
        foreach (Property p in inputSet.PropertyInputs)
        {
          this.PropertyInputs.Add((Property)p.Clone());
        }
      }
    }
    public override object Clone()
    {
      return new InputSet(this);
    }
    #endregion
  }
}
