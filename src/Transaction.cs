namespace PrireNor.PM.BPMN
{
  // A Sub-Process that incorporates the transitional behavior of the Transaction Protocol.
  [System.SerializableAttribute()]
  public class Transaction : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    /// <summary>
    /// Plain strings; the copy shares the same string values, which cannot be altered in place.
    /// </summary>
    private string transactionId; // The identification of the transaction.
    private string transactionProtocol; // The particular transaction protocol that the sub-Process follows.
    /// <summary>
    /// Enum, so it is duplicated by value on copy.
    /// </summary>
    private TransactionMethod transactionMethod; // The method for ensuring a consistent outcome among all Participants.
    #endregion

    #region Accessor Functions
    public string TransactionId
    {
      get
      {
        return this.transactionId;
      }
      set
      {
        this.transactionId = value;
      }
    }
    public string TransactionProtocol
    {
      get
      {
        return this.transactionProtocol;
      }
      set
      {
        this.transactionProtocol = value;
      }
    }
    public TransactionMethod TransactionMethod
    {
      get
      {
        return this.transactionMethod;
      }
      set
      {
        this.transactionMethod = value;
      }
    }
    #endregion

    #region Member Functions
    public Transaction()
    {
    }
    public Transaction(Transaction prototype) : base(prototype)
    {
    }
    #endregion
    #region Operators
    /// <summary>
    /// All three fields are taken only when obj is a Transaction; otherwise only the base fields
    /// change.
    /// </summary>
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      Transaction trans = obj as Transaction;
      if (trans != null)
      {
        this.transactionId = trans.transactionId;
        this.transactionProtocol = trans.transactionProtocol;
        this.transactionMethod = trans.transactionMethod;
      }
    }
    public override object Clone()
    {
      return new Transaction(this);
    }
    #endregion
  }
}
