/*
 * Exposes project components to the REST layer: it reads and changes a component's connection
 * string, connects and disconnects it, and copies, pastes, loads and saves its data sets. Before
 * most operations the requested project is made the one open in the project manager, closing the
 * open one if its Id differs, because the component manager only finds components of the loaded
 * project. The component's tool is then created if it does not exist yet. A shared dictionary maps
 * generated session guids to components: GetComponentBySession and
 * GetComponentBySessionTriggerConnect fill it, ConnectDevice, DisConnectDevice,
 * GetComponentFromDict and GetCurrentComponent look up ids in it, and it is cleared when the open
 * project is swapped for another, so a session id must be obtained before those lookups work.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Interfaces;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.ConvertionHelpers;
using Zallevia.Rest.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Rest.Services.Items.Datasets;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.Rest.Utils.Locator;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Rest.Models.Requests;

namespace Zallevia.ToolSuite.Rest.Services
{
    /// <summary>
    /// Service class for the component management
    /// </summary>
    class ComponentService
    {
        /// <summary>
        /// Turns a project instance id into metadata whose Location is used to load the project and
        /// whose Id is compared with the open project.
        /// </summary>
        private readonly ProjectService _projectService;
        private readonly ILog _loggerService;
        /// <summary>
        /// to manage all connections of a single/new session to prevent conflicts we store our dictionary here
        /// </summary>
        public Dictionary<Guid, SuiteComponent> _currentSessionComponent = new Dictionary<Guid, SuiteComponent>();


        /// <summary>
        /// Its Components list holds only the components of the project the project manager has
        /// loaded, which is why every lookup by component id is preceded by loading the requested
        /// project.
        /// </summary>
        private readonly Core.Managers.Component.IComponentManager _componentManager;

        /// <summary>
        /// Holds a single current project. Close, load and save all act on that one project, so
        /// this service works with only one loaded project at a time.
        /// </summary>
        private readonly IProjectManager _projectManager;


        /// <summary>
        /// The services are used to access the needed components their functions
        /// </summary>
        /// <param name="projectService"></param>
        /// <param name="loggerService"></param>
        /// <param name="componentManager"></param>
        /// <param name="projectManager"></param>
        public ComponentService(ProjectService projectService,
            ILog loggerService,
            Core.Managers.Component.IComponentManager componentManager,
            IProjectManager projectManager
            )
        {
            _projectService = projectService;
            _loggerService = loggerService;
            _componentManager = componentManager;
            _projectManager = projectManager;
        }



        /// <summary>
        /// Gets the connection status and dialect of a specific component
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public async Task<Models.Component.ComponentSetup> GetComponentStatus(Guid projectId, Guid componentId)
        {
            // GetComponent may close the open project and load the requested one, and it throws
            // ResourceNotFoundException when the component id is not in that project.
            var component = await GetComponent(projectId, componentId);

            var componentSetup = new Models.Component.ComponentSetup();

            // Retrieving the connection status
            Zallevia.Connection.Contract.DeviceConnection.ConnectionState2 connectionState = component.ConnectionServiceAdapter.State2;

            // The device-connection state is mapped onto the REST model's own ConnectionState
            // enum.
            componentSetup.ConnectionState = Models.Component.ConnectionStateExtensions.FromContractState(connectionState);
            // The REST connection string is built from the adapter's current connection string.
            componentSetup.ConnectionString = new Models.Component.ConnectionString(component.ConnectionServiceAdapter.ConnectionString);

            return componentSetup;
        }

        /// <summary>
        /// Updates the connection string name, type and/or value of a specific component
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="componentId"></param>
        /// <param name="setupValues"></param>
        /// <returns></returns>
        internal async Task<Models.Component.ConnectionString> UpdateConnectionstring(Guid projectId, Guid componentId, Models.Component.ConnectionString setupValues)
        {
            var component = await GetComponent(projectId, componentId);

            var oldConn = component.ConnectionServiceAdapter.ConnectionString;
            // Only name, type and value come from the request. The Parameters of the previous
            // connection string are passed on unchanged, so a setup update never drops them.
            component.ConnectionServiceAdapter.ConnectionString = new Zallevia.Connection.Contract.Device.ConnectionString(setupValues.Name, setupValues.Type, setupValues.Value, oldConn.Parameters);

            var comSet = new Models.Component.ComponentSetup();
            // GetComponentStatus resolves the component a second time, including the project
            // check, and reads its state after the new string was assigned.
            var cSetup = await GetComponentStatus(projectId, componentId);
            comSet.ConnectionState = cSetup.ConnectionState;
            // The returned string is read back from the adapter after the assignment rather than
            // echoed from the request.
            comSet.ConnectionString = new Models.Component.ConnectionString(component.ConnectionServiceAdapter.ConnectionString);

            // Persists the change in the project. Without this the new connection string exists
            // only in the loaded project in memory.
            await _projectManager.SaveCurrentProjectAsync();

            return comSet.ConnectionString;
        }

        /// <summary>
        /// Creates a session based component - meaning new connections and or changes in this session do not affect
        /// other "users" of the API
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="componentId"></param>
        /// <param name="setupItems"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        internal async Task<Models.Component.ComponentSetup> UpdateComponentSetup(Guid projectId, Guid componentId, IEnumerable<KeyValuePair<string, string>> setupItems, IEnumerable<KeyValuePair<string, string>> parameters)
        {

            var component = await GetComponent(projectId, componentId);

            // Items are applied in the order given. If one throws, the items before it stay
            // applied to the component, and the project is not saved because the save comes after
            // the loop.
            foreach (var kvp in setupItems)
            {
                // Keys are compared exactly and case-sensitively. Keys other than
                // "connectionstate" and "connectionstring.value" are ignored without an error.
                if (kvp.Key == "connectionstate")
                {
                    // This Enum.TryParse overload is case-sensitive: "Connected" parses and
                    // "connected" does not, so the latter ends in the BadRequestException further
                    // down. Numeric strings also parse, to their underlying value.
                    if (Enum.TryParse(kvp.Value, out Models.Component.ConnectionState newStatus))
                    {
                        if (newStatus == Models.Component.ConnectionState.Connected)
                        {
                            // Connecting needs a conflict-resolution strategy from the query
                            // parameters. If it is missing, the request fails before any connect
                            // is attempted.
                            if (!parameters.Any(param => param.Key == Models.Requests.RequestParam.ConflictResolutionStrategy))
                                throw new BadRequestException($"For the state transition the {Models.Requests.RequestParam.ConflictResolutionStrategy} query parameter must be set.");

                            // If the parameter appears more than once, only the first occurrence
                            // is used.
                            var conflictResolutionStrategyQueryParam = parameters.First(param => param.Key == Models.Requests.RequestParam.ConflictResolutionStrategy);
                            var conflictResolutionStrategyQueryParamValue = conflictResolutionStrategyQueryParam.Value;

                            if (Enum.TryParse(conflictResolutionStrategyQueryParamValue, out ConflictResolutionStrategy conflictResolutionStrategy))
                            {
                                // Converts the REST strategy enum into the device-connection
                                // conflict-resolution value that ConnectAsync expects.
                                var clc = conflictResolutionStrategy.ToDeviceConflictResolution();

                                // Nothing here ever cancels the token source. It is disposed once
                                // ConnectAsync has finished.
                                using (var cancellationTokenSource = new CancellationTokenSource())
                                {
                                    await component.ConnectionServiceAdapter.ConnectAsync(clc, cancellationTokenSource);
                                }
                            }
                            else
                            {
                                throw new BadRequestException($"Invalid {Models.Requests.RequestParam.ConflictResolutionStrategy} query parameter: {conflictResolutionStrategyQueryParamValue}");
                            }
                        }
                        else if (newStatus == Models.Component.ConnectionState.Disconnected)
                        {
                            // Disconnecting needs no strategy parameter.
                            await component.ConnectionServiceAdapter.DisconnectAsync();
                        }
                        else
                        {
                            // Any other value that parses into the enum is rejected, so only the
                            // Connected and Disconnected transitions are accepted.
                            throw new BadRequestException($"Invalid connection state transition: -> {kvp.Value}");
                        }
                    }
                    else
                    {
                        throw new BadRequestException($"Invalid connection state: {kvp.Value}");
                    }
                }
                else if (kvp.Key == "connectionstring.value")
                {
                    var val = kvp.Value.ToString();

                    var oldConn = component.ConnectionServiceAdapter.ConnectionString;
                    // Keeps the old name, type and parameters and replaces only the value. The
                    // null-conditional copy passes a null parameter list on as null instead of
                    // throwing.
                    var newCon = new Zallevia.Connection.Contract.Device.ConnectionString(oldConn.Name, oldConn.Type, val, oldConn.Parameters?.ToArray());
                    component.ConnectionServiceAdapter.ConnectionString = newCon;
                }
            }

            // The project is saved once, after all items have been applied.
            await _projectManager.SaveCurrentProjectAsync();


            var setup = new Models.Component.ComponentSetup();
            // Only the connection string is filled into the returned setup. The connection state
            // is not set here.
            setup.ConnectionString = new Models.Component.ConnectionString(component.ConnectionServiceAdapter.ConnectionString);

            return setup;
        }

        /// <summary>
        /// Sets Component-Data to a specific component
        /// </summary>
        /// <param name="projectInstanceId"></param>
        /// <param name="componentId"></param>
        /// <param name="dataSets"></param>
        /// <returns></returns>
        public async Task PasteComponentData(
            Guid projectInstanceId,
            Guid componentId,
            IEnumerable<Models.Device.DataSet> dataSets)
        {
            // The requested project's metadata supplies the Location to load and the Id to compare
            // with the open project.
            var project = await _projectService.GetProjectMetadataAsync(projectInstanceId);

            // This compares against the project that is open now. On a mismatch, the open project
            // is closed and the requested one is loaded, so only one project is loaded at a time.
            // As in GetComponent, a current project with no location leads to loading the requested one.
            var currentLocation = _projectManager.CurrentProject?.Location;
            // GetProjectMetadata returns null when the open project's directory or file no longer
            // exists. That null then counts as a mismatch, and the requested project is loaded.
            var currentMetadata = currentLocation != null ? await GetProjectMetadata(currentLocation) : null;

            if (currentLocation == null)
            {
                await _projectManager.LoadCurrentProjectAsync(project.Location);
            }
            else if (currentMetadata == null || new Models.Projects.ProjectMetadata(currentMetadata).Id != project.Id)
            {
                _projectManager.CloseCurrentProject();
                await _projectManager.LoadCurrentProjectAsync(project.Location);
            }

            // The lookup runs against whichever project was just ensured to be loaded.
            var component = _componentManager.Components.FirstOrDefault(c => c.Id == componentId);


            if (component == null)
            {
                throw new ResourceNotFoundException(string.Format(
                    "The component {0} within project {1} cannot be found.", componentId, projectInstanceId));
            }

            // Unlike LoadComponentData, the tool is created before the data goes in, and the
            // component is then marked as no longer Virgin.
            if (!_componentManager.IsComponentToolCreated(component))
            {
                // Tool creation runs on a thread-pool thread, and its progress messages go to the
                // logger at Info level. The handler returns true on any exception.
                await RemotingHelper.SafeInvokeAsync(
                    () => Task.Run(() => this._componentManager.CreateComponentTool(component, s =>
                    {
                        this._loggerService.Info(s);
                    })),
                    (exception) =>
                    {
                        // If tool creation fails, no (re-)try:
                        return true;
                    });
                // Virgin is cleared once the tool-creation call has completed. Components whose
                // tool already existed keep their flag.
                component.Virgin = false;
            }


            var convertedDataSets = new List<IDataSet>();

            foreach (var dataSet in dataSets)
            {
                // Each data set's Data string is encoded as UTF-8 bytes; for example "abc" becomes
                // a 3-byte stream. The stream is disposed as soon as the data set has been
                // constructed, so anything the data set needs from it must be taken in its
                // constructor.
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(dataSet.Data)))
                {
                    var convertedDs = new MemoryCacheDataSet(dataSet.Identifier, dataSet.DataType, dataSet.TargetGuid, dataSet.DataScope, ms);
                    convertedDataSets.Add(convertedDs);
                }

            }

            // All converted data sets are handed to the component in one call, in the order
            // received.
            await component.DataService.PasteFromAsync(convertedDataSets);


            // Saves the project so the pasted data becomes part of it.
            await _projectManager.SaveCurrentProjectAsync();


        }
        /// <summary>
        /// Loads data 
        /// </summary>
        /// <param name="projectInstanceId"></param>
        /// <param name="componentId"></param>
        /// <param name="dataSets"></param>
        /// <returns></returns>
        public async Task LoadComponentData(Guid projectInstanceId,
            Guid componentId,
            IEnumerable<Models.Device.DataSet> dataSets)
        {
            // Uses the same project-alignment steps as PasteComponentData. A project with no
            // location, or an open project with a different or unreadable Id, leads to loading the
            // requested one.
            var project = await _projectService.GetProjectMetadataAsync(projectInstanceId);

            var currentLocation = _projectManager.CurrentProject?.Location;
            var currentMetadata = currentLocation != null ? await GetProjectMetadata(currentLocation) : null;

            if (currentLocation == null)
            {
                await _projectManager.LoadCurrentProjectAsync(project.Location);
            }
            else if (currentMetadata == null || new Models.Projects.ProjectMetadata(currentMetadata).Id != project.Id)
            {
                _projectManager.CloseCurrentProject();
                await _projectManager.LoadCurrentProjectAsync(project.Location);
            }

            // A missing component aborts the call before any data is converted or loaded.
            var component = _componentManager.Components.FirstOrDefault(c => c.Id == componentId);
            if (component == null)
            {
                throw new ResourceNotFoundException(string.Format(
                    "The component {0} within project {1} cannot be found.", componentId, projectInstanceId));
            }

            var convertedDataSets = new List<IDataSet>();

            foreach (var dataSet in dataSets)
            {
                // Converts each data set the same way as PasteComponentData: UTF-8 bytes in a
                // stream that is disposed right after construction.
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(dataSet.Data)))
                {
                    var convertedDs = new MemoryCacheDataSet(dataSet.Identifier, dataSet.DataType, dataSet.TargetGuid, dataSet.DataScope, ms);
                    convertedDataSets.Add(convertedDs);
                }

            }

            // Here the data is loaded before the tool is created, the reverse of
            // PasteComponentData, and the Virgin flag is not touched.
            await component.DataService.LoadAsync(convertedDataSets);

            if (!_componentManager.IsComponentToolCreated(component))
            {
                // Tool creation is the same as in PasteComponentData: it runs on the thread pool,
                // its messages are logged at Info, and the handler returns true on any exception.
                await RemotingHelper.SafeInvokeAsync(
                    () => Task.Run(() => this._componentManager.CreateComponentTool(component, s =>
                    {
                        this._loggerService.Info(s);
                    })),
                    (exception) =>
                    {
                        // If tool creation fails, no (re-)try:
                        return true;
                    });
            }

            // Saves the project after the load and the possible tool creation.
            await _projectManager.SaveCurrentProjectAsync();

        }
        /// <summary>
        /// Copy the data into a encapsulated (single usage) Dataset
        /// </summary>
        /// <param name="projectInstanceId"></param>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public async Task<List<Models.Device.DataSet>> CopyComponentData(Guid projectInstanceId, Guid componentId)
        {
            var component = await GetComponent(projectInstanceId, componentId);

            // The component's data service produces the contract data sets that are then wrapped
            // for the REST response.
            var dataSets = await component.DataService.CopyToAsync();


            // Each contract data set is wrapped in a REST DataSet. An empty result gives an empty
            // list.
            return dataSets.Select(d => new Models.Device.DataSet(d)).ToList();
        }

        /// <summary>
        /// Created and returns a session based componentGuid and saves it to  a dictionary 
        /// </summary>
        /// <param name="projectInstanceId"></param>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public async Task<Guid> GetComponentBySession(Guid projectInstanceId, Guid componentId)
        {

            /*
             The task is used to create the singleComponent session, meaning a component added to a session via route
             is saved in a dictionary, thats mean new Connections are not affected by other
            */

            if (this._projectManager.CurrentProject?.Location != null)
            {
                _loggerService.Info("Getting Project Meta Data");
                // The requested project's metadata is fetched here only when a project with a
                // location is open. Otherwise GetComponent loads the project by itself.
                var project = await _projectService.GetProjectMetadataAsync(projectInstanceId);

                var currentProjectMD = await GetProjectMetadataAsync(_projectManager.CurrentProject.Location);

                // On a different project the open one is closed and all session entries are
                // dropped, because they point to components of the closed project. GetComponent
                // then loads the requested project.
                if (currentProjectMD.Id != project.Id)
                {
                    _projectManager.CloseCurrentProject();
                    // in the dic there might be the bad componentGuid with its connection from another session
                    _currentSessionComponent.Clear();
                }
            }
            _loggerService.Info("Creating Guid");
            // A new id is made on every call, but it is stored only if a new entry is added below.
            var ComponentSessionId = Guid.NewGuid();
            _loggerService.Info("Getting component");
            var component = await GetComponent(projectInstanceId, componentId);
            _loggerService.Info("Searching component Key in dictionary");
            // Linear search by value. The first entry whose component Equals the resolved one
            // returns its existing key, so repeated calls for the same component give the same
            // session id.
            foreach (var comp in this._currentSessionComponent)
            {
                _loggerService.Info("Component-Key: " + comp.Key.ToString());
                _loggerService.Info("Component-Name: " + comp.Value.Name);
                if (_currentSessionComponent[comp.Key].Equals(component))
                {
                    //We found the guid-key for a a component with referece to the guid and can update this
                    _loggerService.Info("Componentfound");
                    _loggerService.Info("Component-Key: " + comp.Key.ToString());
                    _loggerService.Info("Component-Name: " + comp.Value.Name);
                    return comp.Key;
                }
            }



            _loggerService.Info("Check component-service");
            // Only components that provide an IRestService get a dictionary entry.
            if ((await component.GetServiceAsync<IRestService>()) != null)
            {
                _loggerService.Info("Adding Component to currentSessionsComponent");
                _currentSessionComponent.Add(ComponentSessionId, component);
                return ComponentSessionId;
            }
            _loggerService.Warn("Component not found in the Dictionary check if component has the Service 'IRestService'"); 
            // In this case the returned id is not in the dictionary. ConnectDevice and
            // DisConnectDevice will then throw ResourceNotFoundException for it, and
            // GetComponentFromDict and GetCurrentComponent will return null.
            return ComponentSessionId;
        }


        /// <summary>
        /// To replace Cached component to not modify the basic component, the session component is a copy
        /// that is save in a dictionary based on a sessionComponentID
        /// </summary>
        /// <param name="projectInstanceId">To find out Device Name</param>
        /// <param name="componentId">To trigger the component</param>
        /// <param name="conflictResolution">To connect by IP</param>
        /// <returns></returns>

        public async Task GetComponentBySessionTriggerConnect(Guid projectInstanceId, Guid componentId, Zallevia.Connection.Contract.DeviceConnection.ConflictResolution conflictResolution)
        {
            // if our local project has a location
            if (this._projectManager.CurrentProject?.Location != null)
            {
                // Same project check as GetComponentBySession: on a different project the open one
                // is closed and the session dictionary is cleared.
                var project = await _projectService.GetProjectMetadataAsync(projectInstanceId);

                var currentProjectMD = await GetProjectMetadataAsync(_projectManager.CurrentProject.Location);

                if (currentProjectMD.Id != project.Id)
                {
                    _projectManager.CloseCurrentProject();
                    _currentSessionComponent.Clear();
                }
            }

            // This id is stored only when the component is not yet a dictionary value, and it is
            // never returned. Callers get the key through GetComponentBySession.
            var ComponentSessionId = Guid.NewGuid();
            var component = await GetComponent(projectInstanceId, componentId);
            // Both an IRestService and a connection adapter are required. Otherwise the method
            // returns without registering or connecting anything.
            if ((await component.GetServiceAsync<IRestService>()) != null && component.ConnectionServiceAdapter != null)
            {
                // ContainsValue keeps one entry per component, so repeated triggers do not add
                // further keys for the same component.
                if (!_currentSessionComponent.ContainsValue(component))
                {
                    _currentSessionComponent.Add(ComponentSessionId, component);
                }
                // Connects whether the component was just added or was already registered. Nothing
                // ever cancels the token source.
                await component.ConnectionServiceAdapter.ConnectAsync(conflictResolution, new CancellationTokenSource());
            }
        }

        /// <summary>
        /// a device view will have only one device connected, but a project view will have many devices
        /// they cannot connect the same device at same time
        /// </summary>
        /// <param name="sessionComponent">to use the values from a specific saved component, that is indentified by a sessionID</param>
        /// <param name="conflictResolution"></param>
        /// <returns></returns>
        public Task<SuiteComponent> ConnectDevice(Guid sessionComponent, Zallevia.Connection.Contract.DeviceConnection.ConflictResolution conflictResolution)
        {
            // Connects without credentials by passing null username and password to
            // ConnectDeviceAsync.
            return ConnectDeviceAsync(sessionComponent, conflictResolution);
        }

        /// <summary>
        /// Method needed for order import, username and password can be provided here
        /// </summary>
        /// <param name="sessionComponent">to use the values from a specific saved component, that is indentified by a sessionID</param>
        /// <param name="conflictResolution"></param>
        /// <param name="username">username if ftp</param>
        /// <param name="password">password if ftp</param>
        /// <returns></returns>
        public Task<SuiteComponent> ConnectDevice(Guid sessionComponent, Zallevia.Connection.Contract.DeviceConnection.ConflictResolution conflictResolution, string username, SecureString password)
        {
            // Passes the credentials on. A non-empty username selects the adapter's credential
            // overload.
            return ConnectDeviceAsync(sessionComponent, conflictResolution, username, password);
        }

        /// <summary>
        /// Looks up the session id in the dictionary filled by GetComponentBySession. It does not
        /// check which project is open, so it acts on whatever component object was registered.
        /// </summary>
        private async Task<SuiteComponent> ConnectDeviceAsync(Guid sessionComponent, Zallevia.Connection.Contract.DeviceConnection.ConflictResolution conflictResolution, string username = null, SecureString password = null)
        {
            if (_currentSessionComponent != null)
            {
                // An unknown session id, such as one from a cleared dictionary or one returned
                // without registration, ends in ResourceNotFoundException.
                if (_currentSessionComponent.TryGetValue(sessionComponent, out var component))
                {
                    // A null or empty username selects the connect call without credentials, so a
                    // password given alongside an empty username is not used.
                    if (string.IsNullOrEmpty(username))
                    {
                        await component.ConnectionServiceAdapter.ConnectAsync(conflictResolution, new CancellationTokenSource());
                    }
                    else
                    {
                        // The SecureString is turned into a plain string for the adapter call.
                        await component.ConnectionServiceAdapter.ConnectAsync(username, password.ConvertToUnsecureString(), conflictResolution, new CancellationTokenSource());
                    }
                    //for debugging we write the props to log
                    foreach (var prop in component.ConnectionServiceAdapter.GetType().GetProperties())
                    {
                        // Reflection reads every public property of the adapter's runtime type
                        // after connecting. Null values are logged as "(null)" so each property
                        // still shows up.
                        object propValue = prop.GetValue(component.ConnectionServiceAdapter) ?? "(null)";
                        _loggerService.Info(prop.Name.ToString() + ": " + propValue);
                    }

                    _loggerService.Info("Device: " + component.ConnectionServiceAdapter.State2.ToString());

                    // Returns the component object held in the dictionary, the same instance that
                    // later DisConnectDevice calls act on.
                    return component;
                }
                else
                {
                    // The exception is built first only to log it with the error. A second one
                    // with the same message is then thrown.
                    var ex = new ResourceNotFoundException(string.Format("The component {0} within current  project  cannot be found.", sessionComponent));
                    _loggerService.Error("Component not found", ex);
                    throw new ResourceNotFoundException(string.Format("The component {0} within current  project  cannot be found.", sessionComponent));
                }
            }

            // Reached only when the dictionary reference itself is null.
            var ex2 = new ResourceNotFoundException(string.Format("The component {0} within current  project  cannot be found.", sessionComponent));
            _loggerService.Error("Component not found", ex2);
            throw new ResourceNotFoundException(string.Format("The component {0} within current  project  cannot be found.", sessionComponent));
        }

        /// <summary>
        /// Disconnects the device, by terminating the connection, the session based component guid is used.
        /// if disconnection is not clean the device needs to be restarted
        /// </summary>
        /// <param name="sessionComponent">to use the values from a specific saved component, that is indentified by a sessionID</param>
        /// <returns></returns>
        public async Task DisConnectDevice(Guid sessionComponent)
        {
            if (_currentSessionComponent != null)
            {
                // Uses the same session-id lookup as ConnectDeviceAsync. An unknown id throws
                // ResourceNotFoundException after logging.
                if (_currentSessionComponent.TryGetValue(sessionComponent, out var component))
                {
                    _loggerService.Info("Component Infos after connection:");
                    // Logs the adapter's property values without their names, before
                    // disconnecting.
                    foreach (var prop in component.ConnectionServiceAdapter.GetType().GetProperties())
                    {
                        object propValue = prop.GetValue(component.ConnectionServiceAdapter) ?? "(null)";
                        _loggerService.Info(propValue);
                    }

                    // After DisconnectAsync the logged State2 shows the state the adapter reports.
                    await component.ConnectionServiceAdapter.DisconnectAsync();
                    _loggerService.Info("Device: " + component.ConnectionServiceAdapter.State2.ToString());

                    return;
                }
                else
                {
                    var ex = new ResourceNotFoundException(string.Format("The component {0} within current  project  cannot be found.", sessionComponent));
                    _loggerService.Error("Component not found", ex);
                    throw new ResourceNotFoundException(string.Format("The component {0} within current  project  cannot be found.", sessionComponent));
                }
            }

            var ex2 = new ResourceNotFoundException(string.Format("The component {0} within current  project  cannot be found.", sessionComponent));
            _loggerService.Error("Component not found", ex2);
            throw new ResourceNotFoundException(string.Format("The component {0} within current  project  cannot be found.", sessionComponent));

        }

        /// <summary>
        /// Returns the IRestService of a registered session component, or null for an unknown id.
        /// The service is fetched with the synchronous GetService, unlike GetServiceAsync elsewhere
        /// in this class.
        /// </summary>
        public IRestService GetComponentFromDict(Guid sessionComponent)
        {
            if (_currentSessionComponent != null)
            {
                if (_currentSessionComponent.TryGetValue(sessionComponent, out var component))
                {
                    return component.GetService<IRestService>();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the registered component for a session id, or null when the id is not in the
        /// dictionary. No project check is done.
        /// </summary>
        public SuiteComponent GetCurrentComponent(Guid sessionComponent)
        {
            if (_currentSessionComponent != null)
            {
                if (_currentSessionComponent.TryGetValue(sessionComponent, out var component))
                {
                    return component;
                }
            }
            return null;
        }

        /// <summary>
        /// Does all of its work synchronously, waiting on each async call with ResultEx or WaitEx,
        /// and returns an already-completed task. Callers that await it still run the project load
        /// and tool creation on their own thread.
        /// </summary>
        private Task<SuiteComponent> GetComponent(Guid projectInstanceId, Guid componentId)
        {
            var project = _projectService.GetProjectMetadataAsync(projectInstanceId).ResultEx();

            // If the open project's Id differs, it is closed and the requested project is loaded.
            // If no project with a location is open, the requested one is loaded directly.
            if (this._projectManager?.CurrentProject?.Location != null)
            {
                var currentProjectMD = GetProjectMetadataAsync(_projectManager.CurrentProject.Location).ResultEx();

                if (currentProjectMD.Id != project.Id)
                {
                    _projectManager.CloseCurrentProject();
                    _projectManager.LoadCurrentProjectAsync(project.Location).WaitEx();
                }
            }
            else
            {
                _projectManager.LoadCurrentProjectAsync(project.Location).WaitEx();
            }


            // Component ids are matched only within the loaded project, so the same id in another
            // project is not found.
            var component = _componentManager.Components.FirstOrDefault(c => c.Id == componentId);
            if (component == null)
            {
                throw new ResourceNotFoundException(string.Format(
                    "The component {0} within project {1} cannot be found.", componentId, projectInstanceId));
            }

            // The tool is created only once per component. Later calls skip this step because
            // IsComponentToolCreated then returns true.
            if (!_componentManager.IsComponentToolCreated(component))
            {
                RemotingHelper.SafeInvokeAsync(
                    () => Task.Run(() => this._componentManager.CreateComponentTool(component, s =>
                    {
                        this._loggerService.Info(s);
                    })),
                    (exception) =>
                    {
                        // If tool creation fails, no (re-)try:
                        return true;
                    }).WaitEx();
            }


            return Task.FromResult(component);
        }
        /// <summary>
        /// Public entry point for GetComponent, so callers get the same project alignment and tool
        /// creation.
        /// </summary>
        public Task<SuiteComponent> OpenComponent(Guid projectInstanceId, Guid componentId)
        {
            return GetComponent(projectInstanceId, componentId);
        }


        /// <summary>
        /// A fresh DataTransaction is passed to SaveAsync, and the data sets it holds afterwards
        /// are returned.
        /// </summary>
        public async Task<List<Models.Device.DataSet>> SaveComponentData(Guid projectInstanceId, Guid componentId)
        {
            var component = await GetComponent(projectInstanceId, componentId);

            var dataTransaction = new Models.Device.DataTransaction();
            await component.DataService.SaveAsync(dataTransaction);

            return dataTransaction.DataSets;
        }

        public async Task<IRestService> GetComponentRestService(Guid projectInstanceId, Guid componentId)
        {
            var component = await GetComponent(projectInstanceId, componentId);
            // The service lookup is started here and awaited on return.
            var service = component.GetServiceAsync<IRestService>();

            return await service;
        }

        /// <summary>
        /// helper for internal method
        /// </summary>
        /// <param name="projectLocation"></param>
        /// <returns></returns>
        private async Task<Models.Projects.ProjectMetadata> GetProjectMetadataAsync(Uri projectLocation)
        {
            // Wraps the project manager's metadata in the REST ProjectMetadata model, whose Id is
            // what the project checks compare.
            return new Models.Projects.ProjectMetadata(await GetProjectMetadata(projectLocation));
        }

        /// <summary>
        /// helper for internal method
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        private async Task<IProjectMetadata> GetProjectMetadata(Uri location)
        {
            // A missing directory or file yields null instead of an exception. Any other exception
            // from the project manager reaches the caller.
            try
            {
                return await _projectManager.GetProjectMetadataAsync(location);
            }
            catch (DirectoryNotFoundException)
            {
                return null;
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }
    }
}
