using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsProjectStructure : Zallevia.CoDeSys.Contract.IBaseObject
    {
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetNodes();
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetNodes(System.Guid[] objectGuids);
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetAllNodes();
        Zallevia.CoDeSys.Contract.ICdsPSNode FindNode(System.Guid objectGuid, bool recursive);
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetApplicationNodes(System.Guid parentObjectGuid);
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.IDevicePSNode> GetDeviceNodes(System.Guid parentObjectGuid);
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetPouNodes(System.Guid parentObjectGuid);
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetTaskConfigNodes(System.Guid parentObjectGuid);
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetTaskNodes(System.Guid parentObjectGuid);
        Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode> AddDevice(Zallevia.CoDeSys.Contract.DeviceIdentification di, System.Guid parentObjectGuid, string name, string typeDisplayName, int index);
        void SelectObject(System.Guid objectGuid, bool addToSelection);
        void DeselectObject(System.Guid objectGuid);
        System.Threading.Tasks.Task<Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.IDevicePSNode>> AddDeviceAsync(Zallevia.CoDeSys.Contract.DeviceIdentification di, System.Guid parentObjectGuid, string name, string typeDisplayName, int index);
        Zallevia.CoDeSys.Contract.ResultVoid ReplaceDevice(System.Guid oldDeviceObjectGuid, Zallevia.CoDeSys.Contract.DeviceIdentification di, string typeDisplayName);
        Zallevia.CoDeSys.Contract.ICdsPSNode AddPou(System.Guid deviceObjectGuid);
        void RemoveNodes(System.Guid[] objectGuids);
        void MoveNode(System.Guid sourceObjectGuid, System.Guid newParentObjectGuid, int newIndex);
        bool CanPasteFromStream(System.IO.Stream streamToPasteFrom);
        void CopyToStream(System.Guid[] nodeGuidsToCopy, System.IO.Stream streamToCopy, bool recursive);
        void PasteFromStream(System.IO.Stream streamToPasteFrom, System.Guid rootNodeGuid, System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteEventArgs> progressHandler, System.Action<Zallevia.CoDeSys.Contract.ICdsPSPasteConflictEventArgs> conflictHandler);
        bool Rename(System.Guid objectGuid, string newName, bool ensureUniqueName);
        void ChangeTypeDisplayName(System.Guid objectGuid, string typeDisplayName);
        Zallevia.CoDeSys.Contract.UniqueNameResult GetUniqueName(System.Guid parentObjectGuid, System.Guid namespaceGuid, string baseName);
        int ProjectHandle { get; }
        System.Guid ActiveApplication { get; set; }
        System.Guid InstanceGuid { get; }
    }
}
