namespace PrireNor.PM.BPMN
{
  // Defines a relationship from a Property or Expression to another Property.
  [System.SerializableAttribute()]
  public class Assignment : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    /// <summary>
    /// Owned: CopyFrom clones it rather than sharing the instance.
    /// </summary>
    private Property to; // The Property to which the Assignment applies.
    private Expression from; // A Property or expression mapping to the To property.
    private AssignTime assignTime; // The time as to when to assign the values.
    #endregion

    #region Accessor Functions
    public Property To
    {
      get
      {
        return this.to;
      }
      set
      {
        this.to = value;
      }
    }
    public Expression From
    {
      get
      {
        return this.from;
      }
      set
      {
        this.from = value;
      }
    }
    public AssignTime AssignTime
    {
      get
      {
        return this.assignTime;
      }
      set
      {
        this.assignTime = value;
      }
    }
    #endregion

    #region Member Functions
    public Assignment()
    {
    }
    public Assignment(Assignment prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    /// <summary>
    /// To and From are cloned only when non-null; a null in the source keeps this side's existing
    /// value.
    /// </summary>
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      Assignment assign = obj as Assignment;
      if (assign != null)
      {
        if (assign.to != null)
        {
          this.to = (Property)assign.to.Clone();
        }
        if (assign.from  != null)
        {
          this.from = (Expression)assign.from.Clone();
        }
        // Copied unconditionally, unlike the two references above.
        this.assignTime = assign.assignTime;
      }
    }
    public override object Clone()
    {
      return new Assignment(this);
    }
    #endregion
  }
}
