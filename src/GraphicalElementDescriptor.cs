namespace PrireNor.PM.BPMN
{
  // An enumeration of the GraphicalElementTypes.
  public enum GraphicalElementType
  {
    FlowObject,
    Artifact,
    Swimlane,
    ConnectingObject,
  }
  
  // A structure containing information on a GraphicalElement that can be easily manipulated.
  [System.SerializableAttribute()]
  public struct GraphicalElementDescriptor
  {
    #region Member Variables
    /// <summary>
    /// Selects which one of the four fields below holds the description.
    /// </summary>
    public GraphicalElementType Type; // The GraphicalElementType -- either FlowObject, Artifact, Swimlane, or ConnectingObject.
    public FlowObjectDescriptor FlowObjectDescription; // The FlowObjectDescriptor, if the Type is FlowObject.
    public ArtifactType ArtifactDescription; // The ArtifactType, if the Type is Artifact.
    public SwimlaneType SwimlaneDescription; // The SwimlaneType, if the Type is Swimlane.
    public ConnectingObjectType ConnectingObjectDescription; // The ConnectingObjectType, if the Type is ConnectingObject.
    #endregion
  }
}
