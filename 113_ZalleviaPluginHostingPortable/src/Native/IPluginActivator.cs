/*
 * Starts and stops plugin instances for the isolation types it handles, which
 * IsIsolationTypeSupported checks. Activation takes startup info, an assembly loader and a
 * wrapperCreator that maps the plugin interface to the same type. GetPluginLoader returns the
 * IPluginLoader for a given instance.
 */
namespace Zallevia.Plugin.Hosting.Portable.Native
{
    using System;

    internal interface IPluginActivator
    {
        bool IsIsolationTypeSupported(IsolationType isolationType);
        TPluginInterface ActivatePlugin<TPluginInterface>(IPluginStartupInfo startupInfo, IErrorReporter errorReporter, IAssemblyLoader assemblyLoader, string currentCulture, string currentUiCulture, Func<TPluginInterface, TPluginInterface> wrapperCreator);
        /// <summary>
        /// This overload takes an IsolationContext in place of the error reporter and the two
        /// culture strings.
        /// </summary>
        TPluginInterface ActivatePlugin<TPluginInterface>(IPluginStartupInfo startupInfo, IsolationContext isolationContext, IAssemblyLoader assemblyLoader, Func<TPluginInterface, TPluginInterface> wrapperCreator);
        void DeactivatePlugin(object pluginInstance);
        IPluginLoader GetPluginLoader(object pluginInstance);
    }
}
