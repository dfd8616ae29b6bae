/*
 * Factory the host uses to choose and build the HMI connector editor. GetMatch claims only
 * connectors of the HMI module type, and Create reads the theme icon property and constructs a
 * ZalleviaLogo, discarding both, before returning a new DeviceEditor for the given device and
 * connector.
 */
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;

using Zallevia.Theme;
using Zallevia.Icons;



namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    [TypeGuidAttribute("{0DEB2530-838F-470E-A8F3-8379DB28B609}")]
    public class DeviceEditorFactory : IConnectorEditorFactory
    {
        #region IConnectorEditorFactory Members
        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            // Load the icon
            var icon = ZalleviaProperties.IconProperty;

            // Load the all icons
            new ZalleviaLogo();

            return new DeviceEditor(deviceObject, connector);
        }
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            // Returns 100 for connectors whose module type equals the HMI constant and -1 for all
            // others.
            if (connector.ModuleType == Constants.MODULE_TYPE_HMI)
            {
                return 100;
            }
            return -1;
        }
        #endregion
    }
}
