/*
 * Turns a flat list of CODESYS id/value string pairs back into the state objects of a CPX IO
 * module or of the system settings, then builds the real objects from them with a Loader bound to
 * one CPXSystem. Parameter ids are grouped into fixed numeric ranges, and each group is read by
 * walking consecutive ids upward from the start of its range until the first id that is absent.
 * GetModule takes code and subcode from the numeric part of the device id, adds the channel index,
 * the optional serial and revision, and then fills each group in turn. GetSystemSettings reads
 * only the trace and system ranges, which reuse the numbers of the process-data-in and
 * module-parameter ranges, so which method receives a list decides how those ids are read.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Zallevia.CPX.Control;
using Zallevia.CPX.Control.Serialization;

namespace Zallevia.CPX.CodesysInterop.Serialization
{
    /// <summary>
    /// Id layout shared with the serializer: each MIN/MAX pair bounds one group of parameters, and
    /// the single values are fixed ids outside every range.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Single id whose value is the module's channel index as a decimal integer; GetModule
        /// requires it to be present.
        /// </summary>
        internal static readonly long CHANNEL_INDEX = 900;
        internal static readonly long PROCESSDATA_IN_MIN_ID = 1000;
        internal static readonly long PROCESSDATA_IN_MAX_ID = 1499;
        internal static readonly long PROCESSDATA_OUT_MIN_ID = 1500;
        internal static readonly long PROCESSDATA_OUT_MAX_ID = 1999;
        internal static readonly long MODULE_PARAMETER_MIN_ID = 2000;
        internal static readonly long MODULE_PARAMETER_MAX_ID = 2999;
        internal static readonly long READONLY_PARAMETER_MIN_ID = 3000;
        internal static readonly long READONLY_PARAMETER_MAX_ID = 3999;
        internal static readonly long CP_MODULE_MIN_ID = 5000;
        internal static readonly long CP_MODULE_MAX_ID = 5999;
        internal static readonly long FORCEICHANNELS_MIN_ID = 6000;
        internal static readonly long FORCEICHANNELS_MAX_ID = 6999;
        internal static readonly long FORCEOCHANNELS_MIN_ID = 7000;
        internal static readonly long FORCEOCHANNELS_MAX_ID = 7999;
        internal static readonly long IDLEOCHANNELS_MIN_ID = 8000;
        internal static readonly long IDLEOCHANNELS_MAX_ID = 8999;
        internal static readonly long FAILSAFEOCHANNELS_MIN_ID = 9000;
        internal static readonly long FAILSAFEOCHANNELS_MAX_ID = 9999;
        internal static readonly long _2CI2DOOBJECTS_MIN_ID = 10000;
        internal static readonly long _2CI2DOOBJECTS_MAX_ID = 10999;
        internal static readonly long TRACE_PARAMETER_MIN_ID = 1000;
        internal static readonly long TRACE_PARAMETER_MAX_ID = 1999;
        internal static readonly long SYSTEM_PARAMETER_MIN_ID = 2000;
        internal static readonly long SYSTEM_PARAMETER_MAX_ID = 2999;
        /// <summary>
        /// Id under which the serializer writes the packed module signature; the deserializer does
        /// not read it.
        /// </summary>
        internal static readonly long IO_MODULE_SIGNATURE = 19000;
        /// <summary>
        /// Range for the generated CI command strings, written once per command starting at the
        /// minimum.
        /// </summary>
        internal static readonly long INIT_CI_COMMAND_MIN_ID = 20000;
        internal static readonly long INIT_CI_COMMAND_MAX_ID = 20999;
        /// <summary>
        /// Serial and revision are single optional ids; a missing one leaves the matching state
        /// field unset.
        /// </summary>
        internal static readonly long PARAMETER_ID_SERIAL = 30000;
        internal static readonly long PARAMETER_ID_REVISION = 30001;
    }

    /// <summary>
    /// Helper for CODESYS parameter deserialization.
    /// </summary>
    public class CpxCodesysDeserializationHelper
    {
        private CPXSystem system;
        /// <summary>
        /// Created once per helper for the given system and reused by both Get methods.
        /// </summary>
        private Loader loader;

        /// <summary>
        /// Creates a new instance of CpxCodesysDeserializationHelper.
        /// </summary>
        /// <param name="system">The real system the configuration is deserialized to.</param>
        public CpxCodesysDeserializationHelper(CPXSystem system)
        {
            this.system = system;
            loader = new Loader(system);
        }

        /// <summary>
        /// Deserialize parameter of an IO module.
        /// </summary>
        /// <param name="deviceId">Id of the io-module whose data will be deserialized</param>
        /// <param name="Parameters">List of parameters as they come from CODESYS</param>
        /// <returns>The deserialized module.</returns>
        public ModuleInstance GetModule(string deviceId, List<CpxCodesysDeserializationParameter> Parameters)
        {
            // The first five characters are skipped and the rest must be an unsigned decimal
            // number; a shorter id throws ArgumentOutOfRangeException and a non-numeric remainder
            // throws FormatException.
            ulong deviceSignature = ulong.Parse(deviceId.Substring(5));

            // Low 16 bits are the subcode and the next 16 bits the code, so a signature of 65538
            // (0x00010002) gives code 1 and subcode 2; bits above 32 are ignored here.
            int subcode = (int)(deviceSignature & 0xFFFF);
            int code = ((int)((deviceSignature >> 16) & 0xFFFF));
            ModuleState state = new ModuleState();
            state.Code = code;
            state.Subcode = subcode;

            // the used channel index
            state.Channel = int.Parse(Parameters.First(x => x.ParameterId == Constants.CHANNEL_INDEX).Value);

            // FirstOrDefault means a duplicate id resolves to its first occurrence in the list.
            CpxCodesysDeserializationParameter serialParam = Parameters.FirstOrDefault(p => p.ParameterId == Constants.PARAMETER_ID_SERIAL);
            if (serialParam != null)
            {
                state.Serial = serialParam.Value;
            }

            CpxCodesysDeserializationParameter revSerialParam = Parameters.FirstOrDefault(p => p.ParameterId == Constants.PARAMETER_ID_REVISION);
            if (revSerialParam != null)
            {
                state.Revision = revSerialParam.Value;
            }

            // Each load call scans the whole parameter list by id, so the order of entries in
            // Parameters does not affect the result, only which ids are present.
            loadParameterState(state.Parameters, Parameters,
                Constants.MODULE_PARAMETER_MIN_ID, Constants.MODULE_PARAMETER_MAX_ID);
            loadParameterState(state.ReadOnlyParameters, Parameters,
                Constants.READONLY_PARAMETER_MIN_ID, Constants.READONLY_PARAMETER_MAX_ID);
            loadCPModules(state.CPModules, Parameters,
                Constants.CP_MODULE_MIN_ID, Constants.CP_MODULE_MAX_ID);

            loadChannelState(state.ForceIChannels, Parameters,
                Constants.FORCEICHANNELS_MIN_ID, Constants.FORCEICHANNELS_MAX_ID);
            loadChannelState(state.ForceOChannels, Parameters,
                Constants.FORCEOCHANNELS_MIN_ID, Constants.FORCEOCHANNELS_MAX_ID);
            loadChannelState(state.IdleOChannels, Parameters,
                Constants.IDLEOCHANNELS_MIN_ID, Constants.IDLEOCHANNELS_MAX_ID);
            loadChannelState(state.FailSafeOChannels, Parameters,
                Constants.FAILSAFEOCHANNELS_MIN_ID, Constants.FAILSAFEOCHANNELS_MAX_ID);

            load2CI2DOObjects(state.Objects2CI2DO, Parameters,
                Constants._2CI2DOOBJECTS_MIN_ID, Constants._2CI2DOOBJECTS_MAX_ID);

            // The loader turns the assembled state into the module instance returned to the
            // caller.
            return loader.Load(state);
        }
        /// <summary>
        /// Loads the systems configuration from configuration data gathered from CODESYS.
        /// </summary>
        /// <param name="deviceId">The device id archived from CODESYS.</param>
        /// <param name="Parameters">The configuration data.</param>
        /// <returns>The loaded system configuration.</returns>
        public SystemSettings GetSystemSettings(string deviceId, List<CpxCodesysDeserializationParameter> Parameters)
        {
            ulong deviceSignature = ulong.Parse(deviceId.Substring(5));

            int subcode = (int)(deviceSignature & 0xFFFF);
            int code = (int)((deviceSignature >> 16) & 0xFFFF);
            // Same signature decoding as GetModule, but no channel index, serial or revision is
            // read.
            SystemSettingState state = new SystemSettingState(code, subcode);

            loadParameterState(state.TraceParameters, Parameters, Constants.TRACE_PARAMETER_MIN_ID, Constants.TRACE_PARAMETER_MAX_ID);
            loadParameterState(state.SystemParameters, Parameters, Constants.SYSTEM_PARAMETER_MIN_ID, Constants.SYSTEM_PARAMETER_MAX_ID);

            return loader.Load(state);
        }

        //*************************************** private functions ****************************************************

        private void loadParameterState(List<ParameterState> paramList, List<CpxCodesysDeserializationParameter> parameters, long minID, long maxID)
        {
            CpxCodesysDeserializationParameter parameter;
            long parameterID = minID;
            // The loop ends at the first missing id, so ids after a gap are ignored; with 2000,
            // 2001 and 2003 present only two parameters are loaded, and the list position always
            // equals id minus minID.
            while (parameterID < maxID)
            {
                // Linear search per id, so the cost grows with both the number of values and the
                // length of the list.
                parameter = parameters.FirstOrDefault(x => x.ParameterId == parameterID);

                if (parameter == null)
                    break;

                // Value must be an unsigned decimal number; any other text throws and aborts the
                // whole deserialization.
                ulong v = ulong.Parse(parameter.Value);
                paramList.Add(new ParameterState() { Value = v });

                parameterID++;
            }
        }


        /// <summary>
        /// Same consecutive-id walk as loadParameterState, but each value is parsed as a signed
        /// int.
        /// </summary>
        private void loadCPModules(List<int> CPModules, List<CpxCodesysDeserializationParameter> parameters, long minID, long maxID)
        {
            CpxCodesysDeserializationParameter parameter;
            long parameterID = minID;
            while (parameterID < maxID)
            {
                parameter = parameters.FirstOrDefault(x => x.ParameterId == parameterID);

                if (parameter == null)
                    break;

                int v = int.Parse(parameter.Value);
                CPModules.Add(v);

                parameterID++;
            }
        }

        private void load2CI2DOObjects(List<byte[]> Objects2CI2DO, List<CpxCodesysDeserializationParameter> parameters, long minID, long maxID)
        {
            CpxCodesysDeserializationParameter parameter;
            long parameterID = minID;
            while (parameterID < maxID)
            {
                parameter = parameters.FirstOrDefault(x => x.ParameterId == parameterID);

                if (parameter == null)
                    break;

                // Commas and apostrophes are both separators with empty entries dropped, so
                // "'1,2,3'" yields bytes 1, 2, 3 and "''" yields an empty array.
                List<string> stringBytes = new List<string>(parameter.Value.Split(new string[] { ",", "'" }, StringSplitOptions.RemoveEmptyEntries));
                // Each element must be a decimal number from 0 to 255, otherwise Byte.Parse
                // throws.
                List<byte> values = stringBytes.ConvertAll(s => Byte.Parse(s));
                Objects2CI2DO.Add(values.ToArray());

                parameterID++;

            }
        }

        /// <summary>
        /// Each channel occupies two consecutive ids: the active flag at the current id and the
        /// value at the next one.
        /// </summary>
        private void loadChannelState(List<ChannelState> channelList, List<CpxCodesysDeserializationParameter> parameters, long minID, long maxID)
        {
            CpxCodesysDeserializationParameter isActiveParam, valueParam;
            ChannelState channelState;
            long parameterID = minID;
            while (parameterID < maxID)
            {
                // Example with minID 6000: flag at 6000, value at 6001, then the next channel at
                // 6002 and 6003.
                isActiveParam = parameters.FirstOrDefault(x => x.ParameterId == parameterID);
                valueParam = parameters.FirstOrDefault(x => x.ParameterId == parameterID + 1);

                // A channel is added only when both of its ids exist; a lone flag or value ends
                // the walk.
                if (isActiveParam == null || valueParam == null)
                    break;

                channelState = new ChannelState();
                // Only the exact string "1" marks the channel active; "0", "true" or any other
                // text means inactive.
                channelState.IsActive = (isActiveParam.Value == "1");
                channelState.Value = ulong.Parse(valueParam.Value);
                channelList.Add(channelState);

                // Advancing by two keeps the reader aligned with the flag/value pairs.
                parameterID += 2;

            }
        }
    }

    /// <summary>
    /// Class representing the single parameter that is transfered from CODESYS
    /// </summary>
    public class CpxCodesysDeserializationParameter
    {
        /// <summary>
        /// Instance a new DeserializationParameter given an Id and the parameters value as string
        /// </summary>
        /// <param name="ParameterId"></param>
        /// <param name="Value"></param>
        public CpxCodesysDeserializationParameter(long ParameterId, string Value)
        {
            // Values are stored as given without validation; parsing and its failures happen in
            // the helper's load methods.
            this.ParameterId = ParameterId;
            this.Value = Value;
        }

        /// <summary>
        /// The parameter Id.
        /// </summary>
        public long ParameterId { get; private set; }

        /// <summary>
        /// The parameter value as string.
        /// </summary>
        public string Value { get; private set; }



    }
}
