using _3S.CoDeSys.DeviceObject;

namespace Zallevia.DeviceEditorCPX.Parameters
{
    internal partial class ParameterSaverProject
    {
        /// <summary>
        /// Adds the parameter to the connector's host parameters of the project's device (no
        /// online or offline access, no channel, as the device description saver writes them)
        /// and sets its value.
        /// </summary>
        public void AddParameter(long id, string type, string value)
        {
            HostParameterSet.RemoveParameter(id);
            HostParameterSet.AddParameter(id, string.Empty, AccessRight.None, AccessRight.None, ChannelType.None, type).Value = value;
        }
    }
}
