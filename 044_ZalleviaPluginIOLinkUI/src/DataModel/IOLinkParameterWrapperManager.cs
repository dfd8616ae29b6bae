/*
 * Gives each registered parameter wrapper a single copy-parameter-address adorner feature and
 * clears it again on deregistration.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.DataModel.UI.WPF.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.ParameterWrapperHandling.ViewModels;

namespace Zallevia.Plugin.IOLink.UI.DataModel;

public class IOLinkParameterWrapperManager : ParameterWrapperManager
{
    public override void RegisterParameterWrappers(object token, string key, IEnumerable<INotifiedParameterWrapper> parameterWrappersParam)
    {
        // The base registration runs first, even for null input; the wrappers are then enumerated
        // into a list once.
        base.RegisterParameterWrappers(token, key, parameterWrappersParam);
        var parameterWrappersList = parameterWrappersParam?.ToList();
        if (parameterWrappersList == null)
        {
            return;
        }

        foreach (var parameterWrapper in parameterWrappersList)
        {
            // Each wrapper gets its own new collection holding one feature, which replaces
            // whatever it had before.
            parameterWrapper.SetAttachedAdornerFeatureViewModel(new ObservableCollection<IAttachedAdornerFeatureViewModel>
            {
                new CopyParameterAddressAdornerFeatureViewModel(parameterWrapper),
            });
        }
    }

    public override void DeregisterParameterWrappers(object token, string key)
    {
        // The wrappers are looked up by token and then by key; a missing token or key gives null
        // and skips clearing.
        var parameterWrapperList = RegisteredParameterWrapperDictionary?.GetValueOrNull(token)?.GetValueOrNull(key);
        if (parameterWrapperList != null)
        {
            foreach (var parameterWrapper in parameterWrapperList)
            {
                parameterWrapper.SetAttachedAdornerFeatureViewModel(null);
            }
        }

        // Clearing happens before the base deregistration, the reverse of the order used in
        // registration.
        base.DeregisterParameterWrappers(token, key);
    }
}
