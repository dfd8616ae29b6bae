using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.Core.Xml
{
    /// <summary>
    /// An implementation of a xml serializer for a component graph proxy.
    /// </summary>
    public class ToolSuiteProjectXmlSerializer : ComponentGraphXmlSerializer
    {
        /// <summary>
        /// Gets an instance of the component graph xml serializer.
        /// </summary>
        public static ToolSuiteProjectXmlSerializer Instance { get; } = new ToolSuiteProjectXmlSerializer();

        /// <summary>
        /// Initializes a new instance of the ToolSuiteProjectXmlSerializer class.
        /// </summary>
        protected ToolSuiteProjectXmlSerializer()
        {
            // The creator is registered for writing and the resolver for reading, so projects go
            // through this proxy both ways.
            RegisterProxyCreator<ToolSuiteProject>((source, manager, args) =>
                new ToolSuiteProjectProxy((ToolSuiteProject)source, manager)
            );

            // The type resolver ignores the type and information arguments and always maps to
            // ToolSuiteProjectProxy.
            RegisterProxyResolver<ToolSuiteProject>((type, information) => typeof(ToolSuiteProjectProxy));
        }
    }
}
