/*
 * Saves the current project. The call is first moved onto the UI dispatcher thread. It then runs
 * the Save backstage item's click command, or, if the project reports it cannot save, has the
 * mediator open the SaveAs item.
 */
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Infrastructure;

namespace Zallevia.ToolSuite.Managers
{
    public class CommandManager
    {
        private readonly SystemInstances _systemInstances;

        public CommandManager(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public void SaveProject()
        {
            if (!System.Windows.Application.Current.Dispatcher.CheckAccess())
            {
                // Invoke blocks the caller until the re-entered call has finished on the UI
                // thread.
                System.Windows.Application.Current.Dispatcher.Invoke(SaveProject);
                return;
            }

            if (_systemInstances.ProjectManager.CurrentProject.CanSave)
            {
                (_systemInstances.SuiteContext.GetViewModel("Save") as BackstageItemViewModel)?.ClickCommand.Execute(null);
            }
            else
            {
                _systemInstances.Mediator.NotifyColleagues("OpenBackstageItem", "SaveAs");
            }
        }
    }
}
