/*
 * Holds a library's pre-compile context together with a namespace string, both settable.
 */
using _3S.CoDeSys.Core.LanguageModel;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Helper
{
    class LibInfo
    {
        public IPreCompileContext9 LibraryContext { get; set; }
        public string Namespace { get; set; }
    }
}
