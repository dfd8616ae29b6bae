/*
 * Turns one decoded ApErrorLogFrame and its raw argument bytes into display-ready properties. The
 * indexed constructor hands both to CreateFromErrorLogFrame, which reads the fieldbus type id from
 * arguments[1] before anything else. It then maps origin type, severity and notification type to
 * enum values, and renders argument bytes as hex text. Wherever the fieldbus type id is 0xF or
 * 0x14, the mapping picks a separate set of names: Master, Device, Notification, Singleshot,
 * Appears and Disappears. Any other id, or missing arguments, gives the generic names.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog
{
    /// <summary>
    /// Represents the error log entry and handles the error log entries of AP according to the standard
    /// </summary>
    public class ApErrorLogEntry
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ApErrorLogEntry"/> class.
        /// By default the properties are assigned to Unknown state.
        /// </summary>
        public ApErrorLogEntry()
        {
            // The parameterless constructor leaves Timestamp at TimeSpan.Zero, FieldBusTypeId at 0
            // and all argument strings null.
            this.Index = 0;
            this.Severity = ApErrorLogStatus.Unknown;
            this.Origin = ErrorLogEntryOrigin.Unknown;
            this.ChannelsSubmodules = 0U;
            this.ApAddress = null;
            this.ErrorLogEvent = ErrorLogEntryEventType.Unknown;
            this.DiagnosisId = 0U;
        }

        /// <summary>
        /// The frame must not be null, because CreateFromErrorLogFrame reads it without a check,
        /// but arguments may be null or short. The bool returned by CreateFromErrorLogFrame is
        /// discarded.
        /// </summary>
        public ApErrorLogEntry(int index, ApErrorLogFrame errorLogFrame, byte[] arguments)
        {
            this.Index = index;
            this.CreateFromErrorLogFrame(errorLogFrame, arguments);
        }

        #endregion

        #region Public Functions

        public uint DiagnosisId { get; private set; }

        public ErrorLogEntryOrigin Origin { get; private set; }

        public ErrorLogEntryEventType ErrorLogEvent { get; private set; }

        /// <summary>
        /// Null when the frame's module number is 0 or the origin type is 0, otherwise the module
        /// number.
        /// </summary>
        public ushort? ApAddress { get; private set; }

        /// <summary>
        /// The raw frame timestamp read as nanoseconds: dividing by 100 gives 100 ns ticks, so a
        /// raw 1,000,000,000 becomes 10,000,000 ticks, which is one second.
        /// </summary>
        public TimeSpan Timestamp { get; private set; }

        /// <summary>
        /// Holds the submodule number for origin type 3 and the channel number for origin types 4
        /// to 6. It is 0 for every other type.
        /// </summary>
        public uint ChannelsSubmodules { get; private set; }

        public ApErrorLogStatus Severity { get; private set; }

        public int Index { get; }

        /// <summary>
        /// Taken from arguments[1]. It stays 0 when fewer than two argument bytes are given.
        /// </summary>
        public ushort FieldBusTypeId { get; private set; }

        /// <summary>
        /// At most one of FieldBusSpecificEventCode and FieldBusSpecificEvent gets a value, and
        /// only for fieldbus ids 0xF and 0x14. FieldBusSpecificEvent is used when the origin type
        /// is 3, FieldBusSpecificEventCode otherwise.
        /// </summary>
        public string FieldBusSpecificEventCode { get; private set; }

        public string FieldBusSpecificEvent { get; private set; }

        public string IcpAdditionalArguments { get; private set; }

        public string IcpArguments { get; private set; }

        #endregion

        #region Internal Functions
        /// <summary>
        /// This id and the one in IsZalleviaInternalFieldBus are always tested together in this
        /// class, so both pick the same alternative names.
        /// </summary>
        private bool IsIoLinkFieldBus(ushort fieldBusTypeId)
        {
            return fieldBusTypeId == 0xF;
        }

        private bool IsZalleviaInternalFieldBus(ushort fieldBusTypeId)
        {
            return fieldBusTypeId == 0x14;
        }

        private bool CreateFromErrorLogFrame(ApErrorLogFrame errorLogFrame, byte[] arguments)
        {
            var timespan = TimeSpan.FromTicks((long)errorLogFrame.Timestamp / 100);
            this.Timestamp = timespan;
            this.DiagnosisId = errorLogFrame.DiagnosticId;
            ushort fieldBusTypeId = 0;
            // Starts at 0xFFFF, so the event text reads "65535" unless the code-length byte is 2
            // and a 16-bit code is decoded.
            uint fieldBusSpecificCode = 0xFFFF;
            this.FieldBusSpecificEvent = null;
            this.FieldBusSpecificEventCode = null;
            // With null or one-byte arguments, FieldBusTypeId stays 0, all argument strings stay
            // null and only the generic names are chosen below.
            if (arguments != null && arguments.Length > 1)
            {
                fieldBusTypeId = arguments[1];
                this.FieldBusTypeId = fieldBusTypeId;
                try
                {
                    // Bit 0 of Flags marks arguments as structured: byte 2 holds the length of a
                    // fieldbus-specific code that starts at byte 3. Without the bit, or with fewer
                    // than four bytes, the whole array is dumped into IcpArguments instead.
                    if ((errorLogFrame.Flags & 0x01) == 0x01 && (arguments.Length >= 4))
                    {
                        switch (arguments[2])
                        {
                            case 1:
                                {
                                    break;
                                }
                            case 2:
                                {
                                    // Reads bytes 3 and 4 in the machine's byte order. With
                                    // exactly four bytes this throws, and the empty catch then
                                    // leaves the event strings and IcpAdditionalArguments unset.
                                    fieldBusSpecificCode = BitConverter.ToUInt16(arguments.ToArray(), 3);
                                    break;
                                }
                            case 4:
                                break;
                            case 8:
                                {
                                    break;
                                }

                            case 3:
                                {
                                    break;
                                }
                        }

                        // The code text is written even when the length byte is not 2, in which
                        // case it is "65535".
                        if ((this.IsIoLinkFieldBus(fieldBusTypeId) || this.IsZalleviaInternalFieldBus(fieldBusTypeId)))
                        {
                            if (errorLogFrame.ErrorLogEntryOrigin.Type == 3) //Type.Master
                            {
                                this.FieldBusSpecificEvent = $"{fieldBusSpecificCode}";
                            }
                            else
                            {
                                this.FieldBusSpecificEventCode = $"{fieldBusSpecificCode}";
                            }
                        }

                        var icpArgumentsStr = string.Empty;
                        // Skips the length-prefixed code. For example, {0x00, 0x14, 2, 0x10, 0x00,
                        // 0xAB, 0x0C} gives " 0xAB; 0x0C", and the leading space stays because
                        // TrimEnd removes only the trailing ';'.
                        for (var i = 3 + arguments[2]; i < arguments.Length; i++)
                        {
                            icpArgumentsStr += " " + "0x" + arguments[i].ToString("X2", CultureInfo.InvariantCulture) +
                                               ";";
                        }

                        // IcpAdditionalArguments stays null when no bytes follow the code.
                        if (icpArgumentsStr != string.Empty)
                        {
                            this.IcpAdditionalArguments = icpArgumentsStr.TrimEnd(';');
                        }
                    }
                    else
                    {
                        var icpArgumentsStr = string.Empty;
                        // Every byte is rendered, including the leading bytes and the fieldbus id
                        // byte. For example, {0x00, 0x0F, 0x10} gives "0x00;0x0F;0x10".
                        foreach (var b in arguments)
                        {
                            icpArgumentsStr += "0x" + b.ToString("X2", CultureInfo.InvariantCulture) + ";";
                        }

                        this.IcpArguments = icpArgumentsStr.TrimEnd(';');
                    }
                }
                catch(Exception)
                {
                    
                }
            }

            // Origin type codes 0 to 6 map to enum values. Types 3, 4 and 5 take the alternative
            // names for fieldbus ids 0xF and 0x14, and any code above 6 gives Unknown.
            switch (errorLogFrame.ErrorLogEntryOrigin.Type)
            {
                case 0:
                    this.Origin = ErrorLogEntryOrigin.Unused;
                    this.ChannelsSubmodules = 0U;
                    break;
                case 1:
                    this.Origin = ErrorLogEntryOrigin.System;
                    this.ChannelsSubmodules = 0U;
                    break;
                case 2:
                    this.Origin = ErrorLogEntryOrigin.Module;
                    this.ChannelsSubmodules = 0U;
                    break;
                case 3:
                    //Submodule
                    if (this.IsIoLinkFieldBus(fieldBusTypeId) || this.IsZalleviaInternalFieldBus(fieldBusTypeId))
                    {
                        this.Origin = ErrorLogEntryOrigin.Master;
                    }
                    else
                    {
                        this.Origin = ErrorLogEntryOrigin.Submodule;
                    }

                    // Origin type 3 reports the submodule number, while types 4 to 6 below report
                    // the channel number instead.
                    this.ChannelsSubmodules = errorLogFrame.ErrorLogEntryOrigin.SubModule;
                    break;
                case 4:
                    //ChannelIn
                    if (this.IsIoLinkFieldBus(fieldBusTypeId) || this.IsZalleviaInternalFieldBus(fieldBusTypeId))
                    {
                        this.Origin = ErrorLogEntryOrigin.Device;
                    }
                    else
                    {
                        this.Origin = ErrorLogEntryOrigin.ChannelIn;
                    }

                    this.ChannelsSubmodules = errorLogFrame.ErrorLogEntryOrigin.Channel;
                    break;
                case 5:
                    //ChannelOut
                    if (this.IsIoLinkFieldBus(fieldBusTypeId) || this.IsZalleviaInternalFieldBus(fieldBusTypeId))
                    {
                        this.Origin = ErrorLogEntryOrigin.Device;
                    }
                    else
                    {
                        this.Origin = ErrorLogEntryOrigin.ChannelOut;
                    }

                    this.ChannelsSubmodules = errorLogFrame.ErrorLogEntryOrigin.Channel;
                    break;
                case 6:
                    this.Origin = ErrorLogEntryOrigin.ChannelInOut;
                    this.ChannelsSubmodules = errorLogFrame.ErrorLogEntryOrigin.Channel;
                    break;
                default:
                    this.Origin = ErrorLogEntryOrigin.Unknown;
                    this.ChannelsSubmodules = 0U;
                    break;
            }

            this.ApAddress = errorLogFrame.ErrorLogEntryOrigin.Module;
            // Runs after the origin switch because it depends on Origin being set to Unused for
            // type 0.
            if (this.ApAddress == 0 || this.Origin == ErrorLogEntryOrigin.Unused)
            {
                this.ApAddress = null;
            }

            // Each severity is accepted with or without bit 0x80 set, the bit that
            // ApDiagnosisStatus names SeverityChanged, so 0x84 and 0x04 both give Warning. Only
            // the information level differs by fieldbus id, and values such as 0x03 or 0x10 give
            // Unknown.
            switch (errorLogFrame.Severity)
            {
                //Information
                case 0x01:
                case 0x81:
                    if (this.IsIoLinkFieldBus(fieldBusTypeId) || this.IsZalleviaInternalFieldBus(fieldBusTypeId))
                    {
                        this.Severity = ApErrorLogStatus.Notification;
                    }
                    else
                    {
                        this.Severity = ApErrorLogStatus.Info;
                    }
                    break;
                //Maintenance
                case 0x02:
                case 0x82:
                    this.Severity = ApErrorLogStatus.Maintenance;
                    break;
                //Warning
                case 0x04:
                case 0x84:
                    this.Severity = ApErrorLogStatus.Warning;
                    break;
                //Error
                case 0x08:
                case 0x88:
                    this.Severity = ApErrorLogStatus.Error;
                    break;
                default:
                    this.Severity = ApErrorLogStatus.Unknown;
                    break;
            }

            // Notification types 0, 1 and 2 become one-shot, raised and resolved events, each with
            // a name pair chosen by fieldbus id. Every other value gives Unknown.
            switch (errorLogFrame.NotificationType)
            {
                //Singleshot
                case 0x00:
                    if (this.IsIoLinkFieldBus(fieldBusTypeId) || this.IsZalleviaInternalFieldBus(fieldBusTypeId))
                    {
                        this.ErrorLogEvent = ErrorLogEntryEventType.Singleshot;
                    }
                    else
                    {
                        this.ErrorLogEvent = ErrorLogEntryEventType.Inform;
                    }

                    break;
                case 0x01:
                    if (this.IsIoLinkFieldBus(fieldBusTypeId) || this.IsZalleviaInternalFieldBus(fieldBusTypeId))
                    {
                        this.ErrorLogEvent = ErrorLogEntryEventType.Appears;
                    }
                    else
                    {
                        this.ErrorLogEvent = ErrorLogEntryEventType.Raise;
                    }

                    break;
                case 0x02:
                    if (this.IsIoLinkFieldBus(fieldBusTypeId) || this.IsZalleviaInternalFieldBus(fieldBusTypeId))
                    {
                        this.ErrorLogEvent = ErrorLogEntryEventType.Disappears;
                    }
                    else
                    {
                        this.ErrorLogEvent = ErrorLogEntryEventType.Resolve;
                    }

                    break;
                default:
                    this.ErrorLogEvent = ErrorLogEntryEventType.Unknown;
                    break;
            }

            // Always returns true, including when the argument parsing above threw and was caught.
            return true;
        }

        #endregion
    }

    /// <summary>
    /// The values come in pairs, Singleshot/Inform, Appears/Raise and Disappears/Resolve, where the
    /// first name of each pair is used for fieldbus ids 0xF and 0x14.
    /// </summary>
    public enum ErrorLogEntryEventType
    {
        Singleshot,
        Inform,
        Appears,
        Raise,
        Disappears,
        Resolve,
        Unknown
    }

    /// <summary>
    /// Master and Device replace Submodule and ChannelIn/ChannelOut for fieldbus ids 0xF and 0x14.
    /// </summary>
    public enum ErrorLogEntryOrigin
    {
        Unused,
        System,
        Module,
        Master,
        Submodule,
        Device,
        ChannelIn,
        ChannelOut,
        ChannelInOut,
        Unknown
    }

    /// <summary>
    /// Notification replaces Info for the information level when the fieldbus id is 0xF or 0x14.
    /// </summary>
    public enum ApErrorLogStatus
    {
        Notification,
        Info,
        Maintenance,
        Warning,
        Error,
        Unknown
    }
}
