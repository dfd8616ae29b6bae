/*
 * Pairs a library's precompile context with a namespace string as a plain holder.
 */
using _3S.CoDeSys.Core.LanguageModel;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Helper
{
    internal class LibInfo
    {
        public IPreCompileContext9 LibraryContext { get; set; }

        public string Namespace { get; set; }
    }
}
