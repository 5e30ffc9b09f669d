/*
 * Checks which elements a diagram group, a lane and a milestone count as members, by placing the
 * elements of a fresh SampleDiagram at chosen locations. Group membership is filled in by the
 * diagram's FindAddedElements, which here also picks up a flow held in the Billing pool's process.
 * Lane and milestone membership comes from GetElements, measured relative to the parent pool's
 * location.
 */
using System.Drawing;
using Xunit;

namespace PrireNor.PM.BPMN.Tests {
    public class MembershipTests {
        /// <summary>
        /// Returns the element it moved, so a new element can be placed and kept in one expression,
        /// as the flow is below.
        /// </summary>
        static T At<T>(T element, float x, float y) where T : GraphicalElement {
            element.GraphicalProperties.Location = new PointF(x, y);
            return element;
        }

        [Fact]
        public void GroupTakesTheElementsWhoseCentreOrFirstPointLiesInside() {
            SampleDiagram s = new SampleDiagram();
            At(s.Group, 0, 0);
            At(s.Take, 10, 10);
            At(s.Pack, 300, 10);
            // Centre (250, 40) lies on the group's right edge, which counts as outside.
            At(s.Audit, 205, 10);
            At(s.Reuse, 900, 900);
            SequenceFlow flow = At(new SequenceFlow(), 500, 500);
            // The flow's location is far outside the group, but this first point lies inside, and
            // that is enough to add it.
            flow.Points.Add(new PointF(50, 50));
            s.Invoice.GraphicalProperties.Location = new PointF(500, 500);
            s.Billing.ProcessRef.GraphicalElements.Add(flow);

            s.Diagram.FindAddedElements(s.Group);
            // The second call must not add Take or the flow again, so each appears once in the
            // expected list.
            s.Diagram.FindAddedElements(s.Group);

            Assert.Equal(new GraphicalElement[] { s.Take, flow }, s.Group.GraphicalElements);
        }

        [Fact]
        public void LaneAndMilestoneTakeElementsRelativeToTheirPool() {
            SampleDiagram s = new SampleDiagram();
            At(s.Orders, 100, 50);
            At(s.Lane, 0, 0);
            At(s.Week1, 0, 0);
            // Centre x 145, bottom 110, right 190: (45, 60) in the lane, (90, 30) in the milestone.
            At(s.Take, 100, 50);
            // Bottom 250 is past the lane, right edge 410 past the milestone.
            At(s.Pack, 320, 190);
            At(s.Audit, 900, 900);
            At(s.Reuse, 900, 900);

            Assert.Equal(new GraphicalElement[] { s.Take }, s.Lane.GetElements());
            Assert.Equal(new GraphicalElement[] { s.Take }, s.Week1.GetElements());
            // A lane or milestone built without a parent pool yields no elements.
            Assert.Empty(new Lane().GetElements());
            Assert.Empty(new Milestone().GetElements());
        }

        [Fact]
        public void LaneAndMilestoneUseDifferentReferencePoints() {
            SampleDiagram s = new SampleDiagram();
            At(s.Orders, 0, 0);
            s.Lane.GraphicalProperties.Size = new SizeF(600, 100);
            s.Week1.GraphicalProperties.Size = new SizeF(100, 600);
            // Bottom 120 is below the lane, right edge 90 is inside the milestone.
            At(s.Take, 0, 60);
            // Bottom 70 is inside the lane, right edge 210 is past the milestone.
            At(s.Invoice, 120, 10);
            // Only Take and Invoice are left in the Orders process, so each assertion weighs just
            // these two.
            s.Orders.ProcessRef.GraphicalElements.Remove(s.Pack);
            s.Orders.ProcessRef.GraphicalElements.Remove(s.Audit);
            s.Orders.ProcessRef.GraphicalElements.Remove(s.Reuse);
            s.Orders.ProcessRef.GraphicalElements.Add(s.Invoice);

            Assert.Equal(new GraphicalElement[] { s.Invoice }, s.Lane.GetElements());
            Assert.Equal(new GraphicalElement[] { s.Take }, s.Week1.GetElements());
        }
    }
}
