/*
 * Checks what a newly built diagram and newly constructed elements report: process naming from the
 * pool, pool order, main-pool selection, and the default size and formatting of each element type.
 */
using System.Drawing;
using Xunit;

namespace PrireNor.PM.BPMN.Tests {
    public class BuildTests {
        [Fact]
        public void DiagramHoldsPoolsWhoseNameNamesTheProcess() {
            SampleDiagram s = new SampleDiagram();

            // Only the pool's name was set in SampleDiagram, yet its process reports Orders, so
            // the process takes its name from the pool.
            Assert.Equal("Orders", s.Orders.ProcessRef.Name);
            Assert.Equal(new[] { s.Orders, s.Billing }, s.Diagram.Pools);
            Assert.Same(s.Take, s.Orders.ProcessRef.GraphicalElements[0]);
            // No pool has MainPool set yet, so there is no main pool; setting it on Billing makes
            // that pool the one returned.
            Assert.Null(s.Diagram.GetMainPool());

            s.Billing.MainPool = true;

            Assert.Same(s.Billing, s.Diagram.GetMainPool());
            Assert.Equal(new SizeF(0, 0), s.Billing.GraphicalProperties.Size);
        }

        [Fact]
        public void EachElementTypeStartsWithItsOwnDefaults() {
            Pool pool = new Pool();
            Assert.Equal(new SizeF(700, 350), pool.GraphicalProperties.Size);
            Assert.True(pool.GraphicalProperties.Formatting.Bold);
            Assert.Equal(10, pool.GraphicalProperties.Formatting.SizeFont);
            Assert.Equal(new SizeF(600, 200), new Lane().GraphicalProperties.Size);
            Assert.Equal(new SizeF(300, 300), new Milestone().GraphicalProperties.Size);
            Assert.Equal(new SizeF(90, 60), new UserTask().GraphicalProperties.Size);
            Assert.Equal(new SizeF(30, 30), new StartEvent().GraphicalProperties.Size);
            Assert.Equal(new SizeF(30, 30), new IntermediateEvent().GraphicalProperties.Size);
            Assert.Equal(new SizeF(40, 40), new ParallelGateway().GraphicalProperties.Size);
            Assert.Equal(new SizeF(40, 50), new DataObject().GraphicalProperties.Size);
            Assert.Equal(new SizeF(250, 200), new Group().GraphicalProperties.Size);
            Assert.Equal(new SizeF(100, 60), new Annotation().GraphicalProperties.Size);
            // A new embedded sub-process starts collapsed at the 90 by 60 task size and keeps a
            // separate 270 by 180 size for when it is expanded.
            EmbeddedSubProcess sub = new EmbeddedSubProcess();
            Assert.False(sub.GraphicalProperties.Expanded);
            Assert.Equal(new SizeF(90, 60), sub.GraphicalProperties.Size);
            Assert.Equal(new SizeF(270, 180), sub.GraphicalProperties.ExpandedSize);
            Assert.False(new UserTask().GraphicalProperties.Formatting.Bold);
        }
    }
}
