/*
 * Opens trace documents and turns a loaded trace into chart containers for a TraceControl. The
 * OpenDocument overloads hand the stream to a TraceDataTemplate, which builds the TraceData class
 * that matches the stream's version. DisplayValues runs on the control's thread and reads the
 * axis's trace configuration. It fills one shared list with analog containers from the trace
 * records, then adds digital containers built from version 4 events or from bits in record 14.
 * Finally it either delivers the list with view parameters or asks for a no-values message box.
 * GetContainer resolves physical values, types and units by property name through reflection.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data.Events;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK;
using System.Collections.Generic;
using PhysicalValue = Zallevia.EditorSDK.Forms.Trace.PhysicalValue;
using PlugInVariables = Zallevia.TORNETOR.PlugInBase.IPlugInVars;
using System.Drawing;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data
{
    public class TraceDataManager : DocumentManager
    {
        /// <summary>
        /// Every OpenDocument overload delegates to this template, so it must exist before any
        /// document is opened.
        /// </summary>
        public TraceDataManager(TraceVariableCollection traceVariableLibrary)
        {
            Template = new TraceDataTemplate(traceVariableLibrary);
        }

        /// <summary>
        /// Opens the file read-only while letting other readers share it. The finally block closes
        /// the stream even when parsing throws. The path goes along so a version parser can use
        /// file metadata; version 3 takes its recording date from the file's creation time.
        /// </summary>
        public TraceData OpenDocument(string path)
        {
            var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                return OpenDocument(stream, path);
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// The template returns a general document, which is cast here to TraceData.
        /// </summary>
        public TraceData OpenDocument(Stream stream, string path)
        {
            return (TraceData) Template.OpenDocument(stream, path);
        }

        public TraceData OpenDocument(Stream stream)
        {
            return (TraceData) Template.OpenDocument(stream);
        }

        /// <summary>
        /// Used only to marshal DisplayValues onto the control's thread through Invoke.
        /// </summary>
        private delegate void DisplayValuesDelegate(TraceControl traceControl, IEditorServiceProvider serviceProvider, int axisIndex, TraceData traceData, string title);

        public void DisplayValues(TraceControl traceControl, IEditorServiceProvider serviceProvider, int axisIndex, TraceData traceData, string title)
        {
            // When called from another thread, the method re-enters itself on the control's thread
            // through Invoke, which blocks until the display work is done.
            if (traceControl.InvokeRequired)
                traceControl.Invoke(new DisplayValuesDelegate(DisplayValues), traceControl, serviceProvider, axisIndex, traceData, title);
            else
            {
                if (traceControl == null) throw new ArgumentNullException("traceControl");
                traceControl.ServiceProvider = serviceProvider;

                ICMAXVarsT parameters = ParamsAccessor.GetParams(serviceProvider);
                CMAXTranslationTable translations = TranslationsAccessor.GetTranslations(serviceProvider);

                VariableCollection Globals = serviceProvider.GlobalVariables;
                traceControl.SetEnabledButtonOpenTrace(true);
                // Collects analog containers first and digital ones after, so delivery keeps that
                // order. It also counts the containers, which decides between showing the trace
                // and showing the error message.
                var containers = new ArrayList();

                IEnumerable analogTable = parameters.CMAX.Axis[axisIndex].TraceConfiguration.AnalogMeasurementList;
                CreateAnalogTraceContainers(traceControl, containers, parameters, axisIndex, analogTable, traceData, translations.TraceContainerTitle.TranslatedMsg);

                IEnumerable digitalTable = parameters.CMAX.Axis[axisIndex].TraceConfiguration.DigitalMeasurementList;
                // The IsChecked state of entry 12 in the trace variable list becomes
                // digitalSignalsChecked. That flag only matters for traces without events, where
                // TORNETORInfo on record 14 is zero.
                CreateDigitalTraceContainers(traceControl, containers, Globals, digitalTable, traceData, translations.TraceContainerTitle.TranslatedMsg, parameters.CMAX.Axis[axisIndex].TraceConfiguration.TraceVariableList[12].IsChecked.Value);

                // The default is a new view. Only when new data goes to the active view does the
                // old-data setting choose Overlay, and any other setting there gives Combine.
                TraceParameters.ViewMode viewMode = TraceParameters.ViewMode.NewView;
                if (parameters.CMAX.Axis[axisIndex].TraceConfiguration.View.NewData.Value == CMAXVarsT.NewDataTypeEnum.ActiveView)
                {
                    if (parameters.CMAX.Axis[axisIndex].TraceConfiguration.View.OldData.Value == CMAXVarsT.OldDataTypeEnum.Overlay)
                        viewMode = TraceParameters.ViewMode.Overlay;
                    else
                        viewMode = TraceParameters.ViewMode.Combine;
                }
                var traceParams = new TraceParameters(traceData.RecordingDate, ((PlugInVariables)parameters).System.DeviceInstanceName.Value.StringValue, title, viewMode);
                // In optimizing mode, the translated optimized-data text is attached as controller
                // details.
                if (parameters.Runtime.Mode.Optimizing.Value)
                {
                    traceParams.ControllerDetails = translations.TraceDataOptimizedData.TranslatedMsg;
                }
                if (containers.Count > 0)
                {
                    traceControl.TraceManager.DeliverTrace((TraceContainer[])containers.ToArray(typeof(TraceContainer)), traceParams);
                }
                else
                {
                    // Message IDs are passed, not translated text, and the command is sent by its
                    // string name through the service provider.
                    MessageBoxCommandEventArgs eventArgs =
                        new MessageBoxCommandEventArgs(
                        translations.MessageBoxNoMeasuredValuesMessage.ID, 
                        translations.MessageBoxNoMeasuredValuesTitle.ID, 
                        MessageBoxIcon.Error);
                    serviceProvider.SendCommand("ShowMessageBoxCommand", eventArgs);
                }
            }
        }

        /// <summary>
        /// Adds a container for each configured analog measurement whose Reference id has a record
        /// in this trace; ids missing from the trace are skipped without notice. The cylinder's
        /// IsLinear setting picks either the linear or the rotative naming set for every
        /// measurement. Each container's sample interval is the trace's recording rate.
        /// </summary>
        private static void CreateAnalogTraceContainers(TraceControl traceControl, ArrayList containers, ICMAXVarsT parameters, int axisIndex, IEnumerable table, TraceData traceData, String extendedName)
        {
            foreach (CMAXVarsT.IAnalogMeasurementParameterT analogMeasurementVariable in table)
            {
                if (traceData.TraceRecords.Contains((ushort)analogMeasurementVariable.Reference.Value))
                {
                    TraceRecord record = traceData.TraceRecords.GetTraceRecordById((ushort)analogMeasurementVariable.Reference.Value);
                    string name = analogMeasurementVariable.LongName.Value;
                    string shortName = analogMeasurementVariable.ShortName.Value;
                    string physicalValue;
                    string physicalType;
                    string physicalUnit;
                    string groupKey;
                    if (parameters.CMAX.Axis[axisIndex].Configuration.Cylinder.IsLinear.Value)
                    {
                        physicalValue = analogMeasurementVariable.Linear.PhysicalValue.Value;
                        physicalType = analogMeasurementVariable.Linear.PhysicalType.Value;
                        physicalUnit = analogMeasurementVariable.Linear.PhysicalUnit.Value;
                        groupKey = analogMeasurementVariable.Linear.PairKey.Value;
                    }
                    else
                    {
                        physicalValue = analogMeasurementVariable.Rotative.PhysicalValue.Value;
                        physicalType = analogMeasurementVariable.Rotative.PhysicalType.Value;
                        physicalUnit = analogMeasurementVariable.Rotative.PhysicalUnit.Value;
                        groupKey = analogMeasurementVariable.Rotative.PairKey.Value;
                    }
                    TraceContainer container = GetContainer(traceControl, groupKey, name, shortName, extendedName, physicalType, physicalUnit, physicalValue, traceData, record.GetRecordValues());
                    container.SampleInterval = traceData.RecordingRate;
                    containers.Add(container);
                }
            }
        }

        /// <summary>
        /// Builds step signals for digital measurements. Version 4 traces derive them from
        /// timestamped SPS events. Older traces derive them from the bits stored in record 14. In
        /// the event path, the list index is the timestamp, and each value holds until the next
        /// event. For example, a set bit at timestamp 3 and a cleared bit at 6 give [0,0,0,1,1,1,0]
        /// before the final padding.
        /// </summary>
        private static void CreateDigitalTraceContainers(TraceControl traceControl, ArrayList containers, VariableCollection Globals, IEnumerable table, TraceData traceData, String extendedName, bool digitalSignalsChecked)
        {
            if (traceData is TraceDataV4)
            {
                TraceDataV4 d4 = (TraceDataV4)traceData;
                List<TraceEvent> traceEvents = d4.TraceEvents;
                // Sorts the trace's own event list in place. Later loops rely on rising
                // timestamps, so the padding only moves forward.
                traceEvents.Sort((t1, t2) => t1.Timestamp.CompareTo(t2.Timestamp));
                foreach (CMAXVarsT.IDigitalMeasurementParameterT digVar in table)
                {
                    List<double> values = new List<double>();
                    // The output mask is checked first. A variable whose output mask overlaps the
                    // recorded outputs never looks at input events, even if its input mask matches
                    // too.
                    if ((digVar.MaskSpsOutputData.Value & d4.MaskSpsOutputData) != 0)
                    {
                        foreach (TraceEvent e in traceEvents)
                        {
                            if (e is SpsPoTraceEvent)
                            {
                                SpsPoTraceEvent spsPoEvent = (SpsPoTraceEvent)e;
                                uint index = spsPoEvent.Timestamp;
                                FillValuesTillIndex(index, values);

                                // The value is 1 when any bit of the variable's mask is set in the
                                // event data.
                                double value = ((spsPoEvent.SpsOutputData & digVar.MaskSpsOutputData.Value) > 0) ? 1 : 0;
                                // A set bit still counts as 0 when the event's operation mode is
                                // not among those chosen for the variable.
                                if (!IsValidForOperationMode(spsPoEvent.SpsOutputData, digVar.OperationModes.Value))
                                {
                                    value = 0;
                                }

                                // After padding, Count is at least the timestamp. A larger Count
                                // means an event with the same timestamp was already stored, so
                                // that entry is overwritten and the last event at that time wins.
                                if (values.Count > index) values[values.Count - 1] = value;
                                else values.Add(value);
                            }
                        }
                        // Pads the signal to TraceBlocksCount * RecordingRate + 1 samples by
                        // repeating the last value. Events beyond that length are kept, not cut
                        // off.
                        FillValuesTillIndex(d4.TraceBlocksCount * traceData.RecordingRate + 1, values);
                        containers.Add(CreateDigitalTraceContainer(extendedName, values.ToArray(), traceControl, traceData, digVar));
                    }
                    else if ((digVar.MaskSpsInputData.Value & d4.MaskSpsInputData) != 0)
                    {
                        foreach (TraceEvent e in traceEvents)
                        {
                            if (e is SpsPiTraceEvent)
                            {
                                SpsPiTraceEvent spsPiEvent = (SpsPiTraceEvent)e;
                                uint index = spsPiEvent.Timestamp;
                                FillValuesTillIndex(index, values);

                                double value = ((spsPiEvent.SpsInputData & digVar.MaskSpsInputData.Value) > 0) ? 1 : 0;
                                if (!IsValidForOperationMode(spsPiEvent.SpsInputData, digVar.OperationModes.Value))
                                {
                                    value = 0;
                                }

                                if (values.Count > index) values[values.Count - 1] = value;
                                else values.Add(value);
                            }
                        }
                        FillValuesTillIndex(d4.TraceBlocksCount * traceData.RecordingRate + 1, values);
                        containers.Add(CreateDigitalTraceContainer(extendedName, values.ToArray(), traceControl, traceData, digVar));
                    }
                }
            }
            else
            {
                // Traces older than version 4 keep their digital bits in the record with id 14.
                // Without that record, no digital containers are made.
                TraceRecord record = traceData.TraceRecords.GetTraceRecordById(14);
                if (record != null)
                {
                    foreach (CMAXVarsT.IDigitalMeasurementParameterT digVar in table)
                    {
                        // A nonzero TORNETORInfo on record 14 picks the signals by bit mask; otherwise
                        // the user's checkboxes decide, and when digital signals are unchecked
                        // SPOS.MC is still shown.
                        if (record.TORNETORInfo != 0)
                        {
                            // TORNETORInfo is cast to int and tested against the variable's
                            // BitMask. A variable appears only if any of its bits are flagged.
                            if (((int)record.TORNETORInfo & digVar.BitMask.Value) != 0)
                            {
                                containers.Add(CreateOldDigitalTraceContainer(traceControl, Globals, traceData, extendedName, digVar, record));
                            }
                        }
                        else if ((!digitalSignalsChecked && digVar.ShortName.Value == "SPOS.MC") || digVar.IsChecked.Value)
                        {
                            containers.Add(CreateOldDigitalTraceContainer(traceControl, Globals, traceData, extendedName, digVar, record));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the recording rate as the sample interval for containers taken from record 14. The
        /// version 4 event containers do not go through this step.
        /// </summary>
        private static TraceContainer CreateOldDigitalTraceContainer(TraceControl traceControl, VariableCollection Globals, TraceData traceData, String extendedName, CMAXVarsT.IDigitalMeasurementParameterT digVar, TraceRecord record)
        {
            var container = CreateDigitalTraceContainer(extendedName, Globals, record, traceControl, traceData, digVar);
            container.SampleInterval = traceData.RecordingRate;
            return container;
        }

        /// <summary>
        /// Keeps bits 62 and 63 of the 64-bit SPS word, which land at bit positions 30–31 after the
        /// shift. Each of the four values is tied to one mode flag, and the method returns true if
        /// the flag for the found value is set. For example, 0x4000000000000000 yields 0x40000000,
        /// which passes only when DirectMode is selected. When no flags are set, every sample
        /// fails.
        /// </summary>
        private static bool IsValidForOperationMode(ulong spsData, CMAXVarsT.TraceOperationModesEnum operationModes)
        {
            ulong spsDirection = (spsData >> 32) & 0xC0000000;

            if ((operationModes & CMAXVarsT.TraceOperationModesEnum.SetSelection) == CMAXVarsT.TraceOperationModesEnum.SetSelection)
            {
                if (spsDirection == 0x00000000)
                {
                    return true;
                }
            }
            if ((operationModes & CMAXVarsT.TraceOperationModesEnum.DirectMode) == CMAXVarsT.TraceOperationModesEnum.DirectMode)
            {
                if (spsDirection == 0x40000000)
                {
                    return true;
                }
            }
            if ((operationModes & CMAXVarsT.TraceOperationModesEnum.Commissioning) == CMAXVarsT.TraceOperationModesEnum.Commissioning)
            {
                if (spsDirection == 0x80000000)
                {
                    return true;
                }
            }
            if ((operationModes & CMAXVarsT.TraceOperationModesEnum.Parameterchannel) == CMAXVarsT.TraceOperationModesEnum.Parameterchannel)
            {
                if (spsDirection == 0xC0000000)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Repeats the last value, or 0 for an empty list, until Count reaches index. The index is
        /// a double, so a fractional index is rounded up in effect. A list that is already long
        /// enough is left as it is.
        /// </summary>
        private static void FillValuesTillIndex(double index, List<double> values)
        {
            double oldValue = 0;
            if (values.Count > 0)
            {
                oldValue = values[values.Count - 1];
            }
            while (values.Count < index)
            {
                values.Add(oldValue);
            }
        }

        /// <summary>
        /// Both digital paths share this helper, which takes names, physical names and the group
        /// key from the digital variable's settings.
        /// </summary>
        private static TraceContainer CreateDigitalTraceContainer(String extendedName, double[] values, TraceControl traceControl, TraceData traceData, CMAXVarsT.IDigitalMeasurementParameterT digVar)
        {
            string name = digVar.LongName.Value;
            string shortName = digVar.ShortName.Value;
            string physicalValue = digVar.PhysicalValue.Value;
            string physicalType = digVar.PhysicalType.Value;
            string physicalUnit = digVar.PhysicalUnit.Value;
            string groupKey = digVar.PairKey.Value;

            return GetContainer(traceControl, groupKey, name, shortName, extendedName, physicalType, physicalUnit, physicalValue, traceData, values);
        }

        private static TraceContainer CreateDigitalTraceContainer(String extendedName, VariableCollection Globals, TraceRecord record, TraceControl traceControl, TraceData traceData, CMAXVarsT.IDigitalMeasurementParameterT digVar)
        {
            // Turns each stored sample of record 14 into 0 or 1 for this variable's bit mask.
            double[] values = ExtractBitValues(record.GetRecordValues(), (uint)digVar.BitMask.Value);

            return CreateDigitalTraceContainer(extendedName, values, traceControl, traceData, digVar);
        }

        /// <summary>
        /// When physicalValueName names a property of PhysicalValueSet, the control's predefined
        /// value is used. Otherwise a new value is built from the named physical type and added to
        /// the control's value set. That value is black for the Digital type and a random dark
        /// color for any other type. The type and unit names must match existing properties,
        /// because GetProperty returns null for an unknown name and the next call then throws. The
        /// x axis is always time in milliseconds.
        /// </summary>
        private static TraceContainer GetContainer(TraceControl traceControl, string groupKey, string name, string shortName, String extendedName, string physicalTypeName, string physicalUnitName, string physicalValueName, TraceData traceData, double[] values)
        {
            TraceContainer container = new TraceContainer();
            container.Name = name;
            container.InternationalShortText = shortName;
            container.ExtendedName = extendedName;
            Zallevia.EditorSDK.Forms.Trace.PhysicalValue physicalValue;
            Type physicalValueSetType = typeof(PhysicalValueSet);
            var property = physicalValueSetType.GetProperty(physicalValueName);
            if (property != null)
            {
                physicalValue = (Zallevia.EditorSDK.Forms.Trace.PhysicalValue)property.GetValue(traceControl.PhysicalSet.ValueSet, null);
            }
            else
            {
                Type physicalTypeSetType = typeof(PhysicalTypeSet);
                Zallevia.EditorSDK.Forms.Trace.PhysicalType physicalType = (Zallevia.EditorSDK.Forms.Trace.PhysicalType)physicalTypeSetType.GetProperty(physicalTypeName).GetValue(traceControl.PhysicalSet.TypeSet, null);
                var color = Color.Black;
                if(physicalType != traceControl.PhysicalSet.TypeSet.Digital) color = GenerateRandomDarkColor();
                physicalValue =
                    traceControl.PhysicalSet.ValueSet.AddPhysicalValue(new Zallevia.EditorSDK.Forms.Trace.PhysicalValue(name, physicalType, color));
            }
            Type physicalUnitSetType = typeof(PhysicalUnitSet);
            Zallevia.EditorSDK.Forms.Trace.PhysicalUnit physicalUnit = (Zallevia.EditorSDK.Forms.Trace.PhysicalUnit)physicalUnitSetType.GetProperty(physicalUnitName).GetValue(traceControl.PhysicalSet.UnitSet, null);
            Zallevia.EditorSDK.Forms.Trace.PhysicalUnit xAxis = traceControl.PhysicalSet.UnitSet.Millisecond;
            
            container.SetPhysicalBasis(physicalValue, physicalUnit, traceControl.PhysicalSet.TypeSet.Time, xAxis, groupKey);
            // Carries over the trace's XMin as the starting x value.
            container.XMin = traceData.XMin;
            container.SetValues(values);
            return container;
        }

        /// <summary>
        /// Truncates each sample to uint and writes 1 if any mask bit is set, otherwise 0. For
        /// example, 5.0 with mask 4 gives 1 and with mask 2 gives 0.
        /// </summary>
        private static double[] ExtractBitValues(double[] values, uint bitMask)
        {
            double[] extractedValues = new double[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                if ((((uint)values[i]) & bitMask) != 0) extractedValues[i] = 1;
                else extractedValues[i] = 0;
            }
            return extractedValues;
        }

        /// <summary>
        /// Draws known colors until the sum of red, green and blue is at most 400, out of a maximum
        /// of 765. Black (0) passes at once, while White (765) is drawn again.
        /// </summary>
        public static Color GenerateRandomDarkColor()
        {  
            Color toReturn;
            do
            {
                toReturn = GenerateRandomColor();
            }
            while (toReturn.B + toReturn.G + toReturn.R > 400);
            return toReturn;
        } 

        public static Color GenerateRandomColor()
        {
            KnownColor[] colors = (KnownColor[])Enum.GetValues(typeof(KnownColor));
            // Picks an index into every KnownColor enum value.
            return Color.FromKnownColor(colors[GenerateRandomNumber(colors.Length)]);
        }

        /// <summary>
        /// Turns four cryptographic random bytes into an int. Its remainder lies between
        /// -(maxValue-1) and maxValue-1, and Math.Abs folds that into 0 to maxValue-1. For example,
        /// -7 % 5 = -2 gives 2. A maxValue of 0 makes the % operator throw.
        /// </summary>
        public static int GenerateRandomNumber(int maxValue)
        {
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                byte[] bytes = new byte[4];
                generator.GetBytes(bytes);
                int random = BitConverter.ToInt32(bytes, 0);
                return Math.Abs(random % maxValue);
            }
        }
    }
}
