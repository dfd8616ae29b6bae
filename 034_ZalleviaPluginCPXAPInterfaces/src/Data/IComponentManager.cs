using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.SuiteUI.Contract;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>Defines a component manager.</summary>
    public interface IComponentManager : IManager, INeedMessenger, IDisposable
    {
        /// <summary>Gets the component data service.</summary>
        IComponentDataService ComponentDataService { get; }

        /// <summary>Occurs when a component has been connected to a specific network.</summary>
        /// <remarks>
        /// The task is awaited within the routine that gets responsible for the connection operation (e.g. connect or engineering operation).
        /// This means that time-consuming task completion also prolongs the actual connect or engineering operation.
        /// </remarks>
        event EventHandler<ComponentConnectedToNetworkArgs> ComponentConnectedToNetwork;

        /// <summary>Occurs when a component has been disconnected from a specific network.</summary>
        /// <remarks>
        /// The task is awaited within the routine that gets responsible for the connection operation (e.g. disconnect or engineering operation).
        /// This means that time-consuming task completion also prolongs the actual disconnect or engineering operation.
        /// </remarks>
        event EventHandler<ComponentDisconnectedFromNetworkArgs> ComponentDisconnectedFromNetwork;

        /// <summary>Gets all the operational <see cref="IComponent"/> in network specified by the components bus connection type id.</summary>
        /// <param name="startComponentId">The component id used to start network search.</param>
        /// <param name="busConnectionTypeId">
        ///     The bus connection type identifier used to determine the bus connections used for querying the network.
        ///     <para>Use this to override the original bus connection id that has been found in the product definition.</para>
        /// </param>
        /// <param name="includeStartComponent">Determines if the start component should be contained in the query results or not.</param>
        /// <returns>
        /// The found <see cref="IComponent"/>
        /// </returns>
        IEnumerable<IComponent> GetNetworkComponents(Guid startComponentId, Guid busConnectionTypeId, bool includeStartComponent = false);

        /// <summary>Gets all the operational <see cref="IEngineeringComponent"/> in network specified by the components bus connection type id.</summary>
        /// <param name="startComponentId">The operational component id used to start network search.</param>
        /// <param name="startEngineeringComponentId">The engineering component id used to start network search.</param>
        /// <param name="busConnectionTypeId">The bus connection type identifier used to determine the bus connections used for querying the network.</param>
        /// <param name="includeRootComponent">Determines if the root component should be contained in the query results or not.</param>
        /// <returns>The found <see cref="IEngineeringComponent"/>.</returns>
        IEnumerable<IEngineeringComponent> GetNetworkEngineeringComponents(Guid startComponentId, Guid startEngineeringComponentId, Guid busConnectionTypeId, bool includeRootComponent);

        /// <summary>Adds the component of an orderCode into the engineering tree.</summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="index">The target index. Negative values indicate appending to the end of the application.</param>
        /// <returns>The resulting component.</returns>
        IEngineeringComponent AddEngineeringComponent(string orderCode, int? index = null);

        /// <summary>Adds the component of an orderCode into the engineering tree.</summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="orderCode">The order code.</param>
        /// <param name="name">A name for the new component.</param>
        /// <param name="initAction">An action that can be used for initializing added component before it has been attached to the hirarchy.</param>
        /// <returns>The resulting component.</returns>
        Task<IComponent> AddComponentAsync(string partNumber, string orderCode, string name = null, Action<IComponent> initAction = null);

        /// <summary>Removes the engineering component with the specific id and all of its logical successor engineering components.</summary>
        /// <param name="engineeringComponentId">The engineering component identifier.</param>
        /// <returns>
        ///   <c>true</c> if the engineering component could be found and removed; otherwise, <c>false</c>.
        /// </returns>
        bool RemoveEngineeringComponent(Guid engineeringComponentId);

        /// <summary>Moves the engineering component.</summary>
        /// <param name="oldIndex">The component index to be moved.</param>
        /// <param name="newIndex">The new index where the component should be moved.</param>
        /// <returns>
        ///   <c>true</c>, if the movement succeeded; otherwise <c>false</c>.
        /// </returns>
        bool MoveEngineeringComponent(int oldIndex, int newIndex);
    }
}
