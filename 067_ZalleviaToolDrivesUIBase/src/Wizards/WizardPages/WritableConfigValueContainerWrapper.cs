/*
 * Wraps a config value container and its translation container exactly as
 * ConfigValueContainerWrapper does, but always reports the value as writable by the user.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    public class WritableConfigValueContainerWrapper : ConfigValueContainerWrapper
    {
        #region Constructor
        public WritableConfigValueContainerWrapper(IConfigValueContainer container, ITranslationContainer translationContainer) : base(container, translationContainer)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Constant true, whatever the wrapped container holds.
        /// </summary>
        public override bool IsUserWriteable => true;
        #endregion
    }
}
