/*
 * Carries a Component through XML. The constructor copies the image key, the connectors as
 * connector proxies, the connection string, the tool Guid and the engineering components as a JSON
 * string. BuildMembers writes these back onto a new Component created with the same Id, between
 * BeginInit and EndInit.
 */
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Json;
using Zallevia.ToolSuite.Graph.Xml;
using Zallevia.ToolSuite.SDK;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Zallevia.ToolSuite.Core.Xml
{
    public class ComponentProxy : VertexProxy<Component>
    {
        public ComponentProxy() : base()
        {
        }

        public ComponentProxy(Component component, ObjectManager objManager) : base(component, objManager)
        {
            ImageKey = component.ImageKey;
            Connectors = component.Connectors.Select(conn => new ConnectorProxy(conn, objManager)).ToArray();
            ConnectionString = new ConnectionStringProxy(component.ConnectionString);
            ToolGuid = component.ToolGuid;
            // Engineering components are kept as JSON text in one XML element, using the same
            // settings as the read in BuildMembers.
            EngineeringComponents = JsonConvert.SerializeObject(component.EngineeringData.EngineeringComponents, Json.EngineeringDataSettings.Default);
        }

        [XmlElement]
        public string ImageKey { get; set; }

        [XmlElement]
        public ConnectionStringProxy ConnectionString { get; set; }

        [XmlArray("Connectors")]
        [XmlArrayItem("Connector", typeof(ConnectorProxy))]
        public ConnectorProxy[] Connectors { get; set; }

        [XmlElement]
        public Guid ToolGuid { get; set; }

        [XmlElement]
        public String EngineeringComponents { get; set; }

        protected override Component InnerCreateObject()
        {
            return new Component(base.Id);
        }

        protected override void BuildMembers(Component component)
        {
            component.BeginInit();
            base.BuildMembers(component);
            component.ImageKey = ImageKey;

            // The null checks cover XML where the element was absent; missing connectors add
            // nothing.
            if (Connectors != null)
            {
                foreach (var conn in Connectors)
                {
                    component.AddConnector(conn.CreateObject());
                }
            }

            if (ConnectionString != null)
            {
                component.ConnectionString = ConnectionString.CreateObject();
            }

            component.ToolGuid = ToolGuid;

            // Serialized engineering data takes precedence; only without it, and with a
            // CatalogPath already set on the component, is the data refreshed from the catalog
            // path.
            if (EngineeringComponents != null)
            {
                component.EngineeringData.EngineeringComponents = JsonConvert.DeserializeObject<Zallevia.EngineeringData.Contract.EngineeringComponent[]>(EngineeringComponents, Json.EngineeringDataSettings.Default);
            }
            else if (component.CatalogPath != null)
            {
                component.RefreshCatalogPath(component.CatalogPath);
            }

            // Pairs with BeginInit above, so all member assignments fall within one
            // initialization.
            component.EndInit();
        }
    }
}
