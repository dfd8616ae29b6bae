// Generic device information records of the CECC controllers that the device types DeviceCECC and DeviceCECC_X read.
// The CECC record follows the 12-byte layout of GenericCECCUploadDeviceInformation (marker 0xAA, CPU/IO PCB revisions,
// password flag, FPGA version, hash). The CECC-X record's layout (marker, device byte, product key status and text) and
// the CPX-IOT record's are chosen because no file names them.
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

    /// <summary>
    /// Product key part of a generic device information record (layout chosen because no file names it): marker 0xAA at
    /// byte 0, the device's product key status (signed, ValidityStatus) at StatusOffset and the product key as ASCII up to
    /// the first 0 after it.
    /// </summary>
    public abstract class GenericProductKeyDeviceInformation : GenericDeviceInformation
    {
        private readonly int statusOffset;

        protected GenericProductKeyDeviceInformation(byte[] genericInformation, int statusOffset) : base(genericInformation)
        {
            this.statusOffset = statusOffset;
        }

        public bool IsValid => genericInformation != null && genericInformation.Length > statusOffset && genericInformation[0] == 0xAA;

        public ValidityStatus IsProductKeyValid
        {
            get
            {
                if (!IsValid)
                    return ValidityStatus.NotReadable;
                ValidityStatus status = (ValidityStatus)(sbyte)genericInformation[statusOffset];
                return Enum.IsDefined(typeof(ValidityStatus), status) ? status : ValidityStatus.OtherError;
            }
        }

        public string ProductKey
        {
            get
            {
                int start = statusOffset + 1;
                if (!IsValid || genericInformation.Length <= start)
                    return string.Empty;
                int end = Array.IndexOf(genericInformation, (byte)0, start);
                return Encoding.ASCII.GetString(genericInformation, start, (end < 0 ? genericInformation.Length : end) - start);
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

    /// <summary>CECC-X / MC11-X record: byte 1 the device (2 = MC11-X), byte 2 the product key status, then the key.</summary>
    public class GenericCECC_XDeviceInformation : GenericProductKeyDeviceInformation
    {
        public enum DeviceType
        {
            CECC_X = 1,
            MC11_X = 2
        }

        public GenericCECC_XDeviceInformation(byte[] genericInformation) : base(genericInformation, 2)
        {
        }

        public DeviceType Device => IsValid && genericInformation[1] == (byte)DeviceType.MC11_X ? DeviceType.MC11_X : DeviceType.CECC_X;
    }

    /// <summary>CPX-IOT record: byte 1 the product key status, then the key.</summary>
    public class GenericIOTDeviceInformation : GenericProductKeyDeviceInformation
    {
        public GenericIOTDeviceInformation(byte[] genericInformation) : base(genericInformation, 1)
        {
        }
    }
}
