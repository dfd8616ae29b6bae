/*
 * Drives the follow-up after a device is imported into a component. If the device offers a
 * ComponentGraphData topology, the user is asked whether to import it. Otherwise a CoDeSys device
 * is handed to the CoDeSys chooser. In every case an import summary is shown at the end. The
 * prompt, progress, CoDeSys and plugin members are overridable defaults that do nothing or return
 * 0 or false. The topology import runs only when HandleQuestion yields the value of
 * DialogResult.Ok.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
   using System;
   using System.Linq;
   using System.Text;
   using System.Threading.Tasks;
   using System.Windows;

   using Zallevia.ComponentData.Contract;
   using Zallevia.Connection.Contract.Device.DeviceFunctions;
   using Zallevia.DeviceServices.Model;
   using Zallevia.ToolSuite.Core.Data;
   using Zallevia.ToolSuite.Core.Managers.Catalog;
   using Zallevia.ToolSuite.Core.Properties;
   using Zallevia.ToolSuite.SDK.Workflows;

   public class AddDeviceToComponentsWorkflowHandler : WorkflowHandler
   {
      private readonly SystemInstancesBase _systemInstances;
      private readonly ICatalogManager _catalogManager;

      public AddDeviceToComponentsWorkflowHandler(SystemInstancesBase systemInstances)
      {
         _systemInstances = systemInstances;
         _catalogManager = systemInstances.CatalogManager;
      }

      public virtual Task<int> HandleMessage(string message, string caption, SeverityLevel severity)
      {
         return Task.FromResult(0);
      }

      public virtual Task StartProgress()
      {
         return Task.CompletedTask;
      }

      public virtual async Task AddComponents(Device device, bool isPositionSetIntentionally, SuiteComponent newComponent, Point? importPoint = null)
      {
         // The summary starts with the imported-device text formatted with the device name, plus
         // two newlines. The builder is passed to ChooseCodesysDevice so an override can append to
         // it before the summary is shown.
         var msgBuilder = new StringBuilder(
         string.Format(Resources.SuiteCore_MainDiagramViewModelDeviceImportedMessage, device.Name)).Append("\n\n");

         var topologyFunction = device.GetDeviceFunction<ITopologyFunction>();
         // This branch needs both a topology function and support for the ComponentGraphData type
         // name. When it applies, the CoDeSys branch is skipped, even if the user then declines
         // the import.
         if (topologyFunction != null && topologyFunction.GetSupportedTopologyTypes().Contains(nameof(ComponentGraphData)))
         {
            var importTopologyResult = await HandleQuestion(Resources.SuiteCore_ScanImportTopologyText, Resources.SuiteCore_ScanImportTopology);
            if (importTopologyResult == (int)Zallevia.DialogService.DialogResult.Ok)
            {
               // A cancelled fetch or import is swallowed silently, and any other failure is
               // reported as a warning. In both cases the summary message is still shown
               // afterwards.
               try
               {
                  var topology = await topologyFunction.GetTopologyAsync<ComponentGraphData>();
                  // A null topology skips the import without any message.
                  if (topology != null)
                  {
                     await ExecuteImportTopologyWorkflowAsync(_systemInstances, newComponent, topology, importPoint);
                  }
               }
               catch (TaskCanceledException)
               {
               }
               catch (Exception e)
               {
                  await HandleMessage(e.Message, Resources.SuiteCore_ErrorOnTopologyImport, SeverityLevel.Warning);
               }
            }
         }
         else if (DeviceHelper.HasCoDeSysDevice(device, 64, _catalogManager) && _systemInstances.CodesysManager.GetCoDeSys() != null)
         {
            // This is reached only when the topology branch did not apply,
            // DeviceHelper.HasCoDeSysDevice accepts the device with 64 and the catalog manager,
            // and the CoDeSys manager returns an instance.
            await ChooseCodesysDevice(isPositionSetIntentionally, newComponent, importPoint, msgBuilder);
         }

         await HandleMessage(msgBuilder.ToString(), Resources.SuiteCore_MainDiagramViewModelDeviceImportedCaption, SeverityLevel.Information);
      }

      protected virtual Task ExecuteImportTopologyWorkflowAsync(SystemInstancesBase systemInstances, SuiteComponent newComponent, ComponentGraphData topology, Point? importPoint)
      {
         // Passes null as the fourth constructor argument and sets the optional import point on
         // the workflow before running it.
         return new ImportTopologyWorkflow(_systemInstances, newComponent, topology, null)
         {
            ImportPoint = importPoint
         }.ExecuteAsync();
      }

      public virtual Task<int> HandleQuestion(string message, string caption)
      {
         return Task.FromResult(0);
      }

      protected virtual Task ChooseCodesysDevice(bool isPositionSetIntentionally, SuiteComponent newComponent, Point? importPoint, StringBuilder msgBuilder)
      {
         return Task.CompletedTask;
      }

      public virtual void SetPluginFound(bool pluginFound)
      {
      }

      public virtual bool GetPluginFound()
      {
         return false;
      }

      /// <summary>
      /// The default returns false without inspecting the device.
      /// </summary>
      public virtual async Task<bool> InstallPluginIfPluginIsNotInstalled(Device device)
      {
         return false;
      }
   }
}
