/*
 * A sub-process that points at a diagram and a Process held elsewhere and carries input and output
 * mapping expressions. Both map lists are created on first read. CopyFrom shares the diagram and
 * process references but gives the copy its own clones of every mapping expression. Editing a
 * copy's maps therefore does not touch the source's maps.
 */
using System.Collections.Generic;

namespace PrireNor.PM.BPMN
{
  // A Sub-Process that is defined in another Business Process Diagram.
  [System.SerializableAttribute()]
  public class ReusableSubProcess : SubProcess, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private BusinessProcessDiagram diagramRef; // The Business Process Diagram that contains the referenced Process.
    private Process processRef; // The referenced Process containing the Sub-Process.
    private List<Expression> inputMaps; // The collection of expressions that map Properties to Process DataObjects (input).
    private List<Expression> outputMaps; // The collection of expressions that map Properties to Process DataObjects (output).
    #endregion

    #region Accessor Functions
    public override SubProcessType SubProcessType
    {
      get
      {
        return SubProcessType.Reusable;
      }
    }
    public BusinessProcessDiagram DiagramRef
    {
      get
      {
        return this.diagramRef;
      }
      set
      {
        this.diagramRef = value;
      }
    }
    public Process ProcessRef
    {
      get
      {
        return this.processRef;
      }
      set
      {
        this.processRef = value;
      }
    }
    /// <summary>
    /// Never returns null. A missing or null-assigned list is replaced by an empty one when read.
    /// </summary>
    public List<Expression> InputMaps
    {
      get
      {
        if (this.inputMaps == null)
        {
          this.inputMaps = new List<Expression>();
        }
        return this.inputMaps;
      }
      set
      {
        this.inputMaps = value;
      }
    }
    public List<Expression> OutputMaps
    {
      get
      {
        if (this.outputMaps == null)
        {
          this.outputMaps = new List<Expression>();
        }
        return this.outputMaps;
      }
      set
      {
        this.outputMaps = value;
      }
    }
    #endregion

    #region Member Functions
    public ReusableSubProcess()
    {
    }
    public ReusableSubProcess(ReusableSubProcess prototype) : base(prototype)
    {
    }
    #endregion
    #region Operators
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      ReusableSubProcess rsp = obj as ReusableSubProcess;
      if (rsp != null)
      {
        // The diagram and the process are references to outside definitions and are shared as they
        // are.
        this.diagramRef = rsp.diagramRef;
        this.processRef = rsp.processRef;
        // Each map list is cleared before filling. For example, a source with three input maps
        // leaves exactly three cloned expressions here, in the source's order.
        this.InputMaps.Clear();
        foreach (Expression expression in rsp.InputMaps)
        {
          this.InputMaps.Add((Expression)expression.Clone());
        }
        this.OutputMaps.Clear();
        foreach (Expression expression in rsp.OutputMaps)
        {
          this.OutputMaps.Add((Expression)expression.Clone());
        }
      }
    }
    public override object Clone()
    {
      return new ReusableSubProcess(this);
    }
    #endregion
  }
}
