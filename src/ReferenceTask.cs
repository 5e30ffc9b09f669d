/*
 * A Task of the Reference kind that points at another Task.
 */
namespace PrireNor.PM.BPMN
{
  // A model of a reusable Task defined in a BusinessProcessDiagram.
  [System.SerializableAttribute()]
  public class ReferenceTask : Task, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private Task taskRef; // The referenced Task.
    #endregion

    #region Accessor Functions
    public override TaskType TaskType
    {
      get
      {
        return TaskType.Reference;
      }
    }
    public Task TaskRef
    {
      get
      {
        return this.taskRef;
      }
      set
      {
        this.taskRef = value;
      }
    }
    #endregion

    #region Member Functions
    public ReferenceTask()
    {
    }
    public ReferenceTask(ReferenceTask prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      ReferenceTask rt = obj as ReferenceTask;
      if (rt != null)
      {
        // The referenced Task is shared, not cloned, so the copy and the source refer to the same
        // Task. A null or non-ReferenceTask source leaves taskRef as it was.
        this.taskRef = rt.taskRef;
      }
    }
    public override object Clone()
    {
      return new ReferenceTask(this);
    }
    #endregion
  }
}
