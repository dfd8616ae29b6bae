using Zallevia.ComponentData.Contract;
using System.Linq;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;

namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    /// <summary>
    /// Extension methods for the component data
    /// </summary>
    internal static class ComponentDataExtensions
    {
        /// <summary>
        /// Returns the only connector on the engineering component that has a ConnectorRole of <see cref="ConnectorRole.GenericConnector"/> and an IO-Link connection type.
        /// </summary>
        /// <param name="engineeringComponent">The engineering component.</param>
        /// <returns>The IO-Link connector of the engineering component.</returns>
        public static IConnector GetIOLinkInConnector(this IEngineeringComponent engineeringComponent)
        {
            // Single throws when the component has no IO-Link server connector or has more than
            // one, whether wired or wireless.
            return engineeringComponent.Connectors
                    .GetConnectors(null, ConnectorRole.GenericConnector, null)
                    .Single(x =>
                        (x.ConnectionType == ConnectionTypes.IoLinkWiredConnectionTypeId) ||
                        (x.ConnectionType == ConnectionTypes.IoLinkWirelessConnectionTypeId));
        }

        /// <summary>
        /// True only when both ends use the same IO-Link kind; a wired end joined to a wireless end
        /// returns false.
        /// </summary>
        public static bool IsIoLinkConnection(this IConnection connection)
        {
            var sourceConnectionType = connection.SourceConnector.ConnectionType;
            var targetConnectionType = connection.TargetConnector.ConnectionType;

            return
                (sourceConnectionType == ConnectionTypes.IoLinkWiredConnectionTypeId &&
                 targetConnectionType == ConnectionTypes.IoLinkWiredConnectionTypeId)
                ||
                (sourceConnectionType == ConnectionTypes.IoLinkWirelessConnectionTypeId &&
                 targetConnectionType == ConnectionTypes.IoLinkWirelessConnectionTypeId);
        }
        /// <summary>
        /// Try to get the parameter value from the parameter set
        /// If the parameter set doesn't have the parameter, return false
        /// </summary>
        /// <typeparam name="T">The type of the parameter</typeparam>
        /// <param name="parameterSet">The parameter set to get the value from</param>
        /// <param name="parameterName">The name of the parameter</param>
        /// <param name="parameterValue">The parameter value to get, only available when return true</param>
        /// <returns>true if get the parameter value else false if the parameter set doesn't have the relevant parameter</returns>
        public static bool TryGetValue<T>(this IParameterSet parameterSet, string parameterName, out T parameterValue)
        {
            // The out value is default(T) whenever false is returned, including for a null
            // parameter set.
            parameterValue = default;
            if (parameterSet == null || !parameterSet.ContainsParameter(parameterName))
            {
                return false;
            }

            parameterValue = parameterSet.GetValue<T>(parameterName);
            return true;
        }
    }
}
