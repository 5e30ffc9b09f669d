/*
 * Checks the diagram's lookups against the sample diagram: which kinds GetElement finds, when it
 * fills the container pool, how far plain and recursive lookups descend, and the narrower pool,
 * group, process, sub-process, container and gate lookups. Ids are passed as Object, as strings or
 * as Objects rebuilt from strings, and each form finds the same element.
 */
using Xunit;

namespace PrireNor.PM.BPMN.Tests {
    public class LookupTests {
        [Fact]
        public void GetElementFindsEachKindByIdAndHandsBackTheContainerPool() {
            SampleDiagram s = new SampleDiagram();
            BusinessProcessDiagram d = s.Diagram;

            Assert.Same(s.Orders, d.GetElement(s.Orders.Id));
            Assert.Same(s.Lane, d.GetElement(s.Lane.Id.ToString()));
            Assert.Same(s.Week1, d.GetElement(new Object(s.Week1.Id.ToString())));
            Assert.Same(s.Group, d.GetElement(s.Group.Id));
            Pool container = null;
            // For a process element the ref parameter receives the pool whose process holds it,
            // Billing for Invoice.
            Assert.Same(s.Invoice, d.GetElement(s.Invoice.Id.ToString(), ref container));
            Assert.Same(s.Billing, container);
            // An empty string and an unrelated new Object both yield null instead of throwing.
            Assert.Null(d.GetElement(""));
            Assert.Null(d.GetElement(new Object()));
        }

        [Fact]
        public void GetElementLeavesTheContainerAloneForAPoolOrGroupAndDoesNotDescend() {
            SampleDiagram s = new SampleDiagram();
            Pool container = null;

            Assert.Same(s.Billing, s.Diagram.GetElement(s.Billing.Id, ref container));
            Assert.Same(s.Group, s.Diagram.GetElement(s.Group.Id, ref container));
            // Finding a pool or a group leaves container null, and Label, two levels inside Pack,
            // is beyond plain GetElement.
            Assert.Null(container);
            Assert.Null(s.Diagram.GetElement(s.Label.Id));
        }

        [Fact]
        public void GetElementRecursiveFindsNestedElementsAndMilestones() {
            SampleDiagram s = new SampleDiagram();
            BusinessProcessDiagram d = s.Diagram;

            // GetElementRecursive reaches the nested Label and still finds milestones, lanes,
            // pools and groups.
            Assert.Same(s.Label, d.GetElementRecursive(s.Label.Id));
            Assert.Same(s.Week1, d.GetElementRecursive(s.Week1.Id));
            Assert.Same(s.Lane, d.GetElementRecursive(s.Lane.Id));
            Assert.Same(s.Billing, d.GetElementRecursive(s.Billing.Id));
            Assert.Same(s.Group, d.GetElementRecursive(s.Group.Id));
            Assert.Null(d.GetElementRecursive(new Object()));
        }

        [Fact]
        public void PoolGroupAndProcessLookups() {
            SampleDiagram s = new SampleDiagram();
            BusinessProcessDiagram d = s.Diagram;

            Assert.Same(s.Billing, d.GetPool(s.Billing.Id.ToString()));
            // Each narrow lookup returns null for an id of another kind: a lane is not a pool and
            // a pool is not a group.
            Assert.Null(d.GetPool(s.Lane.Id));
            Assert.Same(s.Group, d.GetGroup(s.Group.Id));
            Assert.Null(d.GetGroup(s.Orders.Id));
            // GetProcessPool takes the id of a pool's process, not of the pool; GetParentPool
            // finds the pool for a top-level process element but not for the nested Label.
            Assert.Same(s.Billing, d.GetProcessPool(s.Billing.ProcessRef.Id));
            Assert.Null(d.GetProcessPool(s.Billing.Id));
            Assert.Same(s.Billing, d.GetParentPool(s.Invoice.Id));
            Assert.Null(d.GetParentPool(s.Label.Id));
        }

        [Fact]
        public void SubProcessLookupsFindTheNestedAndTheInnermostParent() {
            SampleDiagram s = new SampleDiagram();
            BusinessProcessDiagram d = s.Diagram;

            Assert.Same(s.Audit, d.GetEmbeddedSubProcess(s.Audit.Id));
            Assert.Same(s.Wrap, d.GetEmbeddedSubProcess(s.Wrap.Id));
            Assert.Null(d.GetEmbeddedSubProcess(s.Reuse.Id));
            // GetParentSubProcess returns the innermost embedded sub-process holding the element,
            // Wrap for Label and Pack for Wrap, and null at the top level or for Pack itself.
            Assert.Same(s.Wrap, d.GetParentSubProcess(s.Label));
            Assert.Same(s.Pack, d.GetParentSubProcess(s.Wrap));
            Assert.Null(d.GetParentSubProcess(s.Take));
            Assert.Null(s.Pack.GetParentSubProcess(s.Pack));
        }

        [Fact]
        public void ContainersLookUpTheirDirectChildrenAndSubProcessGroups() {
            SampleDiagram s = new SampleDiagram();
            Group inner = new Group();
            s.Pack.Groups.Add(inner);
            IGraphicalElementContainer process = s.Orders.ProcessRef;
            IGraphicalElementContainer pack = s.Pack;

            Assert.Same(s.Take, process.GetGraphicalElement(s.Take.Id.ToString()));
            Assert.Same(s.Pack, process.GetGraphicalElement(s.Pack.Id));
            // Container lookups see direct children plus, for a sub-process, its Groups, so Wrap
            // is hidden from the process and Label from Pack.
            Assert.Null(process.GetGraphicalElement(s.Wrap.Id));
            Assert.Same(s.Wrap, pack.GetGraphicalElement(s.Wrap.Id.ToString()));
            Assert.Same(inner, pack.GetGraphicalElement(inner.Id));
            Assert.Null(pack.GetGraphicalElement(s.Label.Id));
            // A string that is not a Guid finds nothing.
            Assert.Null(pack.GetGraphicalElement("not a guid"));
        }

        [Fact]
        public void PoolFindsItsOwnElements() {
            SampleDiagram s = new SampleDiagram();

            // ExistGraphicalElement covers process elements, lanes and milestones, while the
            // pool's GetElement finds lanes and milestones but not Take.
            Assert.True(s.Orders.ExistGraphicalElement(s.Take.Id));
            Assert.True(s.Orders.ExistGraphicalElement(s.Lane.Id));
            Assert.True(s.Orders.ExistGraphicalElement(s.Week1.Id));
            Assert.False(s.Orders.ExistGraphicalElement(s.Invoice.Id));
            Assert.Same(s.Lane, s.Orders.GetElement(s.Lane.Id.ToString()));
            Assert.Same(s.Week1, s.Orders.GetElement(s.Week1.Id.ToString()));
            Assert.Null(s.Orders.GetElement(s.Take.Id.ToString()));
        }

        [Fact]
        public void GatewayFindsTheGateOfAnOutgoingFlow() {
            SequenceFlow first = new SequenceFlow();
            SequenceFlow second = new SequenceFlow();
            ParallelGateway gateway = new ParallelGateway();
            Gate a = new Gate();
            a.OutgoingSequenceFlowRef = first;
            Gate b = new Gate();
            b.OutgoingSequenceFlowRef = second;
            gateway.Gates.Add(a);
            gateway.Gates.Add(b);

            // GetGate matches a gate by the id of its outgoing sequence flow.
            Assert.Same(b, gateway.GetGate(second.Id));
            Assert.Null(gateway.GetGate(new Object()));
        }
    }
}
