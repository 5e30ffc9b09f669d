namespace PrireNor.PM.BPMN
{
  // An enumeraiton of the query languages that can be used for execution sets.
  public enum QueryLanguage
  {
    /// <summary>
    /// The only value; the choice is left to the engine.
    /// </summary>
    Default, // The specific implementation of the Workflow Engine determines this language.
  }
}
