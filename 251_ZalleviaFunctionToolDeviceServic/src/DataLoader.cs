/*
 * Holds at most one loaded data package for a device function. Loading reads a package from a
 * stream and replaces the previous one, and unloading releases it; the name and loaded flag are
 * read from the current package.
 */
using System.IO;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Data;
using Zallevia.DeviceServices.DeviceFunctions;

namespace Zallevia.FunctionTool.DeviceServices
{
    public class DataLoader : CommonDeviceFunction, IDataLoader
    {
        public DataLoader(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task. A package loaded earlier is
        /// disposed and replaced here.
        /// </summary>
        public Task LoadDataAsync(Stream firmware, string name)
        {
            // The new package is loaded before the old one is disposed, so if Load throws, the
            // previous package stays loaded and usable.
            var data = Zallevia.DeviceServices.DeviceFunctions.DataLoader.Load(firmware, name);
            Data?.Dispose();
            Data = data;
            return Task.CompletedTask;
        }

        public Task UnloadDataAsync()
        {
            Data?.Dispose();
            Data = null;
            return Task.CompletedTask;
        }

        public string DataName => Data?.Name;
        public bool IsDataLoaded => Data != null;
        public DataReader Data { get; private set; }
    }
}
