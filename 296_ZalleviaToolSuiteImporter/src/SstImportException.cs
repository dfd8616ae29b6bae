/*
 * Import failure that also carries the raw SST object whose conversion failed.
 */
namespace Zallevia.ToolSuite.Importer
{
    public class SstImportException : ImportException
    {
        public object SstObject { get; }

        public SstImportException(string message, object sstObject)
            :base(message)
        {
            SstObject = sstObject;
        }
    }
}
