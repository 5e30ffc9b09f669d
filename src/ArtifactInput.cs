/*
 * Holds a reference to an artifact together with a flag, true by default, that marks the artifact
 * as required for start. Cloning builds a new instance through the prototype constructor. CopyFrom
 * lets the base copy its part first, then takes the artifact reference and the flag.
 */
using System;
using System.Xml.Serialization;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class ArtifactInput : SupportingElement, ICopiable, System.ICloneable {
        private Artifact artifactRef;
        private bool requiredForStart = true;

        public ArtifactInput() : base() { }
        public ArtifactInput(ArtifactInput prototype) : base(prototype) { }

        public Artifact ArtifactRef {
            get { return artifactRef; }
            set { artifactRef = value; }
        }
        public bool RequiredForStart {
            get { return requiredForStart; }
            set { requiredForStart = value; }
        }

        #region ICopiable Members

        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            ArtifactInput newArtifactInput = obj as ArtifactInput;
            if (newArtifactInput != null) {
                // The artifact is shared by reference, not cloned, so both inputs point at the
                // same Artifact object.
                this.artifactRef = newArtifactInput.artifactRef;
                this.requiredForStart = newArtifactInput.requiredForStart;
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone() {
            return new ArtifactInput(this);
        }

        #endregion
    }
}
