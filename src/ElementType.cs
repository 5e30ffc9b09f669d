/*
 * Lists every element kind, grouped as diagram, swimlanes, tasks, sub-processes, gateways, events,
 * connectors, other and artifacts. The values are numbered implicitly from zero in declaration
 * order.
 */
namespace PrireNor.PM.BPMN
{
  // An enumeration of the ElementTypes.
  public enum ElementType
  {
    // Diagram
    Diagram,
    
    // Swimlanes
    Pool, Lane, Milestone,
    
    // Tasks
    NoneTask, UserTask, ServiceTask, ReceiveTask, SendTask, ScriptTask, ManualTask, ReferenceTask,

    // SubProcesses
    EmbeddedSubProcess, ReusableSubProcess, ReferenceSubProcess,

    // Gateways
    DataBasedGateway, EventBasedGateway, InclusiveGateway, ComplexGateway, ParallelGateway,

    // Start Events
    NoneStart, MessageStart, TimerStart, ConditionalStart, SignalStart, MultipleStart,

    // End Events
    NoneEnd, MessageEnd, ErrorEnd, CancelEnd, CompensateEnd, SignalEnd, TerminateEnd, MultipleEnd,

    // Intermediate Events
    NoneIntermediate, MessageIntermediate, TimerIntermediate, CompensateIntermediate, ConditionalIntermediate,
    /// <summary>
    /// Implicit numbering makes LinkIntermediate 39 and MultipleIntermediate 43. Inserting a member
    /// anywhere above shifts every later value.
    /// </summary>
    LinkIntermediate, SignalIntermediate, ErrorIntermediate, CancelIntermediate, MultipleIntermediate,

    // Connecting Objects
    SequenceFlow, MessageFlow, Association,

    // Other
    Other,
    
    // Artifacts
    DataObject, Group, Annotation,
  }
}
