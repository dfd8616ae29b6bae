/*
 * Lays out text exports as tab-separated lines of index, subindex, type code and value.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    public class TxtFileExportManager : TextExportManager
    {
        protected override string Format
        {
            get { return "{0}\t{1}\t{2}\t{3}"; }
        }
    }
}
