using System;
using System.Linq;
using System.Collections.Generic;

using Zallevia.CPX.Control;
using Zallevia.CPX.Control.Serialization;
using Zallevia.CPX.CI;

namespace Zallevia.CPX.CodesysInterop.Serialization
{
    /// <summary>
    /// Direction of data access.
    /// </summary>
    public enum AccessRight
    {
        /// <summary>
        /// Other direction of the enum value.
        /// </summary>
        None = 0,
        /// <summary>
        /// Data flow from control device to device programming interface.
        /// </summary>
        Read = 1,
        /// <summary>
        /// Data flow from device programming interface to control device.
        /// </summary>
        Write = 2,
        /// <summary>
        /// Data flow in both directions.
        /// </summary>
        ReadWrite = 3,
    }

    /// <summary>
    /// Channel types of channel based modules.
    /// </summary>
    public enum ChannelType
    {
        /// <summary>
        /// Other channel type than specified with the enum type.
        /// </summary>
        None = 0,
        /// <summary>
        /// This channel represents an input.
        /// </summary>
        Input = 1,
        /// <summary>
        /// This channel represents an output.
        /// </summary>
        Output = 2,
        /// <summary>
        /// This channel represents an output but can only be read by the device programming interface.
        /// </summary>
        OutputReadOnly = 3,
    }

    /// <summary>
    /// Provides means for serialization of parameters received through the CODESYS device interface.
    /// </summary>
    public class CpxCodesysSerializationHelper
    {
        /// <summary>
        /// Return list of CODESYS parameters for a configured IO module.
        /// </summary>
        /// <param name="module">The IO module.</param>
        /// <returns>A list of CODESYS parameters.</returns>
        public List<CpxCodesysSerializationParameter> GetModuleParameters(ModuleInstance module)
        {
            // The output order does not matter to the reader, which looks entries up by id. Each
            // block must still stay inside its own id range.
            List<CpxCodesysSerializationParameter> parameterList = new List<CpxCodesysSerializationParameter>();
            ModuleState moduleState = Saver.Save(module);
            parameterList.AddRange(getParameters(moduleState.Parameters,
                Constants.MODULE_PARAMETER_MIN_ID, Constants.MODULE_PARAMETER_MAX_ID));
            parameterList.AddRange(getParameters(moduleState.ReadOnlyParameters,
                Constants.READONLY_PARAMETER_MIN_ID, Constants.READONLY_PARAMETER_MAX_ID));
            parameterList.AddRange(getCPModules(moduleState.CPModules,
                Constants.CP_MODULE_MIN_ID, Constants.CP_MODULE_MAX_ID));

            parameterList.AddRange(getChannels(moduleState.ForceIChannels,
                Constants.FORCEICHANNELS_MIN_ID, Constants.FORCEICHANNELS_MAX_ID));
            parameterList.AddRange(getChannels(moduleState.ForceOChannels,
                Constants.FORCEOCHANNELS_MIN_ID, Constants.FORCEOCHANNELS_MAX_ID));
            parameterList.AddRange(getChannels(moduleState.IdleOChannels,
                Constants.IDLEOCHANNELS_MIN_ID, Constants.IDLEOCHANNELS_MAX_ID));
            parameterList.AddRange(getChannels(moduleState.FailSafeOChannels,
                Constants.FAILSAFEOCHANNELS_MIN_ID, Constants.FAILSAFEOCHANNELS_MAX_ID));

            parameterList.AddRange(get2CI2DOObjects(moduleState.Objects2CI2DO,
                Constants._2CI2DOOBJECTS_MIN_ID, Constants._2CI2DOOBJECTS_MAX_ID));

            // The download commands start at INIT_CI_COMMAND_MIN_ID, which no other block here
            // uses.
            parameterList.AddRange(getDownloadParameters(module));
            // Serial and revision are not downloaded. They are stored only so that GetModule can
            // restore them.
            parameterList.Add(new CpxCodesysSerializationParameter(Constants.PARAMETER_ID_SERIAL, "",
                AccessRight.None, AccessRight.None, ChannelType.None, false, "std:STRING", module.Serial));

            parameterList.Add(new CpxCodesysSerializationParameter(Constants.PARAMETER_ID_REVISION, "",
                AccessRight.None, AccessRight.None, ChannelType.None, false, "std:STRING", module.Revision));

            return parameterList;
        }
        /// <summary>
        /// Return list of CODESYS process data parameters for a configured IO module.
        /// </summary>
        /// <param name="module">The IO module.</param>
        /// <returns>A list of CODESYS parameters.</returns>
        public List<CpxCodesysSerializationParameter> GetModuleProcessData(ModuleInstance module)
        {
            List<CpxCodesysSerializationParameter> parameterList = new List<CpxCodesysSerializationParameter>();

            // even if module has channel index = -1 (nonadressable module) we output the signature as it is needed for identification of module e.g. in CODESYS VC-Visu
            parameterList.Add(new CpxCodesysSerializationParameter(Constants.IO_MODULE_SIGNATURE, "",
                AccessRight.None, AccessRight.None, ChannelType.None, true, "std:LWORD", getModuleSignature(module.CPXIniModule, module.ChannelIndex)));

            parameterList.Add(new CpxCodesysSerializationParameter(Constants.CHANNEL_INDEX, "",
                AccessRight.None, AccessRight.None, ChannelType.None, false, "std:INT", module.ChannelIndex.ToString()));


            parameterList.AddRange(getProcessData(module));

            return parameterList;
        }

