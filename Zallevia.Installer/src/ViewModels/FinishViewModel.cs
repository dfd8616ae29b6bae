using System.Diagnostics;
using System.IO;
using Zallevia.Installer.Model;

namespace Zallevia.Installer.ViewModels
{
    /// <summary>
    /// The last page of the setup (result, message, close button and the offer to
    /// start the suite).
    /// </summary>
    public class FinishViewModel
    {
        private const string SuiteExecutable = "ZalleviaAutomationSuite.exe";

        private readonly BootstrapperApplicationModel _model;

        public FinishViewModel(BootstrapperApplicationModel model)
        {
            _model = model;
        }

        public string Status { get; set; }

        public string Message { get; set; }

        public string FinishButtonText { get; set; }

        /// <summary>Whether the suite may be started from this page.</summary>
        public bool InitialCanRunApp { get; set; }

        /// <summary>The user asked to start the suite when the setup closes.</summary>
        public bool IsCheckBoxClicked { get; set; }

        /// <summary>Starts the suite if asked and allowed, then ends the setup's message loop.</summary>
        public void FinishSetup()
        {
            if (InitialCanRunApp && IsCheckBoxClicked && _model.InstallDirectory != null)
            {
                var exe = Path.Combine(_model.InstallDirectory, SuiteExecutable);
                if (File.Exists(exe))
                    Process.Start(exe);
            }
            (_model.BootstrapperApplication as CustomBootstrapperApplication)?.Dispatcher?.InvokeShutdown();
        }
    }
}
