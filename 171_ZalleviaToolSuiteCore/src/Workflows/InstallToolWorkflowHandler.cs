/*
 * Provides an install-tool workflow handler whose members are all overridable defaults. Messages
 * resolve to 0, progress, completion, waiting and local updates do nothing, and
 * ToolInstallProgress, HasCompleted and GetIsWaiting return false. A subclass overrides only what
 * it needs.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
   using System;
   using System.Threading;
   using System.Threading.Tasks;

   using Zallevia.ToolSuite.Core.Data;
   using Zallevia.ToolSuite.Core.Properties;
   using Zallevia.ToolSuite.SDK.Workflows;

   public class InstallToolWorkflowHandler : WorkflowHandler
   {
      private readonly SystemInstancesBase _systemInstances;

      public InstallToolWorkflowHandler(SystemInstancesBase systemInstances)
      {
         _systemInstances = systemInstances;
      }

      public virtual Task<int> HandleMessage(string message, string caption, SeverityLevel severity)
      {
         return Task.FromResult(0);
      }

      /// <summary>
      /// The default receives a cancellation source and an integer progress reporter but returns
      /// false without touching either.
      /// </summary>
      public virtual bool ToolInstallProgress(string caption, string message, CancellationTokenSource cancel,
         Progress<int> prog)
      {
         return false;
      }

      public virtual Task UpdateProgress(bool progressVisible, bool isCancelCommandVisible, string caption, string message)
      {
         return Task.CompletedTask;
      }

      public virtual Task UpdateProgress(string message)
      {
         return Task.CompletedTask;
      }

      public virtual Task FireCompleted()
      {
         return Task.CompletedTask;
      }

      /// <summary>
      /// FireCompleted keeps no state, so this returns false even after completion has been fired,
      /// unless both methods are overridden together.
      /// </summary>
      public virtual bool HasCompleted()
      {
         return false;
      }

      public virtual void UpdateIsWaiting(bool isWaiting)
      {
      }

      /// <summary>
      /// UpdateIsWaiting stores nothing here, so the value set there is never reported back unless
      /// this method is overridden as well.
      /// </summary>
      public virtual bool GetIsWaiting()
      {
         return false;
      }

      public virtual void UpdateIsLocal(bool isWaiting)
      {
      }
   }
}
