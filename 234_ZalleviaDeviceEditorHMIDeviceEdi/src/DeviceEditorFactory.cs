/*
 * This is the factory the host uses to score and create connector editors. GetMatch returns 100
 * for connectors whose module type is the HMI constant and -1 for any other. Create returns a
 * DeviceEditor for the given device and connector and ignores the parameter filter.
 */
using System.Windows;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CustomControls;
using Zallevia.Icons;
using Zallevia.Theme;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    [TypeGuid("{0DEB2530-838F-470E-A8F3-8379DB28B609}")]
    public class DeviceEditorFactory : IConnectorEditorFactory
    {
        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            var f = ZalleviaProperties.IconProperty;
            var ZalleviaLogo = new ZalleviaLogo();
            return new DeviceEditor(deviceObject, connector);
        }

        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            if (connector.ModuleType == Constants.MODULE_TYPE_HMI)
                return 100;
            return -1;
        }
    }
}
