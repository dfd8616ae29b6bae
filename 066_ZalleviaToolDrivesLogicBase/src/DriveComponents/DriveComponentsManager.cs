// The drive logics (e.g. the CMMT-AS logic 053) create it with their drive components type; LogicBase hands its managers
// the messenger and delegates and asks this one for the components and to disable and enable their updates. It follows
// the other generic managers of this part (ExtendedProcessDataManager<>).
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    /// <summary>
    /// Holds the drive components of a logic. They are initialised with the messenger and the logic once a data model is
    /// there (at once when it is already loaded, else when the first one is loaded); later loads they follow themselves.
    /// </summary>
    public class DriveComponentsManager<TTypeDriveComponents> : IDriveComponentsManager where TTypeDriveComponents : DriveComponents, new()
    {
        private readonly ILogic _logic;
        private readonly TTypeDriveComponents _driveComponents = new TTypeDriveComponents();
        private IMessenger _messenger;
        private bool _initialised;

        public DriveComponentsManager(ILogic logic)
        {
            _logic = logic;
        }

        public IDriveComponents DriveComponents => _driveComponents;

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                _messenger?.Deregister(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger = value;
                _messenger?.Register(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                if (DataModelRequestDelegate?.Invoke() != null)
                {
                    InitialiseComponents();
                }
            }
        }

        public void DisableUpdates(DisableStateToken disableStateToken) => _driveComponents.DisableUpdates(disableStateToken);

        public void EnableUpdates(DisableStateToken disableStateToken) => _driveComponents.EnableUpdates(disableStateToken);

        public void SuspendEventing() => _driveComponents.SuspendEventing();

        public void ResumeEventing() => _driveComponents.ResumeEventing();

        public void Dispose()
        {
            _messenger?.Deregister(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            _driveComponents.Dispose();
        }

        private void DataModelLoadedMethod(MessageArgs messageArgs) => InitialiseComponents();

        private void InitialiseComponents()
        {
            if (_initialised || _messenger == null)
            {
                return;
            }

            _initialised = true;
            _messenger.Deregister(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            _driveComponents.Initialise(_messenger, _logic);
        }
    }
}
