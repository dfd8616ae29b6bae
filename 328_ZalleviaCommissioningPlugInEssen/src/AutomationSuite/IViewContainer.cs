/*
 * Base contract for the plug-in dialog, overlay page, page and sidebar interfaces. It hands out a
 * view object and its view model and tracks online state. It also receives suspend, resume,
 * disposal, data model, active role and clipboard notifications.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite
{
  using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
  using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
  using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

  using System;
  using System.Threading.Tasks;

  public interface IViewContainer : IDisposable
  {
    bool IsOnline { get; set; }

    Guid ViewId { get; }

    object GetView();

    IViewModel ViewModel { get; }

    Task<bool> SuspendAsync();

    Task<bool> ResumeAsync();

    Task DisposeAsync();

    Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args);

    Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role);

    void ClipboardChanged();
  }
}
