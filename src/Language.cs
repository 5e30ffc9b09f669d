namespace PrireNor.PM.BPMN
{
  // An enumeration of the Languages.
  public enum Language
  {
    /// <summary>
    /// The languages the model is offered in.
    /// </summary>
    English,
    Spanish,
  }
}
