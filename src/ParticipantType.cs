namespace PrireNor.PM.BPMN
{
  // An enumeration of the ParticipantTypes.
  public enum ParticipantType
  {
    /// <summary>
    /// Matches the Role and Entity supporting elements.
    /// </summary>
    Role, // A Role.
    Entity, // An Entity.
  }
}
