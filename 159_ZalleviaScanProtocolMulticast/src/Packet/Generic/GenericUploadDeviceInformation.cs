using System;
using System.Text;
using Zallevia.Scan.Net.Data;

namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    /// <summary>
    /// This class keeps the generic device information to be able to check, whether the device is working in backup or normal operation mode. See <see cref="Firmware.DeviceInformation.OperatingMode"/>
    /// </summary>
    /// <remarks>
    /// Should not be used! Use Instead <see cref="GenericCECandCMXXUploadDeviceInformation"/>, <see cref="GenericCECCUploadDeviceInformation"/>
    /// </remarks>
    public class GenericUploadDeviceInformation
    {                    
        #region data members

        /// <summary>
        /// The payload must be exactly this many bytes; fixed offsets 0 to 11 are read by the
        /// subclasses.
        /// </summary>
        private const int GenericInformationLength = 12;


        protected byte[] genericInformation;

        protected uint hardwareTypeId;

        #endregion

        
        #region creation 

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericUploadDeviceInformation"/> class.
        /// </summary>
        /// <param name="hardwareTypeId">The hardware type id (1 for CMXX, 2 for CEC).</param>
        /// <param name="genericInformation">The generic information. </param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="hardwareTypeId"/> is wrong or the <paramref name="genericInformation"/> array is too short (missing bytes) or too long (too much bytes).</exception>
        public GenericUploadDeviceInformation(uint hardwareTypeId, byte[] genericInformation)
        {
            // A null array throws a NullReferenceException here rather than an ArgumentException.
            if (genericInformation.Length != GenericInformationLength)
                throw new ArgumentOutOfRangeException("genericInformation", string.Format("Parameter must be of length {0}.", GenericInformationLength));

            switch (hardwareTypeId)
            {
                case 1:
                case 2:
                // Type 5 is accepted too, although the parameter doc lists only 1 and 2.
                case 5:
                    break;

                default:
                    throw new ArgumentOutOfRangeException("hardwareTypeId", "Parameter must be 1 (for CMXX), 2 (for CEC) or 5 (CECC).");
            }

            this.hardwareTypeId = hardwareTypeId;
            // The caller's array is stored as it is, so changing it later changes what the
            // properties return.
            this.genericInformation = genericInformation;
        }
        #endregion
    }

    /// <summary>
    /// This class keeps the generic device information to be able to check, whether the device is working in backup or normal operation mode. See <see cref="Firmware.DeviceInformation.OperatingMode"/>
    /// </summary>
    public class GenericCECandCMXXUploadDeviceInformation : GenericUploadDeviceInformation
    {
        #region properties

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid
        {
            get
            {
                // Only byte 0 marks the block as valid; the other properties read their bytes
                // whether or not it is valid.
                return this.genericInformation[0] == 0xAA;
            }
        }

        /// <summary>
        /// Gets the hardware cbus revision count.
        /// </summary>
        /// <value>
        /// The hardware cbus revision count.
        /// </value>
        public uint HardwareCBUSRevisionCount
        {
            get 
            {
                return this.genericInformation[1];
            }
        }

        /// <summary>
        /// Gets the software cbus revision count.
        /// </summary>
        /// <value>
        /// The software cbus revision count.
        /// </value>
        public uint SoftwareCBUSRevisionCount
        {
            get
            {
                return this.genericInformation[2];
            }
        }
        #endregion

        #region creation

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericCECandCMXXUploadDeviceInformation"/> class.
        /// </summary>
        /// <param name="hardwareTypeId">The hardware type id (1 for CMXX, 2 for CEC).</param>
        /// <param name="genericInformation">The generic information. </param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="hardwareTypeId"/> is wrong or the <paramref name="genericInformation"/> array is too short (missing bytes) or too long (too much bytes).</exception>
        public GenericCECandCMXXUploadDeviceInformation(uint hardwareTypeId, byte[] genericInformation)
            : base(hardwareTypeId, genericInformation)
        {
        }
        #endregion
    }

    /// <summary>
    /// This class keeps the generic device information to be able to check, whether the device is working in backup or normal operation mode. See <see cref="Firmware.DeviceInformation.OperatingMode"/>
    /// </summary>
    public class GenericCECCUploadDeviceInformation : GenericUploadDeviceInformation
    {
        #region properties

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid
        {
            get
            {
                return this.genericInformation[0] == 0xAA;
            }
        }

        /// <summary>
        /// Gets the hardware revision CPU PCB.
        /// </summary>
        /// <value>
        /// The hardware revision CPU PCB.
        /// </value>
        public uint HardwareRevision_CPU_PCB
        {
            get
            {
                return this.genericInformation[1];
            }
        }

        /// <summary>
        /// Gets the hardware revision IO PCB.
        /// </summary>
        /// <value>
        /// The hardware revision IO PCB.
        /// </value>
        public uint HardwareRevision_IO_PCB
        {
            get
            {
                return this.genericInformation[2];
            }
        }

        /// <summary>
        /// Gets a value indicating whether [PWD required].
        /// </summary>
        /// <value>
        /// <c>true</c> if [PWD required]; otherwise, <c>false</c>.
        /// </value>
        public bool PWDrequired
        {
            get
            {
                return this.genericInformation[3] == 0x01;
            }
        }

        /// <summary>
        /// Gets the FPGA design version.
        /// </summary>
        /// <value>
        /// The FPGA design version.
        /// </value>
        public uint FPGADesignVersion
        {
            get
            {
                // Byte 4 gives the upper 8 bits and the high nibble of byte 5 the lower 4, a
                // 12-bit value: 0x12 and 0x30 give 0x123.
                return ((uint)this.genericInformation[4] << 4) + (uint)(this.genericInformation[5] >> 4);                
            }
        }

        /// <summary>
        /// Gets a value indicating whether [the FPGA Hashcode may contain wrong values].
        /// </summary>
        /// <value>
        /// <c>true</c> if [dirty hashcode]; otherwise, <c>false</c>.
        /// </value>
        public bool DirtyHashcode
        {
            get
            {
                // Bit 0 of byte 5 shares that byte with the low part of FPGADesignVersion.
                return (this.genericInformation[5] & 0x01) == 0x01;
            }
        }

        /// <summary>
        /// Gets the hashcode.
        /// </summary>
        /// <value>
        /// The hashcode.
        /// </value>
        public string Hashcode
        {
            get
            {
                // The start values are all overwritten by bytes 6 to 11 of the payload.
                byte[] hashcode = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 };

                for (int i = 0; i < 6; ++i)
                    hashcode[i] = this.genericInformation[i + 6];

                // Formatted as two-digit hex bytes separated by spaces.
                return Base.Convert(hashcode, "X2", " ");
            }
        }

        #endregion

        #region creation
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericCECCUploadDeviceInformation"/> class.
        /// </summary>
        /// <param name="hardwareTypeId">The hardware type id (only 5 for CECC - or 1 or 2 to work like <see cref="GenericCECandCMXXUploadDeviceInformation"/>).</param>
        /// <param name="genericInformation">The generic information. </param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="hardwareTypeId"/> is wrong or the <paramref name="genericInformation"/> array is too short (missing bytes) or too long (too much bytes).</exception>
        public GenericCECCUploadDeviceInformation(uint hardwareTypeId, byte[] genericInformation)
            : base(hardwareTypeId, genericInformation)
        {
        }
        #endregion

    }
}
