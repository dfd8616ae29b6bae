/*
 * Connects the CoDeSys-device workflow to a data model update, keeping the component manager and
 * task runner it is built with. Its message prompt is an overridable default that resolves to 0.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
   using System.Collections.Generic;
   using System.Threading.Tasks;

   using Zallevia.ComponentData;
   using Zallevia.ToolSuite.Core.Managers.Component;
   using Zallevia.ToolSuite.SDK.Threading;
   using Zallevia.ToolSuite.SDK.Workflows;

   public class AddCodesysDevicesToProjectsWorkflowHandler : WorkflowHandler
   {
      private readonly ComponentManager _componentManager;
      private readonly SynchronizedTaskRunner _dataModelRunner;

      public AddCodesysDevicesToProjectsWorkflowHandler(ComponentManager componentManager, SynchronizedTaskRunner dataModelRunner)
      {
         _componentManager = componentManager;
         _dataModelRunner = dataModelRunner;
      }

      public virtual Task<int> HandleMessage(string message, string caption, SeverityLevel severity)
      {
         return Task.FromResult(0);
      }

      /// <summary>
      /// Builds a new UpdateDatamodelWorkflow on each call from the stored manager, the static
      /// BootstrapperBase.SettingsManager and the stored runner, then runs it with these connection
      /// pairs. The bool it yields comes straight from that workflow.
      /// </summary>
      public virtual Task<bool> UpdateDataModel(List<(Connector Source, Connector Target)> connectionsToAdd)
      {
         return new UpdateDatamodelWorkflow(_componentManager, BootstrapperBase.SettingsManager, _dataModelRunner)
         {
            ConnectionsToAdd = connectionsToAdd
         }.ExecuteAsync();
      }
   }
}
