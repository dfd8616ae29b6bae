using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    /// <summary>
    /// Universal trace Formula, used for calculation of universal trace duration.
    /// </summary>
    public abstract class UniversalTraceFormula : Formula
    {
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
        /// Initializes a new instance of the <see cref="UniversalTraceFormula"/> class.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="logic">The logic.</param>
        /// <param name="formulaIsDisabled">Flag to mate the formula as disabled, e.g. if certain functionality is not runnable on the connected tool instance.</param>
        /// <exception cref="ArgumentNullException">Throws an exception if any parameter is null.</exception>
        public UniversalTraceFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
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
            // Only value changes, or an empty property name, drive recalculation of the two
            // durations.
            if (propertyName != nameof(ICalculatable.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            var targetDuration = this.GetTargetToolValue(this.TraceDurationParameterAddress);
            var targetTriggerDuration = this.GetTargetToolValue(this.TriggerLeadTimeParameterAddress);
            var inputPreTriggerSelection = this.GetInputToolParameter(this.PreTriggerSamplesSelectionParameterAddress);
            var inputSampleSelection = this.GetInputToolParameter(this.CaptureSamplesSelectionParameterAddress);
            var inputResolutionMultipleSelection = this.GetInputToolParameter(this.ResolutionMultipleSelectionParameterAddress);
            var inputBaseCaptureResolution = this.GetInputToolParameter(this.BaseCaptureResolutionParameterAddress);

            // Both targets are written together or not at all, so duration and trigger lead time
            // always come from the same inputs.
            if (targetDuration == null || targetTriggerDuration == null || inputPreTriggerSelection == null || inputSampleSelection == null || inputResolutionMultipleSelection == null || inputBaseCaptureResolution == null)
            {
                return;
            }

            // Recording duration comes from the capture sample count; the trigger lead time below
            // comes from the pre-trigger sample count at the same resolution.
            targetDuration.SetAs(CalculateDuration(inputBaseCaptureResolution, inputResolutionMultipleSelection, inputSampleSelection));
            targetTriggerDuration.SetAs(CalculateTriggerDuration(inputBaseCaptureResolution, inputResolutionMultipleSelection, inputPreTriggerSelection));
        }

        /// <summary>Calculates the duration.</summary>
        /// <param name="baseCaptureResolution">The base capture resolution from the i15a.</param>
        /// <param name="resolutionMultipleSelection">The resolution multiple selection.</param>
        /// <param name="sampleSelection">The capture sample selection.</param>
        /// <returns>
        /// The calculated capture duration.
        /// </returns>
        public static double CalculateDuration(
            IToolParameter baseCaptureResolution,
            IToolParameter resolutionMultipleSelection,
            IToolParameter sampleSelection)
        {
            // Returns 0 when any input is missing instead of throwing.
            double duration = 0.0;

            if (baseCaptureResolution == null || resolutionMultipleSelection == null || sampleSelection == null)
            {
                return duration;
            }

            // The base resolution is scaled to whole nanoseconds before multiplying, so float
            // noise is cut off once, e.g. 0.0000625 s becomes 62500 ns, and × 4 gives 250000 ns.
            ulong singleCaptureDuration = (ulong)Math.Round(baseCaptureResolution.GetAs<float>() * 1000000000.0) * resolutionMultipleSelection.GetAs<uint>();
            // Converting back to seconds: 1000 samples × 250000 ns / 1e9 = 0.25 s. The product is
            // formed in ulong before the division by a double.
            duration = sampleSelection.GetAs<uint>() * singleCaptureDuration / 1000000000.0;

            return duration;
        }

        /// <summary>Calculates the trigger duration.</summary>
        /// <param name="baseCaptureResolution">The base capture resolution from the i15a.</param>
        /// <param name="resolutionMultipleSelection">The resolution multiple selection.</param>
        /// <param name="sampleSelection">The capture pre trigger sample selection.</param>
        /// <returns>The calculated capture trigger duration.</returns>
        public static double CalculateTriggerDuration(
            IToolParameter baseCaptureResolution,
            IToolParameter resolutionMultipleSelection,
            IToolParameter sampleSelection)
        {
            // Same as CalculateDuration, but uses signed types so that a negative pre-trigger
            // count yields a negative lead time.
            double duration = 0.0;

            if (baseCaptureResolution == null || resolutionMultipleSelection == null || sampleSelection == null)
            {
                return duration;
            }

            // Signed nanoseconds per sample, e.g. 62500 ns × 4 = 250000 ns.
            long singleCaptureDuration = (long)Math.Round(baseCaptureResolution.GetAs<float>() * 1000000000.0) * resolutionMultipleSelection.GetAs<long>();
            // For example, -200 samples × 250000 ns / 1e9 = -0.05 s; a positive count gives a
            // positive lead time.
            duration = sampleSelection.GetAs<int>() * singleCaptureDuration / 1000000000.0;

            return duration;
        }
    }
}
