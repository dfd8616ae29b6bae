/*
 * Contract for a disposable manager that takes a messenger, initialization and online state
 * through its inherited interfaces. It receives the same data model and active role change
 * notifications as IViewContainer, with identical signatures.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.Base
{
  using Zallevia.Commissioning.Common.Interfaces;
  using Zallevia.Commissioning.Common.Interfaces.Messenger;
  using Zallevia.Commissioning.Common.Interfaces.Modules;
  using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
  using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
  using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

  using System;
  using System.Threading.Tasks;

  public interface IUserInterfaceManager : IManager, INeedMessenger, INeedInitialization, INeedOnlineState, IDisposable
  {
    Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args);

    Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role);
  }
}
