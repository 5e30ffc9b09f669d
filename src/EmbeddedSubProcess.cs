/*
 * Models a sub-process whose contents live inside it as a list of graphical elements plus a
 * separate list of groups, along with ad hoc settings. The collection getters create empty lists
 * on first read, so the lookups iterate without null checks. Some lookups search only direct
 * children. Others recurse through nested embedded sub-processes depth first, either returning the
 * first hit or appending every hit to a list the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class EmbeddedSubProcess : PrireNor.PM.BPMN.SubProcess, IGraphicalElementContainer, ICopiable, System.ICloneable {
        /// <summary>
        /// Created by the GraphicalElements getter on first read; assigning null through the setter
        /// makes the next read create a fresh empty list.
        /// </summary>
        private List<GraphicalElement> graphicalElements;
        private bool adHoc;
        private AdHocOrdering adHocOrdering = AdHocOrdering.Parallel;
        private PrireNor.PM.BPMN.Expression adHocCompletionConditon;
        private List<Group> groups;

        public EmbeddedSubProcess() : base() { }
        public EmbeddedSubProcess(EmbeddedSubProcess prototype) : base(prototype) { }

        public override SubProcessType SubProcessType {
            get { return SubProcessType.Embedded; }
        }

        public List<GraphicalElement> GraphicalElements {
            get {
                if (graphicalElements == null) {
                    graphicalElements = new List<GraphicalElement>();
                }

                return graphicalElements;
            }
            set { graphicalElements = value; }
        }
        public bool AdHoc {
            get { return this.adHoc; }
            set { this.adHoc = value; }
        }
        public AdHocOrdering AdHocOrdering {
            get { return this.adHocOrdering; }
            set { this.adHocOrdering = value; }
        }
        public Expression AdHocCompletionConditon {
            get { return this.adHocCompletionConditon; }
            set { this.adHocCompletionConditon = value; }
        }

        /// <summary>
        /// Get the Groups available for the Embedded Subprocess.
        /// </summary>
        public List<Group> Groups {
            get {
                if (groups == null) {
                    groups = new List<Group>();
                }
                return groups;
            }
            set { groups = value; }
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            EmbeddedSubProcess embeddedSubProcess = obj as EmbeddedSubProcess;
            if (embeddedSubProcess != null) {
                // The new list holds the same element instances as the source, so the two
                // sub-processes share their children but not the list itself.
                this.graphicalElements = new List<GraphicalElement>();
                foreach (GraphicalElement graphicalElement in embeddedSubProcess.GraphicalElements) {
                    this.GraphicalElements.Add(graphicalElement);
                }

                this.adHoc = embeddedSubProcess.adHoc;
                this.adHocOrdering = embeddedSubProcess.adHocOrdering;
                if (embeddedSubProcess.adHocCompletionConditon != null) {
                    // The condition is cloned, so editing it on one copy does not change the
                    // other.
                    this.adHocCompletionConditon = (Expression)embeddedSubProcess.adHocCompletionConditon.Clone();
                }
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new EmbeddedSubProcess(this);
        }

        #endregion

        /// <summary>
        /// Depth-first search. Each direct child that is an embedded sub-process is checked by Id;
        /// if it does not match, its own children are searched before the next sibling. This
        /// sub-process itself is never tested, and other element kinds are skipped. Null is
        /// returned when nothing matches. Example: if this holds B and B holds C, asking for C
        /// checks B, recurses into B and finds C.
        /// </summary>
        public EmbeddedSubProcess GetEmbeddedSubProcess(Object subProcessId) {
            EmbeddedSubProcess embeddedSubProcess = null;
            foreach (GraphicalElement graphic in this.GraphicalElements) {
                if (graphic is EmbeddedSubProcess) {
                    if (graphic.Id.CompareTo(subProcessId) == 0) {
                        embeddedSubProcess = (EmbeddedSubProcess)graphic;
                        break;
                    }
                    else {
                        embeddedSubProcess = ((EmbeddedSubProcess)graphic).GetEmbeddedSubProcess(subProcessId);
                        if (embeddedSubProcess != null) {
                            break;
                        }
                    }
                }
            }

            return embeddedSubProcess;
        }

        /// <summary>
        /// Wraps the text in an Object, which parses it as a Guid, and delegates to the Object
        /// overload.
        /// </summary>
        public GraphicalElement GetGraphicalElement(string id) {
            return this.GetGraphicalElement(new Object(id));
        }

        /// <summary>
        /// Searches only the direct children, not nested sub-processes. When none matches, the
        /// Groups list is tried, so an Id found in both places returns the child element.
        /// </summary>
        public GraphicalElement GetGraphicalElement(Object id) {
            GraphicalElement graphicalElement = null;
            foreach (GraphicalElement graphic in this.GraphicalElements) {
                if (graphic.Id.CompareTo(id) == 0) {
                    graphicalElement = graphic;
                    break;
                }
            }
            if (graphicalElement == null) {
                graphicalElement = this.GetGroup(id);
            }

            return graphicalElement;
        }

        /// <summary>
        /// Linear scan that returns the first group with an equal Id, or null; only this
        /// sub-process's own Groups list is searched.
        /// </summary>
        public Group GetGroup(Object groupId) {
            Group group = null;
            foreach (Group grp in this.Groups) {
                if (grp.Id.CompareTo(groupId) == 0) {
                    group = grp;
                    break;
                }
            }

            return group;
        }

        /// <summary>
        /// Returns this when the element is a direct child; otherwise it asks each nested embedded
        /// sub-process in turn and returns the first non-null answer. A null element, or one whose
        /// Id equals this sub-process's own Id, yields null at once. Example: if this is A, A holds
        /// B and B holds C, then A.GetParentSubProcess(C) finds no direct match, recurses into B,
        /// and returns B.
        /// </summary>
        public EmbeddedSubProcess GetParentSubProcess(GraphicalElement childElement) {
            EmbeddedSubProcess subProcess = null;
            if (childElement != null && Id.CompareTo(childElement.Id) != 0) {
                foreach (GraphicalElement graphic in this.GraphicalElements) {
                    if (graphic.Id.CompareTo(childElement.Id) == 0) {
                        subProcess = this;
                        break;
                    }
                    else {
                        if (graphic is EmbeddedSubProcess) {
                            subProcess = ((EmbeddedSubProcess)graphic).GetParentSubProcess(childElement);
                            if (subProcess != null) {
                                break;
                            }
                        }
                    }
                }
            }

            return subProcess;
        }

        /// <summary>
        /// Collects tasks that are direct children plus tasks directly inside groups listed among
        /// the graphical elements. It goes one group level deep and does not enter nested
        /// sub-processes.
        /// </summary>
        public List<Task> GetTasks() {
            List<Task> tasks = new List<Task>();
            foreach (GraphicalElement graphicalElem in this.GraphicalElements) {
                if (graphicalElem is Task) {
                    tasks.Add(graphicalElem as Task);
                }
                else {
                    if (graphicalElem is Group) {
                        Group group = (Group)graphicalElem;
                        foreach (GraphicalElement grpElem in group.GraphicalElements) {
                            if (grpElem is Task) {
                                tasks.Add(grpElem as Task);
                            }
                        }
                    }
                }
            }

            return tasks;
        }

        /// <summary>
        /// Appends to the caller's list, which must not be null. Unlike the parameterless overload,
        /// it recurses into nested embedded sub-processes but does not look inside groups; nothing
        /// is de-duplicated.
        /// </summary>
        public void GetTasks(List<Task> tasks) {
            foreach (GraphicalElement graphicalElem in this.GraphicalElements) {
                if (graphicalElem is Task) {
                    tasks.Add(graphicalElem as Task);
                }
                
                if(graphicalElem is EmbeddedSubProcess) {
                    ((EmbeddedSubProcess)graphicalElem).GetTasks(tasks);
                }
            }
        }

        /// <summary>
        /// Returns only the direct children that are sub-processes of any kind, without recursion.
        /// </summary>
        public List<SubProcess> GetSubProcesses() {
            List<SubProcess> subProcesses = new List<SubProcess>();
            foreach (GraphicalElement graphicalElem in this.GraphicalElements) {
                if (graphicalElem is SubProcess) {
                    subProcesses.Add((SubProcess)graphicalElem);
                }
            }

            return subProcesses;
        }

        /// <summary>
        /// Pre-order walk. An embedded sub-process passes the first test as a SubProcess and is
        /// added, then the second test recurses into it, so each parent appears before its
        /// descendants.
        /// </summary>
        public void GetSubProcesses(List<SubProcess> subProcesses) {
            foreach (GraphicalElement graphicalElem in this.GraphicalElements) {
                if (graphicalElem is SubProcess) { 
                    subProcesses.Add((SubProcess)graphicalElem);
                }
                if(graphicalElem is EmbeddedSubProcess) {
                    ((EmbeddedSubProcess)graphicalElem).GetSubProcesses(subProcesses);
                }
            }
        }

        /// <summary>
        /// The same pre-order walk, restricted to embedded sub-processes; other sub-process kinds
        /// are neither added nor entered.
        /// </summary>
        public void GetEmbeddedSubProcesses(List<EmbeddedSubProcess> subProcesses) {
            foreach (GraphicalElement graphicalElem in this.GraphicalElements) {
                if (graphicalElem is EmbeddedSubProcess) {
                    subProcesses.Add((EmbeddedSubProcess) graphicalElem);
                    ((EmbeddedSubProcess)graphicalElem).GetEmbeddedSubProcesses(subProcesses);
                }
            }
        }
    }
}
