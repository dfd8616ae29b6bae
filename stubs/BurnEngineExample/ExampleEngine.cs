// Example of the Burn engine's part (the WiX Burn engine is a host program and is not rebuilt): it creates the suite's
// bootstrapper application, and on Detect, Plan and Apply raises the callbacks Burn raises. The "machine" is a folder: the
// file bundle.version in it says that, and in which version, the suite is installed; applying an install writes it, applying
// an uninstall removes it. Nothing else is installed.
using System;
using System.IO;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace BurnEngineExample
{
    public sealed class ExampleEngine : Engine
    {
        private const int UserCancelled = unchecked((int)0x80070642);

        private readonly IBootstrapperApplication _application;
        private readonly string _stateFile;
        private readonly string _bundleVersion;
        private LaunchAction _plannedAction;

        public ExampleEngine(IBootstrapperApplication application, string stateFolder, string bundleVersion)
        {
            _application = application;
            _stateFile = Path.Combine(stateFolder, "bundle.version");
            _bundleVersion = bundleVersion;
            StringVariables["VersionNT"] = "10.0.0.0";
            StringVariables["VersionNT64"] = "10.0.0.0";
            StringVariables["WixBundleVersion"] = bundleVersion;
            StringVariables["ProgramFiles64Folder"] = Path.Combine(stateFolder, "Program Files");
        }

        public int? ExitCode { get; private set; }

        public override void Log(LogLevel level, string message) => Console.WriteLine($"[{level}] {message}");

        public override void Detect()
        {
            var installedVersion = File.Exists(_stateFile) ? File.ReadAllText(_stateFile).Trim() : null;
            _application.OnDetectBegin(new DetectBeginEventArgs(installedVersion != null, 1));
            if (installedVersion != null)
            {
                var operation = new Version(installedVersion) < new Version(_bundleVersion) ? RelatedOperation.MajorUpgrade : RelatedOperation.None;
                _application.OnDetectRelatedBundle(new DetectRelatedBundleEventArgs("{suite}", RelationType.Upgrade, new Version(installedVersion), operation));
            }
            _application.OnDetectComplete(new DetectCompleteEventArgs(0));
        }

        public override void Plan(LaunchAction action)
        {
            _plannedAction = action;
            var begin = new PlanBeginEventArgs(1);
            _application.OnPlanBegin(begin);
            _application.OnPlanComplete(new PlanCompleteEventArgs(begin.Result == Result.Cancel ? UserCancelled : 0));
        }

        public override void Apply(IntPtr hwndParent)
        {
            var begin = new ApplyBeginEventArgs();
            _application.OnApplyBegin(begin);
            if (begin.Result == Result.Abort || begin.Result == Result.Cancel || begin.Result == Result.Error)
            {
                _application.OnApplyComplete(new ApplyCompleteEventArgs(UserCancelled, ApplyRestart.None));
                return;
            }

            if (_plannedAction == LaunchAction.Uninstall)
                File.Delete(_stateFile);
            else
                File.WriteAllText(_stateFile, _bundleVersion);
            _application.OnExecutePackageComplete(new ExecutePackageCompleteEventArgs("Suite", 0, ApplyRestart.None));
            _application.OnApplyComplete(new ApplyCompleteEventArgs(0, ApplyRestart.None));
        }

        public override void Quit(int exitCode)
        {
            if (ExitCode == null)
                ExitCode = exitCode;
        }
    }
}
