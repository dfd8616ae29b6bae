using Zallevia.CPX.CodesysInterop.Serialization;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.DeviceEditorCPX.CPXModuleEditor
{
    // The host parameters of the module's connector, read and written by id (Save, the channel change and
    // ProcessDataManager use them).
    public partial class CPXModuleEnvironment
    {
        /// <summary>
        /// Adds a serialized parameter to a host parameter set with its name, access rights, channel type, IEC type and
        /// value (the enums of the serializer carry the values of the device object's).
        /// </summary>
        internal static void AddParameter(IParameterSet hostParameterSet, CpxCodesysSerializationParameter parameter)
        {
            IParameter added = hostParameterSet.AddParameter(parameter.ParameterId, parameter.Name,
                (_3S.CoDeSys.DeviceObject.AccessRight)(int)parameter.OnlineAccess,
                (_3S.CoDeSys.DeviceObject.AccessRight)(int)parameter.OfflineAccess,
                (_3S.CoDeSys.DeviceObject.ChannelType)(int)parameter.ChannelType, parameter.IecType);
            added.Value = parameter.Value;
        }

        /// <summary>The value of a host parameter of the connector, or null when it has none of that id.</summary>
        public string GetParameterValue(long id)
        {
            IParameter parameter = ConnectorEditorFrame.GetConnector(ConnectorId, false).HostParameterSet.GetParameter(id);
            return parameter == null ? null : parameter.Value;
        }

        /// <summary>Sets a host parameter of the connector (opened for writing); one it doesn't have is left out.</summary>
        public void SetParameterValue(long id, string value)
        {
            IParameter parameter = ConnectorEditorFrame.GetConnector(ConnectorId, true).HostParameterSet.GetParameter(id);
            if (parameter != null)
            {
                parameter.Value = value;
            }
        }
    }
}
