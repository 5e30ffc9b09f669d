/*
 * Checks geometry: GetRectangle for a collapsed or expanded sub-process and for connectors with
 * waypoints, the values GraphicalProperties derives from location and size, and assignment of
 * GraphicalProperties copying values in.
 */
using System.Drawing;
using Xunit;

namespace PrireNor.PM.BPMN.Tests {
    public class GeometryTests {
        [Fact]
        public void RectangleUsesTheExpandedSizeOnlyWhenExpanded() {
            EmbeddedSubProcess sub = new EmbeddedSubProcess();
            sub.GraphicalProperties.Location = new PointF(10, 20);

            Assert.Equal(new RectangleF(10, 20, 90, 60), sub.GetRectangle());
            sub.GraphicalProperties.Expanded = true;
            Assert.Equal(new RectangleF(10, 20, 270, 180), sub.GetRectangle());
        }

        [Fact]
        public void ConnectorRectangleIsWidenedByItsWaypoints() {
            SequenceFlow flow = new SequenceFlow();
            flow.GraphicalProperties.Location = new PointF(7, 7);
            Assert.Equal(new RectangleF(7, 7, 90, 60), flow.GetRectangle());

            flow.Points.Add(new PointF(10, 10));
            flow.Points.Add(new PointF(200, 5));
            // The expected rectangle starts at the smallest waypoint coordinates, 10 and 5; its
            // width 190 is the x span of the points, and its height 65 is their 5-unit y span plus
            // the default 60.
            Assert.Equal(new RectangleF(10, 5, 190, 65), flow.GetRectangle());

            MessageFlow back = new MessageFlow();
            back.Points.Add(new PointF(100, 100));
            back.Points.Add(new PointF(50, 200));
            // Here the x span 50 plus the default width 90 gives 140, and the y span 100 is kept
            // as the height.
            Assert.Equal(new RectangleF(50, 100, 140, 100), back.GetRectangle());
        }

        [Fact]
        public void DerivedValuesAndPointsOnTheEdgeCountAsOutside() {
            GraphicalProperties gp = new GraphicalProperties();
            gp.Location = new PointF(10, 20);
            gp.Size = new SizeF(40, 60);

            Assert.Equal(new PointF(30, 50), gp.Center);
            Assert.Equal(50, gp.Right);
            Assert.Equal(80, gp.Bottom);
            Assert.True(gp.IsPointInRectangle(new PointF(30, 50)));
            // With x from 10 to 50 and y from 20 to 80, each point on an edge counts as outside,
            // so the bounds are strict.
            Assert.False(gp.IsPointInRectangle(10, 50));
            Assert.False(gp.IsPointInRectangle(50, 50));
            Assert.False(gp.IsPointInRectangle(30, 20));
            Assert.False(gp.IsPointInRectangle(30, 80));
        }

        [Fact]
        public void SettingGraphicalPropertiesCopiesIntoTheExistingInstance() {
            UserTask task = new UserTask();
            GraphicalProperties held = task.GraphicalProperties;
            GraphicalProperties given = new GraphicalProperties();
            given.Location = new PointF(5, 6);
            given.Size = new SizeF(70, 80);
            given.Formatting.Italic = true;

            task.GraphicalProperties = given;
            given.X = 99;
            given.Formatting.Italic = false;

            // The element keeps its own instance, and later changes to given, X set to 99 or
            // Italic turned off, do not reach it.
            Assert.Same(held, task.GraphicalProperties);
            Assert.Equal(new RectangleF(5, 6, 70, 80), task.GetRectangle());
            Assert.True(held.Formatting.Italic);
        }
    }
}
