using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    /// <summary>
    /// The UserMessagesManager, responsible for handling the activation of translation language.
    /// </summary>
    internal class UserMessagesManager : ManagerBase
    {
        private IEditorServiceProvider ServiceProvider
        {
            get { return Plugin.DataManager; }
        }

        public ICMXRC2VarsT Params
        {
            get { return VariableAccess.GetVariables(ServiceProvider); }
        }

        protected override void AfterOpen()
        {
            base.AfterOpen();

            // Only a change to the main language triggers the check. A translation language that
            // was already invalid when the file opened stays as it is until then.
            Params.Cmxr.UserMessages.MainLanguage.ValueChanged += MainLanguage_ValueChanged;
        }

        protected override void BeforeClose()
        {
            Params.Cmxr.UserMessages.MainLanguage.ValueChanged -= MainLanguage_ValueChanged;

            base.BeforeClose();
        }

        /// <summary>
        /// Event handler for main language selection changes.
        /// </summary>
        private void MainLanguage_ValueChanged(object sender, EventArgs e)
        {
            CheckTranslationLanguage();
        }

        /// <summary>
        /// Check whether the currently selected translation language is valid, select another one if not.
        /// </summary>
        private void CheckTranslationLanguage()
        {
            if (!IsValidTranslationLanguageSelection(Params.Cmxr.UserMessages.TranslationLanguage.Value))
            {
                Params.Cmxr.UserMessages.TranslationLanguage.Value = GetTranslationLanguage();
            }
        }

        /// <summary>
        /// Check whether the provided language selection is a valid language selection for the translation language.
        /// </summary>
        private bool IsValidTranslationLanguageSelection(CMXRC2VarsT.UserErrorMessageLanguageEnum language)
        {
            // A translation language must be an actual choice and must differ from the main
            // language.
            return language != CMXRC2VarsT.UserErrorMessageLanguageEnum.Invalid && language != Params.Cmxr.UserMessages.MainLanguage.Value;
        }

        /// <summary>
        /// Returns a valid translation language selection, which can be applied.
        /// </summary>
        private CMXRC2VarsT.UserErrorMessageLanguageEnum GetTranslationLanguage()
        {
            // Returns the first valid value in the order the enum defines.
            Array values = Enum.GetValues(typeof (CMXRC2VarsT.UserErrorMessageLanguageEnum));
            foreach (CMXRC2VarsT.UserErrorMessageLanguageEnum language in values)
            {
                if (IsValidTranslationLanguageSelection(language))
                {
                    return language;
                }
            }
            // Reached only when no enum value other than NoSelection and the main language exists.
            throw new InvalidOperationException("No valid language selection at this time!");
        }
    }
}
