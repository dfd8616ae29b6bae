/*
 * Acts as the Web API dependency resolver. The public constructor boots the tool-suite system and
 * builds one shared set of services, which are held in static fields. GetService maps each known
 * controller type to a new controller wired to those shared services. It returns null for any
 * other type, so the framework falls back to its own defaults. BeginScope hands out child
 * resolvers that read the same static services but are not root, so only the root instance
 * disposes the bootstrapper.
 */
using System.Web.Http.Dependencies;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Rest.Controllers;
using Zallevia.ToolSuite.Rest.Controllers.Backstage;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.DummyServices;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.CoDeSys.Contract;
using System.Web.Http.ExceptionHandling;
using System.Web.Http.Hosting;
using System.Web.Http.Owin;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Rest.Utils.Di
{
  public class ZalleviaResolver : IDependencyResolver
  {
    private static readonly Log _logger = new Log("REST-API");
    /// <summary>
    /// The same exception logger, writing to the shared log, is returned for every IExceptionLogger
    /// request.
    /// </summary>
    private static UnhandledExceptionLogger _unhandledExceptionLogger = new UnhandledExceptionLogger(_logger);
    private BootstrapperBase _bootstrapperBase;
    /// <summary>
    /// True only for the instance built by the public constructor, and it decides whether Dispose
    /// tears down the bootstrapper.
    /// </summary>
    private bool _isRootScope;
    
    /// <summary>
    /// The services are static, so constructing a second root resolver would run another
    /// bootstrapper and overwrite the services seen by every existing scope.
    /// </summary>
    public ZalleviaResolver(IsolationType isolationType, bool devDeploy)
    {
      _isRootScope = true;
      _bootstrapperBase = new BootstrapperBase(new SystemInstancesBase(), isolationType, devDeploy);
      _bootstrapperBase.Run();
      var sysInstances = _bootstrapperBase.SystemInstances;
      Initialize(sysInstances);
    }

    /// <summary>
    /// Child scopes keep no bootstrapper and are marked non-root, so disposing one at the end of a
    /// request leaves the shared system running.
    /// </summary>
    private ZalleviaResolver(BootstrapperBase bootstrapperBase)
    {
      _isRootScope = false;
    }

    private void Initialize(SystemInstancesBase sysInstances)
    {
      // Finds the monitor whose manifest carries the CoDeSys tool GUID, or null if no such tool is
      // registered.
      var toolMonitor =
        sysInstances.ToolManager.FunctionToolMonitors.FirstOrDefault(monitor =>
          monitor.Token.Manifest.ToolGuid == ToolSuiteConstants.ToolGuid.CodeSys);

      // Without that tool, a DummyGenericCodesys is used, so ScanService still receives an
      // IGenericCoDeSys.
      IGenericCoDeSys codesys =
        toolMonitor == null ? new DummyGenericCodesys() : toolMonitor.Instance.GetServiceAsync<IGenericCoDeSys>().ResultEx();

      // Construction order matters. The catalog service feeds the project service, which feeds the
      // component service, and the job service takes the scan, update, component and project
      // services. Each must exist before the service that consumes it.
      _toolService = new ToolService(sysInstances.ToolManager);
      _catalogService = new CatalogService(sysInstances.CatalogManager);
      _projectService = new ProjectService(sysInstances.ProjectManager, sysInstances.ComponentManager, _catalogService, sysInstances, _logger);
      _scanService = new ScanService(sysInstances, codesys, _logger);
      _updateService = new UpdateService(sysInstances.UpdateManager, sysInstances.ToolManager);
      _componentService = new ComponentService(_projectService, _logger, sysInstances.ComponentManager, sysInstances.ProjectManager);
      _jobService = new JobService(_scanService, _updateService, _componentService, sysInstances, _projectService);
      _options = new OptionsService(sysInstances, _logger);
      
    }

    /// <summary>
    /// Each scope is a new resolver, but because the services are static, controllers from every
    /// scope share the same service instances.
    /// </summary>
    public IDependencyScope BeginScope()
    {
      return new ZalleviaResolver(_bootstrapperBase);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the root owns the bootstrapper.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (_isRootScope)
      {
        _bootstrapperBase.Dispose();
      }
    }

    /// <summary>
    /// Compares the requested type against each known type in turn and builds a fresh object for
    /// every match; the services passed in are the shared static ones.
    /// </summary>
    public object GetService(Type serviceType)
    {
      if (serviceType == typeof(IHostBufferPolicySelector))
      {
        return new OwinBufferPolicySelector();
      }
      if (serviceType == typeof(IExceptionLogger))
      {
        return _unhandledExceptionLogger;
      }

      // Returning null here lets Web API keep its default exception handler.
      if (serviceType == typeof(IExceptionHandler))
      {
        return null;
      }

      if (serviceType == typeof(RestProjectController))
      {
        return new RestProjectController(_projectService, _componentService, _logger);
      }
      if (serviceType == typeof(CatalogController))
      {
        return new CatalogController(_catalogService);
      }
      if (serviceType == typeof(ConfigurationController))
      {
        return new ConfigurationController(_updateService);
      }
      if (serviceType == typeof(ComponentController))
      {
        return new ComponentController(_componentService, _logger);
      }
      if (serviceType == typeof(JobController))
      {
        return new JobController(_jobService, _logger);
      }
      if (serviceType == typeof(ToolController))
      {
        return new ToolController(_toolService);
      }

      if (serviceType == typeof(OptionsController))
      {
        return new OptionsController(_options);
      }

      // The import and export controllers both run their work through the shared job service.
      if (serviceType == typeof(ImportController))
      {
        return new ImportController(_jobService, _logger);
      }

      if (serviceType == typeof(ExportController))
      {
        return new ExportController(_jobService, _logger);
      }

      // Unknown types yield null so that Web API creates them itself.
      return null;
    }

    public IEnumerable<object> GetServices(Type serviceType)
    {
      // One element, or none for types this resolver does not build.
      var service = GetService(serviceType);
      return service == null ? Enumerable.Empty<object>() : new[] { service };
    }

    /// <summary>
    /// These are assigned in Initialize and read by every resolver instance, including scopes, so
    /// GetService depends on a root resolver having been constructed first.
    /// </summary>
    private static ToolService _toolService;
    private static CatalogService _catalogService;
    private static ProjectService _projectService;
    private static ScanService _scanService;
    private static UpdateService _updateService;
    private static JobService _jobService;
    private static ComponentService _componentService;
    private static OptionsService _options;
  }
}
