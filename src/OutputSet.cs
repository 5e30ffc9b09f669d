/*
 * Groups a set's outputs as two lists, artifact outputs and property outputs, each created on
 * first read. Copying replaces the contents of both lists with clones of the source's entries, so
 * the list objects are never shared.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class OutputSet : SupportingElement, ICopiable, System.ICloneable {
        private List<ArtifactOutput> artifactOutputs;
        private List<Property> propertyOutputs;

        public OutputSet() : base() { }
        public OutputSet(OutputSet prototype) : base(prototype) { }

        /// <summary>
        /// Never returns null; a null assignment is replaced with a new empty list on the next
        /// read.
        /// </summary>
        public List<ArtifactOutput> ArtifactOutputs {
            get {
                if (artifactOutputs == null) {
                    artifactOutputs = new List<ArtifactOutput>();
                }

                return artifactOutputs;
            }
            set { artifactOutputs = value; }
        }
        public List<Property> PropertyOutputs {
            get {
                if (propertyOutputs == null) {
                    propertyOutputs = new List<Property>();
                }
                
                return propertyOutputs;
            }
            set { propertyOutputs = value; }
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            OutputSet outputSet = obj as OutputSet;
            if (outputSet != null) {
                // Cleared before adding, so the copy mirrors the source instead of being appended
                // to what was already there.
                this.ArtifactOutputs.Clear();
                foreach (ArtifactOutput artifactOutput in outputSet.ArtifactOutputs) {
                    this.ArtifactOutputs.Add((ArtifactOutput)artifactOutput.Clone());
                }

                // The same clear-then-clone step for the property outputs, independent of the
                // artifact list.
                this.PropertyOutputs.Clear();
                foreach (Property propertyOutput in outputSet.PropertyOutputs) {
                    this.PropertyOutputs.Add((Property)propertyOutput.Clone());
                }
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new OutputSet(this);
        }

        #endregion
    }
}
