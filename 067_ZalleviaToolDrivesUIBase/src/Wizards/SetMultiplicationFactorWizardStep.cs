/*
 * Provides a wizard page that holds a single double multiplication factor and is valid only while
 * that factor is valid. The constructor asks the messenger for the data type definitions. In the
 * reply callback it builds the factor from the double definition, with an initial and default
 * value of 1, and then copies the factor's validity. Later validity changes reach the page through
 * the factor's PropertyChanged event, which the Factor setter subscribes to and unsubscribes from.
 * Dispose sets Factor to null to drop that subscription.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces.DataTypes;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces.Utility;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    /// <summary>
    /// Handles the first step of the custom trace channel creation wizard, in which the signal multiplication factor is set
    /// </summary>
    public class SetMultiplicationFactorWizardStep : BaseWizardViewModel
    {
        #region "    Fields    "

        private BasicParameterValueWrapper _factor;

        #endregion "    Fields    "

        #region "    Construction    "

        public SetMultiplicationFactorWizardStep(IMessenger messenger)
        {
            // Without a messenger no request is sent, so Factor stays null and IsValid keeps its
            // initial value.
            messenger?.SendRequest<IEnumerable<IDataTypeDefinition>>(MessageTypeDefines.DataTypeDefinitionsRequest,
                new RequestMessageArgs<IEnumerable<IDataTypeDefinition>>(
                    enumerable =>
                    {
                        // Find Typedefinition for float values
                        var dataTypeDefinition = enumerable.FirstOrDefault(x => x.Type == typeof(double));

                        // FirstOrDefault gives null when no definition has Type double, and that
                        // null becomes the value's type definition.
                        Factor = new BasicParameterValueWrapper(
                            new BasicParameterValue<double>(
                                null, //Prohibited Value list
                                dataTypeDefinition, //Type Definition
                                1, //Init Value
                                1d, //Theoretical Factory Setting Value 
                                Translation.TraceComputedMultiplicationFactorText,
                                Translation.TraceComputedMultiplicationFactorText,
                                null, //Unit
                                string.Empty, //Empty Range
                                true),
                            new TranslationContainer());

                        IsValid = Factor.IsValid;
                    },
                    LoggingLevel.None, "Requesting DataTypeDefinitions..."));
        }

        #endregion "    Construction    "

        #region "    Properties    "

        public BasicParameterValueWrapper Factor
        {
            get { return _factor; }
            set
            {
                // Unsubscribing from the old wrapper before the switch stops a replaced factor
                // from still updating this page's IsValid.
                if (_factor != null)
                    _factor.PropertyChanged -= FactorOnPropertyChanged;

                _factor = value;

                if (_factor != null)
                    _factor.PropertyChanged += FactorOnPropertyChanged;

                OnPropertyChanged(nameof(Factor));
            }
        }

        #endregion "    Properties    "

        #region "    Methods    "

        /// <summary>
        /// Handles ipdates in IsValid to set this wizard step valid only if the factor is valid
        /// </summary>
        private void FactorOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the factor's IsValid changes are copied. The sender is not checked because the
            // setter keeps only the current Factor subscribed.
            if (e.PropertyName == nameof(IsValid) && Factor != null)
                IsValid = Factor.IsValid;
        }

        /// <summary>
        /// Not needed in this wizard
        /// </summary>
        protected override void Reset()
        {
        }

        protected override bool ShallExecuteNextItemAction()
        {
            return true;
        }

        #endregion "    Methods    "

        /// <summary>
        /// Clearing Factor runs the setter, which removes the PropertyChanged handler from the
        /// wrapper.
        /// </summary>
        public override void Dispose()
        {
            Factor = null;
        }
    }
}
