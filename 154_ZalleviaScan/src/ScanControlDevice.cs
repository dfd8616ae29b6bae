using System;
using System.Reflection;

namespace Zallevia.Scan
{
    /// <summary>
    /// Contains the scanable device setting
    /// </summary>
    public class ScanControlDevice : IScanControlDevice
    {
        /// <summary>
        /// Set only by the four-argument constructor; the three-argument constructor stores a type
        /// name in scanControlType instead, and the other constructors leave both null.
        /// </summary>
        private readonly Type scanControl;
        private readonly string scanControlType;
        private readonly string deviceName;
        private readonly string hardwareId;
		private readonly string hardwareTypeName;
        /// <summary>
        /// True only for the parameterless and name-only constructors, which leave the hardware and
        /// type fields unset.
        /// </summary>
        private readonly bool scanAll;

        /// <summary>
        /// Type of the scan.
        /// </summary>
        public Type ScanControl
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The explicit Type wins; otherwise the type name is resolved only in the assembly
                // that declares the runtime type of this instance, so a name from another assembly
                // yields null. The lookup is repeated on every read.
                return this.scanControl ?? ((this.scanControlType != null) ? System.Reflection.Assembly.GetAssembly(this.GetType()).GetType(this.scanControlType) : null);
            }
        }
        /// <summary>
        /// The hardware-id of the device. This id can e.g. be used to
        /// select a specific configuration in the project file.
        /// 
        /// Should be formatted like this:
        /// 0x0101
        /// </summary>
        public string HardwareId
        {
            get { return hardwareId; }
        }
		
		/// <summary>
        /// The hardware-type-name of the device. This name can e.g. be used to
        /// select a specific configuration in the project file.
        /// 
        /// Should be formatted like this:
        /// HMU100_S4
        /// </summary>
        public string HardwareTypeName
        {
            get { return hardwareTypeName; }
        }
   
        /// <summary>
        /// The name that is used to scan a specific device
        /// </summary>
        public string DeviceName
        {
            get { return deviceName; }
        }

        /// <summary>
        /// Presets of this device.
        /// </summary>
        public bool ScanAll
        {
            get { return scanAll; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanControlDevice"/> class.
        /// </summary>
        public ScanControlDevice()
        {
            // hardwareTypeName is not set here and stays null, unlike HardwareId and DeviceName,
            // which start as empty strings.
            this.hardwareId = String.Empty;
            this.deviceName = String.Empty;
            this.scanAll = true;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanControlDevice"/> class.
        /// </summary>
        /// <param name="deviceName"> The name of the device. </param>
        public ScanControlDevice(string deviceName)
            : this()
        {
            // A null name is stored as given, so ToString can then return null.
            this.deviceName = deviceName;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanControlDevice"/> class.
        /// </summary>
        /// <param name="hardwareId"> The identifier of the device. </param>
        /// <param name="scanControlType"> The type of the scan control. </param>
		/// <param name="hardwareTypeName"> The hardware type name to finetuning identification. </param>
        public ScanControlDevice(string hardwareId, string hardwareTypeName, string scanControlType)
        {
            // The device name stays empty, so ToString returns an empty string for devices built
            // this way.
            this.scanAll = false;
            this.deviceName = String.Empty;
            this.scanControlType = scanControlType;
            this.hardwareId = hardwareId;
			this.hardwareTypeName = hardwareTypeName;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanControlDevice"/> class.
        /// </summary>
        /// <param name="deviceName"> The name of the device. </param>
        /// <param name="hardwareId"> The identifier of the device. </param>
        /// <param name="scanControl"> The scan control. </param>
		/// <param name="hardwareTypeName"> The hardware type name to finetuning identification. </param>
        public ScanControlDevice(string deviceName, string hardwareId, string hardwareTypeName, Type scanControl)
        {
            this.scanAll = false;
            this.scanControl = scanControl;
            this.deviceName = deviceName;
            this.hardwareId = hardwareId;
			this.hardwareTypeName = hardwareTypeName;
        }
        /// <summary>
        /// Returns a <see cref="T:System.String"></see> value that represents this instance. 
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"></see> value that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Used as the display text when the device is shown in a list or combo box.
            return (deviceName);
        }
    }
}
