/*
 * Wraps a device communication editor page and exposes a few of its members by passing their names
 * as strings to the base class get, set and invoke helpers, so a renamed member is not caught at
 * compile time.
 */
using _3S.CoDeSys.DeviceCommunicationEditor;
using Zallevia.CoDeSys.Shared;

namespace Zallevia.CoDeSys.Management.DeviceCommunicationEditor
{
    /// <summary>
    /// Communication page of the device communication editor.
    /// </summary>
    public class CommunicationPage : ReflectBase
    {

        public CommunicationPage(IDeviceCommunicationEditor page) : base(page)
        {

        }
        public Management.DeviceCommunicationEditor.NetworkNode SelectedNetworkNode
        {
            // NetworkNode.Create does the wrapping, so this is null when the raw value is null or
            // its type is neither gateway nor device node.
            get { return NetworkNode.Create(GetPropertyValue("SelectedNetworkNode")); }
        }

        public void ScanForDeviceByAddress()
        {
            InvokeMethod("ScanForDeviceByAddress");
        }

        public bool Enabled
        {
            get
            {
                // This is an unboxing cast, so a null or non-bool value throws here.
                return (bool)GetPropertyValue("Enabled");
            }
            set
            {
                SetPropertyValue("Enabled", value);
            }
        }

        public void UpdateControlStates()
        {
            InvokeMethod("UpdateControlStates");
        }

    }    
}
