/*
 * Gives the device editor framework the master connector editor. GetMatch claims any IO-Link
 * master device with score 100 and declines others with -1. Create sizes the editor by the
 * device's sub-object count.
 */
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.ObjectData;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.DeviceEditor;

namespace Zallevia.CECC.IOLink.Master
{
    [TypeGuid("{2496cabd-f336-4d7d-9d19-5e90fd877565}")]
    public class EditorFactory : IConnectorEditorFactory
    {
        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            return new EditorPages(((IObject)deviceObject).MetaObject.SubObjectGuids.Length);
        }

        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            if (DeviceCheck.IsIOLMaster(deviceObject))
                return 100;
            return -1;
        }
    }
}
