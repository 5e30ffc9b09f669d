/*
 * A swimlane within a pool, with a back reference to that pool and its own default size and
 * colors. GetElements selects the pool's process elements whose middle-right point lies inside
 * this milestone's rectangle, after converting that point to pool-relative coordinates. Beyond
 * what the base copies, copying takes only the pool reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class Milestone : PrireNor.PM.BPMN.Swimlane, ICopiable, System.ICloneable {
        Pool parentPool;

        public Milestone() : base() { }
        public Milestone(Milestone prototype) : base(prototype) { }

        public Pool ParentPool {
            get { return parentPool; }
            set { parentPool = value; }
        }

        public override GraphicalProperties DefaultGraphicalProperties {
            get {
                GraphicalProperties graphicalProperties = base.DefaultGraphicalProperties;
                graphicalProperties.BorderColor = Color.FromArgb(80, 80, 80);
                graphicalProperties.BackgroundColor = Color.FromArgb(235, 235, 235);
                graphicalProperties.Size = new SizeF(300, 300);
                return graphicalProperties;
            }
        }

        public override SwimlaneType SwimlaneType {
            get { return SwimlaneType.Milestone; }
        }


        public System.Collections.Generic.List<GraphicalElement> GetElements() {
            List<GraphicalElement> lstElements = new List<GraphicalElement>();
            // Only add objects whose middle-right points are inside the milestone. Even if the element exceeds the boundaries.
            if (this.parentPool != null) {
                foreach (GraphicalElement element in this.parentPool.ProcessRef.GraphicalElements) {
                    // The anchor is the right edge at the vertical center; a connecting object
                    // with points uses its first point instead. Example: X 100, Y 50, Width 40,
                    // Height 40 anchor at (140, 70); in a pool at (20, 10), that point is tested
                    // as (120, 60).
                    PointF reference = new PointF(element.GraphicalProperties.Right, element.GraphicalProperties.Center.Y);
                    if (element is ConnectingObject && ((ConnectingObject)element).Points.Count > 0) {
                        reference = ((ConnectingObject)element).Points[0];
                    }
                    // Subtracting the pool origin treats this milestone's rectangle as
                    // pool-relative.
                    reference.X -= this.parentPool.GraphicalProperties.X;
                    reference.Y -= this.parentPool.GraphicalProperties.Y;

                    if (this.GraphicalProperties.IsPointInRectangle(reference)) {
                        lstElements.Add(element);
                    }
                }
            }
            return lstElements;
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            Milestone milestone = obj as Milestone;
            if (milestone != null) {
                // A shared reference, not a copy; the pool is not owned by the milestone.
                this.parentPool = milestone.parentPool;
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new Milestone(this);
        }

        #endregion
    }
}
