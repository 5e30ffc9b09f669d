using System.Collections.Generic;

namespace PrireNor.PM.BPMN
{
  // Web Service used by a software system (provided by a 3rd party) that can help process some Tasks in an automatic mode.
  [System.SerializableAttribute()]
  public class WebService : SupportingElement, PrireNor.PM.Common.ICopiable, System.ICloneable
  {
    #region Member Variables
    private Participant participantRef; // The Participant that offers the Web Service.
    /// <summary>
    /// Leading underscore because interface is a C# keyword.
    /// </summary>
    private string _interface; // The WSDL Reference.
    /// <summary>
    /// Lazily created by the Operation getter.
    /// </summary>
    private List<string> operation; // The supported operations.
    #endregion

    #region Accessor Functions
    public Participant ParticipantRef
    {
      get
      {
        return this.participantRef;
      }
      set
      {
        this.participantRef = value;
      }
    }
    public string Interface
    {
      get
      {
        return this._interface;
      }
      set
      {
        this._interface = value;
      }
    }
    public List<string> Operation
    {
      get
      {
        if (this.operation == null)
        {
          this.operation = new List<string>(); 
        }
        return this.operation;
      }
      set
      {
        this.operation = value;
      }
    }
    #endregion

    #region Member Functions
    public WebService()
    {
    }
    public WebService(WebService prototype) : base(prototype)
    {
    }
    #endregion

    #region Operators
    /// <summary>
    /// participantRef is shared, while operation names are copied into this object's own list so
    /// the two lists stay independent.
    /// </summary>
    public override void CopyFrom(object obj)
    {
      base.CopyFrom(obj);
      WebService ws = obj as WebService;
      if (ws != null)
      {
        this.participantRef = ws.participantRef;
        this._interface = ws._interface;
        // Clear first so repeated copies do not append duplicate operation names.
        this.Operation.Clear();
        foreach (string op in ws.Operation)
        {
          this.Operation.Add(op);
        }
      }
    }
    public override object Clone()
    {
      return new WebService(this);
    }
    #endregion
  }
}
