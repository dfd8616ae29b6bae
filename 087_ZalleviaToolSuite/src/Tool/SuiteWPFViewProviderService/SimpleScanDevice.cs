/*
 * Holds a fixed description of a scan device for the IScanDevice contract: name, type, part
 * number, product key and first connection string, set once in a constructor and read-only
 * afterwards.
 */
using Zallevia.Connection.Contract.ScanControl;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;

namespace Zallevia.ToolSuite.Tool.SuiteWPFViewProviderService
{
    public class SimpleScanDevice : IScanDevice
    {
        /// <summary>
        /// Productkey is not set by this constructor and stays null.
        /// </summary>
        public SimpleScanDevice(string name, string type, string partnumber, ConnectionString firstConnectionString)
        {
            Name = name;
            Partnumber = partnumber;
            Type = type;
            FirstConnectionString = firstConnectionString;
        }
        public SimpleScanDevice(Device device, SystemInstances systemInstances)
        {
            Name = device.Name;
            Type = device.DeviceType;
            Partnumber = device.PartNumber;
            Productkey = device.Productkey;
            FirstConnectionString = device.ConnectionString;
        }

        public string Name { get; }
        public string Type { get; }
        public string Partnumber { get; }
        public string Productkey { get; }
        public ConnectionString FirstConnectionString { get; }
    }
}
