/*
 * Checks the listing methods of the diagram and of an embedded sub-process on the sample diagram,
 * where Label sits two levels down inside Pack and Wrap. The expected arrays fix both which
 * elements appear and their order.
 */
using System.Collections.Generic;
using Xunit;

namespace PrireNor.PM.BPMN.Tests {
    public class ListingTests {
        [Fact]
        public void DiagramListsItsElementsPoolsTasksAndSubProcesses() {
            SampleDiagram s = new SampleDiagram();
            BusinessProcessDiagram d = s.Diagram;

            // Lists the process elements of each pool in pool order, Orders then Billing; lanes,
            // groups and the nested Wrap and Label are absent.
            Assert.Equal(new GraphicalElement[] { s.Take, s.Pack, s.Audit, s.Reuse, s.Invoice }, d.GetElements());
            Assert.Equal(new GraphicalElement[] { s.Orders, s.Billing }, d.GetPools());
            Assert.Equal(new Task[] { s.Take, s.Invoice }, d.GetTasks());
            // Recursion puts Label right after Take, where Pack sits, so nested results appear
            // depth-first in place rather than at the end.
            Assert.Equal(new Task[] { s.Take, s.Label, s.Invoice }, d.GetTasks(true));
            Assert.Equal(new SubProcess[] { s.Pack, s.Audit, s.Reuse }, d.GetSubProcesses());
            Assert.Equal(new SubProcess[] { s.Pack, s.Wrap, s.Audit, s.Reuse }, d.GetSubProcesses(true));
            Assert.Equal(new[] { s.Pack, s.Audit }, d.GetEmbeddedSubProcesses());
        }

        [Fact]
        public void EmbeddedSubProcessesWithAndWithoutRecursion() {
            SampleDiagram s = new SampleDiagram();

            Assert.Equal(new[] { s.Pack, s.Audit }, s.Diagram.GetEmbeddedSubProcesses(false));
            Assert.Equal(new[] { s.Pack, s.Wrap, s.Audit }, s.Diagram.GetEmbeddedSubProcesses(true));
        }

        [Fact]
        public void EmbeddedSubProcessListsItsChildren() {
            SampleDiagram s = new SampleDiagram();
            UserTask direct = new UserTask();
            UserTask grouped = new UserTask();
            Group group = new Group();
            group.GraphicalElements.Add(grouped);
            s.Pack.GraphicalElements.Add(direct);
            s.Pack.GraphicalElements.Add(group);

            // GetTasks() returns Pack's direct task and the task inside Pack's group, but not
            // Label, which sits inside Wrap.
            Assert.Equal(new Task[] { direct, grouped }, s.Pack.GetTasks());
            List<Task> tasks = new List<Task>();
            s.Pack.GetTasks(tasks);
            // The list overload instead descends into Wrap, giving Label first because Wrap was
            // added before direct, and leaves out the grouped task.
            Assert.Equal(new Task[] { s.Label, direct }, tasks);
            Assert.Equal(new SubProcess[] { s.Wrap }, s.Pack.GetSubProcesses());
            EmbeddedSubProcess inner = new EmbeddedSubProcess();
            s.Wrap.GraphicalElements.Add(inner);
            List<EmbeddedSubProcess> subs = new List<EmbeddedSubProcess>();
            s.Pack.GetEmbeddedSubProcesses(subs);
            Assert.Equal(new[] { s.Wrap, inner }, subs);
            List<SubProcess> all = new List<SubProcess>();
            s.Pack.GetSubProcesses(all);
            Assert.Equal(new SubProcess[] { s.Wrap, inner }, all);
        }
    }
}
