/*
 * Sidebar page that shows a device's version information as key/value pairs. ActivateAction starts
 * ActivateActionAsync without awaiting it. That method queries the device's version function and
 * then shows this page in the host. If the function cannot execute, the page is shown at once with
 * no query, and Version and AlternativeText keep their earlier values. Otherwise, a null or empty
 * result, or a thrown exception, sets AlternativeText to the no-answer text, while a non-empty
 * result is copied into Version.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.Queries;
using log4net;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.Properties;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class SidebarDeviceVersionInfoViewModel : BaseListItemFunctionViewModel
    {
        /// <summary>
        /// The logger is named after the class and is written to only when a version query throws.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(nameof(SidebarDeviceVersionInfoViewModel));
        public Device Device { get; }

        /// <summary>
        /// This is set only when a query returns at least one entry. A later empty answer leaves
        /// the earlier dictionary in place alongside the no-answer text.
        /// </summary>
        public Dictionary<string, string> Version { get; set; }

        private string _alternativeText;
        public string AlternativeText
        {
            get => _alternativeText;
            set
            {
                // An equal value returns early, so no change notification is raised.
                if (value == _alternativeText)
                {
                    return;
                }

                _alternativeText = value;
                OnPropertyChanged();
            }
        }

        public SidebarDeviceVersionInfoViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, ListItemDeviceViewModel listItem)
            : base(functionHost, previousFunctionViewModel, DeviceServiceAutomationIds.DeviceActionsDeviceInfoId)
        {
            Device = listItem.Device;
            Title = Resources.Suite_DeviceServicesView_TitleDeviceVersion;
        }

        protected override void ActivateAction(object obj)
        {
            base.ActivateAction(obj);
            // The task is handed to ApplyExceptionHandler instead of being awaited, so
            // ActivateAction returns while the query is still running.
            ActivateActionAsync().ApplyExceptionHandler(null);
        }

        private async Task ActivateActionAsync()
        {
            IDeviceVersion function = Device.DeviceVersionFunction;
            if (!function.CanExecute)
            {
                // No query is made, so the page opens showing whatever state it already holds.
                _functionHost.SetContent(this, true);
                return;
            }
            // The text is cleared before the query so that text from an earlier failed run does
            // not remain when this run succeeds.
            AlternativeText = null;
            try
            {
                Dictionary<string, string> queryResult = await function.GetDeviceVersionAsync();
                if (queryResult != null && queryResult.Count > 0)
                {
                    // Version gets a copy of the result, so later changes to the returned
                    // dictionary do not reach it.
                    Version = new Dictionary<string, string>(queryResult);
                }
                else
                {
                    AlternativeText = Resources.SuiteDeviceServicesView_NoAnswer;
                }
            }
            catch (System.Exception ex)
            {
                // A failed query is logged and the panel opens with the "no answer" text.
                _log.Error($"{nameof(SidebarDeviceVersionInfoViewModel)} - Version Information of {Device.Name} failed", ex);
                AlternativeText = Resources.SuiteDeviceServicesView_NoAnswer;
            }
            finally
            {
                // Because this runs in finally, the page is shown after a result, an empty answer
                // or a caught exception alike.
                _functionHost.SetContent(this, true);
            }
        }
    }
}
