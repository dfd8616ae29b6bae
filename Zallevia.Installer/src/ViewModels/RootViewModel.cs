using Zallevia.Installer.Model;

namespace Zallevia.Installer.ViewModels
{
    /// <summary>
    /// The data context of the setup window; its content is the model's current page.
    /// </summary>
    public class RootViewModel
    {
        public RootViewModel(BootstrapperApplicationModel model)
        {
            Model = model;
        }

        public BootstrapperApplicationModel Model { get; }

        public string Title => "Zallevia Automation Suite Setup";
    }
}
