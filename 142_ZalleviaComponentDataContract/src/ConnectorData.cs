/*
 * Models a connector whose name, role and connection-type Guid are fixed once it is constructed.
 * Attributes, tooltip, constraints, actions and the visible and enabled state stay settable. Every
 * constructor goes through Init, which also sets Visible and Enabled to true.
 */
using System;
using System.ComponentModel;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class ConnectorData : ItemData
    {
        /// <summary>
        /// Private, so outside code must supply a name, role and connection type; this one starts
        /// with ConnectorRole.Unknown and an empty Guid.
        /// </summary>
        private ConnectorData()
        {
            Init(default(LocalizedString), ConnectorRole.Unknown, default(Guid));
        }

        public ConnectorData(LocalizedString name, ConnectorRole role, Guid connectionType)
        {
            Init(name, role, connectionType);
        }

        public ConnectorData(Guid id, LocalizedString name, ConnectorRole role, Guid connectionType)
            : base(id)
        {
            Init(name, role, connectionType);
        }

        /// <summary>
        /// Shared by all constructors so that Visible and Enabled start true; without it a new
        /// connector would be hidden and disabled, because bools default to false.
        /// </summary>
        private void Init(LocalizedString name, ConnectorRole role, Guid connectionType)
        {
            Name = name;
            Role = role;
            ConnectionType = connectionType;
            Enabled = true;
            Visible = true;
        }

        public LocalizedString Name { get; private set; }

        public ConnectorAttributes Attributes { get; set; }

        public LocalizedString ToolTip { get; set; }
        public bool PersistToolTip { get; set; }

        public ConnectorRole Role { get; private set; }

        public Guid ConnectionType { get; private set; }

        /// <summary>
        /// Gets or sets a nullable constraints container.
        /// </summary>
        /// <value>
        /// The constraints container or null, if no constraints defined.
        /// </value>
        public ConnectorConstraintList Constraints { get; set; }


        public ConnectorActions Actions { get; set; }

        /// <summary>
        /// DefaultValue only tells attribute-reading tools what the default is; the actual true
        /// value comes from Init.
        /// </summary>
        [DefaultValue(true)]
        public bool Visible { get; set; }

        /// <summary>
        /// PersistVisible, PersistEnabled and PersistToolTip are plain flags stored next to their
        /// values, and this class never reads them.
        /// </summary>
        public bool PersistVisible { get; set; }


        [DefaultValue(true)]
        public bool Enabled { get; set; }

        public bool PersistEnabled { get; set; }

        public LocalizedString EnabledReason { get; set; }
    }
}
