using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    /// <summary>
    /// Universal trace Formula, that calculates sample settings based on trace duration.
    /// </summary>
    public abstract class UniversalTraceReverseFormula : Formula
    {
        /// <summary>
        /// Held so that its channel events can be unsubscribed when the configuration instance
        /// changes.
        /// </summary>
        private ITraceConfiguration _traceConfiguration;

        /// <summary>
        /// Set while the rounded durations are written back, so the resulting change notifications
        /// do not start this formula again.
        /// </summary>
        private bool _isInResampling;

        #region Abstract properties and fields

        /// <summary>
        /// Gets the address of the trace duration parameter.
        /// </summary>
        /// <value>The trace duration parameter address.</value>
        protected abstract InternalParameterAddress TraceDurationParameterAddress { get; }

        /// <summary>
        /// Gets the address of trigger lead time parameter.
        /// </summary>
        /// <value>The trigger lead time parameter address.</value>
        protected abstract InternalParameterAddress TriggerLeadTimeParameterAddress { get; }

        /// <summary>
        /// Gets the address of buffer size parameter.
        /// </summary>
        /// <value>The buffer size parameter address.</value>
        protected abstract ParameterAddress BufferSizeParameterAddress { get; }

        /// <summary>
        /// Gets the address of capture samples selection parameter.
        /// </summary>
        /// <value>The capture samples selection parameter address.</value>
        protected abstract ParameterAddress CaptureSamplesSelectionParameterAddress { get; }

        /// <summary>
        /// Gets the address of pre trigger samples selection parameter.
        /// </summary>
        /// <value>The pre trigger samples selection parameter address.</value>
        protected abstract ParameterAddress PreTriggerSamplesSelectionParameterAddress { get; }

        /// <summary>
        /// Gets the address of resolution multiple selection parameter.
        /// </summary>
        /// <value>The resolution multiple selection parameter address.</value>
        protected abstract ParameterAddress ResolutionMultipleSelectionParameterAddress { get; }

        /// <summary>
        /// Gets the address of base capture resolution parameter.
        /// </summary>
        /// <value>The base capture resolution parameter address.</value>
        protected abstract ParameterAddress BaseCaptureResolutionParameterAddress { get; }

        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="UniversalTraceReverseFormula"/> class.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="logic">The logic.</param>
        /// <param name="formulaIsDisabled">Flag to mate the formula as disabled, e.g. if certain functionality is not runnable on the connected tool instance.</param>
        /// <exception cref="ArgumentNullException">Throws an exception if any parameter is null.</exception>
        public UniversalTraceReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <summary>
        /// The setter moves the channel event handlers from the old configuration to the new one,
        /// so exactly one configuration drives recalculation at any time.
        /// </summary>
        private ITraceConfiguration TraceConfiguration
        {
            get
            {
                return _traceConfiguration;
            }

            set
            {
                // Assigning the same instance again would otherwise attach the handlers a second
                // time.
                if (_traceConfiguration == value)
                {
                    return;
                }

                if (_traceConfiguration != null)
                {
                    _traceConfiguration.TraceChannelsListChanged -= this.TraceChannelsListChanged;
                    _traceConfiguration.TraceChannelsListActiveFlagsChanged -= this.TraceChannelsListActiveFlagsChanged;
                }

                _traceConfiguration = value;

                if (_traceConfiguration != null)
                {
                    _traceConfiguration.TraceChannelsListChanged += this.TraceChannelsListChanged;
                    _traceConfiguration.TraceChannelsListActiveFlagsChanged += this.TraceChannelsListActiveFlagsChanged;
                }
            }
        }

        /// <inheritdoc />
        protected override void Calculate(
            IEnumerable<IToolParameter> toolParametersInputs,
            IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets,
            IEnumerable<IToolValue> internalParametersTargets,
            string addressString,
            string propertyName)
        {
            // Skips any change to a property other than the value.
            if (propertyName != nameof(ICalculatable.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            // Serialises the calculation on this instance, because the channel events can start it
            // from other threads.
            lock (this)
            {
                // Skips the calls caused by its own write-back of the durations.
                if (_isInResampling)
                {
                    return;
                }

                // needed for converter to get trace configuration
                this.TraceConfiguration = Logic?.TraceConfiguration;

                var inputduration = this.GetInputToolValue(this.TraceDurationParameterAddress);
                var inputTriggerDuration = this.GetInputToolValue(this.TriggerLeadTimeParameterAddress);
                var inputBufferSize = this.GetInputToolParameter(this.BufferSizeParameterAddress);
                var targetSampleSelection = this.GetTargetToolParameter(this.CaptureSamplesSelectionParameterAddress);
                var targetPreTriggerSelection = this.GetTargetToolParameter(this.PreTriggerSamplesSelectionParameterAddress);
                var targetResolutionMultipleSelection = this.GetTargetToolParameter(this.ResolutionMultipleSelectionParameterAddress);
                // The base resolution is read straight from the logic rather than from the formula
                // inputs, so a change to it does not trigger this formula.
                var inputBaseCaptureResolution = Logic?.GetToolParameter(this.BaseCaptureResolutionParameterAddress, true);

                if (inputduration == null || inputTriggerDuration == null || targetSampleSelection == null || targetPreTriggerSelection == null || targetResolutionMultipleSelection == null || inputBaseCaptureResolution == null || inputBufferSize == null || this.TraceConfiguration == null)
                {
                    return;
                }

                // Everything below is in whole nanoseconds, e.g. a base of 0.0000625 s gives
                // 62500.
                var fixedBaseCaptureResolution = (long)Math.Round(inputBaseCaptureResolution.GetAs<float>() * 1000000000.0);
                // The durations are rounded down to 100 ns steps before being turned into ns, e.g.
                // 0.25 s gives 2500000 × 100 = 250000000 ns.
                var duration = (long)(inputduration.GetAs<float>() * 10000000.0) * 100;
                var triggerDuration = (long)(inputTriggerDuration.GetAs<float>() * 10000000.0) * 100;

                // The resolution is chosen first so that the requested duration fits in the buffer
                // available to each channel; the sample counts then follow from it.
                var resolutionMultiple = CalculateResolutionMultipleSelection(duration, fixedBaseCaptureResolution, inputBufferSize, this.TraceConfiguration);
                var singleCaptureDuration = fixedBaseCaptureResolution * resolutionMultiple;
                var samples = CalculateSamples(duration, singleCaptureDuration);
                var preTriggerSamples = CalculateSamples(triggerDuration, singleCaptureDuration);

                targetResolutionMultipleSelection.SetAs(resolutionMultiple);
                targetSampleSelection.SetAs(samples);
                targetPreTriggerSelection.SetAs(preTriggerSamples);
                // The durations are written back from the rounded sample counts, so the displayed
                // value matches what the device will actually record; the flag stops that write
                // from re-entering.
                _isInResampling = true;
                inputduration.SetAs(UniversalTraceFormula.CalculateDuration(inputBaseCaptureResolution, targetResolutionMultipleSelection, targetSampleSelection));
                inputTriggerDuration.SetAs(UniversalTraceFormula.CalculateTriggerDuration(inputBaseCaptureResolution, targetResolutionMultipleSelection, targetPreTriggerSelection));
                _isInResampling = false;
            }
        }

        /// <summary>
        /// Adding or removing channels changes the sample size, so the resolution and counts are
        /// recomputed.
        /// </summary>
        private void TraceChannelsListChanged(object sender, EventArgs e)
        {
            this.TriggerCalculation();
        }

        /// <summary>
        /// Checking or unchecking a channel changes which sizes count toward the buffer use.
        /// </summary>
        private void TraceChannelsListActiveFlagsChanged(object sender, EventArgs e)
        {
            this.TriggerCalculation();
        }

        /// <summary>
        /// Calculates maximum samples per channel.
        /// </summary>
        /// <param name="bufferSize">The buffer size.</param>
        /// <param name="traceConfiguration">The tracechannel list</param>
        /// <returns>
        /// Maximum samples of each active channel.
        /// </returns>
        public static uint CalculateMaxSamplesPerChannel(
            IToolParameter bufferSize,
            ITraceConfiguration traceConfiguration)
        {
            // Returns 0 when the buffer or configuration is missing.
            uint samples = 0;
            if (traceConfiguration == null || bufferSize == null)
            {
                return samples;
            }

            uint numberOfActiveChannels = 0;
            List<uint> channelSizes = new List<uint>();

            var traceChannels = traceConfiguration.TraceChannelsList;

            if (traceChannels != null)
            {
                foreach (ITraceChannelRow traceChannel in traceChannels)
                {
                    if (traceChannel.IsChecked)
                    {
                        numberOfActiveChannels++;
                        // A checked channel with an unknown data type still counts as active but
                        // takes no bytes.
                        if (traceChannel.Parameter?.ParameterIdentifier?.DataTypeDefinition != null)
                        {
                            channelSizes.Add(traceChannel.Parameter.ParameterIdentifier.DataTypeDefinition.ByteSize);
                        }
                        else
                        {
                            channelSizes.Add(0);
                        }
                    }
                }
            }

            uint sampleSize = 0;
            for (int i = 0; i < numberOfActiveChannels; i++)
            {
                sampleSize += channelSizes[i];
            }

            // With no checked channels, or only zero-sized ones, 1 is returned; the caller reads
            // this as a signal and uses a resolution multiple of 1.
            if (sampleSize == 0)
            {
                samples = 1;
            }
            else
            {
                // Samples per channel = buffer bytes / bytes per sample across all channels, e.g.
                // 8000 / (4 + 2 + 2) = 1000; the remainder is dropped.
                samples = bufferSize.GetAs<uint>() / sampleSize;
            }

            return samples;
        }

        /// <summary>
        /// Calculates resolution multiple selection.
        /// </summary>
        /// <param name="bufferSize">The buffer size.</param>
        /// <param name="traceConfiguration">The tracechannel list.</param>
        /// <param name="duration">The duration.</param>
        /// <param name="baseCaptureResolution">The base capture resolution.</param>
        /// <returns>
        /// The resolution multiple selected.
        /// </returns>
        public static long CalculateResolutionMultipleSelection(
            long duration,
            long baseCaptureResolution,
            IToolParameter bufferSize,
            ITraceConfiguration traceConfiguration)
        {
            long resolutionMultiple = 0;

            if (bufferSize == null)
            {
                return resolutionMultiple;
            }

            var samples = CalculateMaxSamplesPerChannel(bufferSize, traceConfiguration);

            // 1 means no usable sample size and 0 means no room for a sample, so the finest
            // resolution is used rather than dividing by it.
            if (samples <= 1)
            {
                return 1;
            }

            // Ceiling of duration / (samples × base) for positive values, e.g. 250000000 ns, 1000
            // samples and a base of 62500 give 249999 / 62500 + 1 = 4.
            resolutionMultiple = ((duration - 1) / (long)samples / baseCaptureResolution) + 1;

            return resolutionMultiple;
        }

        /// <summary>
        /// Calculates samples based on duration and resolution.
        /// </summary>
        /// <param name="duration">The duration.</param>
        /// <param name="resolution">The resolution.</param>
        /// <returns>Sample count or sample count - 1 so the tool knows that it should capture one sample less then the required duration.</returns>
        public static long CalculateSamples(long duration, long resolution)
        {
            long samples;

            // Rounds away from zero, so a sample count never covers less than the requested time,
            // e.g. 250000000 / 250000 = 1000 and 250000001 gives 1001.
            if (duration > 0)
            {
                samples = ((duration - 1) / resolution) + 1;
            }
            else if (duration < 0)
            {
                // Mirror case for negative durations, e.g. -1 ns at a resolution of 250000 gives
                // -1 sample.
                samples = ((duration + 1) / resolution) - 1;
            }
            else
            {
                samples = 0;
            }

            return samples;
        }
    }
}