        /// <summary>
        /// Return list of CODESYS parameters for the configured systems settings.
        /// </summary>
        /// <param name="systemSettings">The system settings.</param>
        /// <returns>A list of CODESYS parameters.</returns>
        public List<CpxCodesysSerializationParameter> GetSystemParameters(SystemSettings systemSettings)
        {
            List<CpxCodesysSerializationParameter> parameterList = new List<CpxCodesysSerializationParameter>();
            var systemSettingState = Saver.Save(systemSettings);
            parameterList.AddRange(getParameters(systemSettingState.TraceParameters,
                Constants.TRACE_PARAMETER_MIN_ID, Constants.TRACE_PARAMETER_MAX_ID));
            parameterList.AddRange(getParameters(systemSettingState.SystemParameters,
                Constants.SYSTEM_PARAMETER_MIN_ID, Constants.SYSTEM_PARAMETER_MAX_ID));
            parameterList.AddRange(getDownloadSystemSettings(systemSettings));

            return parameterList;
        }

        //*************** private functions ***********************************
        private List<CpxCodesysSerializationParameter> getParameters(List<ParameterState> parameters, long minID, long maxID)
        {
            List<CpxCodesysSerializationParameter> l = new List<CpxCodesysSerializationParameter>();
            foreach (ParameterState p in parameters)
            {
                l.Add(new CpxCodesysSerializationParameter(minID, "", AccessRight.None,
                    AccessRight.None, ChannelType.None, false, "std:LWORD", p.Value.ToString()));
                minID++;
                if (minID > maxID)
                    return l;
            }
            return l;
        }

        private List<CpxCodesysSerializationParameter> getCPModules(List<int> cpModules, long minID, long maxID)
        {
            List<CpxCodesysSerializationParameter> l = new List<CpxCodesysSerializationParameter>();
            foreach (int m in cpModules)
            {
                l.Add(new CpxCodesysSerializationParameter(minID, "", AccessRight.None,
                    AccessRight.None,
                    ChannelType.None, false, "std:INT", m.ToString()));
                minID++;
                if (minID > maxID)
                    return l;
            }
            return l;
        }

        /// <summary>
        /// Two ids for each channel, matching loadChannelState. Because the check comes after
        /// adding both entries, the last pair can go past maxID.
        /// </summary>
        private List<CpxCodesysSerializationParameter> getChannels(List<ChannelState> channels, long minID, long maxID)
        {
            List<CpxCodesysSerializationParameter> l = new List<CpxCodesysSerializationParameter>();
            foreach (ChannelState c in channels)
            {
                l.Add(new CpxCodesysSerializationParameter(minID, "", AccessRight.None,
                    AccessRight.None, ChannelType.None, false, "std:BIT", c.IsActive ? "1" : "0"));

                l.Add(new CpxCodesysSerializationParameter(minID + 1, "", AccessRight.None,
                    AccessRight.None, ChannelType.None, false, "std:LWORD", c.Value.ToString()));
                minID += 2;
                if (minID > maxID)
                    return l;
            }
            return l;
        }

