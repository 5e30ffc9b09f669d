namespace PrireNor.PM.BPMN
{
  // An enumeration of the ConditionTypes.
  public enum ConditionType
  {
    None, // No condition is used to evaluate this path.
    Expression, // A normal expression is used to evaluate this path.
    /// <summary>
    /// Default is taken only when every other condition fails.
    /// </summary>
    Default, // This is the default path and will be taken when all other conditions fail.
  }
}
