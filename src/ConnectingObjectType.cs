namespace PrireNor.PM.BPMN
{
  // Enumerates the valid ConnectingObjectTypes.
  public enum ConnectingObjectType
  {
    /// <summary>
    /// MessageFlow returns MessageFlow from its ConnectingObjectType property.
    /// </summary>
    SequenceFlow,
    MessageFlow,
    Association,
  }
}
