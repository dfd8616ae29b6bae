namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    /// <summary>
    /// Interprets generic information byte array according to the FB35/FB36 implementation and provides Info as properties.
    /// </summary>
    public class GenericFB36DeviceInfo : GenericDeviceInformation
    {
        public enum DeviceType
        {
            Legacy = 1,
            Zynq = 2,
            Unknown = 3,
            // Names Zallevia.Scan's DeviceCPX_FB36 uses for the two variants it tells apart by this value: the legacy
            // fieldbus node (fb36f files, multicast download) and the Zynq generation (ffwu files, unicast download).
            CPXFBEip = Legacy,
            CPXMOEip = Zynq
        }

        /// <summary>
        /// Marker 0xBB means bootloader mode, which IsValid also accepts alongside 0xAA.
        /// </summary>
        public bool IsBootloaderMode => genericInformation?[0] == 0xBB;
        
        public bool IsValid => (genericInformation?[0] == 0xAA || IsBootloaderMode);

        /// <summary>
        /// The hw revision has to be in 0x0E to 0xFE range in order to be in the valid ZYNQ hardware revision range
        /// </summary>
        public uint HWRevision => IsValid ? genericInformation[1] : 0xFFu;
        
        /// <summary>
        /// Reads 0 whenever the marker byte is neither 0xAA nor 0xBB.
        /// </summary>
        public uint SWRevision => IsValid ? genericInformation[2] : 0u;
        
        /// <summary>
        /// Identifies the MC variant of the CODESYS DCU. This is derived from the HW Revision (/ Hardware Generation) 
        /// </summary>
        /// <remarks>
        /// The even partially faulty devices, which are classified as Legacy MC, and are flashed with a Zynq MC module via a FLX14, are interpreted as Legacy. 
        /// </remarks>
        public DeviceType Device
        {
            // An invalid packet gives HWRevision 0xFF and so reports Legacy. Revisions 7 to 13
            // fall through to Unknown, e.g. 10 gives Unknown while 6 gives Legacy and 14 gives
            // Zynq.
            get
            {
                // bounderies of device validation
                if (HWRevision >= 14 && HWRevision < 255) return DeviceType.Zynq;
                    
                // This covers intended Legacy MC hardware revisions but also faulty cases
                if (HWRevision == 0xFF || HWRevision < 7) return DeviceType.Legacy;
                
                // This covers revisions, which have not been implemented yet, it prevents the use of 0xff in the CPU calculation
                return DeviceType.Unknown;
            }
        }

        public string CPU
        {
            // Depends entirely on Device, so the same revision bands apply: Legacy maps to
            // ARM926EJ-S, Zynq to ARMv7, everything else to "unknown".
            get
            {
                // If the HWRevision indicates < 7 it is a "faulty" legacy device. 
                if (Device == DeviceType.Legacy) return "ARM926EJ-S";

                // This covers all HWRevisions from 14 to 254
                return Device == DeviceType.Zynq ? "ARMv7" : "unknown";
            }
        }

        /// <summary>
        /// Byte layout expected: [0] marker (0xAA normal, 0xBB bootloader), [1] hardware revision,
        /// [2] software revision.
        /// </summary>
        public GenericFB36DeviceInfo(byte[] genericInformation) : base(genericInformation)
        {
        }
    }
}
