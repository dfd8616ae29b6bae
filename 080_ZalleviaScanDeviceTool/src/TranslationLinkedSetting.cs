using System;
using Zallevia.EditorSDK;
using Zallevia.Scan.OptionSettings;

namespace Zallevia.Scan.DeviceTool
{
    /// <summary>
    /// A linked setting that keeps the editor service provider whose translation table its texts are shown with.
    /// </summary>
    public class TranslationLinkedSetting : LinkedSetting
    {
        public TranslationLinkedSetting(IEditorServiceProvider serviceProvider, string key, Type type, object linkedObject, string category, string subCategory, string description, bool persist)
            : base(key, type, linkedObject, category, subCategory, description, persist)
        {
            ServiceProvider = serviceProvider;
        }

        public IEditorServiceProvider ServiceProvider { get; private set; }
    }
}
