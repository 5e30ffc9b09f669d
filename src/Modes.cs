namespace PrireNor.PM.BPMN
{
  // An enumeration of the modes available.
  public enum Modes
  {
    /// <summary>
    /// Each mode allows less editing than the one before.
    /// </summary>
    Edition, // Full editing capabilities.
    Browse, // Limited editing capabilities.
    Presentation, // No editing capabilities.
  }
}
