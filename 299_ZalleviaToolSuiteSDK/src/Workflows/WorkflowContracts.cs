using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    /// <summary>
    /// A workflow that can be run once at a time (see <see cref="Workflow"/>).
    /// </summary>
    public interface IWorkflow
    {
        Task<bool> ExecuteAsync(CancellationToken ct = default);
        string LastError { get; }
    }

    /// <summary>
    /// A workflow that yields a result value.
    /// </summary>
    public interface IWorkflow<out TResult> : IWorkflow
    {
        TResult Result { get; }
    }

    /// <summary>
    /// How serious a message shown to the user is.
    /// </summary>
    public enum SeverityLevel
    {
        Information,
        Question,
        Warning,
        Error,
        Critical,
        Success,
        // other names the callers use for the same levels
        Info = Information,
        Informational = Information,
        Warn = Warning,
        Fatal = Critical
    }

    /// <summary>
    /// A file dialog filter made of one or more <see cref="FileFilterItem"/>s, written as
    /// "Caption(*.a;*.b)|*.a;*.b|...".
    /// </summary>
    public class FileFilter
    {
        public FileFilter(string caption, params string[] extensions)
            : this(new FileFilterItem(caption, extensions))
        {
        }

        public FileFilter(params FileFilterItem[] items)
        {
            if (items == null || items.Length == 0)
                throw new ArgumentException("No filter items provided", nameof(items));
            Items = items;
        }

        public IReadOnlyList<FileFilterItem> Items { get; }

        /// <summary>
        /// Zero-based index of the item the dialog starts with.
        /// </summary>
        public int SelectedItemIndex { get; set; }

        /// <summary>
        /// Parses "Caption|ext;ext|Caption|ext" pairs.
        /// </summary>
        public static FileFilter Parse(string fileFilter)
        {
            if (fileFilter == null)
                throw new ArgumentNullException(nameof(fileFilter));
            var parts = fileFilter.Split('|');
            if (parts.Length % 2 != 0)
                throw new FormatException($"Invalid file filter '{fileFilter}'");
            var items = new List<FileFilterItem>();
            for (var i = 0; i < parts.Length; i += 2)
                items.Add(FileFilterItem.Parse(parts[i] + "|" + parts[i + 1]));
            return new FileFilter(items.ToArray());
        }

        public override string ToString()
        {
            return string.Join("|", Items.Select(item => item.ToString()).Where(s => s.Length > 0));
        }
    }

    /// <summary>
    /// Asks the user things while a workflow runs (messages, files, folders, credentials).
    /// </summary>
    public interface IMessageHandler
    {
        Task ShowMessageAsync(string message, string caption, SeverityLevel severity);

        Task<MessageOption> ShowMessageAsync(string message, string caption, SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null);

        Task ShowMessageAsync(Func<string> getMessage, Func<string> getCaption, SeverityLevel severity);

        Task<MessageOption> ShowMessageAsync(Func<string> getMessage, Func<string> getCaption,
            SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null);

        Task<(string fileName, MessageOption option)> SelectFileToOpenAsync(string caption, FileFilter fileFilter,
            string defaultExtension, string fileName = null, MessageOption defaultResult = null);

        Task<(string fileName, MessageOption option)> SelectFileToSaveAsync(string caption, FileFilter fileFilter,
            string defaultExtension, string fileName = null, MessageOption defaultResult = null);

        Task<(string selectedPath, MessageOption option)> SelectFolderAsync(string caption,
            string initialDirectory = null, MessageOption defaultResult = null);

        Task<(string password, MessageOption option)> RequestPasswordAsync(string message, string caption,
            SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null);

        Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(
            string message, string caption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions,
            MessageOption defaultResult = null);

        Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(
            string message, string caption, string deviceType, SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null);
    }

    /// <summary>
    /// Shows the progress of a workflow.
    /// </summary>
    public interface IProgressHandler : IProgressUpdate
    {
        Task BeginProgressAsync(string caption, string message, double? progressPercent = null,
            int delayTime = 0, int minVisibleTime = 0);

        new Task UpdateProgressAsync(string caption, string message = null, double? progressPercent = null,
            bool? isProgressVisible = null);

        /// <summary>What the progress view's cancel button does (a workflow hands in its cancellation).</summary>
        System.Windows.Input.ICommand CancelCommand { get; set; }

        (string caption, string message, double progressPercent, bool isProgressVisible) GetProgress();

        Task EndProgressAsync();
        Task SuspendProgressAsync();
        Task ResumeProgressAsync();
        Task WaitProgressAsync();
    }

    /// <summary>
    /// The handler used when no user interface is attached: nothing is asked, every question is
    /// answered with the given default (else the option marked default, else Cancel) and the
    /// messages are kept in <see cref="Messages"/> and written to the trace.
    /// </summary>
    public class DefaultMessageHandler : IMessageHandler
    {
        private readonly List<(SeverityLevel severity, string caption, string message)> _messages =
            new List<(SeverityLevel, string, string)>();

        public IReadOnlyList<(SeverityLevel severity, string caption, string message)> Messages
        {
            get { lock (_messages) return _messages.ToArray(); }
        }

        private void Record(string message, string caption, SeverityLevel severity)
        {
            lock (_messages)
                _messages.Add((severity, caption, message));
            System.Diagnostics.Trace.WriteLine($"[{severity}] {caption}: {message}");
        }

        private static MessageOption Answer(IEnumerable<MessageOption> options, MessageOption defaultResult)
        {
            if (defaultResult != null)
                return defaultResult;
            var list = options?.ToList() ?? new List<MessageOption>();
            return list.FirstOrDefault(o => o.IsDefault) ?? list.FirstOrDefault(o => o.IsCancel) ?? MessageOption.Cancel;
        }

        public Task ShowMessageAsync(string message, string caption, SeverityLevel severity)
        {
            Record(message, caption, severity);
            return Task.CompletedTask;
        }

        public Task<MessageOption> ShowMessageAsync(string message, string caption, SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            Record(message, caption, severity);
            return Task.FromResult(Answer(messageOptions, defaultResult));
        }

        public Task ShowMessageAsync(Func<string> getMessage, Func<string> getCaption, SeverityLevel severity)
        {
            return ShowMessageAsync(getMessage?.Invoke(), getCaption?.Invoke(), severity);
        }

        public Task<MessageOption> ShowMessageAsync(Func<string> getMessage, Func<string> getCaption,
            SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            return ShowMessageAsync(getMessage?.Invoke(), getCaption?.Invoke(), severity, messageOptions, defaultResult);
        }

        public Task<(string fileName, MessageOption option)> SelectFileToOpenAsync(string caption, FileFilter fileFilter,
            string defaultExtension, string fileName = null, MessageOption defaultResult = null)
        {
            return Task.FromResult(((string)null, defaultResult ?? MessageOption.Cancel));
        }

        public Task<(string fileName, MessageOption option)> SelectFileToSaveAsync(string caption, FileFilter fileFilter,
            string defaultExtension, string fileName = null, MessageOption defaultResult = null)
        {
            return Task.FromResult(((string)null, defaultResult ?? MessageOption.Cancel));
        }

        public Task<(string selectedPath, MessageOption option)> SelectFolderAsync(string caption,
            string initialDirectory = null, MessageOption defaultResult = null)
        {
            return Task.FromResult(((string)null, defaultResult ?? MessageOption.Cancel));
        }

        public Task<(string password, MessageOption option)> RequestPasswordAsync(string message, string caption,
            SeverityLevel severity, IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            Record(message, caption, severity);
            return Task.FromResult(((string)null, Answer(messageOptions, defaultResult)));
        }

        public Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(
            string message, string caption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions,
            MessageOption defaultResult = null)
        {
            Record(message, caption, severity);
            return Task.FromResult(((string)null, (string)null, Answer(messageOptions, defaultResult)));
        }

        public Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(
            string message, string caption, string deviceType, SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            return RequestUsernameAndPasswordAsync(message, caption, severity, messageOptions, defaultResult);
        }
    }

    /// <summary>
    /// The progress handler used when no user interface is attached: it only keeps the state.
    /// </summary>
    public class DefaultProgressHandler : IProgressHandler
    {
        public System.Windows.Input.ICommand CancelCommand { get; set; }

        private readonly object _sync = new object();
        private string _caption;
        private string _message;
        private double _progressPercent;
        private bool _isProgressVisible;

        public bool IsActive { get; private set; }

        public Task BeginProgressAsync(string caption, string message, double? progressPercent = null,
            int delayTime = 0, int minVisibleTime = 0)
        {
            lock (_sync)
            {
                IsActive = true;
                _caption = caption;
                _message = message;
                _progressPercent = progressPercent ?? 0;
                _isProgressVisible = progressPercent.HasValue;
            }
            return Task.CompletedTask;
        }

        public Task UpdateProgressAsync(string caption, string message, double? progressPercent,
            bool? isProgressVisible = null)
        {
            lock (_sync)
            {
                if (caption != null) _caption = caption;
                if (message != null) _message = message;
                if (progressPercent.HasValue) _progressPercent = progressPercent.Value;
                _isProgressVisible = isProgressVisible ?? (_isProgressVisible || progressPercent.HasValue);
            }
            return Task.CompletedTask;
        }

        public (string caption, string message, double progressPercent, bool isProgressVisible) GetProgress()
        {
            lock (_sync)
                return (_caption, _message, _progressPercent, _isProgressVisible);
        }

        public Task EndProgressAsync()
        {
            lock (_sync)
                IsActive = false;
            return Task.CompletedTask;
        }

        public Task SuspendProgressAsync() => Task.CompletedTask;
        public Task ResumeProgressAsync() => Task.CompletedTask;
        public Task WaitProgressAsync() => Task.CompletedTask;
    }
}
