/*
 * Writes parameters into a device description by appending parameter entries to the host parameter
 * set of the connector whose ConnectorId is 0.
 */
using System.Collections.Generic;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.Control;
using Zallevia.CPX.IniParser;

namespace Zallevia.DeviceEditorCPX.Parameters
{
    internal class ParameterSaverDeviceDescription : IParameterSaver
    {
        
        private DeviceDescription deviceDescription;

     
        public ParameterSaverDeviceDescription(DeviceDescription deviceDescription)
        {
            this.deviceDescription = deviceDescription;
        }

        public void AddParameter(long id, string type, string value)
        {
            // Each entry holds the value as its only default, has no offline or online access and
            // is marked for download. The long id is cast to uint for ParameterId.
            var p = new ParameterType
            {
                ParameterId = (uint)id,
                Type = type,
                Default = new List<ValueType>() { new ValueType(null, new List<string>() { value }) },
                Attributes = new ParameterTypeAttributes
                {
                    Offlineaccess = ParameterTypeAttributesOfflineaccess.None,
                    Onlineaccess = ParameterTypeAttributesOnlineaccess.None,
                    Download = true

                }
            };

            this.deviceDescription.Device.Connector.Find(x=>x.ConnectorId == 0).HostParameterSet.Add(p);
        }

        public void RemoveParameter(long id)
        {
        }

      
    }
}
