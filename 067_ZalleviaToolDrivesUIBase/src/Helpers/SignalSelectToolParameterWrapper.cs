// The wizards' parameter tree entries wrap their group's parameters in it; the signal step lists, filters and sorts them.
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// A parameter offered in a signal list: shown, not edited.
    /// </summary>
    public class SignalSelectToolParameterWrapper : ReadableToolParameterWrapper
    {
        public SignalSelectToolParameterWrapper(IToolParameter toolParameter, ITranslationContainer translationContainer)
            : base(toolParameter, translationContainer)
        {
        }

        public override bool Locked => true;
    }
}
