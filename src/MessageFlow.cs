namespace PrireNor.PM.BPMN
{
  // Defines the flow of messages between two participants, each of which is prepared to send and/or receive messages.
  [System.SerializableAttribute()]
  public class MessageFlow : ConnectingObject, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    /// <summary>
    /// Shared by reference; copying or cloning a flow never duplicates the Message.
    /// </summary>
    private Message messageRef; // The Message that is enclosed in a message.
    #endregion

    #region Accessor Functions
    public Message MessageRef
    {
      get
      {
        return this.messageRef;
      }
      set
      {
        this.messageRef = value;
      }
    }
    public override ConnectingObjectType ConnectingObjectType
    {
      get
      {
        return ConnectingObjectType.MessageFlow;
      }
    }
    #endregion

    #region Member Functions
    public MessageFlow()
    {
    }
    public MessageFlow(MessageFlow prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    /// <summary>
    /// The base copy always runs; messageRef is taken only when obj is also a MessageFlow,
    /// otherwise it keeps its current value.
    /// </summary>
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      MessageFlow mf = obj as MessageFlow;
      if (mf != null)
      {
        // Reference copy, so both flows then point at the same Message instance.
        this.messageRef = mf.messageRef;
      }
    }
    public override object Clone()
    {
      return new MessageFlow(this);
    }
    #endregion
  }
}
