using System;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN
{
    /// <summary>
    /// Summary description for Artifact.
    /// </summary>
    [Serializable]
    public abstract class Artifact : GraphicalElement
    {
        #region Properties

        /// <summary>
        /// Gets the type of the artifact.
        /// </summary>
        /// <value>The type of the artifact.</value>
        public abstract ArtifactType ArtifactType
        {
            // Set by each concrete artifact so callers can tell artifact kinds apart.
            get;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Artifact"/> class.
        /// </summary>
        protected Artifact()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Artifact"/> class.
        /// </summary>
        /// <param name="prototype">The prototype.</param>
        protected Artifact(Artifact prototype)
            : base(prototype)
        {
        }
        #endregion
    }
}
