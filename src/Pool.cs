/*
 * A pool ties a participant to a process and holds its own lanes and milestones, with flags for
 * main pool and boundary visibility. The process, lanes and milestones are created on first read,
 * and setting the name also renames the process. Lookups check the process's top-level elements,
 * lanes and milestones. Copying pulls the process contents into this pool's own process and either
 * rebuilds or updates the lanes and milestones, pointing new ones at this pool so their element
 * queries use this pool's process and position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class Pool : PrireNor.PM.BPMN.Swimlane, ICopiable, System.ICloneable {
        private Process processRef;
        private Participant participantRef;
        private List<Lane> lanes;
        private bool mainPool = false;
        private List<Milestone> milestones;
        private bool boundaryVisible = true;

        /// <summary>
        /// The prototype constructor passes the prototype to the base, whose call to CopyFrom
        /// copies this type's fields as well.
        /// </summary>
        public Pool() : base() { }
        public Pool(Pool prototype) : base(prototype) { }

        public Process ProcessRef {
            get {
                // Created on demand, so reading ProcessRef, or setting Name, on a fresh pool
                // produces an empty process.
                if (processRef == null) {
                    processRef = new Process();
                }

                return processRef;
            }
            set { processRef = value; }
        }
        public Participant ParticipantRef {
            get { return participantRef; }
            set { participantRef = value; }
        }
        public List<Lane> Lanes {
            get {
                if (lanes == null) {
                    lanes = new List<Lane>();
                }

                return lanes;
            }
            set { lanes = value; }
        }

        public bool BoundaryVisible {
            get { return boundaryVisible; }
            set { boundaryVisible = value; }
        }

        public bool MainPool {
            get { return mainPool; }
            set {
                // Turning the flag on zeroes the size; turning it off leaves the size as it is.
                if (value) {
                    this.GraphicalProperties.Size = new SizeF(0, 0);
                }
                mainPool = value;
            }
        }

        public override string Name {
            get { return base.Name; }
            set {
                base.Name = value;
                // Goes through the ProcessRef getter, so renaming a pool that has no process
                // creates one.
                ProcessRef.Name = value;
            }
        }

        public override GraphicalProperties DefaultGraphicalProperties {
            get {
                // Starts from the base defaults, then sets the size to 700 by 350 and makes the
                // label bold at size 10.
                GraphicalProperties graphicalProperties = base.DefaultGraphicalProperties;
                graphicalProperties.Size = new SizeF(700, 350);
                graphicalProperties.Formatting.Bold = true;
                graphicalProperties.Formatting.SizeFont = 10;
                return graphicalProperties;
            }
        }

        public List<Milestone> Milestones {
            get {
                if (milestones == null) {
                    milestones = new List<Milestone>();
                }

                return milestones;
            }
            set { milestones = value; }
        }
        public override SwimlaneType SwimlaneType {
            get { return SwimlaneType.Pool; }
        }

        /// <summary>
        /// Checks only the process's direct elements and this pool's own lanes and milestones;
        /// child lanes nested inside lanes are not searched.
        /// </summary>
        public bool ExistGraphicalElement(Object id) {
            foreach (GraphicalElement child in this.ProcessRef.GraphicalElements) {
                if (child.Id.CompareTo(id) == 0) {
                    return true;
                }
            }
            
            foreach (Lane lane in this.Lanes) {
                if (lane.Id.CompareTo(id) == 0) {
                    return true;
                }
            }

            foreach (Milestone milestone in this.Milestones) {
                if (milestone.Id.CompareTo(id) == 0) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Matches by the string form of the Id and looks only at this pool's lanes and milestones,
        /// not at process elements.
        /// </summary>
        public GraphicalElement GetElement(string id) {
            foreach (Lane lane in this.Lanes) {
                if (lane.Id.ToString() == id) {
                    return lane;
                }
            }

            foreach (Milestone milestone in this.Milestones) {
                if (milestone.Id.ToString() == id) {
                    return milestone;
                }
            }

            return null;
        }

        #region ICopiable Members

        /// <summary>
        /// The process content is copied into this pool's process. Lanes and milestones are rebuilt
        /// from clones only when the counts differ; with equal counts, items are paired by position
        /// and copied only where the Ids match, so same-count lists in a different order are left
        /// unchanged.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            Pool pool = obj as Pool;
            if (pool != null) {
                // The participant is shared by reference.
                this.participantRef = pool.participantRef;
                this.mainPool = pool.mainPool;
                this.boundaryVisible = pool.boundaryVisible;
                // The process is copied into this pool's own one, whose elements are clones.
                this.ProcessRef.CopyFrom(pool.ProcessRef);
                if (this.Lanes.Count != pool.Lanes.Count) {
                    this.Lanes.Clear();
                    foreach (Lane lane in pool.Lanes) {
                        Lane newLane = (Lane) lane.Clone();
                        // New lanes point at this pool, so their GetElements reads this pool's
                        // process and origin rather than the source's.
                        newLane.ParentPool = this;
                        this.lanes.Add(newLane);
                    }
                }
                else {
                    // Example: both pools have two lanes. If this pool's first lane has the same
                    // Id as the source's first, it copies from it, while a second pair with
                    // different Ids is left untouched.
                    for (int i = 0; i < this.Lanes.Count; i++) {
                        Lane lane = pool.Lanes[i];
                        Lane lane2 = this.Lanes[i];
                        if (lane2.Id.CompareTo(lane.Id) == 0) {
                            lane2.CopyFrom(lane);
                        }
                    }
                }

                if (this.Milestones.Count != pool.Milestones.Count) {
                    this.Milestones.Clear();
                    foreach (Milestone milestone in pool.Milestones) {
                        Milestone newMilestone = (Milestone) milestone.Clone();
                        // Pointed at this pool for the same reason as the new lanes.
                        newMilestone.ParentPool = this;
                        this.milestones.Add(newMilestone);
                    }
                }
                else {
                    // The same positional, Id-checked pairing as for the lanes.
                    for (int i = 0; i < this.Milestones.Count; i++) {
                        Milestone milestone = pool.Milestones[i];
                        Milestone milestone2 = this.Milestones[i];
                        if (milestone2.Id.CompareTo(milestone.Id) == 0) {
                            milestone2.CopyFrom(milestone);
                        }
                    }
                }
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new Pool(this);
        }

        #endregion
    }
}
