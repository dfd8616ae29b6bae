/*
 * Describes one firmware release: its version, date and texts, the hardware types, hardware
 * revisions, software IDs and unique IDs it supports, and its flash blocks. Fields are persisted
 * through ObjectSerializer entries that Initialize registers once per instance. IsSupported
 * compares the ZALLEVIA_CONFIG_1 block of a device configuration against the supported lists in a
 * fixed order. VersionToForce acts as a wildcard in the type, revision and software lists.
 * Messages come from a MessageHandler built around either the caller's queue or a private one.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System.Runtime.Serialization;
using Zallevia.Firmware.Base.Packets;
using Zallevia.Firmware.Base.Serialization;

namespace Zallevia.Firmware.Base
{
    using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
    using Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces;
    using Zallevia.Scan.Net;

    /// <summary>
    /// A <see cref="FirmwareItem"/> manages an BIOS or firmware item.
    /// </summary>
    [Serializable]
    public class FirmwareItem : ObjectSerializer, IFirmwareItem
    {
        #region constructors
        /// <summary>
        /// Uses a private message queue with tracing off.
        /// </summary>
        public FirmwareItem()
        {
            this.Initialize(null, false);
        }

        public FirmwareItem(Queue messageQueue, bool trace)
        {
            this.Initialize(messageQueue, trace);
        }

        /// <summary>
        /// Initialize must come first because Deserialize walks only the registered entries, so
        /// without them nothing would be read.
        /// </summary>
        protected FirmwareItem(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            this.Initialize(null, false);
            this.Deserialize(serializationInfo, streamingContext);
        }
        #endregion

        #region DEFAULTS

        // permitted all devices
        public static readonly uint VersionToForce = 9999;

        // default values
        protected DateTime releaseDate = System.DateTime.Now;
        protected string releaseInfo = "";
        protected Version releaseVersion = new Version(0, 0, 0, 0);

        protected string shortInfoTextEN = "unnamed";
        protected string longInfoTextEN = "Please enter detailed description, e.g. Changes, BugFix";

        protected string shortInfoTextDE = "unnamed";
        protected string longInfoTextDE = "Please enter detailed description, e.g. Changes, BugFix";

        /// <summary>
        /// Versions are stored as strings, and the SupportedHardwareVersions and
        /// SupportedHardwareTypeVersions properties convert them on each read and write.
        /// </summary>
        protected StringCollection supportedHardwareVersions = new StringCollection();
        protected StringCollection supportedHardwareTypeVersions = new StringCollection();

        /// <summary>
        /// These start as empty arrays rather than null because IsUniqueIDSupported reads Length
        /// and IsSoftwareSupported enumerates the array.
        /// </summary>
        protected int[] supportedSoftwareIDs = new int[0];
        protected long[] supportedUniqueIDs = new long[0];

        protected FlashBlockList flashblockList = new FlashBlockList();

        protected int errorDownloadFirmwareStep = -1;
        protected bool hardwareVersionCheckOnDownload = true;
        #endregion

        #region properties
        public DateTime ReleaseDate { get { return this.releaseDate; } set { this.releaseDate = value; } }

        public string ReleaseInfo { get { return this.releaseInfo; } set { this.releaseInfo = value; } }

        public Version ReleaseVersion { get { return this.releaseVersion; } set { this.releaseVersion = value; } }

        public string ShortInfoTextEN { get { return this.shortInfoTextEN; } set { this.shortInfoTextEN = value; } }

        public string LongInfoTextEN { get { return this.longInfoTextEN; } set { this.longInfoTextEN = value; } }

        public string ShortInfoTextDE { get { return this.shortInfoTextDE; } set { this.shortInfoTextDE = value; } }

        public string LongInfoTextDE { get { return this.longInfoTextDE; } set { this.longInfoTextDE = value; } }

        /// <summary>
        /// The getter returns null, not an empty array, when no versions are stored, and callers
        /// such as IsHardwareSupported substitute an empty array. Each entry is normalized and
        /// parsed, so a 5 followed by a newline becomes 5, while a non-numeric entry throws
        /// FormatException.
        /// </summary>
        public uint[] SupportedHardwareVersions
        {
            get
            {
                if (this.supportedHardwareVersions == null || this.supportedHardwareVersions.Count == 0) return null;

                uint[] result = new uint[this.supportedHardwareVersions.Count];

                int i = 0;
                foreach (string value in this.supportedHardwareVersions)
                {
                    result[i++] = Convert.ToUInt32(Normalize(value));
                }
                return result;
            }
            set
            {
                // Clearing first means that assigning null leaves the list empty rather than
                // unchanged.
                this.supportedHardwareVersions.Clear();
                if (value == null) return;
                for (long i = 0; i < value.GetLongLength(0); i++)
                    this.supportedHardwareVersions.Add(Convert.ToString(value[i]));
            }
        }

        public string[] SupportedHardwareTypeVersions
        {
            get
            {
                // As with SupportedHardwareVersions, an empty list reads as null, and entries come
                // back normalized but still as strings.
                if (this.supportedHardwareTypeVersions == null || this.supportedHardwareTypeVersions.Count == 0) return null;

                string[] result = new string[this.supportedHardwareTypeVersions.Count];

                int i = 0;
                foreach (string value in this.supportedHardwareTypeVersions)
                {
                    result[i++] = Normalize(value);
                }
                return result;
            }
            set
            {
                this.supportedHardwareTypeVersions.Clear();
                if (value == null) return;
                for (long i = 0; i < value.GetLongLength(0); i++)
                    this.supportedHardwareTypeVersions.Add(value[i]);
            }
        }

        public int[] SupportedSoftwareIDs { get { return this.supportedSoftwareIDs; } set { this.supportedSoftwareIDs = value; } }

        public long[] SupportedUniqueIDs { get { return this.supportedUniqueIDs; } set { this.supportedUniqueIDs = value; } }

        public bool HardwareVersionCheckOnDownload { get { return this.hardwareVersionCheckOnDownload; } set { this.hardwareVersionCheckOnDownload = value; } }

        public FlashBlockList FlashblockList { get { return this.flashblockList; } }

        public int ErrorDownloadFirmwareStep { get { return this.errorDownloadFirmwareStep; } }

        public Message[] Messages { get { return this.messageHandler.GetMessages(); } }
        #endregion

        #region members
        protected MessageHandler messageHandler;

        protected bool initialized;
        #endregion
        #region methods
        protected void Initialize(Queue messageQueue, bool trace)
        {
            // The message handler is rebuilt on every call, but the registration block below runs
            // only once per instance. ObjectSerializer stores entries with Dictionary.Add, so a
            // second registration would throw ArgumentException.
            this.messageHandler = messageQueue == null ? new MessageHandler("FirmwareItem", new Queue()) { EnableDebugConsoleOutput = trace } : new MessageHandler("FirmwareItem", messageQueue) { EnableDebugConsoleOutput = trace };

            if (!this.initialized)
            {
                this.initialized = true;
                // The two-argument Add derives the field name by lowercasing the first letter, so
                // ReleaseDate binds to releaseDate. The three-argument form is used where the
                // serialized name differs, such as shortInfoTextEN stored as ShortInfoText_EN.
                Add("ReleaseDate", System.DateTime.Now);
                Add("ReleaseVersion", new Version(0, 0, 0, 0));

                Add("ReleaseInfo", "");

                Add("shortInfoTextEN", "ShortInfoText_EN", "");
                Add("longInfoTextEN", "LongInfoText_EN", "");

                Add("shortInfoTextDE", "ShortInfoText_DE", "");
                Add("longInfoTextDE", "LongInfoText_DE", "");

                Add("SupportedHardwareVersions", new StringCollection());
                Add("SupportedHardwareTypeVersions", new StringCollection());

                Add("SupportedSoftwareIDs", new int[0]);
                // The flash block list is persisted under the name FirmwareStepList.
                Add("flashblockList", "FirmwareStepList", new FlashBlockList());

                Add("SupportedUniqueIDs", new long[0]);
            }
        }

        /// <summary>
        /// Returns true without looking at the list when the device ID is 0 or -1 or the list is
        /// empty. Otherwise an entry matches when it equals the ID or is itself 0 or -1. So the
        /// list {123, 456} accepts 456 and rejects 789, while {0} accepts every ID.
        /// </summary>
        internal bool IsUniqueIDSupported(long uniqueID)
        {
            if (uniqueID != 0 && uniqueID != -1 && this.SupportedUniqueIDs.Length > 0)
            {
                long serial;
                foreach (long id in this.SupportedUniqueIDs)
                {
                    serial = id;
                    if (serial == uniqueID || serial == -1 || serial == 0)
                        return true;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces newlines with spaces, then trims leading and trailing white space, since
        /// TrimStart and TrimEnd with an empty array trim white space.
        /// </summary>
        private static string Normalize(string tag)
        {
            return tag.Replace('\n', ' ').TrimStart(new char[0]).TrimEnd(new char[0]);
        }

        /// <summary>
        /// Reads ApplicationType from the ZALLEVIA_CONFIG_1 entry, looked up by enum name, so a
        /// missing entry throws KeyNotFoundException. An empty ID list returns false, and an entry
        /// equal to the application type or to VersionToForce returns true.
        /// </summary>
        internal virtual bool IsSoftwareSupported(Dictionary<string, object> configBlocks)
        {
            int swid = ((ZalleviaConfig1)configBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)]).ApplicationType;

            int supportedSwVersion;
            foreach (int uSupportedSwVersion in this.SupportedSoftwareIDs)
            {
                supportedSwVersion = uSupportedSwVersion;
                if (supportedSwVersion == swid || supportedSwVersion == VersionToForce) return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the same scheme to HardwareTypeId against SupportedHardwareVersions. A null list
        /// is treated as empty, so an item without hardware types supports no device.
        /// </summary>
        internal virtual bool IsHardwareSupported(Dictionary<string, object> configBlocks)
        {
            uint hwId = ((ZalleviaConfig1)configBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)]).HardwareTypeId;

            uint uSupportedVersion;
            foreach (uint uSupportedVersion1 in this.SupportedHardwareVersions ?? new uint[0])
            {
                uSupportedVersion = uSupportedVersion1;
                if (uSupportedVersion == hwId || uSupportedVersion == FirmwareItem.VersionToForce) return true;
            }

            return false;
        }

        /// <summary>
        /// Sets empty to true and returns true when the revision check is off or no revisions are
        /// listed. With a list present, a revision of 4 matches the list {3, 4}, and if nothing
        /// matches the method returns false with empty false. Entries must be numeric, because
        /// Convert.ToUInt32 throws otherwise.
        /// </summary>
        internal virtual bool IsHardwareVersionSupported(Dictionary<string, object> configBlocks, out bool empty)
        {
            empty = true;
            uint hwRevision = ((ZalleviaConfig1)configBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)]).HardwareRevision;

            string supportedVersion;
            if (!this.HardwareVersionCheckOnDownload)
            {
                return true;
            }

            empty = (this.SupportedHardwareTypeVersions != null ? this.SupportedHardwareTypeVersions.GetLength(0) == 0 : true);
            if (this.SupportedHardwareTypeVersions != null)
            {
                foreach (string uSupportedVersion in this.SupportedHardwareTypeVersions)
                {
                    supportedVersion = uSupportedVersion;
                    if (Convert.ToUInt32(supportedVersion) == hwRevision || Convert.ToUInt32(supportedVersion) == FirmwareItem.VersionToForce) return true;
                }
            }

            return empty;
        }

        public void Add(IFlashBlock flashblock)
        {
            this.flashblockList.Add(flashblock);
        }

        public bool IsSupported(Dictionary<string, object> configBlocks, long uniqueID, out bool hardwareVersionListEmpty)
        {
            // Checks run in the order hardware type, hardware revision, software ID, unique ID,
            // and stop at the first failure. If the hardware type check fails,
            // hardwareVersionListEmpty keeps the false set here.
            // FirmwareList.GetMostSuitableFirmware uses the empty flag to rank wildcard items
            // below items with an explicit revision match.
            hardwareVersionListEmpty = false;
            bool isSupported = IsHardwareSupported(configBlocks)
                    && IsHardwareVersionSupported(configBlocks, out hardwareVersionListEmpty)
                    && IsSoftwareSupported(configBlocks) && IsUniqueIDSupported(uniqueID);

            return isSupported;
        }
        #endregion

    }
}
