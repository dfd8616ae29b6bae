/*
 * Presents a tool parameter so the UI always treats it as user-writeable and unlocked, whatever
 * the wrapped parameter reports.
 */
using Zallevia.Tool.CommonUIComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class AlwaysWritableToolParameterWrapper : ToolParameterWrapper
    {
        public AlwaysWritableToolParameterWrapper(IToolParameter parameter, ITranslationContainer translationContainer)
            : base(parameter, translationContainer)
        {
        }

        /// <summary>
        /// Both overrides return constants and ignore the parameter's own state.
        /// </summary>
        public override bool IsUserWriteable => true;

        public override bool Locked => false;
    }
}
