/*
 * A Task that reports the Manual kind. It adds no fields, so copying and cloning rely on Task.
 */
namespace PrireNor.PM.BPMN
{
  // A Task that is performed manually.
  [System.SerializableAttribute()]
  public class ManualTask : Task, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Functions
    public ManualTask()
    {
    }
    public ManualTask(ManualTask prototype) : base(prototype)
    {
    }
    #endregion

    #region Accessor Functions
    public override TaskType TaskType
    {
      get
      {
        return TaskType.Manual;
      }
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      // There is nothing extra to copy. The override only forwards to Task, and Clone goes through
      // the copy constructor.
      base.CopyFrom(obj);
    }
    public override object Clone()
    {
      return new ManualTask(this);
    }
    #endregion
  }
}
