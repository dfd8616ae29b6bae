using Zallevia.CoDeSys.Contract;

namespace Zallevia.ToolSuite.Rest.Models.Device.Scan
{
    /// <summary>
    /// Class for device description
    /// </summary>
    public class CdsDeviceDescription
    {
        /// <summary>
        /// Gets or sets if the device description allows top level 
        /// </summary>
        bool AllowTopLevel { get; set; }
        /// <summary>
        /// Gets or sets the device identification
        /// </summary>
        DeviceIdentification DeviceIdentification { get; set; }
        /// <summary>
        /// Gets or sets the device info containing informations about the connected devices
        /// </summary>
        DeviceInfo DeviceInfo { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceDescription"></param>
        public CdsDeviceDescription(ICdsDeviceDescription deviceDescription)
        {
            // The members are private, so this data stays internal to the object. A null
            // DeviceIdentification or DeviceInfo is passed on to their constructors unchecked.
            this.AllowTopLevel = deviceDescription.AllowTopLevel;
            this.DeviceIdentification = new DeviceIdentification(deviceDescription.DeviceIdentification);
            this.DeviceInfo = new DeviceInfo(deviceDescription.DeviceInfo);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CdsDeviceDescription()
        {
            
        }
    }
}
