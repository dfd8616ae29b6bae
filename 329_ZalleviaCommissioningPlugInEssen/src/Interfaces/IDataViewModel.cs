using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // ViewContainer passes data model and role changes to it, PageBase asks it for the essential addresses of its
    // instance, the issue reporting and essentials checks take it as the holder of the data models. Implemented by the
    // data page, sidebar, dialog, content entry and toolbar menu view models.

    /// <summary>
    /// A view model that shows data of the data models.
    /// </summary>
    public interface IDataViewModel : INeedDataModels, INeedDialogManager, INeedParameterWrapperManager, INeedExternalSourcesResolver
    {
        Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args);

        Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role);

        IEnumerable<string> GetAllEssentialAddressStringsFromInstance();
    }
}
