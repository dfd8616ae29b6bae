using System;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceDataValue;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.TraceRecord
{
    /// <summary>
    /// Represents a trace channel with time values.
    /// </summary>
    public class TimeTraceChannelResult : ITimeTraceChannelResult, ITraceChannelResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeTraceChannelResult"/> class using a static list of time stamps.
        /// </summary>
        /// <param name="timeStamps">time stamp values in milliseconds.</param>
        [Newtonsoft.Json.JsonConstructor]
        public TimeTraceChannelResult(IEnumerable<object> timeStamps)
        {
            // A null list leaves RawValues, Values, SampleCount and SampleTime unset, and
            // Initialise is not called.
            if (timeStamps != null)
            {
                RawValues = timeStamps.ToList();
                SampleCount = (uint)RawValues.Count;
                // At least two stamps are needed to derive the spacing, so with one sample
                // SampleTime stays 0. Only the first gap is measured, which assumes evenly spaced
                // stamps.
                if (SampleCount > 1)
                {
                    // The unboxing casts throw InvalidCastException unless the entries are boxed
                    // doubles, and the difference is in the stamps' own unit (milliseconds per the
                    // parameter), not seconds.
                    SampleTime = (double)RawValues[1] - (double)RawValues[0];
                }

                Initialise();
            }

            Name = Translation.TimeText;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeTraceChannelResult"/> class
        /// using a calculated list of time stamps.
        /// </summary>
        /// <param name="baseCaptureResolution">The sample time in seconds.</param>
        /// <param name="resolutionMultiple">The resolution multiple.</param>
        /// <param name="captureSampleCount">The capture sample count.</param>
        /// <param name="preTriggerSampleCount">The pre trigger sample count.</param>
        public TimeTraceChannelResult(float baseCaptureResolution, uint resolutionMultiple, uint captureSampleCount, int preTriggerSampleCount)
        {
            // For example, 0.000125 s times 4 gives a sample time of 0.0005 s.
            SampleTime = baseCaptureResolution * resolutionMultiple;
            SampleCount = captureSampleCount;
            var sampleList = new List<object>();
            // The pre-trigger part is shifted to negative time so that the trigger sits at zero.
            var startMs = preTriggerSampleCount * SampleTime;
            for (int i = 0; i < SampleCount; i++)
            {
                // For example, with 0.0005 s spacing and 10 pre-trigger samples, sample 0 is -5 ms
                // and sample 10 is 0 ms. The value is a double, which Initialise relies on for its
                // cast.
                var currentTime = ((i * SampleTime) - startMs) * 1000; // Times get scaled to ms
                sampleList.Add(currentTime);
            }

            RawValues = sampleList;

            Initialise();
            Name = Translation.TimeText;
        }

        /// <summary>
        /// Value that indicates whether the read process succeeded.
        /// Equal to 0 if successful; 1 if areference value could not be read; 2 if a feedback value could not be read
        /// </summary>
        public byte Error { get; set; }

        /// <summary>
        /// Gets or sets the parameter address of the value data.
        /// </summary>
        public ParameterAddress ParameterAddress { get; set; }

        /// <summary>
        /// Gets or sets the physical quantity of the raw data.
        /// </summary>
        public IPhysicalQuantity PhysicalQuantity { get; set; }

        /// <summary>
        /// Gets or sets the physical unit definition of the raw data.
        /// </summary>
        public PhysicalUnitDefinition PhysicalUnitDefinition { get; set; }

        /// <summary>
        /// Gets or sets the physical position quantity of the raw data.
        /// </summary>
        public Tool.XMLHandler.XMLInterpreterBase.Data.PhysicalQuantity PhysicalQuantityPosition { get; set; }

        /// <summary>
        /// Gets or sets the raw sample values.
        /// </summary>
        public List<object> RawValues { get; set; }

        /// <summary>
        /// Gets or sets the name of recorded value to identify it.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the type of the data value.
        /// </summary>
        public IDataTypeDefinition DataTypeDefinition { get; set; }

        /// <summary>
        /// Gets the value type of the recorded values.
        /// </summary>
        public Type ValueType
        {
            // Time stamps are always doubles, whatever DataTypeDefinition says.
            get { return typeof(double); }
        }

        /// <summary>
        /// Gets the unit of the recorded values.
        /// </summary>
        public string Unit
        {
            // Always milliseconds, because the calculated constructor scales seconds by 1000.
            get { return "ms"; }
        }

        /// <summary>
        /// Gets the collection of sample values.
        /// </summary>
        public IEnumerable<IDataValue> Values { get; private set; }

        /// <summary>
        /// Gets the sample time in seconds.
        /// </summary>
        public double SampleTime { get; private set; }

        /// <summary>
        /// Gets the sample count.
        /// </summary>
        public uint SampleCount { get; private set; }

        /// <summary>
        /// Gets the minimum timestamp.
        /// </summary>
        public double MinTimestamp
        {
            get
            {
                // Without values the minimum falls back to double.MinValue rather than throwing.
                // An empty but non-null list still makes Min throw.
                return Values?.Min(x => (double)x.ObjectValue) ?? double.MinValue;
            }
        }

        /// <summary>
        /// Gets the maximum timestamp.
        /// </summary>
        public double MaxTimestamp
        {
            get
            {
                // Without values the maximum falls back to double.MaxValue. An empty but non-null
                // list still makes Max throw.
                return Values?.Max(x => (double)x.ObjectValue) ?? double.MaxValue;
            }
        }

        /// <summary>
        /// Sets the unit override.
        /// </summary>
        /// <param name="unitOverride">The unit override.</param>
        public void SetUnitOverride(string unitOverride)
        {
        }

        /// <summary>
        /// Initializes the values depending on the current data type.
        /// </summary>
        // Members of the trace channel contract (060) and the constructors with a name that the trace result manager and
        // the trace CSV handler call; the time channel was written without them.
        public TimeTraceChannelResult(string name, IEnumerable<object> timeStamps)
            : this(timeStamps)
        {
            Name = name;
            CreateGeneralMetaInfo();
        }

        public TimeTraceChannelResult(string name, float baseCaptureResolution, uint resolutionMultiple, uint captureSampleCount,
            int preTriggerSampleCount, IDataTypeDefinition dataTypeDefinition)
            : this(baseCaptureResolution, resolutionMultiple, captureSampleCount, preTriggerSampleCount)
        {
            Name = name;
            DataTypeDefinition = dataTypeDefinition;
            CreateGeneralMetaInfo();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>The time channel is no channel of the device.</summary>
        public int ChannelId => -1;

        public List<object> TemporaryRawValues { get; set; }

        public Dictionary<MetaInfoType, ITraceChannelMetaInfo> MetaInfos { get; } = new Dictionary<MetaInfoType, ITraceChannelMetaInfo>();

        IEnumerable<object> ITraceChannelResult.RawValues => RawValues;

        public void Initialise(IEnumerable<object> rawValues)
        {
            RawValues = rawValues?.ToList();
            SampleCount = (uint)(RawValues?.Count ?? 0);
            Initialise();
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Values)));
        }

        public IComputedTraceChannelResult ExtractNewComputedTraceChannelResult(string name, string unit, int channelId, Computations selectedComputation)
        {
            if (DataTypeDefinition == null)
            {
                return null;
            }

            var result = new ComputedTraceChannelResult(name, channelId) { DataTypeDefinition = DataTypeDefinition };
            result.SetUnitOverride(unit);
            result.Initialise(RawValues);
            return result;
        }

        public void Initialise()
        {
            // The times should always be in Double format.
            IDataTypeKnowledge<double> timeTypeKnowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();
            // Each raw entry must be a boxed double, otherwise the cast throws. A null RawValues
            // leaves Values null.
            Values = RawValues?.Select(x => (IDataValue)new DataValue<double>((double)x, timeTypeKnowledge, this)).ToList();
            CreateGeneralMetaInfo();
        }

        /// <summary>The trace files find every channel, the time channel too, by its general meta info.</summary>
        private void CreateGeneralMetaInfo() =>
            MetaInfos[MetaInfoType.General] = new GeneralMetaInfo(ChannelId, ParameterAddress, PhysicalQuantity, PhysicalUnitDefinition, Name, DataTypeDefinition, ValueType, Unit);
    }
}
