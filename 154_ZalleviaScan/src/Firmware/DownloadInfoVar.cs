/*
 * Records one download attempt to a device as a named composite of child variables that can be
 * stored and looked up by key. The default constructor adds eleven children, stamps today's date
 * and sets the struct version. The device constructor chains to it and then fills in device
 * details plus the caller's versions, serial number and error text. The protected copy constructor
 * lets the base class copy the children and then rebinds the typed fields by name. The read-only
 * properties return the children's current values.
 */
using System;
using System.Diagnostics;
using Zallevia.EditorSDK.Data;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    ///     A <see cref="ComplexVar" /> for one (possibly unsuccessful) download operation to a device.
    /// </summary>
    public class DownloadInfoVar : ComplexVar
    {
        /// <summary>
        /// Written into StructVersion by the default constructor; copies keep whatever version
        /// their source holds.
        /// </summary>
        public const int DEFAULT_STRUCT_VERSION = 1;
        /// <summary>
        /// Used as the composite's own name, while the constants below name the children. Each
        /// child key is used both when adding the child and when the copy constructor looks it up,
        /// so renaming one changes both places.
        /// </summary>
        public const string DOWNLOADLOG = "DownloadInfo";
        public const string STRUCTVERSION = "StructVersion";
        public const string DATE = "Date";
        public const string DESCRIPTION = "Description";
        public const string HARDWAREFAMILYNAME = "HardwareFamilyName";
        public const string HARDWARETYPENAME = "HardwareTypeName";
        public const string PARTNUMBER = "PartNumber";
        public const string IDENTCODE = "Identcode";
        public const string PREVIOUSVERSION = "PreviousVersion";
        public const string CURRENTVERSION = "CurrentVersion";
        public const string SERIALNUMBER = "SerialNumber";
        public const string ERROR = "Error";

        private readonly IntVar structVersionVar;
        private readonly DateTimeVar dateVar;
        private readonly StringVar descriptionVar;
        private readonly StringVar hardwareFamilyNameVar;
        private readonly StringVar hardwareTypeNameVar;
        private readonly StringVar partNumberVar;
        private readonly StringVar identcodeVar;
        private readonly StringVar previousVersionVar;
        private readonly StringVar currentVersionVar;
        private readonly StringVar serialNumberVar;
        private readonly StringVar errorVar;

        public DownloadInfoVar()
        {
            SetName(DOWNLOADLOG);
            Add(structVersionVar = new IntVar(STRUCTVERSION));
            Add(dateVar = new DateTimeVar(DATE));
            var now = DateTime.Now;
            // Keeps only the calendar date, so 14:37 on a given day is stored as 00:00 of that
            // same day.
            dateVar.Value = new DateTime(now.Year, now.Month, now.Day);
            StringVar s;
            Add(descriptionVar = s = new StringVar(DESCRIPTION));
            Add(hardwareFamilyNameVar = s = new StringVar(HARDWAREFAMILYNAME));
            Add(hardwareTypeNameVar = s = new StringVar(HARDWARETYPENAME));
            Add(partNumberVar = s = new StringVar(PARTNUMBER));
            Add(identcodeVar = s = new StringVar(IDENTCODE));
            Add(previousVersionVar = s = new StringVar(PREVIOUSVERSION));
            Add(currentVersionVar = s = new StringVar(CURRENTVERSION));
            Add(serialNumberVar = s = new StringVar(SERIALNUMBER));
            Add(errorVar = s = new StringVar(ERROR));
            // Set after all children are added, so every new instance starts at the default
            // version.
            structVersionVar.Value = DEFAULT_STRUCT_VERSION;
        }

        public
            DownloadInfoVar(
            ScanInformationVar device,
            string previousVersion,
            string currentVersion,
            string serialNumber,
            string error) : this()
        {
            // The checks below need an attached device type; Debug.Assert only runs in debug
            // builds.
            var deviceType = device.DeviceTypeAttached;
            Debug.Assert(deviceType != null);
            // Description, part number and identcode are derived from the specific device, while
            // family and type names come from the type alone.
            descriptionVar.Value = deviceType.GetDescription(device);
            hardwareFamilyNameVar.Value = deviceType.HardwareFamilyName;
            hardwareTypeNameVar.Value = deviceType.HardwareTypeName;
            partNumberVar.Value = deviceType.GetPartNumber(device);
            identcodeVar.Value = deviceType.GetIdentcode(device);
            previousVersionVar.Value = previousVersion;
            currentVersionVar.Value = currentVersion;
            serialNumberVar.Value = serialNumber;
            errorVar.Value = error;
        }

        /// <summary>
        /// Lets the base class copy the children, with the same begin-init and expression flags,
        /// before the typed fields are rebound below.
        /// </summary>
        protected
            DownloadInfoVar(
            DownloadInfoVar source,
            bool beginInit,
            bool excludeExpressions) : base(source, beginInit, excludeExpressions)
        {
            // Each lookup relies on the source holding a child under this key with the matching
            // type, otherwise the cast throws InvalidCastException.
            structVersionVar = (IntVar) this[STRUCTVERSION];
            dateVar = (DateTimeVar) this[DATE];
            descriptionVar = (StringVar) this[DESCRIPTION];
            hardwareFamilyNameVar = (StringVar) this[HARDWAREFAMILYNAME];
            hardwareTypeNameVar = (StringVar) this[HARDWARETYPENAME];
            partNumberVar = (StringVar) this[PARTNUMBER];
            identcodeVar = (StringVar) this[IDENTCODE];
            previousVersionVar = (StringVar) this[PREVIOUSVERSION];
            currentVersionVar = (StringVar) this[CURRENTVERSION];
            serialNumberVar = (StringVar) this[SERIALNUMBER];
            errorVar = (StringVar) this[ERROR];
        }


        /// <summary>
        /// There are no setters, so these values are filled in only by the constructors.
        /// </summary>
        public int StructVersion => structVersionVar.Value;
        public DateTime Date => dateVar.Value;
        public string Description => descriptionVar.Value;
        public string HardwareFamilyName => hardwareFamilyNameVar.Value;
        public string HardwareTypeName => hardwareTypeNameVar.Value;
        public string PartNumber => partNumberVar.Value;
        public string Identcode => identcodeVar.Value;
        public string PreviousVersion => previousVersionVar.Value;
        public string CurrentVersion => currentVersionVar.Value;
        public string SerialNumber => serialNumberVar.Value;
        public string Error => errorVar.Value;
    }
}
