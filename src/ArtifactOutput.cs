namespace PrireNor.PM.BPMN
{
  // Represents the specification of the production of an Artifact.
  [System.SerializableAttribute()]
  public class ArtifactOutput : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private Artifact artifactRef; // The produced Artifact.
    /// <summary>
    /// Defaults to true, so a new output is produced at completion unless set otherwise.
    /// </summary>
    private bool producedAtCompletion = true; // A value indicating whether the Workflow Engine produces the Artifact when the Activity finishes (true) or when the last data input is available (false).
    #endregion

    #region Accessor Functions
    public Artifact ArtifactRef
    {
      get
      {
        return this.artifactRef;
      }
      set
      {
        this.artifactRef = value;
      }
    }
    public bool ProducedAtCompletion
    {
      get
      {
        return this.producedAtCompletion;
      }
      set
      {
        this.producedAtCompletion = value;
      }
    }
    #endregion

    #region Member Functions
    public ArtifactOutput()
    {
    }
    public ArtifactOutput(ArtifactOutput prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    /// <summary>
    /// artifactRef is shared by reference while the flag is copied by value; both are taken only
    /// from another ArtifactOutput.
    /// </summary>
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      ArtifactOutput ao = obj as ArtifactOutput;
      if (ao != null)
      {
        this.artifactRef = ao.artifactRef;
        this.producedAtCompletion = ao.producedAtCompletion;
      }
    }
    public override object Clone()
    {
      return new ArtifactOutput(this);
    }
    #endregion
  }
}
