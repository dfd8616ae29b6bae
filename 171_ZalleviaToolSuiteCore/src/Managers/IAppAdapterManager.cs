/*
 * Finds app readers that match a file, given by path or as a stream with a name, and reads app
 * info through one of them.
 */
using System.Collections.Generic;
using System.IO;
using Zallevia.App.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.ToolSuite.Core.Managers
{
	public interface IAppAdapterManager
	{
		List<IAppReader> GetMatchingAppReaders(string filePath = null);
		List<IAppReader> GetMatchingAppReaders(Stream stream, string fileName);
		(AdapterAppInfo AppInfo, ReaderResult ReaderResult) GetAdapterAppInfo(IAppReader reader, string filePath);
	}
}
