/*
 * Runs plug-ins in separate AppDomains and keeps the shared InstanceMapping (guarded by SyncRoot)
 * from each returned wrapper to its domain and loader. The first ActivatePlugin creates a new
 * domain rooted at the plug-in's directory, creates a loader inside it, then loads the plug-in and
 * wraps it in a generated adapter. The second ActivatePlugin reuses a domain already in the
 * mapping, found by its loader. DeactivatePlugin drops the wrapper's entry and unloads the domain
 * once no other entry points to it. Unload events come back through a MarshalByRefObject forwarder
 * and are reported as dead plug-ins.
 */
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Plugin.Hosting.Portable.Native;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Zallevia.Plugin.Hosting.AppDomainIsolation
{
  internal class AppDomainActivator : PluginActivator<AppDomainActivator.PluginAppDomain>, IPluginActivator
  {
    /// <summary>
    /// Passed as the DomainUnload handler so the plug-in domain calls back into this domain by
    /// reference. The same instance is used for both += and -=, so the later unsubscribe matches.
    /// </summary>
    private readonly RemotingEventForwarder _domainUnloadForwarder;
    public static AppDomainActivator Instance { get; } = new AppDomainActivator();

    private AppDomainActivator()
    {
      _domainUnloadForwarder = new RemotingEventForwarder(AppDomain_DomainUnload);
    }

    public bool IsIsolationTypeSupported(IsolationType isolationType)
    {
      return isolationType == IsolationType.AppDomain || isolationType == IsolationType.AppDomainWithOwnMainThread;
    }

    /// <summary>
    /// Creates a new domain for one plug-in and returns the adapter registered for it. If any step
    /// throws, the catch block cleans up the loader, unloads the domain and rethrows the original
    /// exception.
    /// </summary>
    public TPluginInterface ActivatePlugin<TPluginInterface>(IPluginStartupInfo startupInfo, IErrorReporter errorReporter, IAssemblyLoader assemblyLoader, string currentCultureString, string currentUiCultureString, Func<TPluginInterface, TPluginInterface> wrapperCreator)
    {
      if (startupInfo == null)
      {
        throw new ArgumentNullException("startupInfo");
      }
      if (assemblyLoader == null)
      {
        throw new ArgumentNullException("assemblyLoader");
      }

      // ApplicationBase is set to the plug-in assembly's directory, so the new domain resolves the
      // plug-in's dependencies from there.
      var assemblyFilePath = AssemblyPathHelper.BuildFullAssemblyPath(startupInfo);
      var assemblyDirectory = new FileInfo(assemblyFilePath).DirectoryName;
      var appDomainSetup = new AppDomainSetup
      {
        ApplicationBase = assemblyDirectory
      };
      AppDomain appDomain = AppDomain.CreateDomain("PluginDomain_", null, appDomainSetup);
      AppDomainPluginLoader pluginLoader = null;
      try
      {

      // CodeBase is a URI, so LocalPath turns it into the file path that
      // CreateInstanceFromAndUnwrap needs. The constructor argument is true only for
      // AppDomainWithOwnMainThread, which gives the loader its own STA thread.
      var remotePluginLoaderUri = new Uri(typeof(AppDomainPluginLoader).Assembly.CodeBase);
      pluginLoader = DispatcherService.Invoke(() =>
        (AppDomainPluginLoader)appDomain.CreateInstanceFromAndUnwrap(remotePluginLoaderUri.LocalPath, typeof(AppDomainPluginLoader).FullName, false, System.Reflection.BindingFlags.CreateInstance | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new object[] { startupInfo.IsolationType == IsolationType.AppDomainWithOwnMainThread }, CultureInfo.CurrentCulture, null)
      );
      // Sets the host's culture strings in the plug-in domain before any plug-in code is loaded.
      pluginLoader.InitProcess(currentCultureString, currentUiCultureString);

      // Keys are forwarded to PluginKeyHandler only when the plug-in UI thread is not the host
      // dispatcher thread (without a dispatcher, the service runs everything on this thread).
      if (pluginLoader.UiThreadId != (DispatcherService.Thread ?? System.Threading.Thread.CurrentThread).ManagedThreadId)
      {
        // The ?. means a loader that returns no keyboard hook simply gets no callbacks.
        pluginLoader.GetKeyboardHook()?.RegisterCallbacks(PluginKeyHandler.Instance.OnKeyDown, PluginKeyHandler.Instance.OnKeyUp);
      }

      // PluginObject is filled in later, once the final wrapper is known.
      var pluginAppDomain = new PluginAppDomain
      {
        PluginLoader = pluginLoader,
        AppDomain = appDomain
      };

      object localPlugin = pluginLoader.LoadPlugin(startupInfo, errorReporter);

      // These arguments go to the adapter's constructor in this order. The adapter type name is
      // the interface's full name plus "GeneratedAdapter": "My.IFoo" becomes
      // "My.IFooGeneratedAdapter".
      var arguments = new object[]
        {
          localPlugin,
          new PipeElementResolver(startupInfo.HostBasePath),
          DispatcherService
        };
      var wrapper = (TPluginInterface)InstanceLoader.CreateObjectInstance(assemblyLoader.GetGeneratedAssemblyPath(startupInfo), startupInfo.PluginInterfaceFullName + "GeneratedAdapter", arguments);
      if (wrapperCreator != null)
      {
        // The replacement, not the generated adapter, becomes the mapping key and the return
        // value. DeactivatePlugin and GetPluginLoader must therefore be called with the object
        // returned here.
        wrapper = wrapperCreator(wrapper);
      }
      pluginAppDomain.PluginObject = wrapper;

      lock (SyncRoot)
      {
        InstanceMapping.Add(wrapper, pluginAppDomain);
      }

      // Subscribed only after the mapping entry exists. A failure before this point unloads the
      // domain with no handler attached.
      appDomain.DomainUnload += _domainUnloadForwarder.OnEvent;
      return wrapper;
      }
      catch
      {
        // Each cleanup step is wrapped on its own, so a failing CleanUp still lets the domain
        // unload, and neither step hides the original exception.
        try
        {
          pluginLoader?.CleanUp();
        }
        catch (Exception)
        {
          // ignore error, the original failure is rethrown below
        }
        try
        {
          AppDomain.Unload(appDomain);
        }
        catch (Exception)
        {
          // ignore error, the original failure is rethrown below
        }
        throw;
      }
    }

    /// <summary>
    /// Collects every wrapper mapped to the unloaded domain while holding the lock, then raises the
    /// died event outside it. The mapping entries themselves stay in place.
    /// </summary>
    private void AppDomain_DomainUnload(object sender, EventArgs e)
    {
      var unloadedAppDomain = (AppDomain)sender;
      object[] instAssetNames;
      lock (SyncRoot)
      {
        instAssetNames = (from instanceProcessPair in InstanceMapping
                          where instanceProcessPair.Value.AppDomain == unloadedAppDomain
                          select instanceProcessPair.Key).ToArray();
      }
      if (instAssetNames.Any())
      {
        PluginEvents.Instance.RaisePluginDied(instAssetNames);
      }
    }

    /// <summary>
    /// Adds another plug-in to an existing domain, found by matching the context's loader against
    /// the mapping. It throws ArgumentException when the loader is unknown. No error reporter is
    /// passed, and no unload handler is added here. The new entry shares the AppDomain, which keeps
    /// that domain alive until every entry is deactivated.
    /// </summary>
    public TPluginInterface ActivatePlugin<TPluginInterface>(IPluginStartupInfo startupInfo, IsolationContext isolationContext, IAssemblyLoader assemblyLoader, Func<TPluginInterface, TPluginInterface> wrapperCreator)
    {
      if (startupInfo == null)
      {
        throw new ArgumentNullException("startupInfo");
      }
      if (isolationContext == null)
      {
        throw new ArgumentNullException("isolationContext");
      }
      if (assemblyLoader == null)
      {
        throw new ArgumentNullException("assemblyLoader");
      }

      PluginAppDomain pluginDomain = null;
      lock (SyncRoot)
      {
        foreach (PluginAppDomain value in InstanceMapping.Values)
        {
          if (value.PluginLoader == isolationContext.PluginLoader)
          {
            pluginDomain = value;
            break;
          }
        }
      }
      if (pluginDomain == null)
      {
        throw new ArgumentException("Invalid isolation context");
      }

      object localPlugin = isolationContext.PluginLoader.LoadPlugin(startupInfo, null);

      var arguments = new object[]
        {
          localPlugin,
          new PipeElementResolver(startupInfo.HostBasePath),
          DispatcherService
        };
      var wrapper = (TPluginInterface)InstanceLoader.CreateObjectInstance(assemblyLoader.GetGeneratedAssemblyPath(startupInfo), startupInfo.PluginInterfaceFullName + "GeneratedAdapter", arguments);
      if (wrapperCreator != null)
      {
        wrapper = wrapperCreator(wrapper);
      }

      var newPluginDomain = new PluginAppDomain
      {
        AppDomain = pluginDomain.AppDomain,
        PluginLoader = isolationContext.PluginLoader,
        PluginObject = wrapper
      };

      lock (SyncRoot)
      {
        InstanceMapping.Add(wrapper, newPluginDomain);
      }

      return wrapper;
    }

    /// <summary>
    /// Throws ArgumentException for an instance that is not in the mapping; otherwise it drops the
    /// entry and possibly unloads the domain.
    /// </summary>
    public void DeactivatePlugin(object pluginInstance)
    {
      PluginAppDomain pluginAppDomain;
      lock (SyncRoot)
      {
        InstanceMapping.TryGetValue(pluginInstance, out pluginAppDomain);
        if (pluginAppDomain == null)
        {
          throw new ArgumentException(string.Format("Unable to deactivate plugin {0}", pluginInstance));
        }
      }
      DeactivatePluginInternal(pluginAppDomain);
    }

    IPluginLoader IPluginActivator.GetPluginLoader(object pluginInstance)
    {
      PluginAppDomain pluginAppDomain;
      lock (SyncRoot)
      {
        if (!InstanceMapping.TryGetValue(pluginInstance, out pluginAppDomain))
        {
          throw new ArgumentException("Unable to retrieve plugin loader from process.");
        }
      }
      return pluginAppDomain.PluginLoader;
    }

    /// <summary>
    /// The entry is removed first so that HasOtherInstancesHosted sees only the remaining
    /// instances. With two instances in one domain, deactivating the first keeps the domain;
    /// deactivating the second unhooks the handler, cleans up the loader and unloads it. The
    /// handler is removed before the unload, so a deliberate unload never reaches
    /// AppDomain_DomainUnload.
    /// </summary>
    private void DeactivatePluginInternal(PluginAppDomain pluginAppDomain)
    {
      lock (SyncRoot)
      {
        if (pluginAppDomain.PluginObject != null)
        {
          InstanceMapping.Remove(pluginAppDomain.PluginObject);
        }
      }

      if (pluginAppDomain.AppDomain != null && !HasOtherInstancesHosted(pluginAppDomain))
      {
        pluginAppDomain.AppDomain.DomainUnload -= _domainUnloadForwarder.OnEvent;
        pluginAppDomain.PluginLoader.CleanUp();

        try
        {
          AppDomain.Unload(pluginAppDomain.AppDomain);
        }
        catch (Exception)
        {
          // ignore error, fallback is the plugin may be using threads created without using our standard method
        }
      }
    }

    /// <summary>
    /// Compares the AppDomain references of all remaining entries.
    /// </summary>
    private bool HasOtherInstancesHosted(PluginAppDomain appDomain)
    {
      lock (SyncRoot)
      {
        return InstanceMapping.Values.Any(value => value.AppDomain == appDomain.AppDomain);
      }
    }

    /// <summary>
    /// Returning null from InitializeLifetimeService disables the remoting lease, so the plug-in
    /// domain's reference stays valid for as long as the domain lives.
    /// </summary>
    private class RemotingEventForwarder : MarshalByRefObject
    {
      private readonly EventHandler _handler;

      public RemotingEventForwarder(EventHandler handler)
      {
        _handler = handler;
      }

      public override object InitializeLifetimeService()
      {
        return null;
      }

      public void OnEvent(object sender, EventArgs e)
      {
        _handler(sender, e);
      }
    }

    /// <summary>
    /// One entry per activated instance. Several entries may share the same AppDomain and
    /// PluginLoader.
    /// </summary>
    internal class PluginAppDomain
    {
      internal AppDomain AppDomain { get; set; }
      internal object PluginObject { get; set; }
      internal IPluginLoader PluginLoader { get; set; }
    }
  }
}
