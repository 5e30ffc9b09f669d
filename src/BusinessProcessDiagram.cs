using System;
using System.Collections.Generic;
using System.Drawing;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    /// <summary>
    /// Root of a diagram: owns the pools and the diagram-level groups, and answers id lookups
    /// across all of them. Pools and groups are not copied by CopyFrom, so a clone starts with
    /// empty pool and group lists.
    /// </summary>
    [Serializable]
    public class BusinessProcessDiagram : BPMNElement, ICopiable, ICloneable
    {
        #region Private members

        string version;
        string author;
        Language language;
        QueryLanguage queryLanguage;
        DateTime creationDate;
        /// <summary>
        /// One entry per modification. CopyFrom copies the dates into this diagram's own list.
        /// </summary>
        List<DateTime> modificationDate;
        List<Pool> pools;
        List<Group> groups;
        /// <summary>
        /// Default for diagrams built in code. CopyFrom overwrites it with the source's value, so a
        /// clone keeps the version of its source.
        /// </summary>
        string creationVersion = "1.5.0.1";
        bool onlyOneProcess;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>The author.</value>
        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>The language.</value>
        public Language Language
        {
            get { return language; }
            set { language = value; }
        }

        /// <summary>
        /// Gets or sets the query language.
        /// </summary>
        /// <value>The query language.</value>
        public QueryLanguage QueryLanguage
        {
            get { return queryLanguage; }
            set { queryLanguage = value; }
        }

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        /// <value>The creation date.</value>
        public DateTime CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        /// <summary>
        /// Gets or sets the modification date.
        /// </summary>
        /// <value>The modification date.</value>
        public List<DateTime> ModificationDate
        {
            get
            {
                if (modificationDate == null)
                {
                    modificationDate = new List<DateTime>();
                }
                return modificationDate;
            }
            set { modificationDate = value; }
        }

        /// <summary>
        /// Gets or sets the pools.
        /// </summary>
        /// <value>The pools.</value>
        public List<Pool> Pools
        {
            get
            {
                if (pools == null)
                {
                    pools = new List<Pool>();
                }
                return pools;
            }
            set { pools = value; }
        }

        /// <summary>
        /// Gets or sets the groups.
        /// </summary>
        /// <value>The groups.</value>
        public List<Group> Groups
        {
            get
            {
                if (groups == null)
                {
                    groups = new List<Group>();
                }
                return groups;
            }
            set { groups = value; }
        }

        /// <summary>
        /// Gets or sets the framework version in which
        /// this process was created.
        /// </summary>
        /// <value>The framework version.</value>
        public string CreationVersion
        {
            get { return creationVersion; }
            set { creationVersion = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [only one process].
        /// </summary>
        /// <value><c>true</c> if [only one process]; otherwise, <c>false</c>.</value>
        public bool OnlyOneProcess
        {
            get { return onlyOneProcess; }
            set { onlyOneProcess = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessProcessDiagram"/> class.
        /// </summary>
        public BusinessProcessDiagram()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessProcessDiagram"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public BusinessProcessDiagram(BusinessProcessDiagram prototype)
            : base(prototype)
        {
        }

        #endregion

        #region Private / Internal Functions

        /// <summary>
        /// Recursivly foreach element in the list, set it to be a child 
        /// of the specified group if its position is within that group.
        /// </summary>
        /// <param name="elements">The graphical elements.</param>
        public static void FindAddedElements(List<GraphicalElement> elements, Group group)
        {
            // Only adds membership. An element already in the group is skipped, so calling this
            // twice creates no duplicates. An element that has moved out of the area is never
            // removed here.
            List<GraphicalElement> foundElements = GetAddedElements(elements, group);
            foreach (GraphicalElement ge in foundElements)
            {
                if (!group.GraphicalElements.Contains(ge))
                {
                    group.GraphicalElements.Add(ge);
                }
            }
        }

        /// <summary>
        /// Finds all added elements.
        /// </summary>
        /// <param name="elements">The elements.</param>
        /// <returns></returns>
        public static List<GraphicalElement> GetAddedElements(List<GraphicalElement> graphicalElements, GraphicalElement container)
        {
            // An element counts as inside the container when its reference point lies in the
            // container's rectangle. Partial overlap is ignored.
            List<GraphicalElement> retorno = new List<GraphicalElement>();
            PointF positionRef;
            foreach (GraphicalElement ge in graphicalElements)
            {

                // Shapes are placed by their centre. A connector with at least one point is placed
                // by its first point instead, so a flow belongs to the area it starts in.
                positionRef = ge.GraphicalProperties.Center;
                if (ge is ConnectingObject && ((ConnectingObject)ge).Points.Count > 0)
                {
                    positionRef = ((ConnectingObject)ge).Points[0];
                }
                if (container.GraphicalProperties.IsPointInRectangle(positionRef))
                {
                    retorno.Add(ge);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Gets the element recursivly.
        /// </summary>
        /// <param name="graphicalElements">The graphical elements.</param>
        /// <param name="elementId">The element id.</param>
        /// <returns></returns>
        public static GraphicalElement GetElement(List<GraphicalElement> graphicalElements, Object elementId, bool recursive)
        {
            // Depth-first search that returns the first id match. A parent is tested before its
            // children, so a nested element is never returned when its sub-process carries the
            // same id. Only EmbeddedSubProcess is descended into.
            GraphicalElement ge;
            foreach (GraphicalElement g in graphicalElements)
            {
                if (g.Id.CompareTo(elementId) == 0)
                {
                    return g;
                }
                if (recursive && g is EmbeddedSubProcess)
                {
                    ge = GetElement(((EmbeddedSubProcess)g).GraphicalElements, elementId, recursive);
                    if (ge != null)
                    {
                        return ge;
                    }
                }
            }
            return null;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Recursivly foreach element in the list, set it to be a child 
        /// of the specified group if its position is within that group.
        /// </summary>
        /// <param name="group">The group.</param>
        public void FindAddedElements(Group group)
        {
            // Scans the top level of every pool's process. Elements nested inside sub-processes
            // are never added to the group.
            foreach (Pool pool in Pools)
            {
                FindAddedElements(pool.ProcessRef.GraphicalElements, group);
            }
        }

        /// <summary>
        /// Gets the GraphicalElement with the speciefied id.
        /// </summary>
        /// <param name="elementId">The element id.</param>
        /// <returns></returns>
        public GraphicalElement GetElement(Object elementId)
        {
            Pool container = null;
            return GetElement(elementId, ref container);
        }

        /// <summary>
        /// Gets the element.
        /// </summary>
        /// <param name="elementId">The element id.</param>
        /// <returns></returns>
        public GraphicalElement GetElement(string elementId)
        {
            // Null or empty ids return null at once instead of being wrapped and compared.
            if (string.IsNullOrEmpty(elementId))
            {
                return null;
            }
            return GetElement(new Object(elementId));
        }

        /// <summary>
        /// Gets the element.
        /// </summary>
        /// <param name="elementId">The element id.</param>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        public GraphicalElement GetElement(Object elementId, ref Pool container)
        {
            // Search order per pool: the pool itself, its lanes, its milestones, then the
            // top-level process elements (not recursive). Groups are tried only after every pool.
            // The first match wins. container is set for lanes, milestones and process elements,
            // and left untouched when the pool itself or a group matches.
            foreach (Pool pool in Pools)
            {
                if (pool.Id.CompareTo(elementId) == 0)
                {
                    return pool;
                }
                foreach (Lane lane in pool.Lanes)
                {
                    if (lane.Id.CompareTo(elementId) == 0)
                    {
                        container = pool;
                        return lane;
                    }
                }
                foreach (Milestone milestone in pool.Milestones)
                {
                    if (milestone.Id.CompareTo(elementId) == 0)
                    {
                        container = pool;
                        return milestone;
                    }
                }
                GraphicalElement ge = GetElement(pool.ProcessRef.GraphicalElements, elementId, false);
                if (ge != null)
                {
                    container = pool;
                    return ge;
                }
            }
            // Falls back to the diagram-level groups. The result is null when nothing matches.
            return GetGroup(elementId);
        }

        /// <summary>
        /// Gets the element.
        /// </summary>
        /// <param name="elementId">The element id.</param>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        public GraphicalElement GetElement(string elementId, ref Pool container)
        {
            return GetElement(new Object(elementId), ref container);
        }

        /// <summary>
        /// Gets a list with all elements in all processes.
        /// </summary>
        /// <returns></returns>
        public List<GraphicalElement> GetElements()
        {
            // Shallow: only the top level of each pool's process. Children of sub-processes are
            // left out.
            List<GraphicalElement> retorno = new List<GraphicalElement>();
            foreach (Pool pool in Pools)
            {
                foreach (GraphicalElement g in pool.ProcessRef.GraphicalElements)
                {
                    retorno.Add(g);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Gets the element within an unlimited recursion level.
        /// </summary>
        /// <param name="elementId">The element id.</param>
        /// <returns></returns>
        public GraphicalElement GetElementRecursive(Object elementId)
        {
            // Like GetElement(Object, ref Pool), but it descends through embedded sub-processes at
            // any depth.
            foreach (Pool pool in Pools)
            {
                if (pool.Id.CompareTo(elementId) == 0)
                {
                    return pool;
                }
                foreach (Lane lane in pool.Lanes)
                {
                    if (lane.Id.CompareTo(elementId) == 0)
                    {
                        return lane;
                    }
                }
                foreach (Milestone milestone in pool.Milestones)
                {
                    if (milestone.Id.CompareTo(elementId) == 0)
                    {
                        return milestone;
                    }
                }
                GraphicalElement ge = GetElement(pool.ProcessRef.GraphicalElements, elementId, true);
                if (ge != null)
                {
                    return ge;
                }
            }
            return GetGroup(elementId);
        }

        /// <summary>
        /// Gets the embedded sub process.
        /// </summary>
        /// <param name="subProcessId">The sub process id.</param>
        /// <returns></returns>
        public EmbeddedSubProcess GetEmbeddedSubProcess(Object subProcessId)
        {
            EmbeddedSubProcess retorno = null;

            // Pools without a process are skipped here. Nested sub-processes are searched through
            // EmbeddedSubProcess.GetEmbeddedSubProcess.
            foreach (Pool pool in Pools)
            {
                if (pool.ProcessRef != null)
                {
                    foreach (GraphicalElement ge in pool.ProcessRef.GraphicalElements)
                    {
                        if (ge is EmbeddedSubProcess)
                        {
                            if (ge.Id.CompareTo(subProcessId) == 0)
                            {
                                return ge as EmbeddedSubProcess;
                            }
                            retorno = ((EmbeddedSubProcess)ge).GetEmbeddedSubProcess(subProcessId);
                            if (retorno != null)
                            {
                                return retorno;
                            }
                        }
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Top level only. See the overload with a recursive flag for nested ones.
        /// </summary>
        public List<EmbeddedSubProcess> GetEmbeddedSubProcesses()
        {
            List<EmbeddedSubProcess> retorno = new List<EmbeddedSubProcess>();
            foreach (Pool pool in Pools)
            {
                foreach (GraphicalElement ge in pool.ProcessRef.GraphicalElements)
                {
                    if (ge is EmbeddedSubProcess)
                    {
                        retorno.Add((EmbeddedSubProcess)ge);
                    }
                }
            }
            return retorno;
        }
        /// <summary>
        /// Gets the group.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <returns></returns>
        public Group GetGroup(Object groupId)
        {
            Group retorno = null;
            foreach (Group group in Groups)
            {
                if (group.Id.CompareTo(groupId) == 0)
                {
                    retorno = group;
                    break;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Gets the main pool.
        /// </summary>
        /// <returns></returns>
        public Pool GetMainPool()
        {
            Pool retorno = null;
            foreach (Pool pool in Pools)
            {
                if (pool.MainPool)
                {
                    retorno = pool;
                    break;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Gets the parent pool.
        /// </summary>
        /// <param name="elementId">The element id.</param>
        /// <returns></returns>
        public Pool GetParentPool(Object elementId)
        {
            Pool retorno = null;
            foreach (Pool pool in Pools)
            {
                // The break only leaves the inner loop, so the last pool holding a matching
                // top-level element wins. Nested elements are never found.
                foreach (GraphicalElement ge in pool.ProcessRef.GraphicalElements)
                {
                    if (ge.Id.CompareTo(elementId) == 0)
                    {
                        retorno = pool;
                        break;
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Gets the parent sub process.
        /// </summary>
        /// <param name="childElement">The child element.</param>
        /// <returns></returns>
        public EmbeddedSubProcess GetParentSubProcess(GraphicalElement childElement)
        {
            // Asks each top-level embedded sub-process in turn and returns the first one that
            // reports a parent. An element sitting directly in a pool's process gives null.
            EmbeddedSubProcess retorno = null;
            foreach (Pool pool in Pools)
            {
                if (pool.ProcessRef != null)
                {
                    foreach (GraphicalElement ge in pool.ProcessRef.GraphicalElements)
                    {
                        if (ge is EmbeddedSubProcess)
                        {
                            retorno = ((EmbeddedSubProcess)ge).GetParentSubProcess(childElement);
                            if (retorno != null)
                            {
                                return retorno;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the pool.
        /// </summary>
        /// <param name="elementId">The pool id.</param>
        /// <returns></returns>
        public Pool GetPool(string elementId)
        {
            return GetPool(new Object(elementId));
        }

        /// <summary>
        /// Gets the pool.
        /// </summary>
        /// <param name="poolId">The pool id.</param>
        /// <returns></returns>
        public Pool GetPool(Object poolId)
        {
            Pool retorno = null;
            foreach (Pool pool in Pools)
            {
                if (pool.Id.CompareTo(poolId) == 0)
                {
                    retorno = pool;
                    break;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Gets a List of elements.
        /// </summary>
        /// <returns></returns>
        public List<GraphicalElement> GetPools()
        {
            List<GraphicalElement> retorno = new List<GraphicalElement>();
            foreach (Pool pool in Pools)
            {
                retorno.Add(pool);
            }
            return retorno;
        }

        /// <summary>
        /// Gets the process pool.
        /// </summary>
        /// <param name="processId">The process id.</param>
        /// <returns></returns>
        public Pool GetProcessPool(Object processId)
        {
            Pool retorno = null;
            foreach (Pool pool in Pools)
            {
                // Compares the process id, not the pool id.
                if (pool.ProcessRef.Id.CompareTo(processId) == 0)
                {
                    retorno = pool;
                    break;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Gets the sub processes.
        /// </summary>
        /// <returns></returns>
        public List<SubProcess> GetSubProcesses()
        {
            return GetSubProcesses(false);
        }

        /// <summary>
        /// Gets the sub processes.
        /// </summary>
        /// <param name="recursive">if set to <c>true</c> [recursive].</param>
        /// <returns></returns>
        public List<SubProcess> GetSubProcesses(bool recursive)
        {
            List<SubProcess> retorno = new List<SubProcess>();
            foreach (Pool pool in Pools)
            {
                foreach (GraphicalElement ge in pool.ProcessRef.GraphicalElements)
                {
                    if (ge is SubProcess)
                    {
                        retorno.Add((SubProcess)ge);
                    }
                    // When recursive, the children of embedded sub-processes are appended to the
                    // same list after their parent.
                    if (recursive && ge is EmbeddedSubProcess)
                    {
                        ((EmbeddedSubProcess)ge).GetSubProcesses(retorno);
                    }
                }
            }
            return retorno;
        }
        public List<EmbeddedSubProcess> GetEmbeddedSubProcesses(bool recursive)
        {
            List<EmbeddedSubProcess> retorno = new List<EmbeddedSubProcess>();
            foreach (Pool pool in Pools)
            {
                foreach (GraphicalElement ge in pool.ProcessRef.GraphicalElements)
                {
                    // Each top-level one is added; with recursive, its descendants follow it.
                    if (ge is EmbeddedSubProcess)
                    {
                        retorno.Add((EmbeddedSubProcess)ge);
                        if (recursive)
                        {
                            ((EmbeddedSubProcess)ge).GetEmbeddedSubProcesses(retorno);
                        }
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Gets the tasks.
        /// </summary>
        /// <returns></returns>
        public List<Task> GetTasks()
        {
            return GetTasks(false);
        }

        /// <summary>
        /// Gets the tasks.
        /// </summary>
        /// <param name="recursive">if set to <c>true</c> [recursive].</param>
        /// <returns></returns>
        public List<Task> GetTasks(bool recursive)
        {
            List<Task> retorno = new List<Task>();
            foreach (Pool pool in Pools)
            {
                foreach (GraphicalElement ge in pool.ProcessRef.GraphicalElements)
                {
                    if (ge is Task)
                    {
                        retorno.Add(ge as Task);
                    }
                    // With recursive true, nested tasks are appended to the same list after each
                    // embedded sub-process.
                    if (recursive && ge is EmbeddedSubProcess)
                    {
                        ((EmbeddedSubProcess)ge).GetTasks(retorno);
                    }
                }
            }
            return retorno;
        }
        #endregion

        #region ICopiable Members

        /// <summary>
        /// Copies from.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public override void CopyFrom(object obj)
        {
            base.CopyFrom(obj);
            BusinessProcessDiagram t = obj as BusinessProcessDiagram;
            // Only the scalar metadata is taken from the source. Pools and groups are not touched
            // here.
            if (t != null)
            {
                version = t.version;
                author = t.author;
                language = t.language;
                queryLanguage = t.queryLanguage;
                creationDate = t.creationDate;
                modificationDate = new List<DateTime>(t.ModificationDate);
                creationVersion = t.creationVersion;
                onlyOneProcess = t.onlyOneProcess;
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Copying is done by the base prototype constructor. The copied fields then depend on
            // the CopyFrom override.
            return new BusinessProcessDiagram(this);
        }

        #endregion
    }
}
