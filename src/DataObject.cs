using System;
using System.Collections.Generic;
using PrireNor.PM.Common;
using System.Drawing;
using System.Xml.Serialization;

namespace PrireNor.PM.BPMN
{
    [Serializable]
    public class DataObject : Artifact, ICopiable, ICloneable
    {
        #region Private members

        private string state;
        private List<Property> properties;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the artifact.
        /// </summary>
        /// <value>The type of the artifact.</value>
        public override ArtifactType ArtifactType
        {
            get
            {
                return ArtifactType.DataObject;
            }
        }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public string State
        {
            get { return state; }
            set { state = value; }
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
        /// Gets the default graphical propeties.
        /// </summary>
        /// <value>The default graphical properties.</value>
        public override GraphicalProperties DefaultGraphicalProperties
        {
            get
            {
                GraphicalProperties retorno = base.DefaultGraphicalProperties;
                retorno.BorderColor = Color.FromArgb(102, 102, 102);
                retorno.BackgroundColor = Color.FromArgb(240, 240, 240);
                // Overrides the base default size, making data objects 40 wide and 50 high.
                retorno.Size = new SizeF(40, 50);
                return retorno;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DataObject"/> class.
        /// </summary>
        public DataObject()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataObject"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        public DataObject(DataObject prototype)
            : base(prototype)
        {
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
            DataObject t = obj as DataObject;
            if (t != null)
            {
                state = t.state;
                // Properties are replaced, not merged, and each one is cloned.
                Properties.Clear();
                foreach (Property d in t.Properties)
                {
                    Properties.Add((Property)d.Clone());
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
            return new DataObject(this);
        }

        #endregion
    }
}
