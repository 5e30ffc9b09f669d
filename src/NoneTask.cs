/*
 * A Task that reports the None kind. It adds no fields, so copying and cloning rely on Task.
 */
namespace PrireNor.PM.BPMN
{
  // A task that does nothing.
  [System.SerializableAttribute()]
  public class NoneTask : Task, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Functions
    public NoneTask()
    {
    }
    public NoneTask(NoneTask prototype) : base(prototype)
    {
    }
    #endregion

    #region Properties
    public override TaskType TaskType
    {
      get
      {
        return TaskType.None;
      }
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      // There is nothing of its own to copy, so the override only forwards to Task.
      base.CopyFrom(obj);
    }
    public override object Clone()
    {
      return new NoneTask(this);
    }
    #endregion
  }
}