        private List<CpxCodesysSerializationParameter> get2CI2DOObjects(List<byte[]> objects, long minID, long maxID)
        {
            List<CpxCodesysSerializationParameter> l = new List<CpxCodesysSerializationParameter>();
            foreach (byte[] o in objects)
            {
                l.Add(new CpxCodesysSerializationParameter(minID, "", AccessRight.None,
                    AccessRight.None, ChannelType.None, false, "std:STRING", "'" + string.Join(",", o) + "'"));
                minID++;
                if (minID > maxID)
                    return l;
            }
            return l;
        }

        private List<CpxCodesysSerializationParameter> getDownloadParameters(ModuleInstance m)
        {
            List<CpxCodesysSerializationParameter> l = new List<CpxCodesysSerializationParameter>();


            // This stays 0 for every command, so all commands address input data index zero.
            int inputDataIndex = 0;
            // The dummy connection only collects the command strings the command helpers would
            // send, so nothing is sent to a device here.
            ICIConnection dummy = new DummyCIConnection();

            // Generate commands for parameters
            foreach (ParameterInstance param in m.Parameters)
            {
                // Inputdata index zero is used for module command
                CommandsParameters.SetModuleParameterValue(dummy, inputDataIndex,
                    param.IniParamAddress.StartByte, param.IniParamAddress.StartBit,
                    param.IniParamAddress.Length, (ulong)param.Value);
            }

            // Generate commands for 2CI2DO objects
            if(m is ModuleInstance2CI2DO)
            {
                // ObjectsAll is used here, while the parameter list above takes its objects from
                // Saver's Objects2CI2DO.
                foreach (CustomParameter2CI2DO obj in (m as ModuleInstance2CI2DO).ObjectsAll)
                {
                    Commands2CI2DO.Set2CI2DOObject(dummy, inputDataIndex, 
                        obj.Channel, obj.Address, obj.Data); 
                }
            }


            // Put each parameter into a seperate param
            var id = Constants.INIT_CI_COMMAND_MIN_ID;
            // One parameter per command, with at most 1000 ids; any commands after that are
            // dropped.
            foreach (string s in (dummy as DummyCIConnection).Commands)
            {
                l.Add(new CpxCodesysSerializationParameter(id, "",
                    AccessRight.None, AccessRight.None, ChannelType.None,
                    true, "std:STRING", String.Format("'{0}'", reformatCiCommand(s))));
                id++;
                if (id > Constants.INIT_CI_COMMAND_MAX_ID)
                    break;
            }
            return l;
        }


        /// <summary>
        /// The inout and output parameter lists for an CODESYS configured module.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private List<CpxCodesysSerializationParameter> getProcessData(ModuleInstance m)
        {
            List<CpxCodesysSerializationParameter> l = new List<CpxCodesysSerializationParameter>();

            long id; int neededProcessData;
            string name;

            // CP devices mark process data as md_linear
            bool isAnalogueModule = (m.CPXIniModule.ClassID == 2);

            // Input
            id = Constants.PROCESSDATA_IN_MIN_ID;
            neededProcessData = 0;
            // Each data type returned gives one parameter with consecutive ids. For example, 4
            // channels of 16 bits give Input 0 to Input 3 at ids 1000 to 1003.
            foreach (string typeName in getDataTypes(m.Channel.InputCount, m.Channel.InputWidth, isAnalogueModule))
            {
                name = "Input " + (neededProcessData++).ToString();
                l.Add(new CpxCodesysSerializationParameter(id++, name,
                    AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Input, true, typeName, ""));
            }

            // Output
            id = Constants.PROCESSDATA_OUT_MIN_ID;
            neededProcessData = 0;
            foreach (string typeName in getDataTypes(m.Channel.OutputCount, m.Channel.OutputWidth, isAnalogueModule))
            {
                name = "Output " + (neededProcessData++).ToString();
                l.Add(new CpxCodesysSerializationParameter(id++, name,
                    AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Output, true, typeName, ""));
            }

            return l;
        }

