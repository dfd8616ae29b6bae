/*
 * Keeps a CPX module connector's process-data parameters in step with the module instance's
 * selected channel. UpdateProcessData compares the channel index last stored in the environment
 * with the instance's current one. Only when they differ does it fetch the connector's host
 * parameter set, rebuild its input and output parameters through SetIOParameter, and then store
 * the new index and module signature back in the environment. GetDataTypes maps a channel's count
 * and bit width to one data type per parameter, so the number of parameters created follows from
 * that mapping.
 */
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys.Core.Devices;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.Control;

using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.Core;
using Zallevia.CustomControls;
using Zallevia.CPX.IniParser;

namespace Zallevia.DeviceEditorCPX.CPXModuleEditor
{
    public class ProcessDataManager
    {
        /// <summary>
        /// These are copied from the environment once in the constructor, so a later reassignment
        /// of the environment's module instance, frame or connector id is not seen here.
        /// </summary>
        private ModuleInstance moduleInstance;
        private IConnectorEditorFrame connectorEditorFrame;
        private int connectorId;
        private CPXModuleEnvironment environment;

        public ProcessDataManager(CPXModuleEnvironment environment)
        {
            this.environment = environment;
            this.moduleInstance = environment.ModuleInstance;
            this.connectorEditorFrame = environment.ConnectorEditorFrame;
            this.connectorId = environment.ConnectorId;
        }

        public void UpdateProcessData()
        {
            if (this.connectorEditorFrame == null)
            {
                return;
            }

            // The stored index is parsed as an integer, and int.Parse throws if the stored text is
            // not one. Comparing it with the instance's index lets repeated calls skip the rebuild
            // while the channel is unchanged.
            int currentChannelIndex = int.Parse(this.environment.GetParameterValue(Constants.CHANNEL_INDEX));
            int newChannelIndex = this.moduleInstance.ChannelIndex;

            if (currentChannelIndex != newChannelIndex)
            {
                // The parameters are rebuilt before the environment is written, so the stored
                // index only moves on after SetIOParameter has returned.
                IConnector conn = this.connectorEditorFrame.GetConnector(this.connectorId, true);
                IParameterSet2 ps = (IParameterSet2)conn.HostParameterSet;
                
                // The analogue flag only changes the element types that GetDataTypes picks for 8-
                // and 16-bit channels.
                SetIOParameter(ps, this.moduleInstance.Channel, this.moduleInstance.CPXIniModule.ClassID == 2);
                
                this.environment.SetParameterValue(Constants.CHANNEL_INDEX, newChannelIndex.ToString());
                this.environment.SetParameterValue(Constants.IO_MODULE_SIGNATURE, IniConverter.GetModuleSignature(this.moduleInstance.CPXIniModule, newChannelIndex));
            }
        }

        private void SetIOParameter(IParameterSet2 parameterSet, CPXIniModuleChannel channel, bool isAnalogueModule)
        {
            StringTable tab = parameterSet.StringTable;

            // Input ids count up from PROCESSDATA_IN_MIN_ID and output ids from
            // PROCESSDATA_OUT_MIN_ID, with names numbered from zero in the same order; for
            // example, two inputs get the first two input ids and are named Input 0 and Input 1.
            long id = Constants.PROCESSDATA_IN_MIN_ID;

            // Every existing Input and Output parameter is dropped first, so parameters from the
            // previous channel do not remain beside the new ones.
            this.removeAllIOParameter(parameterSet);

            string name;

            int i = 0;
            foreach (string dataType in GetDataTypes(channel.InputCount, channel.InputWidth, isAnalogueModule))
            {
                name = "Input " + i++;
                parameterSet.AddParameter(id++, name, AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Input, dataType);
            }
            id = Constants.PROCESSDATA_OUT_MIN_ID;
            i = 0;
            foreach (string dataType in GetDataTypes(channel.OutputCount, channel.OutputWidth, isAnalogueModule))
            {
                name = "Output " + i++;
                parameterSet.AddParameter(id++, name, AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Output, dataType);
            }

            // The signature is removed and added again rather than updated, so it ends up as an
            // LWORD with no offline or online access, valued from the instance's current channel
            // index.
            parameterSet.RemoveParameter(Constants.IO_MODULE_SIGNATURE);
            IParameter param = parameterSet.AddParameter(Constants.IO_MODULE_SIGNATURE, "", AccessRight.None, AccessRight.None, ChannelType.None, "std:LWORD");
            param.Value = IniConverter.GetModuleSignature(this.moduleInstance.CPXIniModule, this.moduleInstance.ChannelIndex);
        }

        public void removeAllIOParameter(IParameterSet hostParameterSet)
        {
            // Matching parameters are collected first and removed afterwards, so the set is not
            // changed while it is being enumerated.
            List<IParameter> loc = new List<IParameter>();
            foreach (IParameter p in hostParameterSet)
            {
                if (p.ChannelType == ChannelType.Input || p.ChannelType == ChannelType.Output)
                {
                    loc.Add(p);
                }
            }
            foreach (IParameter p in loc)
            {
                hostParameterSet.RemoveParameter(p.Id);
            }
        }


        /// <summary>
        /// Width 1 packs all bits into one bit-field type, so a 1-bit channel with count 8 yields
        /// one element and therefore one parameter. Widths 8 and 16 yield one element per channel:
        /// a bit field for digital modules and a plain unsigned type for analogue ones. Width 32
        /// gives UDINT either way. For example, width 16, count 2, analogue gives two std:UINT
        /// entries.
        /// </summary>
        public static string[] GetDataTypes(int channelCount, int channelWidth, bool isAnalogueModule)
        {
            switch (channelWidth)
            {
                case 1:
                    switch (channelCount)
                    {
                        case 4:
                            return new string[] { "localTypes:TBitFieldUSINT4" };
                        case 8:
                            return new string[] {"localTypes:TBitFieldUSINT8" };
                        case 16:
                            return new string[] { "localTypes:TBitFieldUINT16" };
                        case 24:
                            return new string[] { "localTypes:TBitFieldUDINT24" };
                        case 32:
                            return new string[] { "localTypes:TBitFieldUDINT32" };
                    }
                    break;
                case 8:
                    if (!isAnalogueModule)
                    {
                        return Enumerable.Repeat("localTypes:TBitFieldUSINT8", channelCount).ToArray();
                    }
                    else
                    {
                        return Enumerable.Repeat("std:USINT", channelCount).ToArray();
                    }
                case 16:
                    if (!isAnalogueModule)
                    {
                        return Enumerable.Repeat("localTypes:TBitFieldUINT16", channelCount).ToArray();
                    }
                    else
                    {
                        return Enumerable.Repeat("std:UINT", channelCount).ToArray();
                    }
                case 32:
                    return Enumerable.Repeat("std:UDINT", channelCount).ToArray();
            }

            // Any other width, or a 1-bit count other than 4, 8, 16, 24 or 32, falls through to
            // channelCount empty type strings. A count of zero gives an empty array and so no
            // parameters.
            return Enumerable.Repeat("", channelCount).ToArray();
        }
        
    }
}
