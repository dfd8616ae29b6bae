/*
 * Forwards device progress reports to a lazily shown progress dialog. Each method calls the dialog
 * passed in at construction and returns that dialog's task unchanged, so callers await the
 * dialog's own update, suspend or resume.
 */
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Suite.Design;

namespace Zallevia.DeviceServices.View.ViewModels
{
    public class AsyncDeviceProgress: IAsyncProgress<DeviceProgress>
    {
        private readonly LazyProgressDialog _progressDialog;
        public AsyncDeviceProgress(LazyProgressDialog progressDialog)
        {
            _progressDialog = progressDialog;
        }

        public Task ReportAsync(DeviceProgress value)
        {
            // Only the title text and the percentage reach the dialog, and the middle argument is
            // left null.
            var progressResult = _progressDialog.UpdateAsync(value.Title.Value, null, value.Percentage);
            return progressResult;
        }

        public Task SupendAsync()
        {
            var progressResult = _progressDialog.SuspendAsync();
            return progressResult;
        }

        public Task ResumeAsync()
        {
            var progressResult = _progressDialog.ResumeAsync();
            return progressResult;
        }
    }
}
