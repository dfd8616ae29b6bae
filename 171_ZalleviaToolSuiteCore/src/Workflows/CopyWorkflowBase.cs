/*
 * Forms the base for copy workflows. The caller sets Components and Connections, and
 * MainExecuteAsync first makes sure each component has its tool created, then puts the selection
 * on the clipboard. Tool creation runs under each component's lock and reports through
 * OnProgressAsync and the progress handler. The first failure stops the run with false. Once every
 * tool exists, an empty selection clears the clipboard, and any other selection is converted to
 * clipboard graph data, processed for CoDeSys and copied.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.Reflection;
   using System.Threading;
   using System.Threading.Tasks;

   using Zallevia.ComponentData.Contract;
   using Zallevia.ToolManagement;
   using Zallevia.ToolSuite.Core.Clipboard;
   using Zallevia.ToolSuite.Core.Data;
   using Zallevia.ToolSuite.Core.Managers.Component;
   using Zallevia.ToolSuite.Core.Properties;
   using Zallevia.ToolSuite.SDK;
   using Zallevia.ToolSuite.SDK.Clipboard;
   using Zallevia.ToolSuite.SDK.Reflection;
   using Zallevia.ToolSuite.SDK.Workflows;
   using ComponentResult = Zallevia.ToolSuite.Core.Managers.Component.ComponentResult;
   using Workflow = Zallevia.ToolSuite.SDK.Workflows.Workflow;

   public abstract class CopyWorkflowBase : Workflow
   {
      private IEnumerable<SuiteComponent> _components;
      private IEnumerable<SuiteConnection> _connections;

      protected static readonly Log Logger = new Log(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

      protected CopyWorkflowBase(ComponentManager componentManager, ToolServiceLocator serviceLocator,ClipboardManager clipboardManager)
      {
         this.ComponentManager = componentManager;
         this.ServiceLocator = serviceLocator;
         ClipboardManager = clipboardManager;
      }

      protected ComponentManager ComponentManager { get; }

      protected ToolServiceLocator ServiceLocator { get; }

      protected ClipboardManager ClipboardManager { get; }

      protected IEnumerable<SuiteComponent> Components
      {
         get => _components.Safe();
         set => _components = value;
      }

      protected IEnumerable<SuiteConnection> Connections
      {
         get => _connections.Safe();
         set => _connections = value;
      }

      protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
      {
         // Both sequences are read once into arrays, so the tool loop and the clipboard step work
         // on the same items.
         var components = Components.ToArray();
         var connections = Connections.ToArray();
         foreach (var component in components)
         {
            // Each component stays locked while its tool is checked and created. The lock is
            // released at the end of the using block, before the next component is handled.
            using (await component.LockAsync())
            {
               if (!ComponentManager.IsComponentToolCreated(component))
               {
                  var exception = default(Exception);
                  await OnProgressAsync(Resources.SuiteCore_CaptionInitiatingNamedComponent, default, component.Name);
                  // It starts as UnableToCreateTool, so a thrown exception leaves a non-Ok result
                  // and takes the failure path.
                  var result = ComponentResult.UnableToCreateTool;
                  try
                  {
                     // Messages from tool creation are forwarded to the progress handler with a
                     // default caption.
                     result = await ComponentManager.CreateComponentToolAsync(component, message => this.ProgressHandler.UpdateProgressAsync(default, message));
                  }
                  catch (Exception e)
                  {
                     exception = e;
                  }

                  // Any non-Ok result aborts the whole copy with false and leaves the clipboard
                  // untouched, while tools created earlier in the loop stay created.
                  // ToolNotInstalled goes to OnToolNotInstalledAsync, a caught exception is shown
                  // and logged, and any other non-Ok result fails without a message.
                  if (result != ComponentResult.Ok)
                  {
                     if (result == ComponentResult.ToolNotInstalled)
                     {
                        await OnToolNotInstalledAsync(component);
                     }
                     else if (exception != null)
                     {
                        await this.MessageHandler.ShowMessageAsync(() => exception.Message, () => Resources.SuiteCore_CannotCreateComponent, SeverityLevel.Error);
                        Logger.Error("Error in CreateComponentTool while copy: " + exception.Message, exception);
                     }

                     return false;
                  }
                  
                  // Virgin is cleared only after the tool was created successfully.
                  component.Virgin = false;
               }
            }
         }

         // With nothing selected, the clipboard is cleared rather than keeping older data.
         // Otherwise the graph data drops connections with incomplete ends and is passed through
         // CoDeSys processing before it is copied.
         if (components.Length == 0 && connections.Length == 0)
         {
            this.ClipboardManager.ClearClipboard();
         }
         else
         {
            var data = await ClipboardComponentGraphData.CreateAsync(components, connections, GraphDataConsolidationOption.RemoveIncompleteConnections);
            data = await data.ProcessCodesysDataAsync(this.ComponentManager, this.ServiceLocator);
            this.ClipboardManager.CopyToClipboard(data);
         }

         return true;
      }

      /// <summary>
      /// The default hooks do nothing, and subclasses can override them to report missing tools and
      /// progress.
      /// </summary>
      protected virtual Task OnToolNotInstalledAsync(SuiteComponent component)
      {
         return Task.CompletedTask;
      }

      protected virtual Task OnProgressAsync(string captionKey, string message, object parameter)
      {
         return Task.CompletedTask;
      }
   }
}
