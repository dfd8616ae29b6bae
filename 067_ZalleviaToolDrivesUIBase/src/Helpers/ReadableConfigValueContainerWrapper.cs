/*
 * Wraps a config value container with all behaviour inherited from ConfigValueContainerWrapper,
 * except that IsUserWriteable always returns false.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class ReadableConfigValueContainerWrapper : ConfigValueContainerWrapper
    {
        public ReadableConfigValueContainerWrapper(IConfigValueContainer container, ITranslationContainer translationContainer) : base(container, translationContainer)
        {
        }

        public override bool IsUserWriteable => false;
    }
}
