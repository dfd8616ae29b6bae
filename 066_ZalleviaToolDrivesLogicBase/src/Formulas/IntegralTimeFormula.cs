/*
 * Performs the inverse of the constant-integration calculation: it divides an amplification factor
 * by a constant-integration value and writes the result as the integral time. Subclasses supply
 * the addresses and an optional index. With an index, SetupCustomParameters finds or creates an
 * indexed integral time instance and stores it through IntegratTimeValueInstanceParameter, whose
 * setter subscribes to that instance's changes so that edits trigger a recalculation. Without an
 * index, the result goes to the formula's target value at the plain address.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    public abstract class IntegralTimeFormula : Formula
    {
        #region Fields

        private IToolValue _integratTimeValueInstanceParameter;

        #endregion Fields

        #region Constructors

        /// <inheritdoc />
        public IntegralTimeFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }
        #endregion Constructors

        #region Properties

        protected abstract ParameterAddress ConstantIntegrationValueParameterAddress { get; }
        protected abstract ParameterAddress AmplificationFactorValueParameterAddress { get; }
        protected abstract InternalParameterAddress IntegralTimeValueParameterAddress { get; }

        /// <summary>
        /// Null makes the plain integral time address the write target; a value, turned into its
        /// string form, selects the indexed instance as the target instead.
        /// </summary>
        protected abstract int? IndexOfIntegralTimeParameterAddress { get; }

        #endregion Properties

        protected override void SetupCustomParameters()
        {
            base.SetupCustomParameters();

            if (this.IndexOfIntegralTimeParameterAddress.HasValue)
            {
                var integralTimeHead = this.Logic.GetToolValue(this.IntegralTimeValueParameterAddress);
                var integralTimeInstanceParameter = this.Logic?.GetToolValue(
                    this.IntegralTimeValueParameterAddress?.GetInternalParameterAddressWithAppendix(
                        this.IndexOfIntegralTimeParameterAddress.ToString()));
                // A missing instance is created by adding a dictionary item keyed by the index to
                // the head value and then looked up again; it stays null if the head is null.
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
            // Detaches the handler from the old value before attaching it to the new one, so only
            // the current instance triggers recalculation.
            set { 
                if(this._integratTimeValueInstanceParameter != null)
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
            // An empty property name means "all properties changed" under INotifyPropertyChanged,
            // and it is handled like an ObjectValue change.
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
            // A null property name also fails both checks and returns without writing.
            if (propertyName != nameof(Zallevia.Tool.Drives.CommonLibBase.Interfaces.ICalculatable.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }
            
            var constantIntegrationParameter = GetInputToolParameter(this.ConstantIntegrationValueParameterAddress);
            // The amplification factor comes straight from Logic with filteredByRole false, not
            // from the input lookup used for the constant-integration value.
            var amplificationFactorParameter = this.Logic?.GetToolParameter(this.AmplificationFactorValueParameterAddress, filteredByRole: false);
            IToolValue integrationTimeValue;

            if (!this.IndexOfIntegralTimeParameterAddress.HasValue)
            {
                integrationTimeValue = GetTargetToolValue(this.IntegralTimeValueParameterAddress);
            }
            else
            {
                integrationTimeValue = IntegratTimeValueInstanceParameter;
            }

            
            // The integral time target is not checked here; if it is null, the null-conditional
            // write below does nothing.
            if (constantIntegrationParameter != null && amplificationFactorParameter != null)
            {
                double constantIntegrationValue = constantIntegrationParameter.GetAs<double>();
                // Only an exactly zero constant-integration value is skipped, because
                // Double.Epsilon is the smallest positive double; the integral time then keeps its
                // previous value.
                if (Math.Abs(constantIntegrationValue) > Double.Epsilon) // denominator should not be zero
                {
                    // For example, an amplification factor of 2.0 and a constant-integration value
                    // of 4.0 give an integral time of 0.5.
                    integrationTimeValue?.SetAs(amplificationFactorParameter.GetAs<double>() / constantIntegrationValue); 
                }
            }
        }
    }
}
