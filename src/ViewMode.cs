namespace PrireNor.PM.BPMN
{
  // An enumeration of the ViewModes available.
  public enum ViewMode
  {
    /// <summary>
    /// ShowAll displays suppressed attributes as text boxes on the element.
    /// </summary>
    ShowAll, // Everything that has previously been created is displayed.  Suppressed attributes appear as textboxes on the visual element.
    Cursor, // The mouse pointer controls showing or hiding of suppressed attributes.
  }
}
