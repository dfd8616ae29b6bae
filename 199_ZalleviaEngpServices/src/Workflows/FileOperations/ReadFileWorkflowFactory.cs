/*
 * Creates a ReadFileWorkflow from a package-ID provider, file name, optional block size and
 * optional progress sink; the method is virtual, so a subclass can return a different workflow.
 */
using System;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.File;

namespace Zallevia.Engp.Services.Workflows.FileOperations
{
    public class ReadFileWorkflowFactory
    {
        public virtual ReadFileWorkflow CreateReadFileWorkflow(IEngpPackageIdProvider packageIdProvider, string filename, ushort? dataBlockSize,
                                                               IProgress<byte> progress = null)
        {
            return new ReadFileWorkflow(packageIdProvider, filename, dataBlockSize, progress);
        }
    }
}
