/*
 * Adapts device progress reports to a progress dialog. Each report copies the title's Value into
 * the dialog caption and the percentage into the dialog's progress, then returns a completed task.
 * Suspend and resume do nothing.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
   using System.Threading.Tasks;

   using Zallevia.Common.Contract;
   using Zallevia.ComponentData.Contract.Device;
   using Zallevia.SuiteUI.Contract.Dialog;

   public class AsyncDeviceProgress : IAsyncProgress<DeviceProgress>
   {
      private readonly IProgressDialog _progressDialog;

      public AsyncDeviceProgress(IProgressDialog progressDialog)
      {
         _progressDialog = progressDialog;
      }

      public Task ReportAsync(DeviceProgress value)
      {
         _progressDialog.Caption = value.Title.Value;
         _progressDialog.ProgressPercent = value.Percentage;
         return Task.CompletedTask;
      }

      public Task SupendAsync()
      {
         return Task.CompletedTask;
      }

      public Task ResumeAsync()
      {
         return Task.CompletedTask;
      }
   }
}
