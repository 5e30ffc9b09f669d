using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    /// <summary>
    /// Container for the flow elements of one pool. CopyFrom deep-copies every list by cloning each
    /// item, so a copied process shares no elements with its source.
    /// </summary>
    [Serializable]
    public class Process : SupportingElement, IGraphicalElementContainer, ICopiable, ICloneable
    {
        #region Private members

        private ProcessType processType;
        private Status status;
        private List<GraphicalElement> graphicalElements;
        private List<Assignment> assignments;
        private List<string> performers;
        private List<Property> properties;
        private List<InputSet> inputSets;
        private List<OutputSet> outputSets;
        #endregion
        #region Public Members

        public Process()
        {
        }

        public Process(Process prototype)
            : base(prototype)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the type of the process.
        /// </summary>
        /// <value>The type of the process.</value>
        public ProcessType ProcessType
        {
            get { return processType; }
            set { processType = value; }
        }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public Status Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Gets or sets the graphical elements.
        /// </summary>
        /// <value>The graphical elements.</value>
        public List<GraphicalElement> GraphicalElements
        {
            get
            {
                if (graphicalElements == null)
                {
                    graphicalElements = new List<GraphicalElement>();
                }
                return graphicalElements;
            }
            set { graphicalElements = value; }
        }

        /// <summary>
        /// Gets or sets the assignments.
        /// </summary>
        /// <value>The assignments.</value>
        public List<Assignment> Assignments
        {
            get
            {
                if (assignments == null)
                {
                    assignments = new List<Assignment>();
                }
                return assignments;
            }
            set { assignments = value; }
        }

        /// <summary>
        /// Gets or sets the performers.
        /// </summary>
        /// <value>The performers.</value>
        public List<string> Performers
        {
            get
            {
                if (performers == null)
                {
                    performers = new List<string>();
                }
                return performers;
            }
            set { performers = value; }
        }

        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>The properties.</value>
        public List<Property> Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new List<Property>();
                }
                return properties;
            }
            set { properties = value; }
        }

        /// <summary>
        /// Gets or sets the input sets.
        /// </summary>
        /// <value>The input sets.</value>
        public List<InputSet> InputSets
        {
            get
            {
                if (inputSets == null)
                {
                    inputSets = new List<InputSet>();
                }
                return inputSets;
            }
            set { inputSets = value; }
        }

        /// <summary>
        /// Gets or sets the output sets.
        /// </summary>
        /// <value>The output sets.</value>
        public List<OutputSet> OutputSets
        {
            get
            {
                if (outputSets == null)
                {
                    outputSets = new List<OutputSet>();
                }
                return outputSets;
            }
            set { outputSets = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Process"/> is ad hoc.
        /// </summary>
        /// <value><c>true</c> if ad hoc; otherwise, <c>false</c>.</value>
        public virtual bool AdHoc
        {
            get
            {
                // Always false here. AdHocProcess overrides it to return true.
                return false;
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Gets the graphical element.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public GraphicalElement GetGraphicalElement(string id)
        {
            return GetGraphicalElement(new Object(id));
        }

        /// <summary>
        /// Gets the graphical element.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public GraphicalElement GetGraphicalElement(Object id)
        {
            GraphicalElement retorno = null;
            foreach (GraphicalElement ge in GraphicalElements)
            {
                if (ge.Id.CompareTo(id) == 0)
                {
                    retorno = ge;
                    break;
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
            Process t = obj as Process;
            if (t != null)
            {
                processType = t.processType;
                status = t.status;
                // The target list is cleared first, so copying into an existing process replaces
                // its contents instead of merging. Each element is cloned, so edits to the copy
                // never reach the source.
                GraphicalElements.Clear();
                foreach (GraphicalElement ge in t.GraphicalElements)
                {
                    GraphicalElements.Add((GraphicalElement)ge.Clone());
                }
                Assignments.Clear();
                foreach (Assignment a in t.Assignments)
                {
                    Assignments.Add((Assignment)a.Clone());
                }
                Performers.Clear();
                // Strings are immutable, so copying the references is enough.
                foreach (string p in t.Performers)
                {
                    Performers.Add(p);
                }
                Properties.Clear();
                foreach (Property p in t.Properties)
                {
                    Properties.Add((Property)p.Clone());
                }
                InputSets.Clear();
                foreach (InputSet p in t.InputSets)
                {
                    InputSets.Add((InputSet)p.Clone());
                }
                OutputSets.Clear();
                foreach (OutputSet p in t.OutputSets)
                {
                    OutputSets.Add((OutputSet)p.Clone());
                }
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
            return new Process(this);
        }

        #endregion
    }
}
