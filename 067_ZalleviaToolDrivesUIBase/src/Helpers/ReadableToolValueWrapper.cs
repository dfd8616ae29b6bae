/*
 * Wraps a tool value with all behaviour inherited from ToolValueWrapper, except that
 * IsUserWriteable always returns false.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class ReadableToolValueWrapper : ToolValueWrapper
    {
        public ReadableToolValueWrapper(IToolValue container, ITranslationContainer translationContainer) : base(container, translationContainer)
        {
        }

        public override bool IsUserWriteable => false;
    }
}
