/*
 * Links a source connector to a target connector and carries an ordering number, attributes, and a
 * tooltip with a PersistToolTip flag beside it.
 */
using System;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class ConnectionData : ItemData
    {
        public ConnectionData()
        {
        }

        public ConnectionData(Guid id)
            : base(id)
        {
        }

        public ConnectorData SourceConnector { get; set; }
        public ConnectorData TargetConnector { get; set; }

        /// <summary>
        /// Plain int that is 0 when unset; nothing here checks it for uniqueness across
        /// connections.
        /// </summary>
        public int OrderId { get; set; }

        public ConnectionAttributes Attributes { get; set; }

        public LocalizedString ToolTip { get; set; }
        public bool PersistToolTip { get; set; }
    }
}
