/*
 * A Task of the Send kind that carries the Message it sends and how it is implemented.
 */
namespace PrireNor.PM.BPMN
{
  // A task that sends a Message.
  [System.SerializableAttribute()]
  public class SendTask : Task, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private Message messageRef; // The sent Message.
    /// <summary>
    /// Until set, this defaults to WebService, the enum's first member with value zero.
    /// </summary>
    private Implementation implementation; // The implementation of the Task.
    #endregion

    #region Accessor Functions
    public override TaskType TaskType
    {
      get
      {
        return TaskType.Send;
      }
    }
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
    public Implementation Implementation
    {
      get
      {
        return this.implementation;
      }
      set
      {
        this.implementation = value;
      }
    }
    #endregion

    #region Member Functions
    public SendTask()
    {
    }
    public SendTask(SendTask prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      SendTask st = obj as SendTask;
      if (st != null)
      {
        // The message object is shared with the source, while the implementation value is copied.
        // A null or non-SendTask source copies only the Task part.
        this.messageRef = st.messageRef;
        this.implementation = st.implementation;
      }
    }
    public override object Clone()
    {
      return new SendTask(this);
    }
    #endregion
  }
}