        private List<CpxCodesysSerializationParameter> getDownloadSystemSettings(SystemSettings ss)
        {
            List<CpxCodesysSerializationParameter> l = new List<CpxCodesysSerializationParameter>();

            // System settings use the same command id range as module downloads. This is fine
            // because they go into a separate list.
            ICIConnection dummy = new DummyCIConnection();

            // Generate commands
            foreach (ParameterInstance param in ss.SystemParameters)
            {
                CommandsParameters.SetSystemParameterValue(dummy, param.IniParamAddress.StartByte, param.IniParamAddress.StartBit,
                    param.IniParamAddress.Length, (ulong)param.Value);
            }
            // The trace parameters are sent as one memory block command after the single system
            // parameter commands, not one command per parameter.
            CommandsTrace.SetTraceParameterBlock(dummy, ss.TraceParameters.GetMemoryBlock());

            // Put each parameter into a seperate param
            long id = Constants.INIT_CI_COMMAND_MIN_ID;
            foreach (string s in (dummy as DummyCIConnection).Commands)
            {
                l.Add(new CpxCodesysSerializationParameter(id, "",
                    AccessRight.None, AccessRight.None, ChannelType.None,
                    true, "std:STRING", String.Format("'{0}'", reformatCiCommand(s))));
                id++;
                if (id > Constants.INIT_CI_COMMAND_MAX_ID)
                    break;
            }
            return l;
        }

        #region helpers

        /// <summary>
        /// Only the "PI" and "BT2" prefixes are rewritten, and every other command passes through
        /// as it is. Both rewrites need a '.' or ',' in the command, or Substring throws for index
        /// -1.
        /// </summary>
        private string reformatCiCommand(string command)
        {
            if (command.StartsWith("PI"))
            {
                // IO-Link process data supports IntelLSB, Motorola and UserDef
                // As process data commands are always generated with UserDef 
                // we just skip everything until the second point to remove the 
                // setting attribute of the command.
                // This is still simplier as assigning dummy attributes to use 
                // the process data commands with IecType.Integer
                return String.Format("PI%i{0}", command.Substring(command.IndexOf('.')));
            }
            else if (command.StartsWith("BT2"))
            {
                // Digital Output 2CI:
                // Commands generated for this extention module do not up to now support the
                // optional channel index argument so it here has to be removed
                return String.Format("BT2=%i{0}", command.Substring(command.IndexOf(',')));
            }
            return command;
        }



        /// <summary>
        /// The bit layout is input count in bits 56 to 63, input width in 48 to 55, output count in
        /// 40 to 47, output width in 32 to 39, code in 16 to 31 and subcode in 0 to 15. For
        /// example, code 1 and subcode 2 with no channel give 65538. A value of -1 leaves its field
        /// zero. The deserializer reads back only the low 32 bits.
        /// </summary>
        private string getModuleSignature(IniParser.CPXIniModule m, int channelIndex)
        {
            ulong v = 0;
            if (channelIndex != -1)
            {
                // Counts or widths of 256 or more would spill into the next field, since nothing
                // masks them.
                v |= ((ulong)m.Channels[channelIndex].InputCount) << 56;
                v |= ((ulong)m.Channels[channelIndex].InputWidth) << 48;
                v |= ((ulong)m.Channels[channelIndex].OutputCount) << 40;
                v |= ((ulong)m.Channels[channelIndex].OutputWidth) << 32;
            }
            if (m.Code != -1)
            {
                v |= ((ulong)m.Code) << 16;
            }
            if (m.Subcode != -1)
            {
                v |= (ulong)m.Subcode;
            }
            return v.ToString();
        }

        /// <summary>
        /// Width 1 packs all channels into one bit field, so only the listed counts give a type.
        /// Wider channels give one entry per channel.
        /// </summary>
        private string[] getDataTypes(int channelCount, int channelWidth, bool isAnalogueModule)
        {
            switch (channelWidth)
            {
                case 1:
                    switch (channelCount)
                    {
                        case 1: return new string[] { "localTypes:TBitFieldUSINT1" };
                        case 2: return new string[] { "localTypes:TBitFieldUSINT2" };
                        case 4: return new string[] { "localTypes:TBitFieldUSINT4" };
                        case 8: return new string[] { "localTypes:TBitFieldUSINT8" };
                        case 16: return new string[] { "localTypes:TBitFieldUINT16" };
                        case 24: return new string[] { "localTypes:TBitFieldUDINT24" };
                        case 32: return new string[] { "localTypes:TBitFieldUDINT32" };
                        // A bit channel count not listed here falls through to the untyped result
                        // below.
                        default: break;
                    }
                    break;
                case 8:                    
                    if (isAnalogueModule) return Enumerable.Repeat("std:USINT", channelCount).ToArray();
                    return Enumerable.Repeat("localTypes:TBitFieldUSINT8", channelCount).ToArray();
                case 16:
                    if (isAnalogueModule) return Enumerable.Repeat("std:UINT", channelCount).ToArray();
                    return Enumerable.Repeat("localTypes:TBitFieldUINT16", channelCount).ToArray();
                case 32:
                    return Enumerable.Repeat("std:UDINT", channelCount).ToArray();
                default: break;
            }
            // An unknown width or count gives empty type names, one per channel. For example, 3
            // channels of width 1 give three empty strings.
            return Enumerable.Repeat("", channelCount).ToArray(); // No type...
        }
        #endregion helpers


    }

