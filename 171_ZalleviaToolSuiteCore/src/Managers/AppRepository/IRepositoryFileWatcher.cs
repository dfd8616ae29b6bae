/*
 * Watches one file in a directory set by Init, raising RepositoryFileChanged while events are
 * enabled.
 */
using System;
using System.IO;

namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
	public interface IRepositoryFileWatcher : IDisposable
	{
		event EventHandler<FileSystemEventArgs> RepositoryFileChanged;

		void EnableRaisingEvents();

		void DisableRaisingEvents();

		void Init(string directory, string fileName);
	}
}
