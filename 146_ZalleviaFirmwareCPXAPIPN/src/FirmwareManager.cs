/*
 * Specializes the Profinet firmware manager for the CPX-AP-I-PN device by passing a native wrapper
 * set to that device type, plus this package's file manager, to the base constructor. The device
 * type name is fixed, and the display serial number is the serial number read from the device.
 * Module code and serial number both come from the same "dm0" reply, parsed as six comma-separated
 * fields, and parse failures there go into LastError instead of propagating.
 */
using System;
using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;

namespace Zallevia.Firmware.CPX_AP_I_PN
{
    public class FirmwareManager: Zallevia.Firmware.CPX.Devices.Profinet.FirmwareManager
    {
        #region constructors
        public FirmwareManager(): base(new CPXProfinetFirmwareWrapper(CPXProfinetFirmwareWrapper.ProfinetDeviceType.CPX_AP_I_PN),
                                       new FirmwareFileManager())
        {
        }
        #endregion // constructors

        #region public Properties
        public override string DeviceType
        {
            get {              
                return "CPX-AP-I-PN";
            } 
        }     
        
        public override string DisplaySerialNumber
        {
            get
            {
                return base.SerialNumber;
            }
        }
        #endregion // public Properties

        #region protected methods

        /// <summary>
        /// Takes field 0 of the dm0 reply, strips leading '=' characters and parses it as an
        /// unsigned integer, so "=1234,a,b,c,d,e" sets ModuleCode to 1234; any other field count
        /// leaves ModuleCode unchanged.
        /// </summary>
        protected override void UpdateModuleCode()
        {
            string response = ExcecuteCICommand("dm0");
            try
            {
                string[] info = response.Split(new char[] { ',' });
                if (info.Length != 6)
                {
                    this.LastError = "Response 'dm0' returned: " + response + " and length != 6 ";
                    return;
                }
                this.ModuleCode = Convert.ToUInt32(info[0].TrimStart(new char[] { '=' }));
            }
            catch (Exception e)
            {
                this.LastError = e.Message;
            }
        }

        protected override void GetSerialNumberFromDevice()
        {
            string response = ExcecuteCICommand("dm0");
            try
            {
                string[] info = response.Split(new char[] { ',' });
                if (info.Length != 6)
                {
                    this.LastError = "Response 'dm0' returned: " + response + " and length != 6 ";
                    return;
                }
                // Field 5, the last one, is used verbatim with no trimming.
                this.SerialNumber = info[5];
            }
            catch (Exception e)
            {
                this.LastError = e.Message;
            }
        }

        /// <summary>
        /// Each of the first two fields keeps the text after its first colon, or the whole field if
        /// it has none, since IndexOf then gives -1; "SW:1.2,HW:3,CPX-AP-PN" yields "1.2", 3 and
        /// "PROFINET IO". Empty input or a field count other than three leaves all ref values
        /// untouched.
        /// </summary>
        protected override void ExtractFromDVResponse(string response, ref string swRevision, ref int hwRevision, ref string protocol)
        {
            if (string.IsNullOrEmpty(response))
                return;
            string[] info = response.Split(new Char[] { ',' });
            if (info.Length != 3)
                return;
            swRevision = info[0].Substring(info[0].IndexOf(':') + 1);
            hwRevision = Convert.ToInt32(info[1].Substring(info[1].IndexOf(':') + 1));
            protocol = string.Equals(info[2], "CPX-AP-PN", StringComparison.InvariantCultureIgnoreCase) ? "PROFINET IO" : "?";
        }
        #endregion // protected methods
    }
}
