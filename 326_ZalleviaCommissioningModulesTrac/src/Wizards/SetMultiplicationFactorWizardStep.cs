namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards
{
    using System.ComponentModel;
    using Common.Interfaces.Types;
    using Common.UI.WPF.PopupWizard.WizardPages;
    using DataModel.Parameters.TransientDefinitionFreeParameter;
    using DataModel.UI.WPF.Wrappers;
    using Localization;
    using ProductDefinition.GeneratorClasses;

    /// <summary>
    /// The set multiplication factor wizard step.
    /// </summary>
    public class SetMultiplicationFactorWizardStep : BaseWizardViewModel
    {
        #region Fields

        private TransientDefinitionFreeParameterWrapper _factor;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SetMultiplicationFactorWizardStep"/> class.
        /// </summary>
        public SetMultiplicationFactorWizardStep()
        {
            // The constructor assigns through the property so the change handler is attached and
            // IsValid is seeded from the new parameter right away.
            Factor = CreateFactorParameter();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the factor.
        /// </summary>
        /// <value>The factor.</value>
        public TransientDefinitionFreeParameterWrapper Factor
        {
            get => _factor;
            set
            {
                // Detach from the old wrapper first so a replaced or disposed parameter no longer
                // drives this step's IsValid.
                if (_factor != null)
                {
                    _factor.PropertyChanged -= FactorOnPropertyChanged;
                }

                _factor = value;

                if (_factor != null)
                {
                    _factor.PropertyChanged += FactorOnPropertyChanged;
                }

                OnPropertyChanged(nameof(Factor));
                // Forces one IsValid sync after every assignment; with a null value the handler
                // does nothing, so IsValid keeps its last value.
                FactorOnPropertyChanged(this, new PropertyChangedEventArgs(nameof(IsValid)));
            }
        }

        #endregion Properties

        #region Methods

        private static TransientDefinitionFreeParameterWrapper CreateFactorParameter()
        {
            // Describes a 64-bit double type so the free parameter validates its input as a
            // floating-point number.
            var reference = new GeneratorDataTypeDefinition(0, (LocalizedString)"Double", typeof(double), 64, true, null);
            var transientParameter = TransientDefinitionFreeParameterFactory.Create(LocalizedTexts.TraceComputedMultiplicationFactorText, LocalizedTexts.TraceComputedMultiplicationFactorText,
                null, reference, true, null, null, null);
            return new TransientDefinitionFreeParameterWrapper(transientParameter);
        }

        private void FactorOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsValid changes of the wrapper are copied; other property changes are ignored.
            if (e.PropertyName == nameof(IsValid) && Factor != null)
            {
                IsValid = Factor.IsValid;
            }
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        protected override void Reset()
        {
            //// nothing to do here
        }

        /// <summary>
        /// This method shall decide if the item action for this page shall be executed or not.
        /// The item action is executed if the user clicks the next button
        /// </summary>
        /// <returns>true to execute item action; otherwise false</returns>
        protected override bool ShallExecuteNextItemAction()
        {
            return true;
        }

        /// <summary>
        /// Dispose the page's managed resources.
        /// </summary>
        protected override void DisposeManaged()
        {
            // Setting null goes through the setter, which unhooks the PropertyChanged handler from
            // the wrapper.
            Factor = null;
        }

        #endregion Methods
    }
}
