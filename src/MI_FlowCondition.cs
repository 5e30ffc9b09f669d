namespace PrireNor.PM.BPMN
{
  // An enumeration of flow conditions for multi-instanced Activities.
  public enum MI_FlowCondition
  {
    None, // No condition is in effect.
    One, // Preceding the next Activity, only one Activity with this condition must end before the Sequence Flow continues.
    All, // Preceding the next Activity, all Activities with this condition must end before the Sequence Flow continues.
    /// <summary>
    /// Complex requires a custom condition to be met.
    /// </summary>
    Complex, // Preceding the next Activity, a specific condition must be met.
  }
}
