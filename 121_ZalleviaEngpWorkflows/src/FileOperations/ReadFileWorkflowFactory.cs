/*
 * Creates ReadFileWorkflow instances from the given arguments; the virtual method lets derived
 * factories return a different instance.
 */
using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Workflows.FileOperations
{
    public class ReadFileWorkflowFactory
    {
        public virtual ReadFileWorkflow CreateReadFileWorkflow(IEngpPackageIdProvider packageIdProvider, string filename, ushort? dataBlockSize = null, System.IProgress<byte> progress = null)
        {
            return new ReadFileWorkflow(packageIdProvider, filename, dataBlockSize, progress);
        }
    }
}
