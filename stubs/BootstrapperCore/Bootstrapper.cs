// Stand-in for WiX's BootstrapperCore (the managed side of the Burn engine, not served): the bootstrapper application base
// with the detect, plan and apply callbacks the engine raises through IBootstrapperApplication, the engine's variables, log,
// plan/apply requests and quit, and the command the setup was started with. The Burn engine itself is a host program and is
// not rebuilt; stubs/BurnEngineExample plays its part.
using System;
using System.Collections.Generic;

namespace Microsoft.Tools.WindowsInstallerXml.Bootstrapper
{
    public enum LaunchAction { Unknown, Help, Layout, Uninstall, Cache, Install, Modify, Repair, UpdateReplace, UpdateReplaceEmbedded }

    public enum Display { Unknown, Embedded, None, Passive, Full }

    public enum RelationType { None, Detect, Upgrade, Addon, Patch, Dependent, Update }

    public enum RelatedOperation { None, Downgrade, MinorUpdate, MajorUpgrade, Remove, Install, Repair }

    public enum LogLevel { None, Standard, Verbose, Debug, Error }

    public enum Result { Error = -1, None, Ok, Cancel, Abort, Retry, Ignore, Yes, No, Close, Help, TryAgain, Continue, Restart, Suspend, Reload }

    public enum ApplyRestart { None, RestartRequired, RestartInitiated }

    /// <summary>The command line Burn passed on: the requested action, the display level and why the bundle runs.</summary>
    public sealed class Command
    {
        private readonly string[] _arguments;

        public Command(LaunchAction action, Display display, RelationType relation, params string[] arguments)
        {
            Action = action;
            Display = display;
            Relation = relation;
            _arguments = arguments ?? new string[0];
        }

        public LaunchAction Action { get; }

        public Display Display { get; }

        public RelationType Relation { get; }

        public string[] GetCommandLineArgs() => (string[])_arguments.Clone();
    }

    /// <summary>The engine's string variables (VersionNT, install folder, ...).</summary>
    public sealed class Variables<T>
    {
        private readonly Dictionary<string, T> _values = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);

        public bool Contains(string name) => _values.ContainsKey(name);

