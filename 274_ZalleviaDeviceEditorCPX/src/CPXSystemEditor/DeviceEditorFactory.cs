/*
 * Registers, under a fixed type GUID, a factory that claims master connectors and builds a
 * DeviceEditor for them.
 */
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    [TypeGuid("{4b28afa9-58b5-4504-8753-4ff182927d9a}")]
    public class DeviceEditorFactory : IConnectorEditorFactory
    {

        #region Implements IConnectorEditorFactory
        public IConnectorEditor Create(
            IDeviceObject deviceObject,
            IConnector connector,
            HideParameterDelegate paramFilter)
        {
            return new DeviceEditor(deviceObject, connector);
        }

        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            // A master connector scores 100 and any other module type scores -1. Create uses
            // neither the score nor paramFilter.
            if (connector.ModuleType == Constants.MODULE_TYPE_MASTER)
                return 100;

            return -1;
        }

        #endregion
    }
}
