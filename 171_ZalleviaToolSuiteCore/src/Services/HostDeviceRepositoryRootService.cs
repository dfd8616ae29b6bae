using System.IO;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.Core.IO;

namespace Zallevia.ToolSuite.Core.Services
{
    /// <summary>
    /// BootstrapperBase hands it to each plug-in: each device repository keeps its files in a folder of its name below the suite's device repository folder.
    /// </summary>
    public class HostDeviceRepositoryRootService : IDeviceRepositoryRootService
    {
        private readonly DirectoryInfo _root;

        public HostDeviceRepositoryRootService(DirectoryInfo root)
        {
            _root = root;
        }

        public IDirectoryInfo GetRootDirectory(string repositoryName)
        {
            var directory = new DirectoryInfo(Path.Combine(_root.FullName, repositoryName));
            directory.Create();
            return new DirectoryInfoWrapper(directory);
        }
    }
}
