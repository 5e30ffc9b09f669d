namespace PrireNor.PM.BPMN
{
  // An enumeration of the ArtifactTypes.
  public enum ArtifactType
  {
    /// <summary>
    /// The order matches the Artifacts group in ElementType.
    /// </summary>
    DataObject, // A DataObject.
    Group, // An Group.
    Annotation, // An Annotation.
  }
}
