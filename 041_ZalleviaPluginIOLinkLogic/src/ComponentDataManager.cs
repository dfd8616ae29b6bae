/*
 * Keeps one component's bus network in the component graph under watch and stores two values in
 * that component's main engineering parameter set. ComponentDataService must be assigned first,
 * because its setter captures Component, which the handlers then use as the start of every network
 * walk. Initialize subscribes to the graph's Connected and Disconnected events once. Each handler
 * recomputes the managed component's network, ignores connections that touch none of it, and
 * raises ComponentConnectedToNetwork or ComponentDisconnectedFromNetwork with snapshots of the
 * components involved. Dispose removes both subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Commissioning.Common;
using Zallevia.Common.Contract;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;


#nullable disable
namespace Zallevia.Plugin.IOLink.Logic;

public class ComponentDataManager : DisposableBase, IComponentDataManager, INeedComponentDataService
{
  private const string StoredDataParameterName = "StoredData";
  private const string MainDevIdentParameterName = "MainDevIdent";
  /// <summary>
  /// Factory for the data service; it is invoked on every access, so each property and handler
  /// reads the service it returns at that moment.
  /// </summary>
  private Func<IComponentDataService2> _componentDataService;

  public event EventHandler<ComponentConnectedToNetworkArgs> ComponentConnectedToNetwork;

  public event EventHandler<ComponentDisconnectedFromNetworkArgs> ComponentDisconnectedFromNetwork;

  public IComponent Component { get; private set; }

  public IEnumerable<IConnection> GetInConnections(EndpointRef connectorRef)
  {
    // The graph is cast to IComponentGraph2, so a graph without that interface throws
    // InvalidCastException here.
    return ((IComponentGraph2) this.ComponentDataService().ComponentGraph).GetInConnections(connectorRef);
  }

  public Func<IComponentDataService2> ComponentDataService
  {
    get => this._componentDataService;
    set
    {
      this._componentDataService = value;
      // Component is captured once, at assignment; it becomes null when the delegate is null or
      // returns null, and later changes to the service's component are not picked up.
      this.Component = this._componentDataService?.Invoke()?.Component;
    }
  }

  public bool IsInitialized { get; private set; }

  public bool HasStoredData
  {
    // Resolves the parameter set through the service, and returns false when the service is not an
    // IComponentDataService, there is no component, or the parameter does not exist yet.
    get
    {
      IParameterSet parameterSet;
      if (this.ComponentDataService() is IComponentDataService componentDataService)
      {
        IComponent component = componentDataService.Component;
        if (component == null)
        {
          parameterSet = null;
        }
        else
        {
          parameterSet = component.MainEngineeringComponent.ParameterSet;
        }
      }
      else
        parameterSet = null;
      if (parameterSet != null && parameterSet.ContainsParameter("StoredData"))
        return parameterSet.GetValue<bool>("StoredData");
      return false;
    }
    // The first write adds the parameter and later writes overwrite it; without a parameter set
    // the value is silently dropped.
    set
    {
      IParameterSet parameterSet;
      if (this.ComponentDataService() is IComponentDataService componentDataService)
      {
        IComponent component = componentDataService.Component;
        if (component == null)
        {
          parameterSet = null;
        }
        else
        {
          parameterSet = component.MainEngineeringComponent.ParameterSet;
        }
      }
      else
        parameterSet = null;
      if (parameterSet != null && !parameterSet.ContainsParameter("StoredData"))
      {
        parameterSet.AddParameter<bool>("StoredData", value);
      }
      else
      {
        if (parameterSet == null)
          return;
        parameterSet.SetValue<bool>("StoredData", value);
      }
    }
  }

  public string MainDevIdent
  {
    // Same lookup as HasStoredData, but a missing parameter yields string.Empty.
    get
    {
      IParameterSet parameterSet;
      if (this.ComponentDataService() is IComponentDataService componentDataService)
      {
        IComponent component = componentDataService.Component;
        if (component == null)
        {
          parameterSet = null;
        }
        else
        {
          parameterSet = component.MainEngineeringComponent.ParameterSet;
        }
      }
      else
        parameterSet = null;
      if (parameterSet != null && parameterSet.ContainsParameter("MainDevIdent"))
        return parameterSet.GetValue<string>("MainDevIdent");
      return string.Empty;
    }
    // Adds the parameter on first write and overwrites it afterwards; it does nothing when no
    // parameter set can be resolved.
    set
    {
      IParameterSet parameterSet;
      if (this.ComponentDataService() is IComponentDataService componentDataService)
      {
        IComponent component = componentDataService.Component;
        if (component == null)
        {
          parameterSet = null;
        }
        else
        {
          parameterSet = component.MainEngineeringComponent.ParameterSet;
        }
      }
      else
        parameterSet = null;
      if (parameterSet != null && !parameterSet.ContainsParameter("MainDevIdent"))
      {
        parameterSet.AddParameter<string>("MainDevIdent", value);
      }
      else
      {
        if (parameterSet == null)
          return;
        parameterSet.SetValue<string>("MainDevIdent", value);
      }
    }
  }

  public void Initialize()
  {
    // The flag makes repeated calls harmless, so the handlers are never subscribed twice.
    if (this.IsInitialized)
      return;
    EventHelper.AddHandler<IComponentGraph, IConnection>(this.ComponentDataService().ComponentGraph.Connected, new EventHandler<IConnection>(this.OnComponentConnected));
    EventHelper.AddHandler<IComponentGraph, IConnection>(this.ComponentDataService().ComponentGraph.Disconnected, new EventHandler<IConnection>(this.OnComponentDisconnected));
    this.IsInitialized = true;
  }

  private void OnComponentDisconnected(object sender, IConnection connection)
  {
    IComponentDataService2 componentDataService2 = this.ComponentDataService();
    Guid busConnectionTypeId = connection.SourceConnector.ConnectionType;
    // Throws NullReferenceException if Component was not captured when the service was assigned.
    Guid startComponentId = this.Component.Id;
    // The network is recomputed from the managed component after the graph has changed, using the
    // source connector's connection type as the bus type.
    List<IComponent> networkComponents = this.GetNetworkComponents(startComponentId, busConnectionTypeId, true).ToList<IComponent>();
    List<Guid> networkComponentIds = networkComponents.Select<IComponent, Guid>((Func<IComponent, Guid>) (x => x.Id)).ToList<Guid>();
    bool isSourceInNetwork = networkComponentIds.Contains(connection.SourceComponent.Id);
    bool isTargetInNetwork = networkComponentIds.Contains(connection.TargetComponent.Id);
    // A connection with neither end in the current network belongs to an unrelated network and
    // raises nothing.
    if (!isSourceInNetwork && !isTargetInNetwork)
      return;
    // Engineering component lists are materialized with ToList, so handlers get the state as it
    // was when the event was raised.
    Dictionary<IComponent, IReadOnlyList<IEngineeringComponent>> leftNetworkEngineeringComponents = networkComponents.ToDictionary<IComponent, IComponent, IReadOnlyList<IEngineeringComponent>>((Func<IComponent, IComponent>) (x => x), (Func<IComponent, IReadOnlyList<IEngineeringComponent>>) (x => (IReadOnlyList<IEngineeringComponent>) x.EngineeringComponents.Items.ToList<IEngineeringComponent>()));
    ComponentDisconnectedFromNetworkArgs e;
    // The end that is missing from the network is treated as the far side. For example, removing a
    // connection with source C and target B, while the managed component A shares a network with
    // B, takes this branch with C. When both ends are still in the network, the else branch runs
    // and reports the target.
    if (!isSourceInNetwork)
    {
      Dictionary<IComponent, IReadOnlyList<IEngineeringComponent>> remainingNetworkEngineeringComponents;
      // A source connector that is not an IConnector2 gives a null fourth argument instead of the
      // far side's network.
      if (!(connection.SourceConnector is IConnector2 connector2))
      {
        remainingNetworkEngineeringComponents = (Dictionary<IComponent, IReadOnlyList<IEngineeringComponent>>) null;
      }
      else
      {
        IEnumerable<IComponent> disconnectedComponents = ((IComponentGraph2) componentDataService2.ComponentGraph).GetNetworkComponents(connector2.EndpointRef).ToList<IComponent>();
        remainingNetworkEngineeringComponents = disconnectedComponents.ToDictionary<IComponent, IComponent, IReadOnlyList<IEngineeringComponent>>((Func<IComponent, IComponent>) (x => x), (Func<IComponent, IReadOnlyList<IEngineeringComponent>>) (x => (IReadOnlyList<IEngineeringComponent>) x.EngineeringComponents.Items.ToList<IEngineeringComponent>()));
      }
      e = new ComponentDisconnectedFromNetworkArgs(connection, (IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>>) leftNetworkEngineeringComponents, connection.SourceComponent, (IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>>) remainingNetworkEngineeringComponents);
      // The delegate is copied before the null check so that an unsubscribe between check and call
      // cannot make the call fail.
      EventHandler<ComponentDisconnectedFromNetworkArgs> disconnectedFromNetwork = this.ComponentDisconnectedFromNetwork;
      if (disconnectedFromNetwork == null)
        return;
      disconnectedFromNetwork((object) this, e);
    }
    else
    {
      Dictionary<IComponent, IReadOnlyList<IEngineeringComponent>> remainingNetworkEngineeringComponents;
      if (!(connection.TargetConnector is IConnector2 connector2))
      {
        remainingNetworkEngineeringComponents = (Dictionary<IComponent, IReadOnlyList<IEngineeringComponent>>) null;
      }
      else
      {
        IEnumerable<IComponent> disconnectedComponents = ((IComponentGraph2) componentDataService2.ComponentGraph).GetNetworkComponents(connector2.EndpointRef).ToList<IComponent>();
        remainingNetworkEngineeringComponents = disconnectedComponents.ToDictionary<IComponent, IComponent, IReadOnlyList<IEngineeringComponent>>((Func<IComponent, IComponent>) (x => x), (Func<IComponent, IReadOnlyList<IEngineeringComponent>>) (x => (IReadOnlyList<IEngineeringComponent>) x.EngineeringComponents.Items.ToList<IEngineeringComponent>()));
      }
      e = new ComponentDisconnectedFromNetworkArgs(connection, (IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>>) leftNetworkEngineeringComponents, connection.TargetComponent, (IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>>) remainingNetworkEngineeringComponents);
      EventHandler<ComponentDisconnectedFromNetworkArgs> disconnectedFromNetwork = this.ComponentDisconnectedFromNetwork;
      if (disconnectedFromNetwork == null)
        return;
      disconnectedFromNetwork((object) this, e);
    }
  }

  private void OnComponentConnected(object sender, IConnection connection)
  {
    IComponentDataService2 componentDataService2 = this.ComponentDataService();
    Guid busConnectionTypeId = connection.SourceConnector.ConnectionType;
    Guid startComponentId = this.Component.Id;
    List<IComponent> networkComponents = this.GetNetworkComponents(startComponentId, busConnectionTypeId, true).ToList<IComponent>();
    List<Guid> networkComponentIds = networkComponents.Select<IComponent, Guid>((Func<IComponent, Guid>) (x => x.Id)).ToList<Guid>();
    if (!networkComponentIds.Contains(connection.SourceComponent.Id) && !networkComponentIds.Contains(connection.TargetComponent.Id))
      return;
    // Only a target connector that implements IConnector2 can be walked, so other connectors raise
    // no event.
    IConnector2 connector2 = connection.TargetConnector as IConnector2;
    if (connector2 == null)
      return;
    // These are the components reached from the target connector's endpoint, listed alongside the
    // managed component's whole network in the event args.
    List<IComponent> connectedComponents = ((IComponentGraph2) componentDataService2.ComponentGraph).GetNetworkComponents(connector2.EndpointRef).ToList<IComponent>();
    ComponentConnectedToNetworkArgs e = new ComponentConnectedToNetworkArgs(connection, (IReadOnlyList<IComponent>) connectedComponents, (IReadOnlyList<IComponent>) networkComponents);
    EventHandler<ComponentConnectedToNetworkArgs> componentConnected = this.ComponentConnectedToNetwork;
    if (componentConnected == null)
      return;
    componentConnected((object) this, e);
  }

  private IEnumerable<IComponent> GetNetworkComponents(
    Guid startComponentId,
    Guid busConnectionTypeId,
    bool includeStartComponent)
  {
    IComponentGraph2 g = (IComponentGraph2) this.ComponentDataService().ComponentGraph;
    // An unknown id throws, instead of returning an empty result.
    IComponent component = g.Components.FirstOrDefault<IComponent>((Func<IComponent, bool>) (x => x.Id == startComponentId));
    if (component == null)
      throw new Exception(string.Format("Failed to retrieve IComponent for id: {0}", (object) startComponentId));
    // Takes the first connector of the given connection type regardless of role; with no such
    // connector, the component has no bus and the result is empty.
    IConnector2 endpointConnector = component.GetConnectors(new ConnectorRole?(), new Guid?(busConnectionTypeId)).FirstOrDefault<IConnector>() as IConnector2;
    if (endpointConnector == null)
      return Enumerable.Empty<IComponent>();
    // The walk starts at the network's root connector, so the result is the whole network and not
    // only the part beyond this endpoint.
    IConnector2 networkRootConnector = (IConnector2) g.GetNetworkRootConnector(endpointConnector.EndpointRef);
    IEnumerable<IComponent> source = g.GetNetworkComponents(networkRootConnector.EndpointRef);
    // For example, with A, B and C on one bus and startComponentId equal to A, true returns A, B
    // and C, and false returns B and C. The filter is deferred and runs when the caller
    // enumerates.
    return includeStartComponent ? source : source.Where<IComponent>((Func<IComponent, bool>) (x => x.Id != startComponentId));
  }

  public ComponentDataManager()
  {
  }

  protected override void Dispose(bool disposing)
  {
    // Unsubscribing is done only on the first dispose; removal works because delegates built from
    // the same target and method compare equal.
    if (!this.IsDisposed)
    {
      Func<IComponentDataService2> componentDataService = this.ComponentDataService;
      EventHelper.RemoveHandler<IComponentGraph, IConnection>(componentDataService.Invoke().ComponentGraph.Connected, new EventHandler<IConnection>(this.OnComponentConnected));
      EventHelper.RemoveHandler<IComponentGraph, IConnection>(componentDataService.Invoke().ComponentGraph.Disconnected, new EventHandler<IConnection>(this.OnComponentDisconnected));
    }
    base.Dispose(disposing);
  }
}
