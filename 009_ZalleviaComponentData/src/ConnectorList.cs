/*
 * Holds the connectors of an item, creating them for the item-list base from scratch, from an id,
 * or from imported data. The Add overloads build a connector from name, role, connection type,
 * constraints and actions, and return it only when the base list accepts it. Lookups filter by
 * exact default name, or by regex, role and connection type. Import matching uses the id when
 * present and otherwise falls back to name, role and type. Change notifications go to the parent,
 * when it is an engineering component, after the base handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    /// <inheritdoc cref="IConnectorList" />
    public class ConnectorList : ItemList<Connector, IConnector, ConnectorData>, IConnectorList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectorList"/> type for the provided <paramref name="parent"/>.
        /// </summary>
        public ConnectorList(IItemBase parent)
            : base(parent)
        {
        }

        #region Overrides of ItemList<Connector,ConnectorData>

        /// <inheritdoc />
        protected override Connector CreateItem() => new Connector();

        /// <inheritdoc />
        protected override Connector CreateItem(Guid id) => new Connector(id);

        /// <inheritdoc />
        protected override Connector CreateItem(ConnectorData dataItem, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null) =>
            Connector.Create(dataItem, importCache, idOverrideFunc);

        #endregion

        #region Implementation of IConnectorList

        /// <inheritdoc />
        public IConnector Add(LocalizedString connectorName, ConnectorRole role, Guid connectionType, ConnectorConstraintList constraints = null, ConnectorActions actions = ConnectorActions.None)
        {
            // A new Guid is generated on each call, so repeated calls with equal arguments create
            // distinct connectors.
            return Add(Guid.NewGuid(), connectorName, role, connectionType, constraints, actions);
        }

        /// <inheritdoc />
        public IConnector Add(Guid connectorId, LocalizedString connectorName, ConnectorRole role, Guid connectionType, ConnectorConstraintList constraints = null, ConnectorActions actions = ConnectorActions.None)
        {
            // The constraints argument is applied to the new connector as given.
            var item = new Connector(connectorId)
                       {
                           Name = connectorName,
                           Role = role,
                           ConnectionType = connectionType,
                           Constraints = constraints,
                           Actions = actions
                       };
            // Null means the base list rejected the item under whatever rules its Add applies.
            return Add(item) ? item : null;
        }

        /// <inheritdoc />
        public IConnector GetConnector(string connectorDefaultName)
        {
            // Compares the default name exactly and case-sensitively. The first match in list
            // order wins, and the result is null when nothing matches.
            return this.FirstOrDefault(c => c.Name.DefaultValue == connectorDefaultName);
        }

        /// <inheritdoc />
        public IEnumerable<IConnector> GetConnectors(string connectorNameRegex, ConnectorRole? role, Guid? connectionType)
        {
            // Each non-null filter narrows the sequence, and with all filters null the whole list
            // is returned. The filters are lazy and read the list only when enumerated.
            IEnumerable<IConnector> res = this;
            if (connectorNameRegex != null)
            {
                // The pattern is built once per call and matches anywhere in the default name
                // unless it is anchored. An invalid pattern throws here.
                var regex = new Regex(connectorNameRegex);
                res = res.Where(connector => regex.IsMatch(connector.Name.DefaultValue));
            }

            if (role != null)
                res = res.Where(connector => connector.Role == role.Value);

            if (connectionType != null)
                res = res.Where(connector => connector.ConnectionType == connectionType.Value);
            return res;
        }

        #endregion

        #region Overrides of ItemList<Connector,ConnectorData>

        /// <inheritdoc />
        protected override void OnChanging(ItemListChangeAction action, Connector[] oldItems, Connector[] newItems)
        {
            // The base notification runs first, so the engineering component hears of the change
            // after the list's own handlers.
            base.OnChanging(action, oldItems, newItems);
            (Parent as EngineeringComponent)?.OnConnectorsChanging(action, oldItems, newItems);
        }

        /// <inheritdoc />
        protected override void OnChanged(ItemListChangeAction action, Connector[] oldItems, Connector[] newItems)
        {
            base.OnChanged(action, oldItems, newItems);
            (Parent as EngineeringComponent)?.OnConnectorsChanged(action, oldItems, newItems);
        }

        /// <inheritdoc />
        public override bool FindItem(ConnectorData itemData, out Connector foundItem)
        {
            // When the data carries an id, the id alone decides the match.
            if (itemData.Id != null)
                return base.FindItem(itemData, out foundItem);
            // Without an id, a connector matches only when default name, role and connection type
            // all agree. A blank name gives no match.
            if (!String.IsNullOrWhiteSpace(itemData.Name.DefaultValue))
                return FindItem(current => current.Name.DefaultValue == itemData.Name.DefaultValue
                                           && current.Role == itemData.Role
                                           && current.ConnectionType == itemData.ConnectionType, out foundItem);
            foundItem = null;
            return false;
        }

        #endregion
    }
}
