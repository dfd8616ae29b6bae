/*
 * Computes a constant-integration value as an amplification factor divided by an integral time,
 * and writes it to a target tool parameter. Subclasses supply the three addresses and an optional
 * index. When the index is set, SetupCustomParameters finds or creates an indexed integral time
 * instance and stores it through IntegratTimeValueInstanceParameter, whose setter subscribes to
 * that instance's changes so that edits trigger a recalculation. SetupCustomParameters must
 * therefore run before Calculate can use the indexed value.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    public abstract class ConstantIntegrationFormula : Formula
    {
        #region Fields

        /// <summary>
        /// Backing field for IntegratTimeValueInstanceParameter; assign it only through the setter
        /// so the change handler stays attached to the current value.
        /// </summary>
        private IToolValue _integratTimeValueInstanceParameter;

        #endregion Fields

        #region Constructors

        /// <inheritdoc />
        public ConstantIntegrationFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger,
            logic, formulaIsDisabled)
        {
        }
        #endregion Constructors

        #region Properties

        protected abstract ParameterAddress ConstantIntegrationValueParameterAddress { get; }
        protected abstract ParameterAddress AmplificationFactorValueParameterAddress { get; }
        protected abstract InternalParameterAddress IntegralTimeValueParameterAddress { get; }

        /// <summary>
        /// When null, Calculate reads the integral time from its plain address; when set, the
        /// index's string form is appended to that address to select an indexed instance.
        /// </summary>
        protected abstract int? IndexOfIntegralTimeParameterAddress { get; }

        #endregion Properties
        protected override void SetupCustomParameters()
        {
            base.SetupCustomParameters();

            if (this.IndexOfIntegralTimeParameterAddress.HasValue)
            {
                var integralTimeHead = this.Logic.GetToolValue(this.IntegralTimeValueParameterAddress);
                // Looks up the indexed instance; for example, index 2 passes "2" as the appendix
                // to the integral time address.
                var integralTimeInstanceParameter = this.Logic?.GetToolValue(
                    this.IntegralTimeValueParameterAddress?.GetInternalParameterAddressWithAppendix(
                        this.IndexOfIntegralTimeParameterAddress.ToString()));
                // A missing instance is created by adding a dictionary item keyed by the index to
                // the head value, and the lookup is then repeated; the instance stays null if the
                // head is null.
                if (integralTimeInstanceParameter is null)
                {
                    integralTimeHead?.AddDictionaryItemForDictionaryListHeads(this.IndexOfIntegralTimeParameterAddress
                        .ToString());
                    integralTimeInstanceParameter = this.Logic?.GetToolValue(
                        this.IntegralTimeValueParameterAddress?.GetInternalParameterAddressWithAppendix(
                            this.IndexOfIntegralTimeParameterAddress.ToString()));
                }

                this.IntegratTimeValueInstanceParameter = integralTimeInstanceParameter;
            }
        }

        public IToolValue IntegratTimeValueInstanceParameter
        {
            get { return this._integratTimeValueInstanceParameter; }
            // The handler is detached from the previous value before it is attached to the new
            // one, so only one subscription exists and a replaced value no longer triggers this
            // formula.
            set
            {
                if (this._integratTimeValueInstanceParameter != null)
                {
                    this._integratTimeValueInstanceParameter.PropertyChanged -=
                        this.IntegratTimeValueInstanceParameterOnPropertyChanged;
                }

                this._integratTimeValueInstanceParameter = value;
                if (this._integratTimeValueInstanceParameter != null)
                {
                    this._integratTimeValueInstanceParameter.PropertyChanged +=
                        this.IntegratTimeValueInstanceParameterOnPropertyChanged;
                }
            }
        }

        private void IntegratTimeValueInstanceParameterOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed", so it is handled like an ObjectValue change.
            if (e.PropertyName == nameof(Zallevia.Tool.Drives.CommonLibBase.Interfaces.ICalculatable.ObjectValue) || e.PropertyName == string.Empty)
            {
                TriggerCalculation();
            }
        }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs,
            IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets,
            IEnumerable<IToolValue> internalParametersTargets, string addressString = null,
            string propertyName = null)
        {
            // Only ObjectValue or empty-string names lead to a calculation; any other name,
            // including null, returns without writing.
            if (propertyName != nameof(Zallevia.Tool.Drives.CommonLibBase.Interfaces.ICalculatable.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            var amplificationFactorParameter = GetInputToolParameter(this.AmplificationFactorValueParameterAddress);
            IToolValue integrationTimeValue;

            if (!this.IndexOfIntegralTimeParameterAddress.HasValue)
            {
                integrationTimeValue = GetInputToolValue(this.IntegralTimeValueParameterAddress);
            }
            else
            {
                integrationTimeValue = IntegratTimeValueInstanceParameter;
            }

            var constantIntegrationTimeParameter = GetTargetToolParameter(this.ConstantIntegrationValueParameterAddress);
            

            if (integrationTimeValue != null &&  amplificationFactorParameter != null)
            {
                double integrationTime = integrationTimeValue.GetAs<double>();
                // Double.Epsilon is the smallest positive double, so only an integral time of
                // exactly zero is skipped, and the target then keeps its previous value.
                if (Math.Abs(integrationTime) > Double.Epsilon)  // denominator should not be zero
                {
                    double amplificationFator = amplificationFactorParameter.GetAs<double>();

                    // For example, an amplification factor of 2.0 and an integral time of 0.5 give
                    // 4.0.
                    double constantIntegrationTime = amplificationFator / integrationTime;

                    constantIntegrationTimeParameter?.SetAs<double>(constantIntegrationTime);
                }
            }
        }
    }
}
