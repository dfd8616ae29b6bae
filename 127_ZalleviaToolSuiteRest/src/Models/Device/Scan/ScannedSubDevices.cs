using System.Collections.Generic;
using System.Linq;


namespace Zallevia.ToolSuite.Rest.Models.Device.Scan
{
    /// <summary>
    /// provides a class for the scan subdevices icon.
    /// It provides the masterdevice name and for each subdevice the subdevicename and subdeviceIP
    /// In the optional case that there is no subdevice a message is sent to the frontend.
    /// </summary>
    public class ScannedSubDevices
    {
        /// <summary>
        /// The master device as the last scan found it and the sub-devices its sub-device scan found.
        /// </summary>
        public ScannedSubDevices(ScannedDevice masterDevice, IEnumerable<Zallevia.DeviceServices.Model.Device> subDevices)
        {
            MasterDeviceName = masterDevice.Name;
            MaserDeviceIp = masterDevice.Device.ConnectionString.Value;
            SubDeviceInfos = subDevices.Select(d => new SubDeviceInfo { SubDeviceName = d.Name, SubDeviceIP = d.ConnectionString.Value }).ToList();
            if (SubDeviceInfos.Count == 0)
            {
                Massage = "No sub-devices found.";
            }
        }

        /// <summary>
        /// Per the class summary, Massage is used only to tell the front end there are no
        /// subdevices.
        /// </summary>
        public string MasterDeviceName { get; set; }
        public string MaserDeviceIp { get; set; }
        public List<SubDeviceInfo> SubDeviceInfos { get; set; }
        public string Massage { get; set; }
    }
    /// <summary>
    /// contains the subdevivse iD and name 
    /// </summary>
    public class SubDeviceInfo
    {
        /// <summary>
        /// One entry per subdevice, holding its name and IP.
        /// </summary>
        public string SubDeviceName { get; set; }
        public string SubDeviceIP { get; set; }
    }
}
