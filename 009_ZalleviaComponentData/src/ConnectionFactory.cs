/*
 * Acts as the single creation point for Connection objects, which both ConnectionList paths reach
 * through Current. Installing a subclass instance in Current changes how every new or imported
 * connection is built.
 */
using Zallevia.ComponentData.Contract;
using System;
using System.Collections.Generic;

namespace Zallevia.ComponentData
{
    public class ConnectionFactory
    {
        private static ConnectionFactory _current;

        public static ConnectionFactory Default { get; } = new ConnectionFactory();

        public static ConnectionFactory Current
        {
            get
            {
                // Falls back to Default while nothing is set, so setting null restores the default
                // factory.
                return _current ?? Default;
            }
            set
            {
                _current = value;
            }
        }
        /// <summary>
        /// Protected, so new instances can only come from subclasses.
        /// </summary>
        protected ConnectionFactory() { }

        public virtual Connection Create(Connector sourceConnector, Connector targetConnector)
        {
            return new Connection(sourceConnector, targetConnector);
        }

        public virtual Connection Create(ConnectionData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            return new Connection(data, importCache, idOverrideFunc);
        }


    }
}
