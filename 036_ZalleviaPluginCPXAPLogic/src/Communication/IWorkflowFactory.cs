/*
 * Factory contract for three ENGP workflows: GetBufferSizeWorkflow, GetFileServiceTypeWorkflow and
 * ReadApddWorkflow. Each method takes the package id provider that the new workflow will use, so
 * the caller decides where package ids come from.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.AP;
using Zallevia.Engp.Workflows.FileOperations;
using Zallevia.Engp.Workflows.Sys;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication;

    public interface IWorkflowFactory
    {
       GetBufferSizeWorkflow CreateGetBufferSizeWorkflow(IEngpPackageIdProvider engpPackageIdProvider);

       GetFileServiceTypeWorkflow CreateGetFileServiceTypeWorkflow(IEngpPackageIdProvider engpPackageIdProvider);
       
       ReadApddWorkflow CreateReadApddWorkflow(IEngpPackageIdProvider engpPackageIdProvider);
   }
}
