/*
 * Registers as the host's connector editor factory: GetMatch scores 100 for a connector whose
 * module type equals the diagnosis module type and -1 otherwise, and Create then builds a
 * DeviceEditor.
 */
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Connector Editor Factory
    /// </summary>
    [TypeGuid("{AD6B8FBA-F3AE-4B82-9AC7-27F075CE9936}")]
    public class DeviceEditorFactory : IConnectorEditorFactory
    {
        #region IConnectorEditorFactory Members

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            // The passed filter is not kept.
            return new DeviceEditor(deviceObject, connector);
        }

        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            if (connector.ModuleType == Constants.MODULE_TYPE_PLC_DIAGNOSIS)
                return 100;
            return -1;
        }

        #endregion IConnectorEditorFactory Members
    }
}
