namespace PrireNor.PM.BPMN
{
  // An enumeration of the ActionTypes available.
  public enum ActionType
  {
    /// <summary>
    /// The value used when no action has been chosen.
    /// </summary>
    None,
    Link, // Define a URL.
    File, // Choose a File.
    Image, // Take an Image.
    Text, // Define a Code Block.
  }
}
