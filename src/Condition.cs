/*
 * Wraps one Expression used to decide routing. A copy takes its own clone of that expression.
 */
namespace PrireNor.PM.BPMN
{
  // An extended expression called by a Connecting Object that determines routing over the flow.
  [System.SerializableAttribute()]
  public class Condition : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private Expression conditionExpression; // The expression that is evaluated.
    #endregion

    #region Accessor Functions
    public Expression ConditionExpression
    {
      get
      {
        return this.conditionExpression;
      }
      set
      {
        this.conditionExpression = value;
      }
    }
    #endregion

    #region Member Functions
    public Condition()
    {
    }
    public Condition(Condition prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      Condition cObj = obj as Condition;
      // When the source has no expression, this object keeps whatever expression it already had
      // instead of being set to null. A non-Condition source copies only the base part.
      if ((cObj != null) && (cObj.conditionExpression != null))
      {
        this.conditionExpression = (Expression)cObj.conditionExpression.Clone();
      }
    }
    public override object Clone()
    {
      return new Condition(this);
    }
    #endregion
  }
}
