/*
 * Gives the CMMO-ST translation table a fixed set of localized text entries as read-only
 * TranslationItem properties, added to what DrivesTranslationTable already offers. The entries
 * cover drive-database values (guidance, drive system, drive type, fieldbus protocol), the IP
 * configuration and IP status dialogs, the configuration wizard buttons, editability controls, the
 * configuration info panel, numbered device errors, communication return codes and FHPP objects.
 * Every getter returns one private field of the same class and does nothing else: no lookup, no
 * lazy creation, no caching and no fallback text. None of the getters assigns its field, so each
 * field must be set before its property is read, or callers get the field's default value.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt;

// ReSharper disable once CheckNamespace
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// Translation table for CMMO-ST
    /// </summary>
    /// <seealso cref="Zallevia.TORNETOR.PlugInBase.Drives.DrivesTranslationTable" />
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        #region Guidance

        /// <summary>
        /// Guidance group, twelve entries: four guide or bearing kinds, then eight construction
        /// variants with the Construction prefix. Each property's name differs from its field's
        /// name only in the case of the first letter. Because the getter names its field directly,
        /// renaming one without the other stops the class from compiling. Renaming the public
        /// property also changes the name callers use.
        /// </summary>
        public TranslationItem DrivesDatabaseGuidanceGuideBallCage
        {
            get
            {
                return this.drivesDatabaseGuidanceGuideBallCage;
            }
        }

        public TranslationItem DrivesDatabaseGuidanceGuideBallRace
        {
            get
            {
                return this.drivesDatabaseGuidanceGuideBallRace;
            }
        }

        /// <summary>
        /// Same pattern as the two entries above: a getter with no logic, so the returned item is
        /// whatever the field holds at the moment of the read.
        /// </summary>
        public TranslationItem DrivesDatabaseGuidanceBallBearing
        {
            get
            {
                return this.drivesDatabaseGuidanceBallBearing;
            }
        }

        public TranslationItem DrivesDatabaseGuidanceBallLining
        {
            get
            {
                return this.drivesDatabaseGuidanceBallLining;
            }
        }

        /// <summary>
        /// The construction variants start here. Order in the source carries no meaning for the
        /// code, since each variant is reached only by its own property name and never by position.
        /// </summary>
        public TranslationItem DrivesDatabaseGuidanceConstructionNoGuidance
        {
            get
            {
                return this.drivesDatabaseGuidanceConstructionNoGuidance;
            }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionStandard
        {
            get
            {
                return this.drivesDatabaseGuidanceConstructionStandard;
            }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionExtended
        {
            get
            {
                return this.drivesDatabaseGuidanceConstructionExtended;
            }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionProtected
        {
            get
            {
                return this.drivesDatabaseGuidanceConstructionProtected;
            }
        }

        /// <summary>
        /// This entry and StandardProtected further down are combined construction names. Each
        /// still has its own field, so its text is set apart from the Extended, Standard and
        /// Protected entries.
        /// </summary>
        public TranslationItem DrivesDatabaseGuidanceConstructionExtendedProtected
        {
            get
            {
                return this.drivesDatabaseGuidanceConstructionExtendedProtected;
            }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionExtra
        {
            get
            {
                return this.drivesDatabaseGuidanceConstructionExtra;
            }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionShort
        {
            get
            {
                return this.drivesDatabaseGuidanceConstructionShort;
            }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionStandardProtected
        {
            get
            {
                return this.drivesDatabaseGuidanceConstructionStandardProtected;
            }
        }
        #endregion

        #region DriveSystem

        /// <summary>
        /// Drive-system group, six entries, from Unkown through SpecialDrive. The property and its
        /// field are both spelled DrivesDatabaseDriveSystemUnkown, so searches and bindings must
        /// use that exact spelling.
        /// </summary>
        public TranslationItem DrivesDatabaseDriveSystemUnkown
        {
            get
            {
                return this.drivesDatabaseDriveSystemUnkown;
            }
        }

        /// <summary>
        /// The remaining drive-system entries are plain field reads. Adding a value to this group
        /// needs both a new field and a new getter of this same form.
        /// </summary>
        public TranslationItem DrivesDatabaseDriveSystemMotorAxisCombination
        {
            get
            {
                return this.drivesDatabaseDriveSystemMotorAxisCombination;
            }
        }

        public TranslationItem DrivesDatabaseDriveSystemAxisMotorUnit
        {
            get
            {
                return this.drivesDatabaseDriveSystemAxisMotorUnit;
            }
        }

        public TranslationItem DrivesDatabaseDriveSystemMotorController
        {
            get
            {
                return this.drivesDatabaseDriveSystemMotorController;
            }
        }

        public TranslationItem DrivesDatabaseDriveSystemDirectDrive
        {
            get
            {
                return this.drivesDatabaseDriveSystemDirectDrive;
            }
        }

        public TranslationItem DrivesDatabaseDriveSystemSpecialDrive
        {
            get
            {
                return this.drivesDatabaseDriveSystemSpecialDrive;
            }
        }

        #endregion

        #region DriveType

        /// <summary>
        /// Drive-type group with three entries: Unkown, Electric and Pneumatic. The first uses the
        /// same Unkown spelling as the drive-system group, but the two are separate properties
        /// backed by separate fields.
        /// </summary>
        public TranslationItem DrivesDatabaseDriveTypeUnkown
        {
            get
            {
                return this.drivesDatabaseDriveTypeUnkown;
            }
        }

        public TranslationItem DrivesDatabaseDriveTypeElectric
        {
            get
            {
                return this.drivesDatabaseDriveTypeElectric;
            }
        }

        public TranslationItem DrivesDatabaseDriveTypePneumatic
        {
            get
            {
                return this.drivesDatabaseDriveTypePneumatic;
            }
        }

        #endregion

        #region FieldbusProtocol

        /// <summary>
        /// Fieldbus-protocol group, eight entries. None comes first, then CANopen, EtherCAT,
        /// EthernetIP, IOLink, Profibus and Profinet, then DigitalIO. The protocol names appear in
        /// the identifiers exactly as written here, including the casing of CANopen and EtherCAT.
        /// </summary>
        public TranslationItem DrivesDatabaseFieldbusProtocolNone
        {
            get
            {
                return this.drivesDatabaseFieldbusProtocolNone;
            }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolCANopen
        {
            get
            {
                return this.drivesDatabaseFieldbusProtocolCANopen;
            }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolEtherCAT
        {
            get
            {
                return this.drivesDatabaseFieldbusProtocolEtherCAT;
            }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolEthernetIP
        {
            get
            {
                return this.drivesDatabaseFieldbusProtocolEthernetIP;
            }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolIOLink
        {
            get
            {
                return this.drivesDatabaseFieldbusProtocolIOLink;
            }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolProfibus
        {
            get
            {
                return this.drivesDatabaseFieldbusProtocolProfibus;
            }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolProfinet
        {
            get
            {
                return this.drivesDatabaseFieldbusProtocolProfinet;
            }
        }

        /// <summary>
        /// DigitalIO sits in the fieldbus group, next to the network protocols, and is reached the
        /// same way as they are.
        /// </summary>
        public TranslationItem DrivesDatabaseFieldbusProtocolDigitalIO
        {
            get
            {
                return this.drivesDatabaseFieldbusProtocolDigitalIO;
            }
        }

        #endregion

        #region IP-Configuration-Dialog

        /// <summary>
        /// IP configuration dialog texts, sixteen entries in all: title and description, the
        /// address-mode choices (DHCP, automatic, manual), the address fields, status and hint, the
        /// three buttons, and three validation messages.
        /// </summary>
        public TranslationItem IpConfigurationDialogTitle
        {
            get
            {
                return this.ipConfigurationDialogTitle;
            }
        }

        public TranslationItem IpConfigurationDialogDescription
        {
            get
            {
                return this.ipConfigurationDialogDescription;
            }
        }

        /// <summary>
        /// DHCP, AutomaticIp and ManualIp are three separate entries, one per address-mode choice.
        /// Each is reached only through its own getter.
        /// </summary>
        public TranslationItem IpConfigurationDialogDHCP
        {
            get
            {
                return this.ipConfigurationDialogDHCP;
            }
        }

        public TranslationItem IpConfigurationDialogAutomaticIp
        {
            get
            {
                return this.ipConfigurationDialogAutomaticIp;
            }
        }

        public TranslationItem IpConfigurationDialogManualIp
        {
            get
            {
                return this.ipConfigurationDialogManualIp;
            }
        }

        /// <summary>
        /// Address, subnet mask and default gateway labels for the configuration dialog. The status
        /// dialog below has entries with the same suffixes, but they are different properties
        /// backed by different fields.
        /// </summary>
        public TranslationItem IpConfigurationDialogIpAddress
        {
            get
            {
                return this.ipConfigurationDialogIpAddress;
            }
        }

        public TranslationItem IpConfigurationDialogSubnetMask
        {
            get
            {
                return this.ipConfigurationDialogSubnetMask;
            }
        }

        public TranslationItem IpConfigurationDialogDefaultGateway
        {
            get
            {
                return this.ipConfigurationDialogDefaultGateway;
            }
        }

        public TranslationItem IpConfigurationDialogStatus
        {
            get
            {
                return this.ipConfigurationDialogStatus;
            }
        }

        public TranslationItem IpConfigurationDialogHint
        {
            get
            {
                return this.ipConfigurationDialogHint;
            }
        }

        /// <summary>
        /// Button captions for the configuration dialog: OK, Cancel and Help. The wizard and the
        /// status dialog each expose their own button entries and do not reuse these properties.
        /// </summary>
        public TranslationItem IpConfigurationDialogOK
        {
            get
            {
                return this.ipConfigurationDialogOK;
            }
        }

        public TranslationItem IpConfigurationDialogCancel
        {
            get
            {
                return this.ipConfigurationDialogCancel;
            }
        }

        public TranslationItem IpConfigurationDialogHelp
        {
            get
            {
                return this.ipConfigurationDialogHelp;
            }
        }

        /// <summary>
        /// Three validation texts whose names contain ErrorProvider: an invalid IP address, an
        /// invalid subnet mask, and the same-subnet check. They are exposed exactly like the label
        /// texts and make no choice about when they are shown.
        /// </summary>
        public TranslationItem IpConfigurationDialogErrorProviderInvalidIpAddress
        {
            get
            {
                return this.ipConfigurationDialogErrorProviderInvalidIpAddress;
            }
        }

        public TranslationItem IpConfigurationDialogErrorProviderInvalidSubnetMask
        {
            get
            {
                return this.ipConfigurationDialogErrorProviderInvalidSubnetMask;
            }
        }

        /// <summary>
        /// Last entry of the configuration-dialog group. Its name ends in SameSubnetValidator
        /// rather than in an Invalid… form like the two before it.
        /// </summary>
        public TranslationItem IpConfigurationDialogErrorProviderSameSubnetValidator
        {
            get
            {
                return this.ipConfigurationDialogErrorProviderSameSubnetValidator;
            }
        }

        #endregion

        #region IP-Status-Dialog

        /// <summary>
        /// IP status dialog texts, eleven entries: title, connection state, address type, the three
        /// address fields, the three address-mode names, and Close and Help. This dialog has a
        /// Close entry where the configuration dialog has OK and Cancel.
        /// </summary>
        public TranslationItem IpStatusDialogTitle
        {
            get
            {
                return this.ipStatusDialogTitle;
            }
        }

        public TranslationItem IpStatusDialogConnectionState
        {
            get
            {
                return this.ipStatusDialogConnectionState;
            }
        }

        public TranslationItem IpStatusDialogAddressType
        {
            get
            {
                return this.ipStatusDialogAddressType;
            }
        }

        public TranslationItem IpStatusDialogIpAddress
        {
            get
            {
                return this.ipStatusDialogIpAddress;
            }
        }

        public TranslationItem IpStatusDialogSubnetMask
        {
            get
            {
                return this.ipStatusDialogSubnetMask;
            }
        }

        public TranslationItem IpStatusDialogDefaultGateway
        {
            get
            {
                return this.ipStatusDialogDefaultGateway;
            }
        }

        /// <summary>
        /// The status dialog's address-mode names mirror those of the configuration dialog. They
        /// are still independent getters on their own fields, so one group's texts are read
        /// separately from the other's.
        /// </summary>
        public TranslationItem IpStatusDialogDHCP
        {
            get
            {
                return this.ipStatusDialogDHCP;
            }
        }

        public TranslationItem IpStatusDialogAutomaticIp
        {
            get
            {
                return this.ipStatusDialogAutomaticIp;
            }
        }

        public TranslationItem IpStatusDialogManualIp
        {
            get
            {
                return this.ipStatusDialogManualIp;
            }
        }

        public TranslationItem IpStatusDialogClose
        {
            get
            {
                return this.ipStatusDialogClose;
            }
        }

        public TranslationItem IpStatusDialogHelp
        {
            get
            {
                return this.ipStatusDialogHelp;
            }
        }

        #endregion

        #region Configuration-Wizard-Dialog

        /// <summary>
        /// Configuration wizard button captions, six entries: OK, Back, Next, Finish, Cancel and
        /// Help. Each is a direct field read with no dependence on wizard state.
        /// </summary>
        public TranslationItem WizardDialogOK
        {
            get
            {
                return this.wizardDialogOK;
            }
        }

        public TranslationItem WizardDialogBack
        {
            get
            {
                return this.wizardDialogBack;
            }
        }

        public TranslationItem WizardDialogNext
        {
            get
            {
                return this.wizardDialogNext;
            }
        }

        public TranslationItem WizardDialogFinish
        {
            get
            {
                return this.wizardDialogFinish;
            }
        }

        public TranslationItem WizardDialogCancel
        {
            get
            {
                return this.wizardDialogCancel;
            }
        }

        public TranslationItem WizardDialogHelp
        {
            get
            {
                return this.wizardDialogHelp;
            }
        }

        #endregion

        #region EditabilityUserControl

        /// <summary>
        /// Editability control texts, six entries in two matching sets of three. The first three
        /// are labels (enable edit, disable edit, default values). The last three are tooltips with
        /// the same suffixes. A new action here would need both a label entry and a ToolTip entry
        /// to keep the sets matched.
        /// </summary>
        public TranslationItem EditabilityUserControlEnableEdit
        {
            get
            {
                return this.editabilityUserControlEnableEdit;
            }
        }

        public TranslationItem EditabilityUserControlDisableEdit
        {
            get
            {
                return this.editabilityUserControlDisableEdit;
            }
        }

        public TranslationItem EditabilityUserControlDefaultValues
        {
            get
            {
                return this.editabilityUserControlDefaultValues;
            }
        }

        /// <summary>
        /// The tooltip counterparts begin here. Each pairs with the label entry of the same suffix
        /// above, but only by name; nothing in the code links the two.
        /// </summary>
        public TranslationItem EditabilityUserControlToolTipEnableEdit
        {
            get
            {
                return this.editabilityUserControlToolTipEnableEdit;
            }
        }

        public TranslationItem EditabilityUserControlToolTipDisableEdit
        {
            get
            {
                return this.editabilityUserControlToolTipDisableEdit;
            }
        }

        public TranslationItem EditabilityUserControlToolTipDefaultValues
        {
            get
            {
                return this.editabilityUserControlToolTipDefaultValues;
            }
        }

        #endregion

        #region ConfigurationInfoPanel

        /// <summary>
        /// Configuration info panel texts, three entries: no configuration, invalid configuration,
        /// and a Create entry.
        /// </summary>
        public TranslationItem ConfigurationInfoPanelNoConfiguration
        {
            get
            {
                return this.configurationInfoPanelNoConfiguration;
            }
        }

        public TranslationItem ConfigurationInfoPanelInvalidConfiguration
        {
            get
            {
                return this.configurationInfoPanelInvalidConfiguration;
            }
        }

        public TranslationItem ConfigurationInfoPanelCreate
        {
            get
            {
                return this.configurationInfoPanelCreate;
            }
        }

        #endregion

        #region DeviceErrorsView
        /// <summary>
        /// Device error texts numbered DeviceError1 through DeviceError79, with no gaps and no
        /// DeviceError0, each a separate property on a separate field. Callers reach a text only
        /// through the property with that number in its name; nothing here maps a number to an
        /// entry at run time.
        /// </summary>
        public TranslationItem DeviceError1
        {
            get
            {
                return this.deviceError1;
            }
        }
        public TranslationItem DeviceError2
        {
            get
            {
                return this.deviceError2;
            }
        }
        public TranslationItem DeviceError3
        {
            get
            {
                return this.deviceError3;
            }
        }
        public TranslationItem DeviceError4
        {
            get
            {
                return this.deviceError4;
            }
        }
        public TranslationItem DeviceError5
        {
            get
            {
                return this.deviceError5;
            }
        }
        public TranslationItem DeviceError6
        {
            get
            {
                return this.deviceError6;
            }
        }
        public TranslationItem DeviceError7
        {
            get
            {
                return this.deviceError7;
            }
        }
        public TranslationItem DeviceError8
        {
            get
            {
                return this.deviceError8;
            }
        }
        public TranslationItem DeviceError9
        {
            get
            {
                return this.deviceError9;
            }
        }
        public TranslationItem DeviceError10
        {
            get
            {
                return this.deviceError10;
            }
        }
        public TranslationItem DeviceError11
        {
            get
            {
                return this.deviceError11;
            }
        }
        public TranslationItem DeviceError12
        {
            get
            {
                return this.deviceError12;
            }
        }
        public TranslationItem DeviceError13
        {
            get
            {
                return this.deviceError13;
            }
        }
        public TranslationItem DeviceError14
        {
            get
            {
                return this.deviceError14;
            }
        }
        public TranslationItem DeviceError15
        {
            get
            {
                return this.deviceError15;
            }
        }
        public TranslationItem DeviceError16
        {
            get
            {
                return this.deviceError16;
            }
        }
        public TranslationItem DeviceError17
        {
            get
            {
                return this.deviceError17;
            }
        }
        public TranslationItem DeviceError18
        {
            get
            {
                return this.deviceError18;
            }
        }
        public TranslationItem DeviceError19
        {
            get
            {
                return this.deviceError19;
            }
        }
        public TranslationItem DeviceError20
        {
            get
            {
                return this.deviceError20;
            }
        }
        public TranslationItem DeviceError21
        {
            get
            {
                return this.deviceError21;
            }
        }
        public TranslationItem DeviceError22
        {
            get
            {
                return this.deviceError22;
            }
        }
        public TranslationItem DeviceError23
        {
            get
            {
                return this.deviceError23;
            }
        }
        public TranslationItem DeviceError24
        {
            get
            {
                return this.deviceError24;
            }
        }
        public TranslationItem DeviceError25
        {
            get
            {
                return this.deviceError25;
            }
        }
        public TranslationItem DeviceError26
        {
            get
            {
                return this.deviceError26;
            }
        }
        public TranslationItem DeviceError27
        {
            get
            {
                return this.deviceError27;
            }
        }
        public TranslationItem DeviceError28
        {
            get
            {
                return this.deviceError28;
            }
        }
        public TranslationItem DeviceError29
        {
            get
            {
                return this.deviceError29;
            }
        }
        public TranslationItem DeviceError30
        {
            get
            {
                return this.deviceError30;
            }
        }
        public TranslationItem DeviceError31
        {
            get
            {
                return this.deviceError31;
            }
        }
        public TranslationItem DeviceError32
        {
            get
            {
                return this.deviceError32;
            }
        }
        public TranslationItem DeviceError33
        {
            get
            {
                return this.deviceError33;
            }
        }
        public TranslationItem DeviceError34
        {
            get
            {
                return this.deviceError34;
            }
        }
        public TranslationItem DeviceError35
        {
            get
            {
                return this.deviceError35;
            }
        }
        public TranslationItem DeviceError36
        {
            get
            {
                return this.deviceError36;
            }
        }
        public TranslationItem DeviceError37
        {
            get
            {
                return this.deviceError37;
            }
        }
        public TranslationItem DeviceError38
        {
            get
            {
                return this.deviceError38;
            }
        }
        public TranslationItem DeviceError39
        {
            get
            {
                return this.deviceError39;
            }
        }
        public TranslationItem DeviceError40
        {
            get
            {
                return this.deviceError40;
            }
        }
        /// <summary>
        /// The device-error getters continue in strict numeric order. Adding a number means adding
        /// a field and a getter that copy this form.
        /// </summary>
        public TranslationItem DeviceError41
        {
            get
            {
                return this.deviceError41;
            }
        }
        public TranslationItem DeviceError42
        {
            get
            {
                return this.deviceError42;
            }
        }
        public TranslationItem DeviceError43
        {
            get
            {
                return this.deviceError43;
            }
        }
        public TranslationItem DeviceError44
        {
            get
            {
                return this.deviceError44;
            }
        }
        public TranslationItem DeviceError45
        {
            get
            {
                return this.deviceError45;
            }
        }
        public TranslationItem DeviceError46
        {
            get
            {
                return this.deviceError46;
            }
        }
        public TranslationItem DeviceError47
        {
            get
            {
                return this.deviceError47;
            }
        }
        public TranslationItem DeviceError48
        {
            get
            {
                return this.deviceError48;
            }
        }
        public TranslationItem DeviceError49
        {
            get
            {
                return this.deviceError49;
            }
        }
        public TranslationItem DeviceError50
        {
            get
            {
                return this.deviceError50;
            }
        }
        public TranslationItem DeviceError51
        {
            get
            {
                return this.deviceError51;
            }
        }
        public TranslationItem DeviceError52
        {
            get
            {
                return this.deviceError52;
            }
        }
        public TranslationItem DeviceError53
        {
            get
            {
                return this.deviceError53;
            }
        }
        public TranslationItem DeviceError54
        {
            get
            {
                return this.deviceError54;
            }
        }
        public TranslationItem DeviceError55
        {
            get
            {
                return this.deviceError55;
            }
        }
        public TranslationItem DeviceError56
        {
            get
            {
                return this.deviceError56;
            }
        }
        public TranslationItem DeviceError57
        {
            get
            {
                return this.deviceError57;
            }
        }
        public TranslationItem DeviceError58
        {
            get
            {
                return this.deviceError58;
            }
        }
        public TranslationItem DeviceError59
        {
            get
            {
                return this.deviceError59;
            }
        }
        public TranslationItem DeviceError60
        {
            get
            {
                return this.deviceError60;
            }
        }
        public TranslationItem DeviceError61
        {
            get
            {
                return this.deviceError61;
            }
        }
        public TranslationItem DeviceError62
        {
            get
            {
                return this.deviceError62;
            }
        }
        public TranslationItem DeviceError63
        {
            get
            {
                return this.deviceError63;
            }
        }
        public TranslationItem DeviceError64
        {
            get
            {
                return this.deviceError64;
            }
        }
        public TranslationItem DeviceError65
        {
            get
            {
                return this.deviceError65;
            }
        }
        public TranslationItem DeviceError66
        {
            get
            {
                return this.deviceError66;
            }
        }
        public TranslationItem DeviceError67
        {
            get
            {
                return this.deviceError67;
            }
        }
        public TranslationItem DeviceError68
        {
            get
            {
                return this.deviceError68;
            }
        }
        public TranslationItem DeviceError69
        {
            get
            {
                return this.deviceError69;
            }
        }
        public TranslationItem DeviceError70
        {
            get
            {
                return this.deviceError70;
            }
        }
        public TranslationItem DeviceError71
        {
            get
            {
                return this.deviceError71;
            }
        }
        public TranslationItem DeviceError72
        {
            get
            {
                return this.deviceError72;
            }
        }
        public TranslationItem DeviceError73
        {
            get
            {
                return this.deviceError73;
            }
        }
        public TranslationItem DeviceError74
        {
            get
            {
                return this.deviceError74;
            }
        }
        public TranslationItem DeviceError75
        {
            get
            {
                return this.deviceError75;
            }
        }
        public TranslationItem DeviceError76
        {
            get
            {
                return this.deviceError76;
            }
        }
        public TranslationItem DeviceError77
        {
            get
            {
                return this.deviceError77;
            }
        }
        public TranslationItem DeviceError78
        {
            get
            {
                return this.deviceError78;
            }
        }
        public TranslationItem DeviceError79
        {
            get
            {
                // DeviceError79 is the highest number in the device-error group.
                return this.deviceError79;
            }
        }
        #endregion

        #region Return values on reading or writing over communication interface

        #region Communication return codes

        /// <summary>
        /// Communication return-code texts, 31 entries in four name groups. Common has 0 to 5 and
        /// 16. ObjectAccess has 128, 160 to 174, 224 and 225. Trace has 128. ParameterFile has 128
        /// to 132. The same number can appear in more than one group (128 is in three), so the
        /// number alone does not pick out an entry; the group name is part of the key.
        /// </summary>
        public TranslationItem CommunicationReturnCodesCommon0
        {
            get
            {
                return this.communicationReturnCodesCommon0;
            }
        }

        public TranslationItem CommunicationReturnCodesCommon1
        {
            get
            {
                return this.communicationReturnCodesCommon1;
            }
        }

        public TranslationItem CommunicationReturnCodesCommon2
        {
            get
            {
                return this.communicationReturnCodesCommon2;
            }
        }

        public TranslationItem CommunicationReturnCodesCommon3
        {
            get
            {
                return this.communicationReturnCodesCommon3;
            }
        }

        public TranslationItem CommunicationReturnCodesCommon4
        {
            get
            {
                return this.communicationReturnCodesCommon4;
            }
        }

        public TranslationItem CommunicationReturnCodesCommon5
        {
            get
            {
                return this.communicationReturnCodesCommon5;
            }
        }

        /// <summary>
        /// Common16 is the only Common entry outside the consecutive run 0 to 5.
        /// </summary>
        public TranslationItem CommunicationReturnCodesCommon16
        {
            get
            {
                return this.communicationReturnCodesCommon16;
            }
        }

        /// <summary>
        /// The ObjectAccess entries start at 128, then jump to a consecutive run from 160 to 174,
        /// then end with 224 and 225. Every number listed has its own property and field.
        /// </summary>
        public TranslationItem CommunicationReturnCodesObjectAccess128
        {
            get
            {
                return this.communicationReturnCodesObjectAccess128;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess160
        {
            get
            {
                return this.communicationReturnCodesObjectAccess160;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess162
        {
            get
            {
                return this.communicationReturnCodesObjectAccess162;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess163
        {
            get
            {
                return this.communicationReturnCodesObjectAccess163;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess164
        {
            get
            {
                return this.communicationReturnCodesObjectAccess164;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess165
        {
            get
            {
                return this.communicationReturnCodesObjectAccess165;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess166
        {
            get
            {
                return this.communicationReturnCodesObjectAccess166;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess167
        {
            get
            {
                return this.communicationReturnCodesObjectAccess167;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess168
        {
            get
            {
                return this.communicationReturnCodesObjectAccess168;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess169
        {
            get
            {
                return this.communicationReturnCodesObjectAccess169;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess170
        {
            get
            {
                return this.communicationReturnCodesObjectAccess170;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess171
        {
            get
            {
                return this.communicationReturnCodesObjectAccess171;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess172
        {
            get
            {
                return this.communicationReturnCodesObjectAccess172;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess173
        {
            get
            {
                return this.communicationReturnCodesObjectAccess173;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess174
        {
            get
            {
                return this.communicationReturnCodesObjectAccess174;
            }
        }

        /// <summary>
        /// The last two ObjectAccess entries, after the 160 to 174 run.
        /// </summary>
        public TranslationItem CommunicationReturnCodesObjectAccess224
        {
            get
            {
                return this.communicationReturnCodesObjectAccess224;
            }
        }

        public TranslationItem CommunicationReturnCodesObjectAccess225
        {
            get
            {
                return this.communicationReturnCodesObjectAccess225;
            }
        }

        /// <summary>
        /// Trace128 is the only entry in its group. It reuses the number 128 from ObjectAccess128
        /// and ParameterFile128, but it has its own field.
        /// </summary>
        public TranslationItem CommunicationReturnCodesTrace128
        {
            get
            {
                return this.communicationReturnCodesTrace128;
            }
        }

        /// <summary>
        /// ParameterFile entries run consecutively from 128 to 132, five in all, each read directly
        /// from its own field.
        /// </summary>
        public TranslationItem CommunicationReturnCodesParameterFile128
        {
            get
            {
                return this.communicationReturnCodesParameterFile128;
            }
        }

        public TranslationItem CommunicationReturnCodesParameterFile129
        {
            get
            {
                return this.communicationReturnCodesParameterFile129;
            }
        }

        public TranslationItem CommunicationReturnCodesParameterFile130
        {
            get
            {
                return this.communicationReturnCodesParameterFile130;
            }
        }

        public TranslationItem CommunicationReturnCodesParameterFile131
        {
            get
            {
                return this.communicationReturnCodesParameterFile131;
            }
        }

        public TranslationItem CommunicationReturnCodesParameterFile132
        {
            get
            {
                return this.communicationReturnCodesParameterFile132;
            }
        }

        #endregion

        #endregion

        #region FHPPObject
        /// <summary>
        /// FHPPGroup1 is a single group-level entry that comes before the FHPP object entries. It
        /// is exposed the same way as the 30 object entries after it.
        /// </summary>
        public TranslationItem FHPPGroup1
        {
            get
            {
                return this.fHPPGroup1;
            }
        }
        /// <summary>
        /// FHPP object entries, 30 in all, listed in ascending order of the hexadecimal digits in
        /// their names. Each name ends either in two hex digits or in the letters xx. Both forms
        /// are literal parts of the identifier and must be written exactly as they stand when
        /// referenced.
        /// </summary>
        public TranslationItem FHPPObject000A01
        {
            get
            {
                return this.fHPPObject000A01;
            }
        }
        public TranslationItem FHPPObject000B01
        {
            get
            {
                return this.fHPPObject000B01;
            }
        }
        public TranslationItem FHPPObject000C01
        {
            get
            {
                return this.fHPPObject000C01;
            }
        }
        public TranslationItem FHPPObject007D01
        {
            get
            {
                return this.fHPPObject007D01;
            }
        }
        /// <summary>
        /// This is the first entry whose name ends in xx, after four entries ending in 01. From
        /// here on both suffix forms are mixed, and they are exposed in the same way.
        /// </summary>
        public TranslationItem FHPPObject007Fxx
        {
            get
            {
                return this.fHPPObject007Fxx;
            }
        }
        public TranslationItem FHPPObject00C8xx
        {
            get
            {
                return this.fHPPObject00C8xx;
            }
        }
        public TranslationItem FHPPObject00C9xx
        {
            get
            {
                return this.fHPPObject00C9xx;
            }
        }
        public TranslationItem FHPPObject00CAxx
        {
            get
            {
                return this.fHPPObject00CAxx;
            }
        }
        public TranslationItem FHPPObject00CBxx
        {
            get
            {
                return this.fHPPObject00CBxx;
            }
        }
        public TranslationItem FHPPObject00CCxx
        {
            get
            {
                return this.fHPPObject00CCxx;
            }
        }
        public TranslationItem FHPPObject00DCxx
        {
            get
            {
                return this.fHPPObject00DCxx;
            }
        }
        public TranslationItem FHPPObject00DDxx
        {
            get
            {
                return this.fHPPObject00DDxx;
            }
        }
        public TranslationItem FHPPObject00EAxx
        {
            get
            {
                return this.fHPPObject00EAxx;
            }
        }
        public TranslationItem FHPPObject00EExx
        {
            get
            {
                return this.fHPPObject00EExx;
            }
        }
        public TranslationItem FHPPObject00F2xx
        {
            get
            {
                return this.fHPPObject00F2xx;
            }
        }
        public TranslationItem FHPPObject00F6xx
        {
            get
            {
                return this.fHPPObject00F6xx;
            }
        }
        /// <summary>
        /// FHPPObject016001 is one of the few names in this group that ends in digits rather than
        /// xx. Its getter is the same as the others.
        /// </summary>
        public TranslationItem FHPPObject016001
        {
            get
            {
                return this.fHPPObject016001;
            }
        }
        /// <summary>
        /// The 019… and 01A… entries are not consecutive (0193, 0195, 019B to 019F, 01A3 and 01A4
        /// have no entry). Only the identifiers listed here exist as properties.
        /// </summary>
        public TranslationItem FHPPObject0190xx
        {
            get
            {
                return this.fHPPObject0190xx;
            }
        }
        public TranslationItem FHPPObject0191xx
        {
            get
            {
                return this.fHPPObject0191xx;
            }
        }
        public TranslationItem FHPPObject0192xx
        {
            get
            {
                return this.fHPPObject0192xx;
            }
        }
        public TranslationItem FHPPObject0194xx
        {
            get
            {
                return this.fHPPObject0194xx;
            }
        }
        public TranslationItem FHPPObject0196xx
        {
            get
            {
                return this.fHPPObject0196xx;
            }
        }
        public TranslationItem FHPPObject0197xx
        {
            get
            {
                return this.fHPPObject0197xx;
            }
        }
        public TranslationItem FHPPObject0198xx
        {
            get
            {
                return this.fHPPObject0198xx;
            }
        }
        public TranslationItem FHPPObject0199xx
        {
            get
            {
                return this.fHPPObject0199xx;
            }
        }
        public TranslationItem FHPPObject019Axx
        {
            get
            {
                return this.fHPPObject019Axx;
            }
        }
        public TranslationItem FHPPObject01A0xx
        {
            get
            {
                return this.fHPPObject01A0xx;
            }
        }
        public TranslationItem FHPPObject01A1xx
        {
            get
            {
                return this.fHPPObject01A1xx;
            }
        }
        public TranslationItem FHPPObject01A2xx
        {
            get
            {
                return this.fHPPObject01A2xx;
            }
        }
        /// <summary>
        /// Last FHPP object entry and last property of this class part. Any further entry follows
        /// the same pairing of a private field with a getter that returns it unchanged.
        /// </summary>
        public TranslationItem FHPPObject01A5xx
        {
            get
            {
                return this.fHPPObject01A5xx;
            }
        }
        #endregion
    }
}
