/*
 * Manager contract that needs the data model and exposes drive components, with updates switched
 * off and on through a DisableStateToken passed to each call.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    public interface IDriveComponentsManager : IManager, INeedDataModel
    {
        IDriveComponents DriveComponents { get; }

        void DisableUpdates(DisableStateToken disableStateToken);
        void EnableUpdates(DisableStateToken disableStateToken);
    }
}
