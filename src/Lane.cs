/*
 * A swimlane inside a pool that can hold child lanes and keeps a back reference to its pool.
 * GetElements uses that reference to pick, from the pool's process elements, those whose anchor
 * point falls inside this lane. The anchor is first converted into pool-relative coordinates.
 * Copying shares the pool reference and clones the child lanes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class Lane : PrireNor.PM.BPMN.Swimlane, ICopiable, System.ICloneable {
        private List<Lane> lanes;

        /// <summary>
        /// Not owned by the lane; GetElements returns an empty list while it is null.
        /// </summary>
        private Pool parentPool;

        public Lane() : base() { }
        public Lane(Lane prototype) : base(prototype) { }

        public List<Lane> Lanes {
            get {
                if (lanes == null) {
                    lanes = new List<Lane>();
                }

                return lanes;
            }
            set { lanes = value; }
        }

        public Pool ParentPool {
            get { return parentPool; }
            set { parentPool = value; }
        }

        public override GraphicalProperties DefaultGraphicalProperties {
            get {
                GraphicalProperties graphicalProperties = base.DefaultGraphicalProperties;
                graphicalProperties.BorderColor = Color.FromArgb(80, 80, 80);
                graphicalProperties.BackgroundColor = Color.FromArgb(235, 235, 235);
                graphicalProperties.Size = new SizeF(600, 200);
                return graphicalProperties;
            }
        }

        public override SwimlaneType SwimlaneType {
            get { return SwimlaneType.Lane; }
        }

        public System.Collections.Generic.List<GraphicalElement> GetElements() {
            System.Collections.Generic.List<GraphicalElement> lstElements = new List<GraphicalElement>();
            // Only add objects whose reference points are inside the lane. Even if the element exceeds the boundaries.
            if (this.parentPool != null) {
                foreach (GraphicalElement element in this.parentPool.ProcessRef.GraphicalElements) {
                    // The anchor is the bottom-center of the element's box; a connecting object
                    // with points uses its first point instead.
                    PointF reference = new PointF(element.GraphicalProperties.Center.X, element.GraphicalProperties.Bottom);
                    if (element is ConnectingObject && ((ConnectingObject)element).Points.Count > 0) {
                        reference = ((ConnectingObject)element).Points[0];
                    }
                    // Subtracting the pool origin lets the point be compared with the lane's
                    // rectangle, which is thus treated as pool-relative. Example: an element at X
                    // 100, Y 50, Width 40, Height 40 anchors at (120, 90); in a pool at (20, 10),
                    // that becomes (100, 80).
                    reference.X -= this.parentPool.GraphicalProperties.X;
                    reference.Y -= this.parentPool.GraphicalProperties.Y;

                    if(this.GraphicalProperties.IsPointInRectangle(reference)) {
                        lstElements.Add(element);
                    }
                }
            }
            return lstElements;
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            Lane lane = obj as Lane;
            if (lane != null) {
                this.parentPool = lane.parentPool;
                // Going through the Lanes getter creates the list if needed, so the direct field
                // access below cannot hit null.
                this.Lanes.Clear();
                foreach (Lane childLane in lane.Lanes) {
                    this.lanes.Add((Lane)childLane.Clone());
                }
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new Lane(this);
        }

        #endregion
    }
}
