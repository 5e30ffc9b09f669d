using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrireNor.PM.BPMN.Tests {
    // One diagram as a caller builds it: pool Orders with a lane, a milestone, a task, embedded
    // sub-processes Pack (holding Wrap, which holds Label) and Audit, a reusable sub-process,
    // and a diagram group; pool Billing with its own task.
    public class SampleDiagram {
        public BusinessProcessDiagram Diagram = new BusinessProcessDiagram();
        public Pool Orders = new Pool();
        public Pool Billing = new Pool();
        public Lane Lane = new Lane();
        public Milestone Week1 = new Milestone();
        public UserTask Take = new UserTask();
        public EmbeddedSubProcess Pack = new EmbeddedSubProcess();
        public EmbeddedSubProcess Wrap = new EmbeddedSubProcess();
        public ManualTask Label = new ManualTask();
        public EmbeddedSubProcess Audit = new EmbeddedSubProcess();
        public ReusableSubProcess Reuse = new ReusableSubProcess();
        public Group Group = new Group();
        public ScriptTask Invoice = new ScriptTask();

        public SampleDiagram() {
            Orders.Name = "Orders";
            Billing.Name = "Billing";
            Diagram.Pools.Add(Orders);
            Diagram.Pools.Add(Billing);
            Lane.ParentPool = Orders;
            Orders.Lanes.Add(Lane);
            Week1.ParentPool = Orders;
            Orders.Milestones.Add(Week1);
            Wrap.GraphicalElements.Add(Label);
            Pack.GraphicalElements.Add(Wrap);
            Orders.ProcessRef.GraphicalElements.AddRange(new GraphicalElement[] { Take, Pack, Audit, Reuse });
            Billing.ProcessRef.GraphicalElements.Add(Invoice);
            Diagram.Groups.Add(Group);
        }
    }
}
