/*
 * Connects trace configuration files to the parameter tree of one axis. Opening goes through a
 * template built around one variable library; the template reads the version byte and returns the
 * matching format object. SaveTraceConfiguration gathers the axis's checked variables, digital
 * signal bits and recording options, then writes the newest or the older format depending on the
 * device's highest supported trace version. LoadTraceConfiguration reads a file and copies its
 * header values and variable selection back into the same axis.
 */
using System;
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using System.Linq;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration
{
    /// <summary>
    /// All opening goes through Template, which is set once in the constructor. The casts in the
    /// OpenDocument overloads rely on the template producing only TraceConfiguration objects.
    /// </summary>
    public class TraceConfigurationManager : DocumentManager
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationManager"/> class.
        /// </summary>
        /// <param name="traceVariableLibrary">The trace variable library.</param>
        public TraceConfigurationManager(TraceVariableCollection traceVariableLibrary)
        {
            Template = new TraceConfigurationTemplate(traceVariableLibrary);
        }
 
        /// <summary>
        /// Opens the specified document from a specified path and produces the value of 
        /// <see cref="Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.TraceConfiguration"/>.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>
        /// A <see cref="Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.TraceConfiguration"/> value.
        /// </returns>
        public TraceConfiguration OpenDocument(string path)
        {
            // FileShare.Read lets other readers open the file at the same time but refuses writers
            // while it is open.
            var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                return OpenDocument(stream, path);
            }
            finally
            {
                // Runs whether the read returns or throws.
                stream.Close();
            }
        }
 
        /// <summary>
        /// The path is passed on to the template, but the shown format readers ignore it and read
        /// only from the stream.
        /// </summary>
        public TraceConfiguration OpenDocument(Stream stream, string path)
        {
            return (TraceConfiguration) Template.OpenDocument(stream, path);
        }
 
        public TraceConfiguration OpenDocument(Stream stream)
        {
            return (TraceConfiguration) Template.OpenDocument(stream);
        }
 
        /// <summary>
        /// Saves a trace configuration to a specified file path from parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="path">The path.</param>
        public static void SaveTraceConfiguration(ICMAXVarsT parameters, int axisIndex, string path)
        {
            // These masks are filled only on devices with trace version 4 or higher, and only the
            // version 4 configuration receives them.
            ulong maskSpsInputData = 0;
            ulong maskSpsOutputData = 0;
            var traceVariables = new TraceVariableCollection();
 
            // The selected measurement type's numeric value is used as the index into
            // TraceTypeList, so the enumeration order must match the list order.
            CMAXVarsT.ITraceTypeT selectedMeasurementType = parameters.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[(int)parameters.CMAX.Axis[axisIndex].TraceConfiguration.MeasurementType.Value];
            CMAXVarsT.SampleResolutionEnum sampleResolution = parameters.CMAX.Axis[axisIndex].TraceConfiguration.SampleResolution.Value;
            CMAXVarsT.TraceAutostartEnum traceAutostart = parameters.CMAX.Axis[axisIndex].TraceConfiguration.Autostart.Value;
 
            #region Parse trace variables
 
            // Only checked entries are added. The collection is keyed by id, so two checked
            // entries with the same id make Add throw.
            foreach (CMAXVarsT.ITraceVariableT item in parameters.CMAX.Axis[axisIndex].TraceConfiguration.TraceVariableList)
            {
                if (item.IsChecked.Value)
                {
                    // Library lookups return the same instances each time GetLibrary builds them,
                    // so TORNETORInfo is set on a fresh copy for each call.
                    var variable = TraceVariable.GetLibrary(parameters, axisIndex).GetTraceVariableById((ushort)item.Id.Value);
 
                    // The digital signal variable depends on the device version. On version 4
                    // devices its checked signals go into the two masks, and the variable itself
                    // is not added to the list.
                    if (variable.Id == TraceVariable.digitalSignalId)
                    {
                        if (parameters.Runtime.DeviceSupports.MaxTraceVersion.Value >= 4)
                        {
                            foreach (CMAXVarsT.IDigitalMeasurementParameterT digitalSignal in parameters.CMAX.Axis[axisIndex].TraceConfiguration.DigitalMeasurementList)
                            {
                                if (digitalSignal.IsChecked.Value)
                                {
                                    // OR-ing merges the bits of each checked signal, so
                                    // overlapping masks simply combine.
                                    maskSpsInputData |= digitalSignal.MaskSpsInputData.Value;
                                    maskSpsOutputData |= digitalSignal.MaskSpsOutputData.Value;
                                }
                            }
                        }
                        else
                        {
                            // Before V4, the checked signals are OR-ed into TORNETORInfo instead. For
                            // example, bits 0x1 and 0x4 give TORNETORInfo 5.
                            uint bitMask = 0;
                            foreach (CMAXVarsT.IDigitalMeasurementParameterT digitalSignal in parameters.CMAX.Axis[axisIndex].TraceConfiguration.DigitalMeasurementList)
                            {
                                if (digitalSignal.IsChecked.Value)
                                {
                                    bitMask |= (uint)digitalSignal.BitMask.Value;
                                }
                            }
 
                            variable.TORNETORInfo = bitMask;
                            traceVariables.Add(variable);
                        }
                    }
                    else
                    {
                        traceVariables.Add(variable);
                    }
                }
            }
 
            #endregion
 
            #region Parse Parameter Recording Options
 
            // Each checked option sets one bit.
            byte parameterRecordingOptions = 0;
 
            foreach (CMAXVarsT.IParameterRecordingOptionT item in parameters.CMAX.Axis[axisIndex].TraceConfiguration.ParameterRecordingOptionList)
            {
                if (item.IsChecked.Value)
                {
                    // For example, options at positions 0 and 3 checked give 1 | 8 = 9. Positions
                    // 0 to 7 fit the byte.
                    parameterRecordingOptions |= (byte)Math.Pow(2, item.BitPosition.Value);
                }
            }
 
            #endregion
 
            // The device's maximum trace version chooses the file layout, so files saved for
            // different devices can differ in format.
            if (parameters.Runtime.DeviceSupports.MaxTraceVersion.Value >= 4)
            {
                var configuration = new TraceConfigurationV4((byte)selectedMeasurementType.Id.Value,
                        selectedMeasurementType.TriggerConditionValue.Value,
                        selectedMeasurementType.LeadTime.Value,
                        selectedMeasurementType.FollowUpTime.Value,
                        (byte)sampleResolution,
                        (byte)traceAutostart,
                        parameterRecordingOptions,
                        maskSpsInputData,
                        maskSpsOutputData,
                        traceVariables);
                configuration.Save(path);
            }
            else
            {
                // The older format stores the trigger value and the times in 16 bits, so the casts
                // drop higher bits; for example, a lead time of 70000 is saved as 4464. Autostart,
                // recording options and masks are not passed here.
                var configuration = new TraceConfigurationV3((byte)selectedMeasurementType.Id.Value,
                        (ushort)selectedMeasurementType.TriggerConditionValue.Value,
                        (ushort)selectedMeasurementType.LeadTime.Value,
                        (ushort)selectedMeasurementType.FollowUpTime.Value,
                        (byte)sampleResolution,
                        traceVariables);
                configuration.Save(path);
            }
        }
 
        /// <summary>
        /// Loads the trace configuration.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="path">The path.</param>
        public static void LoadTraceConfiguration(ICMAXVarsT parameters, int axisIndex, string path)
        {
            // A fresh library is built from the axis's current variable list, so ids in the file
            // are resolved against this axis.
            var manager = new TraceConfigurationManager(TraceVariable.GetLibrary(parameters, axisIndex));
            var configuration = manager.OpenDocument(path);
 
            // The byte is cast back to the enumeration and then used as the TraceTypeList index,
            // so the values below land in the entry for the loaded type.
            parameters.CMAX.Axis[axisIndex].TraceConfiguration.MeasurementType.Value = (CMAXVarsT.MeasurementTypeEnum)configuration.Type;
            CMAXVarsT.ITraceTypeT traceType = parameters.CMAX.Axis[axisIndex].TraceConfiguration.TraceTypeList[(int)parameters.CMAX.Axis[axisIndex].TraceConfiguration.MeasurementType.Value];
            traceType.TriggerConditionValue.Value = configuration.StartConditionValue;
            traceType.LeadTime.Value = configuration.LeadTime;
            traceType.FollowUpTime.Value = configuration.FollowUpTime;
            parameters.CMAX.Axis[axisIndex].TraceConfiguration.SampleResolution.Value =
                    (CMAXVarsT.SampleResolutionEnum)configuration.DownSampleMultiplier;
            // Files read by the older formats leave Autostart at 0, because those readers never
            // set it.
            parameters.CMAX.Axis[axisIndex].TraceConfiguration.Autostart.Value =
                    (CMAXVarsT.TraceAutostartEnum)configuration.Autostart;
 
            // Each checkbox is set from whether the file's variables contain its reference or id.
            // Entries absent from the file end up unchecked.
            foreach (CMAXVarsT.IAnalogMeasurementParameterT item in parameters.CMAX.Axis[axisIndex].TraceConfiguration.AnalogMeasurementList)
            {
                item.IsChecked.Value = configuration.TraceVariables.Contains((ushort)item.Reference.Value);
            }
            foreach (CMAXVarsT.IDigitalMeasurementParameterT item in parameters.CMAX.Axis[axisIndex].TraceConfiguration.DigitalMeasurementList)
            {
                item.IsChecked.Value = configuration.TraceVariables.Contains((ushort)item.Reference.Value);
            }
            foreach (CMAXVarsT.ITraceVariableT item in parameters.CMAX.Axis[axisIndex].TraceConfiguration.TraceVariableList)
            {
                item.IsChecked.Value = configuration.TraceVariables.Contains((ushort)item.Id.Value);
            }
        }
    }
}
