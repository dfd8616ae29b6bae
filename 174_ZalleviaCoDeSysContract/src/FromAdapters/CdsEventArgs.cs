using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event data of a device object event; the generated adapter overrides the members to read
    /// them from the remote side.
    /// </summary>
    [Serializable]
    public class CdsDeviceEventArgs : EventArgs
    {
        public CdsDeviceEventArgs(int projectHandle, Guid objectGuid, DeviceIdentification? device)
        {
            ProjectHandle = projectHandle;
            ObjectGuid = objectGuid;
            Device = device;
        }

        protected CdsDeviceEventArgs()
        {
        }

        public virtual int ProjectHandle { get; }

        public virtual Guid ObjectGuid { get; }

        public virtual DeviceIdentification? Device { get; }
    }

    /// <summary>
    /// Event data of an online event of an object (device, application).
    /// </summary>
    [Serializable]
    public class CdsOnlineEventArgs : EventArgs
    {
        public CdsOnlineEventArgs(Guid objectGuid)
        {
            ObjectGuid = objectGuid;
        }

        protected CdsOnlineEventArgs()
        {
        }

        public virtual Guid ObjectGuid { get; }
    }
}

namespace Zallevia.CoDeSys.Contract.Events
{
    /// <summary>
    /// Raised before an editor view of an object opens in a workspace; a handler may cancel it.
    /// </summary>
    [Serializable]
    public class OpeningEditorViewEventArgs : EventArgs
    {
        public OpeningEditorViewEventArgs(Guid objectGuid, Guid workspaceInstanceId)
        {
            ObjectGuid = objectGuid;
            WorkspaceInstanceId = workspaceInstanceId;
        }

        protected OpeningEditorViewEventArgs()
        {
        }

        public virtual Guid ObjectGuid { get; }

        public virtual Guid WorkspaceInstanceId { get; }

        public virtual bool Canceled { get; private set; }

        public void Cancel()
        {
            Canceled = true;
        }
    }
}
