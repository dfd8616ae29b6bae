/*
 * Implements IScanFunctionHost with members that do nothing: its methods are empty, both scan
 * methods return an already completed task, and AddDeviceToProject runs an action that ignores its
 * argument. The private constructor leaves the static Instance as the only object.
 * CurrentFunctionViewModel and IsScanning have no setter or initializer, so they keep their
 * defaults of null and false.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Suite.Design.ComponentDetails;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class DummyScanFunctionHost : BindableBase, IScanFunctionHost
    {
        private DummyScanFunctionHost()
        {
        }

        public void SetContent(IFunctionViewModel content, bool focus = true)
        {
        }

        public IFunctionViewModel CurrentFunctionViewModel { get; }

        public void GoToInitFunction()
        {
        }

        public bool IsScanning { get; }

        public Task ScanOnceAsync(int delay = 0)
        {
            return Task.CompletedTask;
        }

        public Task ScanForDeviceAfterReboot(ScanlistViewModel.DeviceItem device, int scanLengthSec = 0)
        {
            return Task.CompletedTask;
        }

        public string HeroButtonText { get; set; }
        public void FocusToBackButton()
        {
        }

        public CommandButtonSettings CommandButtonSettings { get; set; }
        public void InitFocusToHeroButton()
        {
        }

        public static DummyScanFunctionHost Instance { get; } = new DummyScanFunctionHost();
        public ICommand AddDeviceToProject { get; } = new RelayCommand(obj => { });
    }
}