        /// <summary>Reading an unknown variable throws, as the engine does.</summary>
        public T this[string name]
        {
            get
            {
                if (!_values.TryGetValue(name, out var value))
                    throw new Exception($"Variable '{name}' not found.");
                return value;
            }
            set => _values[name] = value;
        }
    }

    /// <summary>
    /// The engine as the application sees it. The host (here the example engine) does the work behind Detect, Plan and Apply
    /// and raises the application's callbacks.
    /// </summary>
    public abstract class Engine
    {
        public Variables<string> StringVariables { get; } = new Variables<string>();

        public abstract void Log(LogLevel level, string message);

        public abstract void Detect();

        public abstract void Plan(LaunchAction action);

        public abstract void Apply(IntPtr hwndParent);

        public abstract void Quit(int exitCode);
    }

    public class ResultEventArgs : EventArgs
    {
        public Result Result { get; set; }
    }

    public class DetectBeginEventArgs : ResultEventArgs
    {
        public DetectBeginEventArgs(bool installed, int packageCount)
        {
            Installed = installed;
            PackageCount = packageCount;
        }

        public bool Installed { get; }

        public int PackageCount { get; }
    }

    public class DetectRelatedBundleEventArgs : ResultEventArgs
    {
        public DetectRelatedBundleEventArgs(string productCode, RelationType relationType, Version version, RelatedOperation operation)
        {
            ProductCode = productCode;
            RelationType = relationType;
            Version = version;
            Operation = operation;
        }

        public string ProductCode { get; }

        public RelationType RelationType { get; }

        public Version Version { get; }

        public RelatedOperation Operation { get; }
    }

    public class DetectCompleteEventArgs : EventArgs
    {
        public DetectCompleteEventArgs(int status) { Status = status; }

        public int Status { get; }
    }

    public class PlanBeginEventArgs : ResultEventArgs
    {
        public PlanBeginEventArgs(int packageCount) { PackageCount = packageCount; }

        public int PackageCount { get; }
    }

    public class PlanCompleteEventArgs : EventArgs
    {
        public PlanCompleteEventArgs(int status) { Status = status; }

        public int Status { get; }
    }

    public class ApplyBeginEventArgs : ResultEventArgs
    {
    }

    public class ExecutePackageCompleteEventArgs : ResultEventArgs
    {
        public ExecutePackageCompleteEventArgs(string packageId, int status, ApplyRestart restart)
        {
            PackageId = packageId;
            Status = status;
            Restart = restart;
        }

        public string PackageId { get; }

        public int Status { get; }

        public ApplyRestart Restart { get; }
    }

    public class ApplyCompleteEventArgs : ResultEventArgs
    {
        public ApplyCompleteEventArgs(int status, ApplyRestart restart)
        {
            Status = status;
            Restart = restart;
        }

        /// <summary>0 on success, else an HRESULT such as 0x80070642 (cancelled by the user).</summary>
        public int Status { get; }

        public ApplyRestart Restart { get; }
    }

    /// <summary>The callbacks the engine raises on the application.</summary>
    public interface IBootstrapperApplication
    {
        void Run();
        void OnDetectBegin(DetectBeginEventArgs args);
        void OnDetectRelatedBundle(DetectRelatedBundleEventArgs args);
        void OnDetectComplete(DetectCompleteEventArgs args);
        void OnPlanBegin(PlanBeginEventArgs args);
        void OnPlanComplete(PlanCompleteEventArgs args);
        void OnApplyBegin(ApplyBeginEventArgs args);
        void OnExecutePackageComplete(ExecutePackageCompleteEventArgs args);
        void OnApplyComplete(ApplyCompleteEventArgs args);
    }

    public abstract class BootstrapperApplication : IBootstrapperApplication
    {
        public Engine Engine { get; set; }

        public Command Command { get; set; }

        public event EventHandler<DetectBeginEventArgs> DetectBegin;
        public event EventHandler<DetectRelatedBundleEventArgs> DetectRelatedBundle;
        public event EventHandler<DetectCompleteEventArgs> DetectComplete;
        public event EventHandler<PlanBeginEventArgs> PlanBegin;
        public event EventHandler<PlanCompleteEventArgs> PlanComplete;
        public event EventHandler<ApplyBeginEventArgs> ApplyBegin;
        public event EventHandler<ExecutePackageCompleteEventArgs> ExecutePackageComplete;
        public event EventHandler<ApplyCompleteEventArgs> ApplyComplete;

        protected abstract void Run();

        protected virtual void OnDetectBegin(DetectBeginEventArgs args) => DetectBegin?.Invoke(this, args);
        protected virtual void OnDetectRelatedBundle(DetectRelatedBundleEventArgs args) => DetectRelatedBundle?.Invoke(this, args);
        protected virtual void OnDetectComplete(DetectCompleteEventArgs args) => DetectComplete?.Invoke(this, args);
        protected virtual void OnPlanBegin(PlanBeginEventArgs args) => PlanBegin?.Invoke(this, args);
        protected virtual void OnPlanComplete(PlanCompleteEventArgs args) => PlanComplete?.Invoke(this, args);
        protected virtual void OnApplyBegin(ApplyBeginEventArgs args) => ApplyBegin?.Invoke(this, args);
        protected virtual void OnExecutePackageComplete(ExecutePackageCompleteEventArgs args) => ExecutePackageComplete?.Invoke(this, args);
        protected virtual void OnApplyComplete(ApplyCompleteEventArgs args) => ApplyComplete?.Invoke(this, args);

        void IBootstrapperApplication.Run() => Run();
        void IBootstrapperApplication.OnDetectBegin(DetectBeginEventArgs args) => OnDetectBegin(args);
        void IBootstrapperApplication.OnDetectRelatedBundle(DetectRelatedBundleEventArgs args) => OnDetectRelatedBundle(args);
        void IBootstrapperApplication.OnDetectComplete(DetectCompleteEventArgs args) => OnDetectComplete(args);
        void IBootstrapperApplication.OnPlanBegin(PlanBeginEventArgs args) => OnPlanBegin(args);
        void IBootstrapperApplication.OnPlanComplete(PlanCompleteEventArgs args) => OnPlanComplete(args);
        void IBootstrapperApplication.OnApplyBegin(ApplyBeginEventArgs args) => OnApplyBegin(args);
        void IBootstrapperApplication.OnExecutePackageComplete(ExecutePackageCompleteEventArgs args) => OnExecutePackageComplete(args);
        void IBootstrapperApplication.OnApplyComplete(ApplyCompleteEventArgs args) => OnApplyComplete(args);
    }
}
