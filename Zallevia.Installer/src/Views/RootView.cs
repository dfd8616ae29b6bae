using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.Installer.Model;

namespace Zallevia.Installer.Views
{
    /// <summary>
    /// The setup window. It shows the model's current page and holds the setup's
    /// strings; closing it runs the model's cancel action.
    /// </summary>
    public class RootView : Window
    {
        private readonly BootstrapperApplicationModel _model;

        public RootView(BootstrapperApplicationModel model)
        {
            _model = model;
            ResourceDic = new ResourceDictionary
            {
                ["UnknownError"] = "An unknown error occurred.",
                ["AlreadyRunningError"] = "Another setup is already running.",
                ["SetupSucceeded"] = "Setup completed",
                ["InstallSucceeded"] = "Zallevia Automation Suite was installed.",
                ["RemoveSucceeded"] = "Zallevia Automation Suite was removed.",
                ["SetupCancelled"] = "Setup was cancelled.",
                ["SetupFailed"] = "Setup failed",
                ["Close"] = "Close",
                ["PathInvalidPath"] = "The specified folder is not valid.",
                ["PathPathDoesNotExists"] = "The specified folder cannot be used.",
                ["PathAlreadyExists"] = "A file of that name already exists."
            };
            Resources.MergedDictionaries.Add(ResourceDic);
            Width = 600;
            Height = 400;
            var content = new ContentControl();
            content.SetBinding(ContentControl.ContentProperty, new Binding(nameof(BootstrapperApplicationModel.MainContent)) { Source = model });
            Content = content;
            SetBinding(TitleProperty, new Binding("Title"));
        }

        public ResourceDictionary ResourceDic { get; }

        protected override void OnClosing(CancelEventArgs e)
        {
            _model.CancelSetupAction?.Invoke();
            base.OnClosing(e);
        }
    }
}
