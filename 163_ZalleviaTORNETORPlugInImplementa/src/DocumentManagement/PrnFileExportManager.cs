/*
 * Lays out text exports as space-separated lines of index, subindex, type code and value.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    public class PrnFileExportManager : TextExportManager
    {
        protected override string Format
        {
            get { return "{0} {1} {2} {3}"; }
        }
    }
}
