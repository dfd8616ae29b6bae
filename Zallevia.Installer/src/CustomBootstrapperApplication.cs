using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Zallevia.Installer.Model;

namespace Zallevia.Installer
{
    /// <summary>
    /// The bootstrapper application the setups (the suite's bootstrapper application) derive from. It keeps the model in
    /// step with the engine's callbacks: what is installed (detect), which version the installed bundle has, applying a
    /// finished plan, and the install state once the package is done.
    /// </summary>
    public abstract class CustomBootstrapperApplication : BootstrapperApplication
    {
        public BootstrapperApplicationModel Model { get; protected set; }

        public Dispatcher Dispatcher { get; protected set; }

        /// <summary>The plain flow without a window: detect, plan the command's action, quit with the result.</summary>
        protected override void Run()
        {
            Model = Model ?? new BootstrapperApplicationModel(this);
            Model.IsSilentInstallation = true;
            Engine.Detect();
            Model.PlanAction(Command.Action);
            Engine.Quit(Model.FinalResult);
        }

        protected override void OnDetectBegin(DetectBeginEventArgs args)
        {
            Model.PreviousInstallState = args.Installed ? InstallState.Present : InstallState.Absent;
            Model.CurrentInstallState = Model.PreviousInstallState;
            base.OnDetectBegin(args);
        }

        protected override void OnDetectRelatedBundle(DetectRelatedBundleEventArgs args)
        {
            if (args.Version != null)
                Model.InstalledVersion = args.Version.ToString();
            base.OnDetectRelatedBundle(args);
        }

        protected override void OnPlanComplete(PlanCompleteEventArgs args)
        {
            base.OnPlanComplete(args);
            if (args.Status == 0)
                Engine.Apply(Model.WindowHandle);
            else
                Model.FinalResult = args.Status;
        }

        protected override void OnExecutePackageComplete(ExecutePackageCompleteEventArgs args)
        {
            if (args.Status == 0)
                Model.CurrentInstallState = Model.PlannedAction == LaunchAction.Uninstall ? InstallState.Absent : InstallState.Installed;
            base.OnExecutePackageComplete(args);
        }

        protected override void OnApplyComplete(ApplyCompleteEventArgs args)
        {
            Model.FinalResult = args.Status;
            base.OnApplyComplete(args);
        }
    }
}
