/*
 * Holds a parent's connections and creates them only from existing connectors or from imported
 * data, always through ConnectionFactory.Current. Parameterless and id-only creation throw
 * NotSupportedException, because a connection cannot exist without its two connectors.
 */
using Zallevia.ComponentData.Contract;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ComponentData
{
    public class ConnectionList : ItemList<Connection, IConnection, ConnectionData>, IConnectionList2
    {
        public ConnectionList(IItemBase parent) : base(parent)
        {
        }
        protected override Connection CreateItem()
        {
            throw new NotSupportedException();
        }

        protected override Connection CreateItem(Guid id)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Import path: idOverrideFunc is optional and is passed through unchanged to the factory.
        /// </summary>
        protected override Connection CreateItem(ConnectionData dataItem, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null)
        {
            return ConnectionFactory.Current.Create(dataItem, importCache, idOverrideFunc);
        }

        /// <summary>
        /// Both ids are resolved only among the parent engineering component's own connectors. The
        /// method returns null when the parent is not an EngineeringComponent, when either id is
        /// missing, or when the base Add rejects the item, so callers must check for null.
        /// </summary>
        public IConnection Add(Guid sourceConnectorId, Guid targetConnectorId)
        {
            if (this.Parent is EngineeringComponent engineeringComponent)
            {
                var sourceConnector = engineeringComponent.Connectors.FirstOrDefault(c => c.Id == sourceConnectorId);
                var targetConnector = engineeringComponent.Connectors.FirstOrDefault(c => c.Id == targetConnectorId);

                if (sourceConnector != null && targetConnector != null)
                {
                    var item = ConnectionFactory.Current.Create(sourceConnector, targetConnector);
                    if (!Add(item)) return null;
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same lookup as Add. The index is passed unchanged to the base Insert, and a
        /// false result from it also yields null.
        /// </summary>
        public IConnection Insert(int index, Guid sourceConnectorId, Guid targetConnectorId)
        {
            if (this.Parent is EngineeringComponent engineeringComponent)
            {
                var sourceConnector = engineeringComponent.Connectors.FirstOrDefault(c => c.Id == sourceConnectorId);
                var targetConnector = engineeringComponent.Connectors.FirstOrDefault(c => c.Id == targetConnectorId);

                if (sourceConnector != null && targetConnector != null)
                {
                    var item = ConnectionFactory.Current.Create(sourceConnector, targetConnector);
                    if (!Insert(index, item)) return null;
                    return item;
                }
            }
            return null;
        }
    }
}
