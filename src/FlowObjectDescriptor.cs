namespace PrireNor.PM.BPMN
{
  // An enumeration of the types of FlowObjects.
  public enum FlowObjectType
  {
    Activity,
    Event,
    Gateway,
  }

  // A structure containing information on a FlowObject that can be easily manipulated.
  [System.SerializableAttribute()]
  public struct FlowObjectDescriptor
  {
    #region Member Variables
    /// <summary>
    /// Selects which descriptor below is meaningful; the others keep their default values.
    /// </summary>
    public FlowObjectType Type; // The FlowObjectType -- either Activity, Event, or Gateway.
    public ActivityDescriptor ActivityDescription; // The ActivityDescriptor, if the Type is an Activity.
    public EventDescriptor EventDescription; // The EventDescriptor, if the Type is an Event.
    public GatewayDescriptor GatewayDescription; // The GatewayDescriptor, if the Type is a Gateway.
    #endregion
  }
}
