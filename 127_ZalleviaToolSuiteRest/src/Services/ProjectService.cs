/*
 * Serves project, component and connection operations for a REST layer on top of a project manager
 * that keeps a single current project. Most methods first call EnsureProjectLoadedAsync, which
 * resolves the project id through the recent-projects list and then loads or switches the current
 * project. After that they read or change components and connections through the component
 * manager, and persist the result with SaveCurrentProjectAsync. The open project is state shared
 * across calls, so any call may close it and replace it with another. Project ids are never
 * cached: each lookup reloads the metadata of every recent project. Dispose closes whatever
 * project is still current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Rest.Models.Device;
using Zallevia.ToolSuite.Rest.Models.Projects;
using Zallevia.ToolSuite.Rest.Models.Requests;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.Rest.Models.Component;
using log4net;
using ConnectionResult = Zallevia.ToolSuite.Core.Managers.Component.ConnectionResult;
using Connector = Zallevia.ComponentData.Connector;
using Project = Zallevia.ToolSuite.Rest.Models.Projects.Project;

namespace Zallevia.ToolSuite.Rest.Services {
  /// <summary>
  /// Holds no project of its own; the open project lives in the injected project manager, so each
  /// method that needs one goes through EnsureProjectLoadedAsync before it reads _componentManager.
  /// </summary>
  public class ProjectService : IDisposable
  {
    private readonly IProjectManager _projectManager;
    private readonly IComponentManager _componentManager;
    private readonly CatalogService _catalogService;
    private readonly SystemInstancesBase _systemInstancesBase;
    private readonly ILog _logger;

    /// <summary>
    /// Exposes the same injected instance, so outside callers and this service act on one component
    /// manager.
    /// </summary>
    public IComponentManager ComponentManager => _componentManager;

    public ProjectService(IProjectManager projectManager, IComponentManager componentManager, CatalogService catalogService, SystemInstancesBase systemInstancesBase, ILog logger)
    {
      _projectManager = projectManager;
      _componentManager = componentManager;
      _catalogService = catalogService;
      _systemInstancesBase = systemInstancesBase;
      _logger = logger;
    }

    public async Task<IEnumerable<ProjectMetadata>> GetRecentProjectsAsync()
    {
      // Metadata for every recent project is fetched at once through Task.WhenAll; an entry whose
      // file or folder is gone becomes null through GetProjectMetadata instead of throwing.
      var projects = await Task.WhenAll((await _projectManager.RecentProjectsProvider.GetRecentProjectsAsync())
        .Select(async p => await GetProjectMetadata(p.Location)));

      // The nulls are dropped so a missing project leaves the list rather than failing the call;
      // the query stays lazy, so each enumeration builds fresh ProjectMetadata wrappers.
      return projects.Where(m => m != null).Select(p => new ProjectMetadata(p));
    }

    public async Task<ProjectMetadata> GetProjectMetadataAsync(Uri projectLocation)
    {
      // Unlike the id overload, there is no filtering here: the value returned by
      // GetProjectMetadata, null included, goes straight to the ProjectMetadata constructor.
      var project = await GetProjectMetadata(projectLocation);
      return new ProjectMetadata(project);
    }

    public async Task<ProjectMetadata> GetProjectMetadataAsync(Guid projectId)
    {
      // A project is found by id only if it is in the recent-projects list, even if its file
      // exists elsewhere; each call reloads metadata for all recent projects.
      var projects = (await GetRecentProjectsAsync()).Where(p => p.Id == projectId);

      // Any, Count and First each enumerate the lazy query again, so the recent metadata is read
      // up to three times here.
      if (!projects.Any())
      {
        throw new ResourceNotFoundException($"The project with id {projectId} cannot be found in the project list.");
      }

      // Two or more matches, for example two recent entries at different locations carrying the
      // same id, give a conflict instead of picking one.
      if (projects.Count() > 1)
      {
        throw new ResourceConflictException($"More than a single project have the same id {projectId}.");
      }

      return projects.First();
    }

    public async Task DeleteProjectAsync(Guid projectId)
    {
      // Closes the current project whether or not it is the one being deleted, so after this call
      // nothing is open.
      if (_projectManager.CurrentProject != null)
        _projectManager.CloseCurrentProject();

      // The id lookup runs after the close; an unknown id therefore throws with no project left
      // open.
      var project = await GetProjectMetadataAsync(projectId);
      await _projectManager.DeleteProjectAsync(project.Location);
    }

    public async Task<IProjectMetadata> CreateProject(Project project)
    {
      if (_projectManager.CurrentProject != null)
        _projectManager.CloseCurrentProject();

      // Without a location, a name stamped with local time in yyyy_MM_dd_HH_mm_ss form is placed
      // under the default project path; two creations in the same second get the same name and the
      // second one fails the existence check below.
      if (project.Location == null)
      {
        var projectWithDefaultFolder = new ProjectWithDefaultFolderSafePath();
        StringBuilder newProjectName = new StringBuilder($"New Project_{DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss")}");
        projectWithDefaultFolder.ProjectName = newProjectName.ToString();
        projectWithDefaultFolder.SetLocation(_systemInstancesBase.PathManager.ProjectDefaultPath);

        project.Location = projectWithDefaultFolder.Location;
      }

      // Only an existing file at the location blocks creation, so an existing project is never
      // overwritten.
      if (System.IO.File.Exists(project.Location.LocalPath))
      {
        throw new BadRequestException($"A project at the given path {project.Location} already exists.");
      }

      // The new project becomes current, gets its description, and is written by save-as; the
      // returned metadata is read back from the saved file.
      _projectManager.CreateNewCurrentProject();
      _projectManager.CurrentProject.Description = project.Description;

      await _projectManager.SaveAsCurrentProjectAsync(project.Location);

      return await GetProjectMetadata(project.Location);
    }

    public async Task<IProjectMetadata> SaveProjectAsync(Guid projectId)
    {
      // Resolving the metadata first yields the location needed to read it back after the save;
      // EnsureProjectLoadedAsync makes the save hit this project and not another one left open.
      var project = await GetProjectMetadataAsync(projectId);
      await EnsureProjectLoadedAsync(projectId);
      await _projectManager.SaveCurrentProjectAsync();
      return await GetProjectMetadata(project.Location);
    }


    public async Task<IProject> OpenProject(Guid projectId)
    {
      var newProject = await GetProjectMetadataAsync(projectId);

      // If a project with another id is open, it is closed before loading. If the same project is
      // open, it is loaded again from its location without closing. With nothing open, it is
      // loaded directly.
      if (_projectManager.CurrentProject?.Location != null)
      {
        if ((await GetProjectMetadataAsync(_projectManager.CurrentProject.Location)).Id != newProject.Id)
        {
          _projectManager.CloseCurrentProject();
          return await _projectManager.LoadCurrentProjectAsync(newProject.Location, false);
        }
      }
      return await _projectManager.LoadCurrentProjectAsync(newProject.Location, false);
    }

    public async Task<IProjectMetadata> UpdateProject(Project project)
    {
      // Throws through the id lookup if project.Id is not in the recent list, before any change is
      // made.
      await EnsureProjectLoadedAsync(project.Id);

      // A null Description keeps the stored one; an empty string replaces it. The project is saved
      // even when nothing changed.
      if (project.Description != null)
        _projectManager.CurrentProject.Description = project.Description;

      await _projectManager.SaveCurrentProjectAsync();
      return await GetProjectMetadataAsync(project.Id);
    }

    public async Task<IEnumerable<Device>> GetComponents(Guid projectId)
    {
      await EnsureProjectLoadedAsync(projectId);

      // Each component is wrapped in a Device and the list is materialized, so later changes to
      // the manager's collection do not show in it.
      var devices = _componentManager.Components.Select(c => new Device(c)).ToList();
      return devices;
    }

    public async Task<Device> GetComponent(Guid projectId, Guid componentId)
    {
      // Goes through GetComponents, so the project is loaded first; the match is on the wrapped
      // Component.Id.
      var component = (await GetComponents(projectId)).FirstOrDefault(d => d.Component.Id == componentId);

      if (component == null)
      {
        throw new ResourceNotFoundException($"The component {componentId} within project {projectId} cannot be found.");
      }

      return component;
    }

    public async Task<SuiteComponent> AddComponent(Guid projectId, AddComponentRequest request)
    {
      if (request == null)
      {
        _logger.Error("AddComponent called with null request.");
        throw new ArgumentNullException(nameof(request));
      }

      _logger.Info($"Starting AddComponent for ProjectId: {projectId}, OrderCode: {request.OrderCode}, PartNumber: {request.PartNumber}");

      // The project is loaded before the catalog lookup, so a missing catalog item still leaves
      // the requested project current.
      await EnsureProjectLoadedAsync(projectId);

      var foundItem = FindCatalogItem(request.OrderCode, request.PartNumber);

      // One component is added under the requested name and saved at once, so the returned
      // component is already persisted.
      var newComponent = _componentManager.AddComponent(foundItem, request.ComponentName, null);
      await _projectManager.SaveCurrentProjectAsync();
      return newComponent;
    }

    private SuiteCatalogItem FindCatalogItem(string orderCode, string partNumber)
    {
      var catalogItems = _catalogService.GetProducts();
      _logger.Debug($"Retrieved {catalogItems.Count()} products from catalog.");

      // The match is an OR, and the first product in catalog order wins: for a request with order
      // code A and part number P, an item with code B and part P is picked if it comes first.
      var foundItem = catalogItems.FirstOrDefault(p => p.OrderCode == orderCode || p.PartNumber == partNumber);
      if (foundItem == null)
      {
        var message = $"Component with order code '{orderCode}' or part number '{partNumber}' not found in catalog.";
        _logger.Error(message);
        throw new ResourceNotFoundException(message);
      }

      _logger.Info($"Found catalog item: OrderCode={foundItem.OrderCode}, PartNumber={foundItem.PartNumber}");
      return foundItem;
    }

    private async Task EnsureProjectLoadedAsync(Guid projectId)
    {
      // The id lookup itself throws ResourceNotFound or ResourceConflict when zero or several
      // recent entries match.
      var project = await GetProjectMetadataAsync(projectId);
      if (project == null)
      {
        _logger.Error($"Project with ID {projectId} not found.");
        throw new ResourceNotFoundException($"Project with ID {projectId} not found.");
      }

      _logger.Debug($"Project metadata retrieved: {project.Id}, Location: {project.Location}");

      // The open project is identified by location, and its metadata is re-read from disk so that
      // the comparison is by project id, not by path.
      var currentProjectLocation = _projectManager.CurrentProject?.Location;
      if (!string.IsNullOrEmpty(currentProjectLocation?.ToString()))
      {
        _logger.Debug($"Current project location is {currentProjectLocation}. Checking if it matches requested project.");
        var currentProject = await GetProjectMetadataAsync(currentProjectLocation);

        // In both mismatch branches the open project is closed before loading, and unsaved changes
        // in it are not saved here; only a matching id keeps the open project as it is.
        if (currentProject == null)
        {
          _logger.Warn($"Current project metadata for location {currentProjectLocation} could not be found. Reloading project.");
          _projectManager.CloseCurrentProject();
          await _projectManager.LoadCurrentProjectAsync(project.Location, false);
        }
        else if (currentProject.Id != project.Id)
        {
          _logger.Info($"Switching current project from {currentProject.Id} to {project.Id}.");
          _projectManager.CloseCurrentProject();
          await _projectManager.LoadCurrentProjectAsync(project.Location, false);
        }
        else
        {
          _logger.Debug("Current project matches requested project. No reload needed.");
        }
      }
      else
      {
        // With no current location, the project is loaded without any close call.
        _logger.Info($"No current project loaded. Loading project at location {project.Location}.");
        await _projectManager.LoadCurrentProjectAsync(project.Location, false);
      }
    }


    public async Task<List<SuiteComponent>> AddComponents(Guid projectId, AddComponentsRequest request)
    {
      if (request == null)
      {
        _logger.Error("AddComponents called with null request.");
        throw new ArgumentNullException(nameof(request));
      }
      // Zero or negative counts are rejected before the project is loaded, so a bad request never
      // switches the current project.
      if (request.Count <= 0)
      {
        _logger.Error($"AddComponents called with invalid count: {request.Count}. Count must be greater than zero.");
        throw new ArgumentException("Count must be greater than zero.", nameof(request.Count));
      }

      _logger.Info($"Starting AddComponents for ProjectId: {projectId}, OrderCode: {request.OrderCode}, PartNumber: {request.PartNumber}, Count: {request.Count}");

      await EnsureProjectLoadedAsync(projectId);

      var foundItem = FindCatalogItem(request.OrderCode, request.PartNumber);

      var addedComponents = new List<SuiteComponent>(request.Count);
      // The catalog item is looked up once and reused, so all instances come from the same product
      // and share the requested name.
      for (int i = 0; i < request.Count; i++)
      {
        _logger.Debug($"Adding component instance {i + 1} of {request.Count}.");
        var newComponent = _componentManager.AddComponent(foundItem, request.ComponentName, null);
        addedComponents.Add(newComponent);
        // Saves after each instance, so a count of 3 means three saves; if an add throws midway,
        // the earlier instances stay saved but no list is returned.
        await _projectManager.SaveCurrentProjectAsync();
      }

      return addedComponents;
    }

    public async Task DeleteComponent(Guid projectId, Guid componentId)
    {
      await EnsureProjectLoadedAsync(projectId);

      // An unknown component id is ignored silently, with no exception and no save.
      var component = _componentManager.Components.FirstOrDefault(c => c.Id == componentId);
      if (component != null)
      {
        // The component goes in the first slot of UpdateDatamodelAsync with the trailing flag
        // true; the save follows only after that call completes.
        await _componentManager.UpdateDatamodelAsync(new[] { component }, null, null, true);
        await _projectManager.SaveCurrentProjectAsync();
      }

    }

    public async Task<IEnumerable<SuiteConnection>> GetConnections(Guid projectId)
    {
      await EnsureProjectLoadedAsync(projectId);

      // Returns the manager's collection as given, without copying it into a list.
      var connections = _componentManager.Connections;
      return connections;
    }

    public async Task<SuiteConnection> GetConnection(Guid projectId, Guid connectionId)
    {
      // SingleOrDefault throws if two connections share the id, instead of picking one.
      var connection = (await GetConnections(projectId))
        .SingleOrDefault(c => c.Id == connectionId);

      if (connection == null)
      {
        throw new ResourceNotFoundException($"The connection with id {connectionId} cannot be found.");
      }
      return connection;
    }
    public async Task<IEnumerable<ComponentConnector>> GetConnectors(Guid projectId, Guid deviceId)
    {
      // Empty ids return null before any project is loaded, instead of throwing.
      if (deviceId == Guid.Empty || projectId == Guid.Empty)
      {
        return null;
      }
      await EnsureProjectLoadedAsync(projectId);
      var component = _componentManager.Components.FirstOrDefault(c => c.Id == deviceId);
      if (component == null)
      {
        throw new ResourceNotFoundException($"The component {deviceId} within project {projectId} cannot be found.");
      }
      var allConnectors = component.GetConnectors();
      var componentConnectors = new List<ComponentConnector>();

      foreach (var connector in allConnectors)
      {
        // Each connector is flattened to name, role text from Role.ToString() and id;
        // ValidateConnectorRoles later compares that role text with "In" and "Out".
        componentConnectors.Add(new ComponentConnector(connector.Name.Value, connector.Role.ToString(), connector.Id));
      }
      return componentConnectors;

    }
    public async Task<SuiteConnection> ConnectComponents(Guid projectId, ConnectionRequest request)
    {
      // The private overload loads the project and resolves both connectors, throwing for unknown
      // components or an ambiguous missing connector id.
      var (sourceConnector, destinationConnector) = await GetConnectors(projectId, request);
      var result = _componentManager.CanConnect(sourceConnector, destinationConnector);
      if (result != ConnectionResult.Success)
      {
        throw new BadRequestException($"The connection cannot be established due to an error: {result}");
      }

      if (sourceConnector == null || destinationConnector == null)
      {
        throw new BadRequestException($"SourceConnectorId or destinationConnectorId is false");
      }
      // The pair goes in the second slot, which is used for adding; afterwards the new connection
      // is found by its source and target ids, and Single throws if none or several match.
      await _componentManager.UpdateDatamodelAsync(null, new[] { (sourceConnector, destinationConnector) }, null, false);

      var newConnection = _componentManager.Connections.Single(c => c.SourceConnector.Id == sourceConnector.Id && c.TargetConnector.Id == destinationConnector.Id);

      // Saves only when a project is current, so the change to the data model is persisted only in
      // that case.
      if (_projectManager.CurrentProject != null)
      {
        await _projectManager.SaveCurrentProjectAsync();
      }

      return newConnection;
    }

    private async Task<(Connector sourceConnector, Connector destinationConnector)> GetConnectors(Guid projectId, ConnectionRequest request)
    {
      await EnsureProjectLoadedAsync(projectId);
      // Both components are looked up before either null check, so a missing source is reported
      // even when the destination is also missing.
      var sourceComponent = _componentManager.Components.FirstOrDefault(c => c.Id == request.SourceComponentId);
      var destinationComponent = _componentManager.Components.FirstOrDefault(c => c.Id == request.DestinationComponentId);

      if (sourceComponent == null)
      {
        throw new ResourceNotFoundException($"The sourceComponent with the id {request.SourceComponentId} cannot be found in the project.");
      }
      if (destinationComponent == null)
      {
        throw new ResourceNotFoundException($"The destinationComponent with the id {request.DestinationComponentId} cannot be found in the project.");
      }

      Connector sourceConnector;
      // With an explicit connector id, SingleOrDefault yields null when no connector of that
      // component matches, and that null is returned to the caller.
      if (request.SourceConnectorId != null)
      {
        sourceConnector = sourceComponent
          .GetConnectors()
          .SingleOrDefault(c => c.Id == request.SourceConnectorId.Value);
      }
      else
      {
        // Without a connector id, the component must have exactly one connector; for example, one
        // with 2 connectors gives a BadRequest that reports 2.
        if (sourceComponent.GetConnectors().Count() != 1)
        {
          throw new BadRequestException($"The component {request.SourceComponentId} has {sourceComponent.GetConnectors().Count()} connectors. Only a single connector must be present when the sourceConnectorId field of the request is not set.");
        }
        sourceConnector = sourceComponent.MainEngineeringComponent.Connectors[0]; // Not null, existence checked earlier
      }

      Connector destinationConnector;
      // The destination is resolved by the same rules as the source: an explicit id may give null,
      // and no id requires exactly one connector.
      if (request.DestinationConnectorId != null)
      {
        destinationConnector = destinationComponent
          .GetConnectors()
          .SingleOrDefault(c => c.Id == request.DestinationConnectorId.Value);
      }
      else
      {
        if (destinationComponent.GetConnectors().Count() != 1)
        {
          throw new BadRequestException($"The component {request.DestinationComponentId} has {destinationComponent.GetConnectors().Count()} connectors. Only a single connector must be present when the destinationConnectorId field of the request is not set.");
        }
        destinationConnector = destinationComponent.MainEngineeringComponent.Connectors[0]; // Not null, existence checked earlier
      }

      return (sourceConnector, destinationConnector);
    }


    /// <summary>
    /// The returned list describes the two devices, source first and then destination, each with
    /// its connector list; it does not describe the new connection.
    /// </summary>
    public async Task<List<ConnectedDevices>> ConnectComponentsByName(Guid projectId, ConnectionDevices devicesByName)
    {
      _logger.Info($"Start ConnectComponentsByName for projectId: {projectId}");

      var connectedDevices = new List<ConnectedDevices>();
      var sourceComponentResult = new ConnectedDevices();
      var destinationComponentResult = new ConnectedDevices();

      await EnsureProjectLoadedAsync(projectId);

      // Names are compared exactly, and if several components share a name the first one is used.
      var sourceComponent = _componentManager.Components.FirstOrDefault(c => c.Name == devicesByName.SourceDeviceName);
      if (sourceComponent == null)
      {
        var msg = $"The sourceComponent with the Name {devicesByName.SourceDeviceName} cannot be found in the project.";
        _logger.Error(msg);
        throw new ResourceNotFoundException(msg);
      }
      _logger.Info($"Found source component: {sourceComponent.Name} (ID: {sourceComponent.Id})");

      // Calls the public GetConnectors, which runs EnsureProjectLoadedAsync again; since the
      // project is already current, it is not reloaded.
      var sourceComponentDevice = await GetConnectors(projectId, sourceComponent.Id);
      _logger.Debug($"Loaded {sourceComponentDevice?.Count()} connectors for source component {devicesByName.SourceDeviceName}");

      // Rejects a device with more than one Out or more than one In connector, so the selection by
      // role below picks the only candidate.
      ValidateConnectorRoles(sourceComponentDevice, devicesByName.SourceDeviceName);

      sourceComponentResult.Name = sourceComponent.Name;
      sourceComponentResult.DeviceId = sourceComponent.Id;
      sourceComponentResult.componentConnectors = sourceComponentDevice;
      connectedDevices.Add(sourceComponentResult);

      var destinationComponent = _componentManager.Components.FirstOrDefault(c => c.Name == devicesByName.DestinationDeviceName);
      if (destinationComponent == null)
      {
        var msg = $"The destinationComponent with the Name {devicesByName.DestinationDeviceName} cannot be found in the project.";
        _logger.Error(msg);
        throw new ResourceNotFoundException(msg);
      }
      _logger.Info($"Found destination component: {destinationComponent.Name} (ID: {destinationComponent.Id})");

      var destinationComponentDevice = await GetConnectors(projectId, destinationComponent.Id);
      _logger.Debug($"Loaded {destinationComponentDevice?.Count()} connectors for destination component {devicesByName.DestinationDeviceName}");

      ValidateConnectorRoles(destinationComponentDevice, devicesByName.DestinationDeviceName);

      destinationComponentResult.Name = destinationComponent.Name;
      destinationComponentResult.DeviceId = destinationComponent.Id;
      destinationComponentResult.componentConnectors = destinationComponentDevice;
      connectedDevices.Add(destinationComponentResult);

      Connector sourceConnector;
      // The name already found a component, so this branch is taken; the source uses its Out
      // connector and the destination its In connector, giving null when the component has no
      // connector with that role.
      if (!string.IsNullOrEmpty(devicesByName.SourceDeviceName))
      {
        var connectors = sourceComponent.GetConnectors();
        sourceConnector = connectors.FirstOrDefault(c => c.Role == ConnectorRole.Out);
        _logger.Info($"Selected source connector with role Out: {sourceConnector?.Id}");
      }
      else
      {
        var connectors = sourceComponent.GetConnectors();
        if (connectors.Count() != 1)
        {
          var errorMessage = $"The component {devicesByName.SourceDeviceName} has {connectors.Count()} connectors. Only a single connector must be present when the sourceConnectorId field of the request is not set.";
          _logger.Error(errorMessage);
          throw new BadRequestException(errorMessage);
        }
        sourceConnector = sourceComponent.MainEngineeringComponent.Connectors[0];
        _logger.Info($"Selected single source connector: {sourceConnector?.Id}");
      }

      Connector destinationConnector;
      if (!string.IsNullOrEmpty(devicesByName.DestinationDeviceName))
      {
        destinationConnector = destinationComponent.GetConnectors().FirstOrDefault(c => c.Role == ConnectorRole.In);
        _logger.Info($"Selected destination connector with role In: {destinationConnector?.Id}");
      }
      else
      {
        var connectors = destinationComponent.GetConnectors();
        if (connectors.Count() != 1)
        {
          var errorMessage = $"The component {devicesByName.DestinationDeviceName} has {connectors.Count()} connectors. Only a single connector must be present when the destinationConnectorId field of the request is not set.";
          _logger.Error(errorMessage);
          throw new BadRequestException(errorMessage);
        }
        destinationConnector = destinationComponent.MainEngineeringComponent.Connectors[0];
        _logger.Info($"Selected single destination connector: {destinationConnector?.Id}");
      }

      // The compatibility check comes from the component manager; any result other than Success
      // becomes a BadRequest carrying that result.
      var result = _componentManager.CanConnect(sourceConnector, destinationConnector);
      if (result != ConnectionResult.Success)
      {
        var errorMessage = $"The connection cannot be established due to an error: {result}";
        _logger.Error(errorMessage);
        throw new BadRequestException(errorMessage);
      }
      _logger.Info($"Connection check passed between source connector {sourceConnector?.Id} and destination connector {destinationConnector?.Id}");

      if (sourceConnector == null || destinationConnector == null)
      {
        var errorMessage = "SourceConnectorId or destinationConnectorId is false";
        _logger.Error(errorMessage);
        throw new BadRequestException(errorMessage);
      }

      // Adds the connection through the same slot as ConnectComponents and finds it again by the
      // two connector ids.
      await _componentManager.UpdateDatamodelAsync(null, new[] { (sourceConnector, destinationConnector) }, null, false);
      _logger.Info($"Datamodel updated with new connection between {sourceConnector.Id} and {destinationConnector.Id}");

      var newConnection = _componentManager.Connections.Single(c =>
        c.SourceConnector.Id == sourceConnector.Id && c.TargetConnector.Id == destinationConnector.Id);
      _logger.Info($"New connection created with ID: {newConnection.Id}");

      // Saves only when a project is current, as in ConnectComponents.
      if (_projectManager.CurrentProject != null)
      {
        await _projectManager.SaveCurrentProjectAsync();
        _logger.Info($"Current project saved: {projectId}");
      }

      _logger.Info($"ConnectComponentsByName completed successfully");
      return connectedDevices;
    }



    public async Task DisconnectComponents(Guid projectId, ConnectionRequest request)
    {
      var (sourceConnector, destinationConnector) = await GetConnectors(projectId, request);
      var connections = _componentManager.GetConnections(sourceConnector, destinationConnector);
      // Exactly one connection between the two connectors is required: none gives a not-found
      // error, and two or more give a server error.
      if (connections.Count() == 0)
      {
        throw new ResourceNotFoundException($"The connection cannot be deleted due to an error: there are no connections between the two connectors.");
      }

      if (connections.Count() > 1)
      {
        throw new ServerErrorException($"The connection cannot be established due to an error: there are more than one connection between the two connectors.");
      }

      // Only that single connection is checked for removal; a non-Success result stops the call
      // before the data model changes.
      var result = _componentManager.CanRemoveConnection(connections.FirstOrDefault());
      if (result != ConnectionResult.Success)
      {
        throw new BadRequestException($"The connection cannot be established due to an error: {result}");
      }

      // The pair goes in the third slot of UpdateDatamodelAsync, used for removals.
      await _componentManager.UpdateDatamodelAsync(null, null, new[] { (sourceConnector, destinationConnector) }, false);
      // Unlike the other changing methods, this one also closes the project after saving, so the
      // next call loads it from disk again.
      await SaveAndCloseCurrentProject();
    }

    private async Task SaveAndCloseCurrentProject()
    {
      await _projectManager.SaveCurrentProjectAsync();
      _projectManager.CloseCurrentProject();
    }

    /// <summary>
    /// Only a missing directory or file becomes null; every other exception from the project
    /// manager propagates.
    /// </summary>
    private async Task<IProjectMetadata> GetProjectMetadata(Uri location)
    {
      try
      {
        return await _projectManager.GetProjectMetadataAsync(location);
      }
      catch (System.IO.DirectoryNotFoundException)
      {
        return null;
      }
      catch (System.IO.FileNotFoundException)
      {
        return null;
      }
    }

    public async Task<EngineeringComponentData[]> GetEngineeringData(Guid projectId, Guid componentId)
    {
      var device = await GetComponent(projectId, componentId);

      // Loads the project through GetComponent and exports its engineering components' data with
      // ExportData into an array.
      var eComponents = device.Component.EngineeringComponents.ExportData().ToArray();
      return eComponents;
    }

    public void Dispose()
    {
      // Standard dispose pattern; this class has no finalizer of its own, so the suppress call
      // only matters for a subclass that adds one.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      // Closes whatever project is current in the injected manager; any exception during the close
      // is swallowed so that Dispose does not throw.
      if (_projectManager.CurrentProject != null)
      {
        try
        {
          _projectManager.CloseCurrentProject();

        }
        catch
        {
          // Cannot get to know the state.
          // Silent Fail in this use case
        }
      }
    }

    private void ValidateConnectorRoles(IEnumerable<ComponentConnector> connectors, string deviceName)
    {
      // Role text is compared without regard to case, and zero of either role is allowed; for
      // example Out=1 with In=0 passes, while Out=2 fails.
      var outCount = connectors.Count(c => string.Equals(c.Role, "Out", StringComparison.OrdinalIgnoreCase));
      if (outCount > 1)
      {
        var msg = $"The component {deviceName} has more than one Out-connector ({outCount}). This is not allowed.";
        _logger.Error(msg);
        throw new BadRequestException(msg);
      }

      var inCount = connectors.Count(c => string.Equals(c.Role, "In", StringComparison.OrdinalIgnoreCase));
      if (inCount > 1)
      {
        var msg = $"The component {deviceName} has more than one In-connector ({inCount}). This is not allowed.";
        _logger.Error(msg);
        throw new BadRequestException(msg);
      }

      _logger.Info($"Connector roles validated for component {deviceName}: Out={outCount}, In={inCount}");
    }


  }
}
