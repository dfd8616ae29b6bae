/*
 * Watches one file in a directory and raises RepositoryFileChanged once file events settle. Init
 * must run first: it creates the directory when missing and starts a FileSystemWatcher whose
 * Changed and Created events both go to OnChanged. Each event cancels the previous pending delay,
 * so only the last event of a burst is raised, 300 ms after it, on a thread-pool thread.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;

namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
    internal class RepositoryFileWatcher : IRepositoryFileWatcher
    {
        private FileSystemWatcher _watcher;
        private const int DebounceMs = 300;
        private CancellationTokenSource _cts;
        private readonly WindowsFileAccess _fileAccess;

        private readonly object _lock = new object();

        public event System.EventHandler<FileSystemEventArgs> RepositoryFileChanged;


        public RepositoryFileWatcher(IFileAccess fileAccess)
        {
            // The cast needs the WindowsFileAccess implementation; any other IFileAccess throws
            // InvalidCastException here.
            _fileAccess = (WindowsFileAccess)fileAccess;
        }

        public void Init(string directory, string fileName)
        {
            if (!_fileAccess.DirectoryExists(new System.Uri(directory)))
            {
                _fileAccess.CreateDirectory(new System.Uri(directory));
            }

            _watcher = new FileSystemWatcher(directory, fileName)
            {
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite,
                EnableRaisingEvents = true
            };
            _watcher.Changed += OnChanged;
            _watcher.Created += OnChanged;
        }


        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            CancellationTokenSource cts;
            // The lock makes cancelling the old token source and storing the new one one step, so
            // two events cannot both keep a live token.
            lock (this._lock)
            {
                this._cts?.Cancel();
                this._cts = new CancellationTokenSource();
                cts = this._cts;
            }
            Task.Run(async () =>
            {
                try
                {
                    // A newer event cancels this token, making Task.Delay throw
                    // TaskCanceledException and dropping this event.
                    await Task.Delay(DebounceMs, cts.Token);
                    this.RepositoryFileChanged?.Invoke(this, e);
                }
                catch (TaskCanceledException) { /* skip debounced event */ }
            });
        }

        public void EnableRaisingEvents()
        {
            _watcher.EnableRaisingEvents = true;
        }

        public void DisableRaisingEvents()
        {
            _watcher.EnableRaisingEvents = false;
        }

        public void Dispose()
        {
            this._watcher?.Dispose();
        }
    }
}
