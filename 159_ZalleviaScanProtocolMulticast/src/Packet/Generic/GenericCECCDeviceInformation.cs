// Written by the scan helper (scan154b): generic device information records of the CECC controllers that 154's DeviceCECC and
// DeviceCECC_X read and no file declares. The CECC record follows the 12-byte layout of GenericCECCUploadDeviceInformation
// (marker 0xAA, CPU/IO PCB revisions, password flag, FPGA version, hash). The CECC-X record's layout (marker, device byte,
// product key status and text) is an assumption: no source or device documents it.
using System;
using System.Text;

namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    public class GenericCECCDeviceInformation : GenericDeviceInformation
    {
        public enum DeviceType
        {
            CECC,
            CECC_X
        }

        public GenericCECCDeviceInformation(byte[] genericInformation) : base(genericInformation)
        {
        }

        /// <summary>Only the Ethernet/CAN-bus CECC-X sends a generic block; a CAN-bus CECC sends none (callers use null for it).</summary>
        public DeviceType Device => genericInformation != null && genericInformation.Length > 0 ? DeviceType.CECC_X : DeviceType.CECC;

        public bool IsValidFirmware => genericInformation != null && genericInformation.Length >= 12 && genericInformation[0] == 0xAA;

        public uint HardwareRevision_CPU_PCB => genericInformation[1];

        public uint HardwareRevision_IO_PCB => genericInformation[2];

        public bool PWDrequired => genericInformation != null && genericInformation.Length > 3 && genericInformation[3] == 0x01;

        public uint FPGADesignVersion => ((uint)genericInformation[4] << 4) + (uint)(genericInformation[5] >> 4);

        public bool DirtyHashcode => (genericInformation[5] & 0x01) == 0x01;

        public string Hashcode
        {
            get
            {
                string[] bytes = new string[6];
                for (int i = 0; i < 6; ++i)
                    bytes[i] = genericInformation[i + 6].ToString("X2");
                return string.Join(" ", bytes);
            }
        }
    }

    public class GenericCECC_XDeviceInformation : GenericDeviceInformation
    {
        public enum DeviceType
        {
            CECC_X = 1,
            MC11_X = 2
        }

        public GenericCECC_XDeviceInformation(byte[] genericInformation) : base(genericInformation)
        {
        }

        public bool IsValid => genericInformation != null && genericInformation.Length >= 3 && genericInformation[0] == 0xAA;

        /// <summary>Byte 1: 2 = MC11-X, anything else the CECC-X.</summary>
        public DeviceType Device => IsValid && genericInformation[1] == (byte)DeviceType.MC11_X ? DeviceType.MC11_X : DeviceType.CECC_X;

        /// <summary>Byte 2 (signed): the device's product key status; a record too short to hold it is not readable.</summary>
        public ValidityStatus IsProductKeyValid
        {
            get
            {
                if (!IsValid)
                    return ValidityStatus.NotReadable;
                ValidityStatus status = (ValidityStatus)(sbyte)genericInformation[2];
                return Enum.IsDefined(typeof(ValidityStatus), status) ? status : ValidityStatus.OtherError;
            }
        }

        /// <summary>Bytes 3..: the product key as ASCII, up to the first 0.</summary>
        public string ProductKey
        {
            get
            {
                if (!IsValid || genericInformation.Length <= 3)
                    return string.Empty;
                int end = Array.IndexOf(genericInformation, (byte)0, 3);
                return Encoding.ASCII.GetString(genericInformation, 3, (end < 0 ? genericInformation.Length : end) - 3);
            }
        }

        public string GetProductKeyValidationErrorInfo()
        {
            switch (IsProductKeyValid)
            {
                case ValidityStatus.Valid:
                    return string.Empty;
                case ValidityStatus.NotReadable:
                    return "\r\nProduct key:\tnot readable";
                case ValidityStatus.IntegrityError:
                    return "\r\nProduct key:\tintegrity error";
                case ValidityStatus.NoProductKeyPresent:
                    return "\r\nProduct key:\tnot present";
                default:
                    return "\r\nProduct key:\terror";
            }
        }
    }
}
