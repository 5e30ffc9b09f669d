namespace PrireNor.PM.BPMN
{
  // Enumerates the valid ConnectingObjectTypes.
  public enum ConnectingObjectType
  {
    SequenceFlow,
    /// <summary>
    /// MessageFlow returns MessageFlow from its ConnectingObjectType property.
    /// </summary>
    MessageFlow,
    Association,
  }
}
