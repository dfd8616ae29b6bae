/*
 * Provides a workflow handler whose members are all overridable defaults. Progress, detail reset,
 * tab, plugin search and product install calls do nothing, and the message and question prompts
 * resolve to 0. A subclass overrides only the members it needs, and any member it leaves alone
 * completes at once, so a caller awaiting it never waits.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
   using System;
   using System.Threading.Tasks;

   using Zallevia.ToolSuite.Core.Data;
   using Zallevia.ToolSuite.Core.Properties;
   using Zallevia.ToolSuite.SDK.Workflows;

   public class ActivateComponentsWorkflowHandler : WorkflowHandler
   {
      public virtual void ResetDetails()
      {
      }

      public virtual Task UpdateProgress()
      {
         return Task.CompletedTask;
      }

      public virtual Task UpdateProgress(string caption, string message)
      {
         return Task.CompletedTask;
      }

      public virtual Task UpdateProgress(string message)
      {
         return Task.CompletedTask;
      }

      public virtual Task AddTab(SuiteComponent component)
      {
         return Task.CompletedTask;
      }

      public virtual void SearchForAvailablePlugins(SuiteComponent component)
      {
      }

      public virtual Task<int> HandleMessage(string message, string caption, SeverityLevel severity)
      {
         return Task.FromResult(0);
      }

      public virtual Task<int> HandleQuestion(string message, string caption)
      {
         return Task.FromResult(0);
      }

      public virtual void InstallProduct(Guid toolGuid, string partNumber, string orderCode)
      {
      }
   }
}