    /// <summary>
    /// Class representing the single parameter that is transfered to CODESYS
    /// </summary>
    public class CpxCodesysSerializationParameter
    {
        /// <summary>
        /// Constructs a new parameter transfered to or from a CODESYS control.
        /// </summary>
        /// <param name="ParameterId">The ID of the parameter.</param>
        /// <param name="Name">The name of the parameter transferred as is to CODESYS see "FAST - Field bus Automation Standard-Technology" </param>
        /// <param name="OnlineAccess">The direction of data transfer for the parameter</param>
        /// <param name="OfflineAccess">The direction of data transfer for the parameter</param>
        /// <param name="ChannelType">The type of channel of the parameter e.g. input channel see documentation of the CP module for the CPI parameter</param>
        /// <param name="Download">Wether the parameter is part of the software download to CODESYS (e.g. all parameters edited in the Device Configurator, for all others use Debug: Force Value in the CODESYS Device Editor)</param>
        /// <param name="IecType">IEC-Type in IEC61131</param>
        /// <param name="Value">Value</param>
        public CpxCodesysSerializationParameter(long ParameterId, string Name, AccessRight OnlineAccess, AccessRight OfflineAccess,
            ChannelType ChannelType, bool Download, string IecType, string Value)
        {
            this.ParameterId = ParameterId;
            this.Name = Name;
            this.OnlineAccess = OnlineAccess;
            this.OfflineAccess = OfflineAccess;
            this.ChannelType = ChannelType;
            this.Download = Download;
            this.IecType = IecType;
            this.Value = Value;
        }

        /// <summary>
        /// The parameter Id.
        /// </summary>
        public long ParameterId { get; private set; }
        /// <summary>
        /// The parameters name.
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Direction of the parameter while CODESYS is online with a CPX system.
        /// </summary>
        public AccessRight OnlineAccess { get; private set; }
        /// <summary>
        /// Direction of the parameter in offline mode.
        /// </summary>
        public AccessRight OfflineAccess { get; private set; }
        /// <summary>
        /// The channel type of a parameter. Usually this is none.
        /// </summary>
        public ChannelType ChannelType { get; private set; }
        /// <summary>
        /// Whether or not the parameter should be downloaded together with the project.
        /// If set to false any changes will only be visible in variable watch online.
        /// </summary>
        public bool Download { get; private set; }
        /// <summary>
        /// IEC-Type in IEC61131, see "FAST - Field bus Automation Standard-Technology" 
        /// </summary>
        public string IecType { get; private set; }
        /// <summary>
        /// The value of the parameter.
        /// </summary>
        public string Value { get; private set; }
    }

    /// <summary>
    /// CI connection a dummy so that commands can be produced without an actual conection.
    /// </summary>
    internal class DummyCIConnection : ICIConnection
    {
        /// <summary>
        /// List of CI-Commands hold.
        /// </summary>
        public List<string> Commands { get; set; }

        /// <summary>
        /// Creates a new DummyCIConnection instance.
        /// </summary>
        public DummyCIConnection()
        {
            // Commands starts empty, and Send only appends to it, so the order of the commands
            // matches the order of the calls.
            Commands = new List<string>();
        }

        /// <summary>
        /// Stores the commands in the Commands list and returns true.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="result"></param>
        /// <returns>Always returns true.</returns>
        public bool Send(string command, out string result)
        {
            // Every send reports success so that the command helpers never take an error path.
            result = "OK";
            Commands.Add(command);
            return true;
        }

        public event CommandSentEventHandler CommandSent;
    }
}
