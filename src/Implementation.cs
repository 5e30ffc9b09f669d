namespace PrireNor.PM.BPMN
{
  // An enumeration of the Implementations.
  public enum Implementation
  {
    /// <summary>
    /// SendTask uses this to say how the task is carried out.
    /// </summary>
    WebService, // The Implementation is a WebService.
    Other, // The Implementation is not a WebService.
    Unspecified, // An Implementation is not specified.
  }
}
