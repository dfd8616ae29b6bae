/*
 * Creates workflow objects for buffer size, file service type and APDD reading, each built from
 * the given package id provider.
 */
using Zallevia.Engp.Workflows.AP;
using Zallevia.Engp.Workflows.FileOperations;
using Zallevia.Engp.Workflows.Sys;
using Zallevia.Engp.Contract;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public class WorkflowFactory : IWorkflowFactory
    {
        /// <summary>
        /// Each call returns a new workflow instance, so callers do not share workflow state.
        /// </summary>
        public GetBufferSizeWorkflow CreateGetBufferSizeWorkflow(IEngpPackageIdProvider engpPackageIdProvider)
        {
            return new GetBufferSizeWorkflow(engpPackageIdProvider);
        }

        public GetFileServiceTypeWorkflow CreateGetFileServiceTypeWorkflow(IEngpPackageIdProvider engpPackageIdProvider)
        {
            return new GetFileServiceTypeWorkflow(engpPackageIdProvider);
        }

        public ReadApddWorkflow CreateReadApddWorkflow(IEngpPackageIdProvider engpPackageIdProvider)
        {
            return new ReadApddWorkflow(engpPackageIdProvider);
        }
    }
}
