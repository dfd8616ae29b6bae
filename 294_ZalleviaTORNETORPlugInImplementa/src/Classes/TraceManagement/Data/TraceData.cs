/*
 * Holds the header fields, the trace records and the recording date of a loaded trace, and exposes
 * them through read-only properties and the ITraceData contract. Fields change only through
 * protected Set methods, so a version-specific subclass parses a stream and fills the object step
 * by step. RecordingRate and XMin are the only derived values. Both are computed from the stored
 * header on each read, so they reflect whatever the subclass has set so far.
 */
using System;
using TraceInfoViewer.Interface;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data
{
    public abstract class TraceData: Document, ITraceData
    {
        /// <summary>
        /// The four block numbers are indices into the circular block buffer. XMin and the subclass
        /// parser compare them to detect wrap-around.
        /// </summary>
        private uint blockNumberStartRecording;
        private uint blockNumberStartTrigger;
        private uint blockNumberStopRecording;
        private uint blockNumberStopTrigger;
        /// <summary>
        /// DownSampleMultiplier and SampleRate are combined only in RecordingRate.
        /// </summary>
        private byte downSampleMultiplier;
        private byte tornetorInfo;
        private byte headerLength;
        private byte sampleRate;
        private uint startConditionValue;
        private byte traceBlockLength;
        private uint traceBlocksCount;
        private uint traceEventsCount;
        private uint startTriggerDays;
        private uint startTriggerMilliSeconds;
        private uint startTriggerTimeStamp;
        private byte cylinderType;
        private byte sensorType;
        private byte valveType;
        private byte measurementSystem;
        private uint cylinderDiameter;
        private uint cylinderLength;
        private uint cylinderPistonRodDiameter;
        private uint sensorLength;
        private byte optionThroughPistonRod;
        private byte optionInstalledClampingUnit;
        private byte optionDoubleAxis;
        private uint firmwareVersionRaw;
        /// <summary>
        /// This stays null until a subclass calls SetTraceRecords after reading the variable
        /// descriptors.
        /// </summary>
        private TraceRecordCollection traceRecords;
        /// <summary>
        /// The library is supplied at construction and is only read afterwards, when trace variable
        /// ids are resolved into records.
        /// </summary>
        private TraceVariableCollection traceVariableLibrary;
        private byte traceVariablesCount;
        private byte type;
        /// <summary>
        /// The current time is used until a subclass sets the date, for example from the file
        /// creation time.
        /// </summary>
        private DateTime recordingDate = DateTime.Now;

        protected TraceData(TraceVariableCollection traceVariableLibrary)
        {
            this.traceVariableLibrary = traceVariableLibrary;
        }

        #region Properties

        /// <summary>
        /// The base document version is narrowed to a byte, so only its low eight bits are
        /// returned.
        /// </summary>
        public byte Version
        {
            get { return (byte)base.Version; }
        }

        /// <summary>
        /// The subclass parser compares this byte with the stream position to validate the fixed
        /// header size.
        /// </summary>
        public byte HeaderLength
        {
            get { return headerLength; }
        }

        public byte Type
        {
            get { return type; }
        }

        public byte TORNETORInfo
        {
            get { return tornetorInfo; }
        }

        public uint StartConditionValue
        {
            get { return startConditionValue; }
        }

        /// <summary>
        /// The recording start and stop block numbers let a wrapped buffer be put back in
        /// chronological order.
        /// </summary>
        public uint BlockNumberStartRecording
        {
            get { return blockNumberStartRecording; }
        }

        public uint BlockNumberStopRecording
        {
            get { return blockNumberStopRecording; }
        }

        /// <summary>
        /// XMin measures the trigger's offset from the recording start using this block number.
        /// </summary>
        public uint BlockNumberStartTrigger
        {
            get { return blockNumberStartTrigger; }
        }

        public uint BlockNumberStopTrigger
        {
            get { return blockNumberStopTrigger; }
        }

        public byte DownSampleMultiplier
        {
            get { return downSampleMultiplier; }
        }

        public byte SampleRate
        {
            get { return sampleRate; }
        }

        public byte TraceBlockLength
        {
            get { return traceBlockLength; }
        }

        public byte TraceVariablesCount
        {
            get { return traceVariablesCount; }
        }

        /// <summary>
        /// This is the total number of blocks in the buffer, and it is also the modulus used when a
        /// block index wraps around.
        /// </summary>
        public uint TraceBlocksCount
        {
            get { return traceBlocksCount; }
        }

        public uint TraceEventsCount
        {
            get { return traceEventsCount; }
        }
        
        /// <summary>
        /// These three trigger time fields are stored exactly as read; this class does not combine
        /// them.
        /// </summary>
        public uint StartTriggerDays
        {
            get { return startTriggerDays; }
        }

        public uint StartTriggerMilliSeconds
        {
            get { return startTriggerMilliSeconds; }
        }

        public uint StartTriggerTimeStamp
        {
            get { return startTriggerTimeStamp; }
        }

        public TraceVariableCollection TraceVariableLibrary
        {
            get { return traceVariableLibrary; }
        }

        public TraceRecordCollection TraceRecords
        {
            get { return traceRecords; }
        }
        
        #endregion
        #region "ITraceData implementation"

        /// <summary>
        /// The rate is the sample rate divided by ten and multiplied by the down-sample factor. For
        /// example, a sample rate of 25 with a multiplier of 4 gives 2.5 × 4 = 10. A multiplier of
        /// zero gives zero.
        /// </summary>
        public double RecordingRate
        {
            get { return (SampleRate / 10.0d) * DownSampleMultiplier; }
        }

        /// <summary>
        /// This returns either the file creation time set by a subclass or the construction time.
        /// </summary>
        public DateTime RecordingDate
        {
            get { return recordingDate; }
        }

        public byte CylinderType
        {
            get { return cylinderType; }
        }

        public byte SensorType
        {
            get { return sensorType; }
        }

        public byte ValveType
        {
            get { return valveType; }
        }

        public byte MeasurementSystem
        {
            get { return measurementSystem; }
        }

        public uint CylinderDiameter
        {
            get { return cylinderDiameter; }
        }

        public uint CylinderLength
        {
            get { return cylinderLength; }
        }

        public uint CylinderPistonRodDiameter
        {
            get { return cylinderPistonRodDiameter; }
        }

        public uint SensorLength
        {
            get { return sensorLength; }
        }

        public byte OptionThroughPistonRod
        {
            get { return optionThroughPistonRod; }
        }

        public byte OptionInstalledClampingUnit
        {
            get { return optionInstalledClampingUnit; }
        }

        public byte OptionDoubleAxis
        {
            get { return optionDoubleAxis; }
        }

        public uint FirmwareVersionRaw
        {
            get { return firmwareVersionRaw; }
        }

        /// <summary>
        /// Gives the start of the time axis as a non-positive value: the number of blocks from
        /// recording start to the trigger, multiplied by RecordingRate and negated. The trigger
        /// therefore sits at zero.
        /// </summary>
        public double XMin
        {
            get
            {
                if (BlockNumberStartTrigger >= BlockNumberStartRecording)
                {
                    // Without wrap-around the distance is simply trigger minus start. For example,
                    // start 100 and trigger 250 give 150 blocks, so XMin is -150 times the rate.
                    return ((((double)BlockNumberStartTrigger) - ((double)BlockNumberStartRecording)) * RecordingRate) * -1;
                }
                else
                {
                    // When the trigger index is below the recording start, the count wraps through
                    // the buffer end. For example, 1000 blocks with start 900 and trigger 100 give
                    // 1000 - 900 + 100 = 200 blocks, so XMin is -200 times the rate.
                    return ((((double)TraceBlocksCount) - ((double)BlockNumberStartRecording) + (double)BlockNumberStartTrigger) * RecordingRate) * -1;
                }
            }
        }
        #endregion
        #region Helper methods

        /// <summary>
        /// These setters are protected, so only a subclass parser can change header values. They
        /// store each value unchecked and in whatever order the parser calls them.
        /// </summary>
        protected void SetHeaderLength(byte value)
        {
            headerLength = value;
        }

        protected void SetType(byte value)
        {
            type = value;
        }

        protected void SetTORNETORInfo(byte value)
        {
            tornetorInfo = value;
        }

        protected void SetStartConditionValue(uint value)
        {
            startConditionValue = value;
        }

        protected void SetBlockNumberStartRecording(uint value)
        {
            blockNumberStartRecording = value;
        }

        protected void SetBlockNumberStopRecording(uint value)
        {
            blockNumberStopRecording = value;
        }

        protected void SetBlockNumberStartTrigger(uint value)
        {
            blockNumberStartTrigger = value;
        }

        protected void SetBlockNumberStopTrigger(uint value)
        {
            blockNumberStopTrigger = value;
        }

        protected void SetDownSampleMultiplier(byte value)
        {
            downSampleMultiplier = value;
        }

        protected void SetSampleRate(byte value)
        {
            sampleRate = value;
        }

        protected void SetTraceBlockLength(byte value)
        {
            traceBlockLength = value;
        }

        protected void SetTraceVariablesCount(byte value)
        {
            traceVariablesCount = value;
        }

        protected void SetTraceBlocksCount(uint value)
        {
            traceBlocksCount = value;
        }

        protected void SetTraceEventsCount(uint value)
        {
            traceEventsCount = value;
        }

        protected void SetStartTriggerDays(uint value)
        {
            startTriggerDays = value;
        }

        protected void SetStartTriggerMilliSeconds(uint value)
        {
            startTriggerMilliSeconds = value;
        }

        protected void SetStartTriggerTimeStamp(uint value)
        {
            startTriggerTimeStamp = value;
        }

        protected void SetCylinderType(byte value)
        {
            cylinderType = value;
        }

        protected void SetSensorType(byte value)
        {
            sensorType = value;
        }

        protected void SetValveType(byte value)
        {
            valveType = value;
        }

        protected void SetMeasurementSystem(byte value)
        {
            measurementSystem = value;
        }

        protected void SetCylinderDiameter(uint value)
        {
            cylinderDiameter = value;
        }

        protected void SetCylinderLength(uint value)
        {
            cylinderLength = value;
        }

        protected void SetCylinderPistonRodDiameter(uint value)
        {
            cylinderPistonRodDiameter = value;
        }

        protected void SetSensorLength(uint value)
        {
            sensorLength = value;
        }

        protected void SetOptionThroughPistonRod(byte value)
        {
            optionThroughPistonRod = value;
        }

        protected void SetOptionInstalledClampingUnit(byte value)
        {
            optionInstalledClampingUnit = value;
        }

        protected void SetOptionDoubleAxis(byte value)
        {
            optionDoubleAxis = value;
        }

        protected void SetFirmwareVersionRaw(uint value)
        {
            firmwareVersionRaw = value;
        }

        /// <summary>
        /// The collection is stored as given, and the TraceRecords property returns this same
        /// instance.
        /// </summary>
        protected void SetTraceRecords(TraceRecordCollection value)
        {
            this.traceRecords = value;
        }

        /// <summary>
        /// This replaces the construction-time default; the subclass calls it before parsing so the
        /// date does not depend on the stream.
        /// </summary>
        protected void SetRecordingDate(DateTime value)
        {
            recordingDate = value;
        }

        #endregion
    }
}
