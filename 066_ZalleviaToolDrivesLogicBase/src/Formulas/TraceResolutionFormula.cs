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
    /// Trace Resolution Formula, used for calculation of single capture duration.
    /// </summary>
    public abstract class TraceResolutionFormula : Formula
    {
        #region Abstract properties and fields

        /// <summary>
        /// Gets the address of the trace resolution parameter.
        /// </summary>
        /// <value>The trace resolution parameter address.</value>
        protected abstract InternalParameterAddress TraceResolutionParameterAddress { get; }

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
        /// Initializes a new instance of the <see cref="TraceResolutionFormula"/> class.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="logic">The logic.</param>
        /// <param name="formulaIsDisabled">Flag to mate the formula as disabled, e.g. if certain functionality is not runnable on the connected tool instance.</param>
        /// <exception cref="ArgumentNullException">Throws an exception if any parameter is null.</exception>
        public TraceResolutionFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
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
            // Recalculates only when the value changes or the property name is empty; other
            // property notifications leave the resolution untouched.
            if (propertyName != nameof(ICalculatable.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            // The target is an internal value, while both inputs are tool parameters; if any of
            // the three cannot be resolved the previous resolution is kept.
            var toolValue = this.GetTargetToolValue(this.TraceResolutionParameterAddress);
            var toolParameter1 = this.GetInputToolParameter(this.ResolutionMultipleSelectionParameterAddress);
            var toolParameter2 = this.GetInputToolParameter(this.BaseCaptureResolutionParameterAddress);

            if (toolValue is not null && toolParameter1 is not null && toolParameter2 is not null)
            {
                // Single capture duration = resolution multiple × base resolution, e.g. 4 ×
                // 0.0000625 s = 0.00025 s. The uint is promoted to float, so the result keeps
                // float precision.
                toolValue.SetAs(toolParameter1.GetAs<uint>() * toolParameter2.GetAs<float>());
            }
        }
    }
}
