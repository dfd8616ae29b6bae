using System;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Xml;

namespace Zallevia.ToolSuite.Core.Xml
{
    /// <summary>
    /// Serializable proxy instance of a <see cref="ToolSuiteProject"/> object.
    /// </summary>
    [XmlRoot("ToolSuiteProject")]
    public class ToolSuiteProjectProxy : XmlProxyBase<ToolSuiteProject>
    {
        /// <summary>
        /// Initializes a new instance of the ToolSuiteProjectProxy class.
        /// </summary>
        public ToolSuiteProjectProxy()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ToolSuiteProjectProxy class.
        /// </summary>
        public ToolSuiteProjectProxy(ToolSuiteProject project, ObjectManager objManager)
        {
            // ComponentGraph is dereferenced below, so CreateOrDefault must not return null for
            // the project's graph.
            ComponentGraph = objManager.CreateOrDefault<ComponentGraphProxy>(project.ComponentGraph);
            ToolSuiteProjectId = project.Id;

            // The type and version are written once, on the project root, and not again on the
            // nested graph.
            ComponentGraph.Type = null; // not serialized as property.
            ComponentGraph.Version = null; // not serialized as property.
        }

        /// <inheritdoc />
        protected override void OnConstructing()
        {
            base.OnConstructing();
            // These values mark the file as a ToolSuiteProject, format version 2.0.
            Type = "ToolSuiteProject";
            Version = new Version("2.0");
        }

        /// <inheritdoc />
        protected override ToolSuiteProject InnerCreateObject()
        {
            return new ToolSuiteProject();
        }

        /// <inheritdoc />
        protected override void BuildMembers(ToolSuiteProject obj)
        {
            base.BuildMembers(obj);

            // The id can be empty when loading older files; it is copied as it is.
            obj.Id = ToolSuiteProjectId;
            // The graph is built into the project's existing ComponentGraph, not into a new one,
            // so InnerCreateObject must supply one.
            ComponentGraph.BuildObject(obj.ComponentGraph);
        }

        /// <summary>
        /// Gets or sets the component graph.
        /// </summary>
        [XmlElement]
        public ComponentGraphProxy ComponentGraph { get; set; }

        /// <summary>
        /// Gets or sets the unique identification of this object.
        /// </summary>
        /// <remarks>
        /// Should not be empty, but is in older <c>Tta</c> files due to a bug in <see cref="ToolSuiteProject"/>,
        /// which auto generated an unused identifier.
        /// </remarks>
        [XmlAttribute]
        public Guid ToolSuiteProjectId { get; set; }
    }
}
