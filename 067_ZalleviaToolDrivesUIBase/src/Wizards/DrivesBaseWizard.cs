// The base of the drives UI's popup wizards (cam set, closed loop set, friction, record set, transition, trace channel and
// trigger, process channel, rename wizards of this folder).
using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    /// <summary>
    /// A popup wizard of the drives tool: the common wizard with the tool's translations.
    /// </summary>
    public abstract class DrivesBaseWizard : BaseWizard
    {
        private ITranslationContainer _translationContainer;

        /// <summary>
        /// The translations the wizard's texts come from.
        /// </summary>
        public ITranslationContainer TranslationContainer
        {
            get => _translationContainer;
            set
            {
                _translationContainer = value;
                OnPropertyChanged(nameof(TranslationContainer));
            }
        }
    }
}
