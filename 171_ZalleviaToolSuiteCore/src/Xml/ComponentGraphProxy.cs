/*
 * Maps a ComponentGraph to and from its XML form under the root element ComponentGraph, leaving
 * vertices and edges to the graph proxy base and supplying only the type tag, version and a new
 * empty graph.
 */
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Graph.Xml;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Xml;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Zallevia.ToolSuite.Core.Xml
{
    [XmlRoot("ComponentGraph")]
    public class ComponentGraphProxy : GraphProxy<ComponentGraph, Component, Connection>
    {
        public ComponentGraphProxy() : base()
        {
        }

        public ComponentGraphProxy(ComponentGraph graph, ObjectManager objManager) : base(graph, objManager)
        {

        }

        protected override void OnConstructing()
        {
            base.OnConstructing();
            Type = "ComponentGraph";
            Version = new System.Version("0.1");
        }

        protected override ComponentGraph InnerCreateObject()
        {
            return new ComponentGraph();
        }
    }
}
