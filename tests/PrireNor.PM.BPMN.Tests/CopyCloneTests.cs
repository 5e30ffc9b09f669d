/*
 * Checks Clone and CopyFrom across the element model: every concrete element type found by
 * reflection, the static CloneId switch, and the parts a clone must own, such as loops, lanes,
 * milestones, gates, event details, formatting and date lists. Most assertions compare clone and
 * source with Same and NotSame, which fixes which references are duplicated and which are shared.
 * The CloneId test flips a static flag, so it restores it in a finally block, and the assembly
 * disables test parallelization so no other test runs while the flag is off.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace PrireNor.PM.BPMN.Tests {
    public class CopyCloneTests {
        [Fact]
        public void EveryElementKindClonesToTheSameKindWithItsValues() {
            // Scans the library assembly for every non-abstract BPMNElement subclass; each one is
            // built through Activator, so each needs a public parameterless constructor.
            Type[] kinds = typeof(BPMNElement).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && typeof(BPMNElement).IsAssignableFrom(t)).ToArray();
            // Guards against an empty scan, which would let the loop below pass without checking
            // anything.
            Assert.Contains(typeof(DataBasedGateway), kinds);

            foreach (Type kind in kinds) {
                BPMNElement element = (BPMNElement)Activator.CreateInstance(kind);
                element.Name = "Check " + kind.Name;
                element.Documentation = "doc";
                element.Categories.Add(new Category());
                GraphicalElement graphical = element as GraphicalElement;
                if (graphical != null) {
                    graphical.GraphicalProperties.Location = new PointF(12, 34);
                }

                BPMNElement copy = (BPMNElement)element.Clone();

                Assert.IsType(kind, copy);
                Assert.NotSame(element, copy);
                Assert.Equal(element.Name, copy.Name);
                Assert.Equal("doc", copy.Documentation);
                // The id compares equal but is a distinct object, so source and clone do not share
                // one id instance.
                Assert.Equal(0, copy.Id.CompareTo(element.Id));
                Assert.NotSame(element.Id, copy.Id);
                Assert.NotSame(element.Categories[0], Assert.Single(copy.Categories));
                if (graphical != null) {
                    GraphicalProperties copied = ((GraphicalElement)copy).GraphicalProperties;
                    Assert.NotSame(graphical.GraphicalProperties, copied);
                    Assert.Equal(new PointF(12, 34), copied.Location);
                    Assert.Equal(graphical.GraphicalProperties.Size, copied.Size);
                }
            }
        }

        [Fact]
        public void CloneIdDecidesWhetherClonesKeepTheirIds() {
            UserTask task = new UserTask();
            // The finally block puts CloneId back even when the assertion fails, so a failure here
            // does not make later clones take new ids.
            try {
                Object.CloneId = false;
                Assert.NotEqual(0, ((UserTask)task.Clone()).Id.CompareTo(task.Id));
            } finally {
                Object.CloneId = true;
            }
            Assert.Equal(0, ((UserTask)task.Clone()).Id.CompareTo(task.Id));
        }

        [Fact]
        public void ActivityClonesItsLoopsAndKeepsItsQuantities() {
            UserTask task = new UserTask();
            task.StartQuantity = 3;
            task.StandardLoop = new StandardLoop();
            task.StandardLoop.LoopMaximum = 5;
            task.StandardLoop.LoopCondition = new Expression();
            task.MultiInstanceLoop = new MultiInstanceLoop();
            task.MultiInstanceLoop.MI_FlowCondition = MI_FlowCondition.One;

            UserTask copy = (UserTask)task.Clone();

            Assert.Equal(3, copy.StartQuantity);
            // Loops are copied as new instances down to the loop condition, while plain values
            // such as LoopMaximum and MI_FlowCondition carry over.
            Assert.NotSame(task.StandardLoop, copy.StandardLoop);
            Assert.Equal(5, copy.StandardLoop.LoopMaximum);
            Assert.NotSame(task.StandardLoop.LoopCondition, copy.StandardLoop.LoopCondition);
            Assert.NotSame(task.MultiInstanceLoop, copy.MultiInstanceLoop);
            Assert.Equal(MI_FlowCondition.One, copy.MultiInstanceLoop.MI_FlowCondition);
            // CopyFrom from a source whose StandardLoop is null leaves the target without one
            // rather than keeping its earlier copy.
            task.StandardLoop = null;
            copy.CopyFrom(task);
            Assert.Null(copy.StandardLoop);
        }

        [Fact]
        public void ClonedPoolOwnsItsProcessLanesAndMilestones() {
            SampleDiagram s = new SampleDiagram();
            s.Orders.MainPool = true;
            s.Orders.BoundaryVisible = false;

            Pool copy = (Pool)s.Orders.Clone();

            Lane lane = Assert.Single(copy.Lanes);
            Milestone milestone = Assert.Single(copy.Milestones);
            // The cloned lane and milestone point to the new pool, while the source lane still
            // points to Orders.
            Assert.NotSame(s.Lane, lane);
            Assert.Same(copy, lane.ParentPool);
            Assert.Same(copy, milestone.ParentPool);
            Assert.Same(s.Orders, s.Lane.ParentPool);
            Assert.True(copy.MainPool);
            Assert.False(copy.BoundaryVisible);
            Assert.Equal("Orders", copy.ProcessRef.Name);
            // The cloned process is named Orders and holds four elements, the first of which is no
            // longer the source's Take.
            Assert.Equal(4, copy.ProcessRef.GraphicalElements.Count);
            Assert.NotSame(s.Take, copy.ProcessRef.GraphicalElements[0]);
        }

        [Fact]
        public void ClonedGatewayDefaultsToOneOfItsOwnGates() {
            DataBasedGateway data = new DataBasedGateway();
            InclusiveGateway inclusive = new InclusiveGateway();
            foreach (Gateway gateway in new Gateway[] { data, inclusive }) {
                for (int i = 0; i < 2; i++) {
                    Gate gate = new Gate();
                    gate.OutgoingSequenceFlowRef = new SequenceFlow();
                    gateway.Gates.Add(gate);
                }
            }
            // Index 1 is used so the check shows that the clone's default gate is re-pointed by
            // position to its own second gate instead of staying on the source's gate.
            data.DefaultGate = data.Gates[1];
            inclusive.DefaultGate = inclusive.Gates[1];

            DataBasedGateway dataCopy = (DataBasedGateway)data.Clone();
            InclusiveGateway inclusiveCopy = (InclusiveGateway)inclusive.Clone();

            Assert.Same(dataCopy.Gates[1], dataCopy.DefaultGate);
            Assert.NotSame(data.DefaultGate, dataCopy.DefaultGate);
            Assert.Same(inclusiveCopy.Gates[1], inclusiveCopy.DefaultGate);
            Assert.NotSame(inclusive.DefaultGate, inclusiveCopy.DefaultGate);
        }

        [Fact]
        public void ClonedIntermediateEventNamesItsSignalAndLinkAfterItself() {
            IntermediateEvent paid = new IntermediateEvent();
            paid.Name = "Paid";
            SignalEventDetail signal = new SignalEventDetail();
            signal.SignalRef.Name = "old";
            LinkEventDetail link = new LinkEventDetail();
            link.Name = "old";
            paid.Trigger.Add(signal);
            paid.Trigger.Add(link);

            // Cloning renames the copy's signal SignalRef and its link detail after the event,
            // Paid, while the source link keeps old because the copy holds a new link instance.
            IntermediateEvent copy = (IntermediateEvent)paid.Clone();

            Assert.Equal("Paid", ((SignalEventDetail)copy.Trigger[0]).SignalRef.Name);
            Assert.Equal("Paid", copy.Trigger[1].Name);
            Assert.NotSame(link, copy.Trigger[1]);
            Assert.Equal("old", link.Name);
        }

        [Fact]
        public void ProcessClonesItsElementsWhileAnEmbeddedSubProcessSharesThem() {
            SampleDiagram s = new SampleDiagram();

            Process process = (Process)s.Orders.ProcessRef.Clone();
            // A cloned Process copies its children, but a cloned embedded sub-process gets a new
            // list holding the same Wrap instance.
            EmbeddedSubProcess pack = (EmbeddedSubProcess)s.Pack.Clone();

            Assert.Equal(4, process.GraphicalElements.Count);
            Assert.NotSame(s.Take, process.GraphicalElements[0]);
            Assert.IsType<EmbeddedSubProcess>(process.GraphicalElements[1]);
            Assert.Same(s.Wrap, Assert.Single(pack.GraphicalElements));
            Assert.NotSame(s.Pack.GraphicalElements, pack.GraphicalElements);
        }

        [Fact]
        public void ClonesKeepDetailDocumentationAndOwnTheirFormattingAndDates() {
            ErrorEventDetail error = new ErrorEventDetail();
            error.ErrorCode = "E42";
            error.Documentation = "late payment";
            ErrorEventDetail errorCopy = (ErrorEventDetail)error.Clone();
            Assert.Equal("E42", errorCopy.ErrorCode);
            Assert.Equal("late payment", errorCopy.Documentation);

            ServiceTask task = new ServiceTask();
            ServiceTask taskCopy = (ServiceTask)task.Clone();
            // Formatting and the ModificationDate list are separate instances in the clone, so
            // changes to the copy leave the source untouched.
            taskCopy.GraphicalProperties.Formatting.Bold = true;
            Assert.False(task.GraphicalProperties.Formatting.Bold);

            BusinessProcessDiagram diagram = new BusinessProcessDiagram();
            diagram.ModificationDate.Add(new DateTime(2026, 1, 2));
            BusinessProcessDiagram diagramCopy = (BusinessProcessDiagram)diagram.Clone();
            diagramCopy.ModificationDate.Add(new DateTime(2026, 3, 4));
            Assert.Single(diagram.ModificationDate);
            Assert.Equal(2, diagramCopy.ModificationDate.Count);
        }
    }
}
