/*
 * Extends the plug-in's WPF resources. After the base resources, it appends three
 * CompleteDictionary.xaml dictionaries, each loaded from another assembly.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services;

namespace Zallevia.Plugin.IOLink.UI
{
    /// <summary>
    /// WpfViewProviderService for the IO-Link Plug-In.
    /// </summary>
    public class IOLinkPluginWpfViewProviderService : PluginWpfViewProviderService
    {
        #region Implementation of PluginWpfViewProviderService

        /// <summary>
        /// Initializes the resources.
        /// </summary>
        /// <param name="collectionToModify">Resources collection to modify.</param>
        protected override void InitResources(Collection<ResourceDictionary> collectionToModify)
        {
            // Base resources are added first, so the three dictionaries below follow them in the
            // collection.
            base.InitResources(collectionToModify);

            // The relative URI uses the form "assembly;component/path". The "as" cast adds null if
            // the loaded object is not a ResourceDictionary, and LoadComponent throws if the
            // resource cannot be found.
            collectionToModify.Add(Application.LoadComponent(
                 new System.Uri("Zallevia.ProductDefinition.UI.WPF.IoddHandling;component/CompleteDictionary.xaml", System.UriKind.Relative)) as ResourceDictionary);

       
           collectionToModify.Add(Application.LoadComponent(
                 new System.Uri("Zallevia.Commissioning.Modules.Trace.UI.WPF;component/CompleteDictionary.xaml", System.UriKind.Relative)) as ResourceDictionary);

            collectionToModify.Add(Application.LoadComponent(
                 new System.Uri("Zallevia.Commissioning.DataModel.Modules.UI.WPF;component/CompleteDictionary.xaml", System.UriKind.Relative)) as ResourceDictionary);
        }
        #endregion
    }
}
