

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface IDevicePSNode : ICdsPSNode, IBaseObject, System.IComparable<Zallevia.CoDeSys.Contract.ICdsPSNode>
    {
        Zallevia.CoDeSys.Contract.Result<Zallevia.CoDeSys.Contract.DeviceIdentification> GetDeviceIdentification();
        Zallevia.CoDeSys.Contract.Result<Zallevia.CoDeSys.Contract.DeviceInfo> GetDeviceInfo();
        Zallevia.CoDeSys.Contract.Result<string> GetParameterValue(string connectorInterface, long parameterId);
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetAllNodes();
        string GetDisplayName();
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> GetOrderedSubNodes();
        Zallevia.CoDeSys.Contract.ICdsPSNode FindNode(System.Guid objectGuid, bool recursive);
        Zallevia.CoDeSys.Contract.ICdsObject GetObject(bool toModify);
        int CompareTo(Zallevia.CoDeSys.Contract.ICdsPSNode other);
        bool IsCanBus { get; }
        bool IsCanOpenManager { get; }
        string Name { get; }
        Zallevia.CoDeSys.Contract.ICdsPSNode Parent { get; }
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPSNode> Nodes { get; }
        System.Guid ObjectTypeGuid { get; }
        System.Guid ObjectGuid { get; }
        int ProjectHandle { get; }
        System.Guid[] EmbeddedObjectTypeGuids { get; }
        bool IsPou { get; }
        bool IsApplication { get; }
        bool IsTaskConfiguration { get; }
        bool IsTask { get; }
        bool HasOrderedSubNodes { get; }
        int Index { get; }
        bool ObjectExists { get; }
        System.Guid InstanceGuid { get; }
    }
}
