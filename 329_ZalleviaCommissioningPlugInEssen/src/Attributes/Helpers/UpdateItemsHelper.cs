using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Parameter.ViewModels;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers
{
    // The data page, sidebar, dialog, content entry, toolbar menu and assistant view models hand their writable flag to
    // the wrappers of their attributed properties, and after each essentials check let the commands that require device
    // methods ask again whether they can run.

    /// <summary>
    /// Updates the items a view model binds through its attributed properties.
    /// </summary>
    public static class UpdateItemsHelper
    {
        /// <summary>
        /// Sets <see cref="IConfiguredWritableParameterWrapper.IsConfiguredWritable"/> of every parameter wrapper held
        /// by a property with a <see cref="RepresentsParameterAttribute"/>; the items of an array wrapper get it too.
        /// </summary>
        public static void UpdateParametersWritable(this object target, StaticClassAnalysis staticClassAnalysis, bool parametersWritable)
        {
            var propertyInfos = staticClassAnalysis?.GetAllPropertyInfos();
            if (propertyInfos == null || target == null)
            {
                return;
            }

            foreach (var propertyInfo in propertyInfos.Where(x => x != null && x.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).Any()))
            {
                var value = propertyInfo.GetValue(target);
                var wrappers = value is ParameterSubGroupViewModel subGroup
                    ? subGroup.Items?.OfType<IConfiguredWritableParameterWrapper>()
                    : new[] { value as IConfiguredWritableParameterWrapper };

                foreach (var wrapper in wrappers?.Where(x => x != null) ?? Enumerable.Empty<IConfiguredWritableParameterWrapper>())
                {
                    wrapper.IsConfiguredWritable = parametersWritable;
                }
            }
        }

        /// <summary>
        /// Lets every command held by a property with a <see cref="RequiresMethodsAttribute"/> evaluate again whether it
        /// can run, now that the data models (and so the methods they hold) may have changed.
        /// </summary>
        public static void UpdateRequiredMethodsRelayCommands(this object target, StaticClassAnalysis staticClassAnalysis, IReadOnlyCollection<IDataModel> dataModels)
        {
            var propertyInfos = staticClassAnalysis?.GetAllPropertyInfos();
            if (propertyInfos == null || target == null || dataModels == null)
            {
                return;
            }

            foreach (var propertyInfo in propertyInfos.Where(x => x != null && x.GetCustomAttributes(typeof(RequiresMethodsAttribute), true).Any()))
            {
                (propertyInfo.GetValue(target) as RelayCommand)?.InvalidateCanExecuteAsync();
            }
        }
    }
}
