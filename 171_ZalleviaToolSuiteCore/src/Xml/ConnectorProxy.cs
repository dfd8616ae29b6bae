using System;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK.Xml;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Manifest;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.ToolSuite.Core.Xml
{
    /// <summary>
    /// Serializable proxy instance of a <see cref="Connector"/> object.
    /// </summary>
    public class ConnectorProxy : XmlProxyBase<Connector>
    {
        /// <summary>
        /// Initializes a new instance of the ConnectorProxy class.
        /// </summary>
        public ConnectorProxy()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectorProxy class.
        /// </summary>
        public ConnectorProxy(Connector connector, ObjectManager objManager)
        {
            // Optional state is stored as null unless the connector asks to persist it, so XML
            // written this way only holds values that were explicitly set.
            Id = connector.Id;
            Name = connector.Name;
            ToolTip = connector.PersistToolTip ? connector.ToolTip : null;
            // Visible and Enabled are nullable so that a missing element can be told apart from
            // false; on load a missing value becomes true.
            Visible = connector.PersistVisible ? (bool?)connector.Visible : null;
            Enabled = connector.PersistEnabled ? (bool?)connector.Enabled : null;
            // EnabledReason follows PersistEnabled, not its own flag, so a reason is written only
            // together with the enabled state.
            EnabledReason = connector.PersistEnabled ? connector.EnabledReason : null;
            Role = connector.Role;
            ConnectionType = connector.ConnectionType;
            MaxConnections = connector.MaxConnections;
            Actions = connector.Actions;
            // CreateOrDefault may give null here, and ParameterSetSpecified then leaves the
            // element out.
            ParameterSet = objManager.CreateOrDefault<ParameterSetProxy>(connector.ParameterSet);
        }

        /// <summary>
        /// Gets or sets the unique identification of this object.
        /// </summary>
        [XmlElement]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the name of this instance.
        /// </summary>
        [XmlElement]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the tooltip of the connector
        /// </summary>
        [XmlElement]
        public string ToolTip { get; set; }

        /// <summary>
        /// Gets or sets the visible state of the connector
        /// </summary>
        [XmlElement]
        public bool? Visible { get; set; }

        /// <summary>
        /// Gets or sets the enabled state of the connector
        /// </summary>
        [XmlElement]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Gets or sets the enabled reason of the connector
        /// </summary>
        [XmlElement]
        public string EnabledReason { get; set; }

        /// <summary>
        /// Gets or sets the role of this instance.
        /// </summary>
        [XmlElement]
        public ConnectorRole Role { get; set; }

        /// <summary>
        /// Gets or sets the connection type of this instance.
        /// </summary>
        [XmlElement]
        public Guid ConnectionType { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of allowed connections of this instance.
        /// </summary>
        [XmlElement]
        public int MaxConnections { get; set; }

        /// <summary>
        /// Gets or sets the allowed actions.
        /// </summary>
        [XmlElement]
        public ConnectorActions? Actions { get; set; }

        /// <summary>
        /// Gets or sets the engineering attributes.
        /// </summary>
        [XmlElement]
        public ParameterSetProxy ParameterSet { get; set; }

        /// <inheritdoc />
        protected override Connector InnerCreateObject()
        {
            // Defaults for missing elements: Visible and Enabled become true and Actions becomes
            // ConnectorActions.Move.
            var connector = new Connector(
                Id,
                Name,
                Visible ?? true,
                Enabled ?? true,
                Role,
                ConnectionType, 
                MaxConnections,
                Actions ?? ConnectorActions.Move)
            {
                ToolTip = ToolTip,
                EnabledReason = EnabledReason,
                PersistEnabled = EnabledSpecified,
                PersistToolTip = ToolTipSpecified,
                PersistVisible = VisibleSpecified
            };

            // With no ParameterSet element, the connector keeps the parameter set the constructor
            // gave it.
            if (ParameterSet != null)
            {
                connector.ParameterSet = ParameterSet.CreateObject();
            }

            return connector;
        }

        /// <summary>
        /// Gets a value indicating whether the <c>ParameterSet</c> is set.
        /// </summary>
        public bool ParameterSetSpecified => ParameterSet != null;

        /// <summary>
        /// Gets a value indicating whether the <c>ToolTip</c> is set.
        /// </summary>
        public bool ToolTipSpecified => ToolTip != null;

        /// <summary>
        /// Gets a value indicating whether the <c>Visible</c> is set.
        /// </summary>
        public bool VisibleSpecified => Visible != null;

        /// <summary>
        /// Gets a value indicating whether the <c>Enabled</c> is set.
        /// </summary>
        public bool EnabledSpecified => Enabled != null;
        

        /// <summary>
        /// Gets a value indicating whether the <c>EnabledReason</c> is set.
        /// </summary>
        public bool EnabledReasonSpecified => EnabledReason != null;
    }
}
