namespace Zallevia.Scan
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.Scan.Net.Utils;
    using static Zallevia.Scan.Net.Utils.IPUtils;
    using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Net;
    using System.Text;
    using static Zallevia.Scan.Net.Utils.ConnectionChecker;

    /// <summary>
    /// Container for vars containing device data
    /// </summary>
    public partial class ScanInformationVar : ComplexVar, IConnectionCheckerInfo
    {
        /// <summary>
        /// Enum containing the several device states
        /// </summary>
        public enum OperationState
        {
            /// <summary>
            /// Device is ready for communication with the engineering system
            /// </summary>
            Operational = 0,
            /// <summary>
            /// Device is working in secure software loading mode
            /// </summary>
            FwUpdate = 1,
            /// <summary>
            /// Device is in startup mode
            /// </summary>
            Starting = 2,
            /// <summary>
            /// Device is in testmode
            /// </summary>
            Testmode = 3,
            /// <summary>
            /// Reboot initiated, device gets ready within 30 seconds
            /// </summary>
            Reboot = 4,
            /// <summary>
            /// Device is in error mode
            /// </summary>
            Error = 5,
            /// <summary>
            /// Device is in backup and restore mode
            /// </summary>
            BackupRestore = 6,
            /// <summary>
            /// Device is changing parameters depending on input data
            /// </summary>
            Changing = 7
        }

        /// <summary>
        /// Name of the scan protocol
        /// </summary>
        public const string ProtocolNameConst = "ProtocolName";
        /// <summary>
        /// Device state as bit flags
        /// <see cref="ConnectionWorkerProxy.DeviceState"/>
        /// <see cref="IsConnectable"/>
        /// </summary>
        public const string DeviceStateConst                            = "DeviceState";
        /// <summary>
        /// Diagnosis status of the device
        /// 1 - Exception
        /// 2 - Cancelled
        /// 3 - Incomplete
        /// 4 - Warning
        /// 5 - Finished
        /// </summary>
        public const string DiagnoseStateConst                          = "DiagnoseState";
        /// <summary>
        /// If true, the ScanInformationVar is listed as favorite
        /// </summary>
        public const string FavoriteConst                               = "Favorite";
        /// <summary>
        /// Display name of the device
        /// </summary>
        public const string DeviceNameConst                             = "DeviceName";
        /// <summary>
        /// Current IP Address of the device
        /// </summary>
        public const string AddressConst                                = "Address";
        /// <summary>
        /// Subnet mask of the device
        /// </summary>
        public const string SubnetmaskConst                             = "Subnetmask";
        /// <summary>
        /// Device type
        /// Example: VAEM-L1-S-8-80
        /// </summary>
        public const string DeviceTypeConst                             = "DeviceType";
        /// <summary>
        /// Optional user-defined name of the device type
        /// </summary>
        public const string DeviceTypeDisplayNameConst                  = "DeviceTypeDisplayName";
        /// <summary>
        /// Firmware version containing Revision + Build number
        /// Example: 4.25.1234
        /// </summary>
        public const string AppVersionConst                             = "AppVersion";
        /// <summary>
        /// Used to differentiate between static, dynamic and unknown ip address configurations
        /// </summary>
        public const string AddressTypeConst                            = "AddressType";
        /// <summary>
        /// Physical-Address of the device
        /// </summary>
        public const string MACConst                                    = "MAC";
        /// <summary>
        /// Serial-Number of the device
        /// </summary>
        public const string SerialNumberConst                           = "SerialNumber";
        /// <summary>
        /// Basically the typecode to identify the device in some protocols
        /// </summary>
        public const string ProductKeyConst                             = "ProductKey";
        /// <summary>
        /// Encoded partnumber and additional parameters
        /// where the type code is stored
        /// </summary>
        public const string PartNumberConst                             = "PartNumber";
        /// <summary>
        /// Context ID where the type-code is stored
        /// </summary>
        public const string NOCConst                                    = "NOC";
        /// <summary>
        /// Not all protocols have a name for the type of devices. This is the corresponding id for the devices
        /// <see cref="ProtocolConstants.TaltetoIO1PhaseHardwareType"/>
        /// </summary>
        public const string HardwareTypeIdConst                         = "HardwareTypeId";
        /// <summary>
        /// Software version of the device
        /// </summary>
        public const string SWVersionConst                              = "SWVersion";
        /// <summary>
        /// Hardware revision of the device
        /// </summary>
        public const string HWVersionConst                              = "HWVersion";
        /// <summary>
        /// Bitmask showing the state of the device:
        /// Firmware-Update, Reboot, Error,...
        /// <see cref="OperationState"/>
        /// </summary>
        public const string StateConst                                  = "State";
        /// <summary>
        /// native state of the device
        /// </summary>
        public const string SubStateConst                               = "SubState";
        /// <summary>
        /// Indicates if the device is reachable via unicast
        /// </summary>
        public const string UnicastReachableConst                       = "UnicastReachable";
        /// <summary>
        /// The destination id is used to send messages to a specific device
        /// which IP address is unknown
        /// </summary>
        public const string DestinationIdConst                          = "DestinationId";
        /// <summary>
        /// Favorite was set but not found in scan - might be switched off.
        /// Will not be saved or scanned anymore with that settings.
        /// </summary>
        public const string IncompleteFavoriteConst                     = "UnscannedFavorite";

        /// <summary>
        /// Additional communication parameters - modbus address.
        /// </summary>
        public const string AdditionalCommunicationParametersConst      = "AdditionalCommunicationParam";

        /// <summary>
        /// The values of DiagnoseState by the colour the device graphic shows (ProtocolConstants.DiagnoseOverviewImage).
        /// </summary>
        public static class DiagState
        {
            public const int green = (int)ProtocolConstants.DiagnoseOverviewImage.DiagnoseNotSupported;
            public const int yellow = (int)ProtocolConstants.DiagnoseOverviewImage.DiagnoseWarning;
            public const int red = (int)ProtocolConstants.DiagnoseOverviewImage.DiagnoseError;
            public const int blue = (int)ProtocolConstants.DiagnoseOverviewImage.DiagnoseInformation;
            public const int turquoise = (int)ProtocolConstants.DiagnoseOverviewImage.DiagnoseUndefined;
            public const int brightgreen = (int)ProtocolConstants.DiagnoseOverviewImage.DiagnoseFinished;
        }

        /// <summary>
        /// Diagnosis State Enum Offset
        /// </summary>
        public const int DiagnoseImageListOffset = 9;

        /// <summary>
        /// Favorite State Enum Offset
        /// </summary>
        public const int FavoriteImageListOffset = 15;

        /// <summary>
        /// Event if ConnectionState of the device changed
        /// </summary>
        public event EventHandler<EventArgs> ConnectionStateChanged;

        /// <summary>
        /// Event if DiagnoseState of the device changed
        /// </summary>
        public event EventHandler<EventArgs> DiagnoseStateChanged;

        /// <summary>
        /// Event if favorite state of the device changed
        /// </summary>
        public event EventHandler<EventArgs> FavoriteStateChanged;

        /// <summary>
        /// Event if SupportedCommands of the device changed
        /// </summary>
        public event EventHandler<EventArgs> SupportedCommandsChanged;

        /// <summary>
        /// Device state as bit flags
        /// <see cref="ConnectionChecker.DeviceState"/>
        /// <see cref="IsConnectable"/>
        /// </summary>
        public int DeviceState
        {
            get { return this[DeviceStateConst].Value.IntValue; }
            internal set { this[DeviceStateConst].Value = value; }
        }

        /// <summary>
        /// Display name of the device
        /// </summary>
        public string DeviceName
        {
            get { return this[DeviceNameConst].Value.StringValue; }
            set { this[DeviceNameConst].Value = value; }
        }

        /// <summary>
        /// How the IP configuration is kept
        /// </summary>
        public IPAddressConfig AddressType
        {
            // Passing the value through byte keeps only the low 8 bits before the cast to
            // IPAddressConfig.
            get { return (IPAddressConfig)(byte)this[AddressTypeConst].Value.IntValue; }
            set { this[AddressTypeConst].Value = (int)value; }
        }

        /// <summary>
        /// Current IP Address of the device
        /// </summary>
        public string Address
        {
            // The address is kept as an int and shown in dotted IP format.
            get { return this[AddressConst].Value.ToString(VariantFormat.IpFormat); }
            // The text is parsed as an IP into an int, the form the getter formats back.
            set { this[AddressConst].Value = Variant.Parse(value, VariantFormat.IpFormat, typeof(int)); }
        }

        /// <summary>
        /// Subnet mask of the device
        /// </summary>
        public string Subnetmask
        {
            get { return this[SubnetmaskConst].Value.ToString(VariantFormat.IpFormat); }
            set { this[SubnetmaskConst].Value = Variant.Parse(value, VariantFormat.IpFormat, typeof(int)); }
        }

        /// <summary>
        /// Get the display string of the device type. If the device type is not set tries to return 
        /// the value of the device type
        /// </summary>
        public string DeviceTypeDisplayName
        {
            get
            {
                // Falls back to DeviceType when the display name member is missing or empty.
                if(Members.Contains(DeviceTypeDisplayNameConst) && !string.IsNullOrEmpty(this[DeviceTypeDisplayNameConst].Value.StringValue))
                {
                    return this[DeviceTypeDisplayNameConst].Value.StringValue;
                }
                else
                {
                    return DeviceType;
                }
            }
            internal set
            {
                this[DeviceTypeDisplayNameConst].Value = value;
            }
        }

        /// <summary>
        /// Device type
        /// Example: VAEM-L1-S-8-80
        /// </summary>
        public string DeviceType
        {
            get { return this[DeviceTypeConst].Value.StringValue; }
            internal set { this[DeviceTypeConst].Value = value; }
        }

        /// <summary>
        /// Firmware version containing Revision + Build number
        /// Example: 4.25.1234
        /// </summary>
        public string FirmwareVersion
        {
            get { return AppVersion; }
        }

        /// <summary>
        /// Firmware version containing Revision + Build number
        /// Example: 4.25.1234
        /// </summary>
        public string AppVersion
        {
            get { return this[AppVersionConst].Value.StringValue; }
            internal set { this[AppVersionConst].Value = value; }
        }

        /// <summary>
        /// Physical-Address of the device
        /// </summary>
        public string MAC
        {
            // The MAC is uppercased on both read and write, so comparisons of MAC strings, as in
            // the clone lookup, don't depend on case.
            get { return this[MACConst].Value.StringValue.ToUpperInvariant(); }
            internal set { this[MACConst].Value = value.ToUpperInvariant(); }
        }

        /// <summary>
        /// Serial-Number of the device
        /// </summary>
        public string SerialNumber
        {
            get { return this[SerialNumberConst].Value.StringValue; }
            internal set { this[SerialNumberConst].Value = value; }
        }

        /// <summary>
        /// Basically the typecode to identify the device in some protocols
        /// </summary>
        public string ProductKey
        {
            get { return this[ProductKeyConst].Value.StringValue; }
            internal set { this[ProductKeyConst].Value = value; }
        }

        /// <summary>
        /// Encoded partnumber and additional parameters
        /// where the type code is stored
        /// </summary>
        public string PartNumber
        {
            get { return this[PartNumberConst].Value.StringValue; }
            internal set { this[PartNumberConst].Value = value; }
        }
        /// <summary>
        /// Context ID where the type-code is stored
        /// </summary>
        public string NOC
        {
            get { return this[NOCConst].Value.StringValue; }
            internal set { this[NOCConst].Value = value; }
        }

        /// <summary>
        /// Software version of the device
        /// </summary>
        public string SWVersion
        {
            get { return this[SWVersionConst].Value.StringValue; }
            internal set { this[SWVersionConst].Value = value; }
        }

        /// <summary>
        /// Hardware revision of the device
        /// </summary>
        public string HWVersion
        {
            get { return this[HWVersionConst].Value.StringValue; }
            internal set { this[HWVersionConst].Value = value; }
        }

        /// <summary>
        /// Not all protocols have a name for the type of devices. This is the corresponding id for the devices
        /// <see cref="ProtocolConstants.TaltetoIO1PhaseHardwareType"/>
        /// </summary>
        public uint HardwareTypeId
        {
            get { return this[HardwareTypeIdConst].Value.UIntValue; }
            internal set { this[HardwareTypeIdConst].Value = value; }
        }

        /// <summary>
        /// Name of the method for communication
        /// </summary>
        public string ProtocolName
        {
            get { return this[ProtocolNameConst].Value.StringValue; }
            internal set { this[ProtocolNameConst].Value = value; }
        }

        /// <summary>
        /// Get information about the current device state
        /// </summary>
        public OperationState State
        {
            get { return (OperationState)this[StateConst].Value.UIntValue; }
            internal set { this[StateConst].Value = (uint)value; }
        }

        /// <summary>
        /// Native device state
        /// </summary>
        public uint SubState
        {
            get { return this[SubStateConst].Value.UIntValue; }
            internal set { this[SubStateConst].Value = value; }
        }

        /// <summary>
        /// Indicates if the device is reachable via unicast
        /// </summary>
        public bool UnicastReachable
        {
            get { return this[UnicastReachableConst].Value.BoolValue; }
            internal set { this[UnicastReachableConst].Value = value; }
        }

        /// <summary>
        /// Diagnosis status based on packtet information.
        /// If active, the device will be merged with the status diagnose overview
        /// </summary>
        public int DiagnoseState
        {
            // The stored value is shifted by DiagnoseImageListOffset, so the public value 4 is
            // kept as 13. The setter adds the same offset, which keeps get and set symmetric.
            get { return this[DiagnoseStateConst].Value.IntValue - DiagnoseImageListOffset; }
            // Callers pass the unshifted state. The offset is added here only, so never pre-add
            // it.
            internal set { this[DiagnoseStateConst].Value = value + DiagnoseImageListOffset; }
        }

        /// <summary>
        /// If true, the ScanInformationVar is listed as favorite
        /// </summary>
        public bool IsFavorite
        {
            // The stored value is FavoriteImageListOffset (15) for "not favorite" and 16 for
            // "favorite". Subtracting the offset and testing > 0 maps 15 to false and 16 to true.
            get { return this[FavoriteConst].Value.IntValue - FavoriteImageListOffset > 0; }
            set
            {
                // Returning early when nothing changes also ends the propagation in
                // OnFavoriteStateChanged. Attached vars usually link back to this one, and their
                // setter stops here instead of bouncing the value back and forth.
                if (IsFavorite == value) return;
                // Writes 15 or 16, the same encoding the getter decodes and Init starts from.
                this[FavoriteConst].Value = (value ? 1 : 0) + FavoriteImageListOffset;

                // Runs only after the stored value has changed, so handlers and attached vars read
                // the new state.
                OnFavoriteStateChanged();
            }
        }

        /// <summary>
        /// The destination id is used to send messages to a specific device
        /// which IP address is unknown
        /// </summary>
        public byte[] DestinationId
        {
            get
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                // With no explicit destination id, the result is the ASCII bytes of the uppercase
                // MAC text, not a hex decode of it. Its length therefore follows the MAC string
                // length.
                return string.IsNullOrEmpty(this[DestinationIdConst].Value.StringValue)
                    ? encoding.GetBytes(MAC)
                    : StringToByteArray(this[DestinationIdConst].Value.StringValue);
            }
            // Stored as a hex string without separators, which StringToByteArray reads back.
            internal set { this[DestinationIdConst].Value = ByteArrayToString(value); }
        }

        /// <summary>
        /// Favorite was set but not found in scan - might be switched off.
        /// Will not be saved or scanned anymore with that settings.
        /// </summary>
        public bool IsIncompleteFavorite
        {
            get { return this[IncompleteFavoriteConst].Value.BoolValue; }
            internal set { this[IncompleteFavoriteConst].Value = value; }
        }

        /// <summary>
        /// Links the device to a <see cref="IDeviceType"/>
        /// </summary>
        public IDeviceType DeviceTypeAttached { get; internal set; }

        /// <summary>
        /// Returns if the device was scanned and the information is loaded
        /// through live-scan.
        /// </summary>
        public bool IsScanned { get; internal set; }

        /// <summary>
        /// Checks if the device is usable to start connection process
        /// <see cref="DeviceState"/>
        /// </summary>
        public bool IsConnectable
        {
            get
            {
                // Only bit 0 of DeviceState decides connectability, so 1 and 3 are both
                // connectable.
                return (DeviceState & 1) == 1;
            }
        }

        /// <summary>
        /// Indicates if DestId is set
        /// </summary>
        public bool IsDestinationIdSet
        {
            get
            {
                // True as soon as one byte is nonzero. An empty array or one of only zeros gives
                // false.
                for (int i = 0; i < DestinationId.Length; i++)
                    if (DestinationId[i] != 0)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Local bond adapter used for communication with
        /// this device
        /// </summary>
        public IPAddress LocalBoundAdapter
        {
            get;
            internal set;
        }

        /// <summary>
        /// Local bond adapter used for communication with
        /// this device.
        /// </summary>
        public IPAddress[] LocalBoundAdapters
        {
            get
            {
                // Returns null rather than an empty array when no adapter is bound.
                return LocalBoundAdapter != null ? new IPAddress[] { LocalBoundAdapter } : null;
            }
        }

        /// <summary>
        /// Device Image - Access very fast
        /// </summary>
        public Image DeviceImage
        {
            get
            {
                // Needs DeviceTypeAttached to be set. It is copied on clone but never assigned in
                // Init.
                return DeviceTypeAttached.Image600x400(this).Image;
            }
        }

        /// <summary>
        /// Links other ScanInformationVar objects to the current one (i.e. BICO Controller Link, IO-Link Devices)
        /// </summary>
        public List<ScanInformationVar> AttachedScanInformationVars { get; set; }

        /// <summary>
        /// Source this instance was cloned from, if any
        /// </summary>
        private ScanInformationVar cloneSource;

        /// <summary>
        /// Initializes a new instance of the ScanInformationVar class
        /// </summary>
        public ScanInformationVar()
            : this("scanInfo")
        {
        }


        /// <summary>
        /// Initializes a new instance of the ScanInformationVar class
        /// </summary>
        public ScanInformationVar(uint hardwareTypeId)
            : this("scanInfo")
        {
            // Set after Init has created the members, since the setter indexes
            // HardwareTypeIdConst.
            this.HardwareTypeId = hardwareTypeId;
        }

        /// <summary>
        /// Initializes a new instance of the ScanInformationVar class with the specified name
        /// </summary>
        /// <param name="name">Name of the instance</param>
        public ScanInformationVar(string name)
            : base(name)
        {
            Init();
        }

        /// <summary>
        /// Initializes a new instance of the ScanInformationVar as a clone of the source. This creates also a restartable clone of all <see cref="ScanInformationVar.AttachedScanInformationVars"/>
        /// </summary>
        public ScanInformationVar(ScanInformationVar source, bool beginInit, bool excludeExpressions)
            : this(source, null, beginInit, excludeExpressions)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ScanInformationVar as a clone of the source. 
        /// </summary>
        /// <param name="clonedScanInfoVars">Contains a list of all clones that have already been created. With this list we can prevent
        /// creating clone duplicates for <see cref="ScanInformationVar.AttachedScanInformationVars"/>
        /// </param>
        private ScanInformationVar(ScanInformationVar source, List<ScanInformationVar> clonedScanInfoVars, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {

            // One list is shared by the whole recursive clone. A device reached twice through
            // attachments is cloned once, and cycles between attached vars end.
            if (clonedScanInfoVars == null)
                clonedScanInfoVars = new List<ScanInformationVar>();

            AttachedScanInformationVars = new List<ScanInformationVar>();
            DeviceTypeAttached = source.DeviceTypeAttached;
            cloneSource = source;
            // Registered before the attached vars are walked, so a var that links back to this
            // source finds this clone instead of starting a new one.
            clonedScanInfoVars.Add(this);

            //recursively create a clone of all attached ScanInformationVars
            //We need the clone to create a working ScanWorker and ExportWorker
            foreach (var attachedInfoVar in source.AttachedScanInformationVars)
            {
                ScanInformationVar newScanInfoVar = null;
                foreach (var clonedInfoVar in clonedScanInfoVars)
                {
                    // An existing clone is reused when it was made from this source, or when both
                    // the runtime type and the MAC match.
                    if (clonedInfoVar.cloneSource == attachedInfoVar
                        || (clonedInfoVar.GetType() == attachedInfoVar.GetType() && clonedInfoVar.MAC == attachedInfoVar.MAC))
                    {
                        newScanInfoVar = clonedInfoVar;
                    }

                }

                if (newScanInfoVar == null)
                    newScanInfoVar = new ScanInformationVar(attachedInfoVar, clonedScanInfoVars, false, false);

                AttachedScanInformationVars.Add(newScanInfoVar);
            }

            // Set after the members are copied, matching the state Init leaves behind.
            Fixed = true;
            DefaultSaveData = false;
        }

        /// <summary>
        /// Method to initialize a <see cref="ScanInformationVar"/> instance
        /// </summary>
        protected virtual void Init()
        {
            AttachedScanInformationVars = new List<ScanInformationVar>();
            Add(new StringVar(ProtocolNameConst));
            // Runtime states such as connection, diagnosis, reachability and favorite use
            // SaveModes.Never, so they are not saved with the rest of the data.
            Add(new IntVar(DeviceStateConst) { SaveMode = Variable.SaveModes.DontSave });
            Add(new IntVar(AddressTypeConst));
            Add(new StringVar(DeviceNameConst));
            Add(new IntVar(AddressConst));
            Add(new IntVar(SubnetmaskConst));
            Add(new StringVar(DeviceTypeConst));
            Add(new StringVar(DeviceTypeDisplayNameConst));
            Add(CreateVersionVar(AppVersionConst));
            Add(new StringVar(MACConst));
            Add(new StringVar(SerialNumberConst));
            Add(new StringVar(ProductKeyConst));
            Add(new StringVar(PartNumberConst));
            Add(new StringVar(NOCConst));
            Add(new IntVar(HardwareTypeIdConst));
            Add(new IntVar(StateConst));
            Add(new IntVar(SubStateConst));
            Add(CreateVersionVar(SWVersionConst));
            Add(CreateVersionVar(HWVersionConst));
            Add(new StringVar(DestinationIdConst));
            Add(new BoolVar(IncompleteFavoriteConst));
            Add(new IntVar(DiagnoseStateConst) { SaveMode = Variable.SaveModes.DontSave });
            Add(new BoolVar(UnicastReachableConst) { SaveMode = Variable.SaveModes.DontSave });
            Add(new IntVar(FavoriteConst) { SaveMode = Variable.SaveModes.DontSave });
            // Sets the raw value to the offset itself, which decodes as "not favorite" without
            // raising FavoriteStateChanged.
            this[FavoriteConst].Value = FavoriteImageListOffset;
            // Goes through the property, so the offset is added and the stored value reflects
            // DiagnoseFinished.
            DiagnoseState = (int)ProtocolConstants.DiagnoseOverviewImage.DiagnoseFinished;
            // Set once all members have been added.
            Fixed = true;
            DefaultSaveData = false;
            LocalBoundAdapter = null;
        }

        /// <summary>
        /// Overridable so derived vars can supply their own version member type.
        /// </summary>
        protected virtual VersionVar CreateVersionVar(string name)
        {
            return new VersionVar(name);
        }

        #region Methods

        /// <summary>
        /// Calls IPUpdate protocol to set device IP settings
        /// </summary>
        /// <param name="ipAddress">the new ip address</param>
        /// <param name="subnetmask">the new subnet mask</param>
        /// <param name="gateway">the new gateway</param>
        /// <param name="dns">the new dns</param>
        /// <param name="dhcp">use dhcp or static settings</param>
        /// <param name="pwd">optional password (may throw an error)</param>
        public virtual void UpdateIP(string ipAddress, string subnetmask, string gateway, string dns, bool dhcp, string pwd)
        {
        }

        /// <summary>
        /// Calls IPUpdate protocol to set device IP settings
        /// </summary>
        /// <param name="name">new display name for the device</param>
        public virtual void UpdateDeviceName(string name)
        {
            DeviceName = name;
        }

        /// <summary>
        /// Reads two hex characters per byte, so "0A1B" gives { 0x0A, 0x1B }. Upper and lower case
        /// digits are both accepted by Convert.ToByte with base 16.
        /// </summary>
        private static byte[] StringToByteArray(string hex)
        {
            int numberChars = hex.Length;
            byte[] bytes = new byte[numberChars / 2];
            for (int i = 0; i < numberChars; i += 2) bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// Convert byte array to string
        /// </summary>
        /// <param name="ba">byte array representing the input</param>
        /// <returns>string from input</returns>
        public static string ByteArrayToString(byte[] ba)
        {
            // BitConverter yields "0A-1B". Dropping the dashes gives "0A1B", the form
            // StringToByteArray expects.
            string hex = BitConverter.ToString(ba);
            return hex.Replace("-", "");
        }

        /// <summary>
        /// Builds a list with all display strings contained in the device
        /// (all manual-names of all received objects)
        /// </summary>
        /// <param name="scanInfoVar">Contains the device to get the display string from.</param>
        /// <param name="console">Show human readable format</param>
        /// <param name="appendendScanInfoVars">A list containing all VarInfoObjects that are appended.</param>
        private string GetDisplayStringRecursive(ScanInformationVar scanInfoVar, bool console, List<ScanInformationVar> appendendScanInfoVars)
        {
            StringBuilder outputString = new StringBuilder(scanInfoVar.GetInternalDisplayString(console));

            //If the ps has already been appended we return and thus preventing infinite look.
            if (appendendScanInfoVars.Contains(scanInfoVar))
                return string.Empty;

            appendendScanInfoVars.Add(scanInfoVar);

            // Attached vars not filled by a live scan are left out of the text.
            foreach (ScanInformationVar attachedVarInfo in scanInfoVar.AttachedScanInformationVars)
            {
                if (!attachedVarInfo.IsScanned)
                    continue;

                string attachedInfoDisplayString = GetDisplayStringRecursive(attachedVarInfo, console, appendendScanInfoVars);
                if (attachedInfoDisplayString != string.Empty)
                {
                    outputString.Append("\r\n\r\n");
                    outputString.Append(attachedInfoDisplayString);
                    // Passing the visited list down keeps a device from being printed twice when
                    // several devices point at it.
                    appendendScanInfoVars.Add(attachedVarInfo);
                }
            }

            return outputString.ToString();
        }

        /// <summary>
        /// Returns specific string with detailed information about the DeviceInfo (something like "get-ip-info")
        /// These string is used to parse detailed information for each
        /// accepted device protocol to show all information in a
        /// device properties panel
        /// </summary>
        /// <param name="console">internal either used for console or normal GUI</param>
        /// <returns>the display string</returns>
        public string GetDisplayString(bool console)
        {
            // Every call starts with a fresh visited list, so results don't depend on earlier
            // calls.
            return GetDisplayStringRecursive(this, console, new List<ScanInformationVar>());
        }

        public virtual string DisplayName()
        {
            return !string.IsNullOrEmpty(DeviceName) && !string.IsNullOrEmpty(MAC) ? string.Format("{0} ({1})", DeviceName, MAC) : Address;
        }

        /// <summary>
        /// Attach another ScanInfoVar to the current one. We recursively update all attached ScanInfoVars.
        /// </summary>
        /// <param name="scanInfoVar">vari to attach</param>
        public void Attach(ScanInformationVar scanInfoVar)
        {
            // Only vars filled by a live scan are linked.
            if (!scanInfoVar.IsScanned)
                return;

            // a ScanInfoVar can't have the same type as the device's
            // that is scanned with.
            if (this.GetType() == scanInfoVar.GetType())
                return;

            // At most one attached var per runtime type. A second var of a type already present is
            // ignored.
            foreach (var attachedInfoVar in AttachedScanInformationVars)
            {
                // just keep one class instance per script
                if (attachedInfoVar.GetType() == scanInfoVar.GetType())
                    return;
            }

            AttachedScanInformationVars.Add(scanInfoVar);

            // Every var already attached is linked to the new one as well, so all of them end up
            // knowing each other. The type checks above stop the mutual calls from recursing
            // without end.
            foreach (var attachedInfo in AttachedScanInformationVars)
            {
                if (attachedInfo != scanInfoVar)
                    attachedInfo.Attach(scanInfoVar);
            }

            // Makes the link two-way. The call returns early because the new var's type is either
            // already in that list, or this var is not scanned.
            scanInfoVar.Attach(this);
        }

        /// <summary>
        /// Property for getting the device IPAddress
        /// </summary>
        public IPAddress IPAddress
        {
            // IPAddress.Parse throws when Address does not hold valid IP text.
            get { return IPAddress.Parse(this.Address); }
        }

        public virtual void SetConnectionState(ConnectionChecker.DeviceState state, IPAddress current, IPAddress scanned)
        {
            var newState = (int)state;

            // When both addresses are set, not IPAddress.Any and equal as text, bit 1 is added on
            // top of the state. For example, state 1 becomes 3. IsConnectable only tests bit 0, so
            // it is unaffected.
            if (current != null && scanned != null
                && !current.Equals(IPAddress.Any) && !scanned.Equals(IPAddress.Any)
                && current.ToString() == scanned.ToString()) newState += 2;

            // Compares the resulting value, including the +2, against the stored one.
            var stateChanged = DeviceState != newState;

            DeviceState = newState;

            // The event fires only when the resulting value differs from the stored one.
            if (stateChanged)
            {
                OnConnectionStateChanged();
            }
        }

        /// <summary>
        /// Launches the SupportedCommandsChanged event
        /// </summary>
        protected void OnSupportedCommandsChanged()
        {
            SupportedCommandsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Launches the DiagnosisOverview changed event
        /// </summary>
        protected void OnDiagnoseStateChanged(DiagnoseOverview overview)
        {
            // Stores the state before raising the event, so handlers read the new value.
            DiagnoseState = (int)DiagnosisOverview.GetDiagnoseState(overview);
            DiagnoseStateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Launches the ConnectionStateChanged event
        /// </summary>
        private void OnConnectionStateChanged()
        {
            ConnectionStateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Launches the FavoriteStateChanged event
        /// </summary>
        private void OnFavoriteStateChanged()
        {
            // Pushes the favorite flag to every attached var. Each of them returns early once it
            // already holds the value, so linked devices don't loop.
            foreach (ScanInformationVar info in AttachedScanInformationVars)
                info.IsFavorite = this.IsFavorite;
            FavoriteStateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Indicates o the device is the same device
        /// </summary>
        /// <param name="compareInfo">the compare info</param>
        /// <returns>if devices are the same</returns>
        public bool IsSameDevice(ScanInformationVar compareInfo)
        {
            // Devices compare by destination id bytes only. Null on either side counts as not the
            // same device.
            if (compareInfo == null || compareInfo.DestinationId == null)
                return false;

            if (DestinationId == null)
                return false;

            // Different lengths can never match, for example a MAC-text fallback against a shorter
            // hex-decoded id.
            if (compareInfo.DestinationId.Length != DestinationId.Length)
                return false;

            for (int i = 0; i < DestinationId.Length; i++)
                if (DestinationId[i] != compareInfo.DestinationId[i])
                    return false;

            return true;
        }

        #endregion

        /// <summary>
        /// Var representation of a firmware version containing Revision + Build number.
        /// Replaced StringVar, since comparison of firmware versions is unwanted behavior
        /// for StringVar.
        /// </summary>
        protected class VersionVar : StringVar
        {
            /// <summary>
            /// Initializes a new instance of the VersionVar class with the specified name
            /// </summary>
            /// <param name="name">Name of the instance</param>
            public VersionVar(string name)
                : base(name)
            {
            }

            protected VersionVar(VersionVar source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Default comparison method inheritance causes problems with
            /// firmware versions. Unwanted behavior is for example:
            /// "4.25.1000" > "4.25.999"
            /// </summary>
            public override int CompareTo(Variable var)
            {
                // Compares with ordinal string rules against the other var's string value.
                return String.Compare(Value, var.Value.StringValue, StringComparison.Ordinal);
            }
        }
    }

    public class ScannedDeviceEventArgs
    {
        public ScanInformationVar Device { get; private set; }
        public ScannedDeviceEventArgs(ScanInformationVar device)
        {
            Device = device;
        }
    }
}
