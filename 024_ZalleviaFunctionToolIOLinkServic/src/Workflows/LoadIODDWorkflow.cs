using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.FunctionTool.IOLinkServices.Helpers;
using Zallevia.ProductDefinition.IoddHandling;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.FunctionTool.IOLinkServices.Workflows
{
    // IODDInstallWorkflow runs it first and takes from it the loaded device description, the IODD's device, its identity,
    // its folder and the files to copy.

    /// <summary>
    /// Loads one IODD file and describes the device in it.
    /// </summary>
    public class LoadIODDWorkflow : IOLinkWorkflow
    {
        private readonly IFileInfo _ioddFile;
        private readonly bool _batchInstall;
        private readonly bool _suppressUserInteraction;

        public LoadIODDWorkflow(IOLinkDeviceRepository repository, IFileInfo ioddFile, IAsyncProgress<DeviceProgress> progress, bool batchInstall = false, bool suppressUserInteraction = false)
            : base(repository, progress)
        {
            _ioddFile = ioddFile;
            _batchInstall = batchInstall;
            _suppressUserInteraction = suppressUserInteraction;
        }

        public DeviceIdentification DeviceIdentification { get; private set; }

        public IODevice IoDevice { get; private set; }

        public DeviceIdentityT Identity { get; private set; }

        public IDirectoryInfo SourceDir { get; private set; }

        /// <summary>
        /// The files to copy into the repository (name, file); the IODD itself first.
        /// </summary>
        public List<(string, IFileInfo)> SourceFiles { get; private set; }

        public IOLinkDeviceDescription LoadedDevice { get; private set; }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            var manager = new IODDManager();
            using (var stream = _ioddFile.OpenRead())
            {
                manager.LoadIODD(stream);
            }

            if (manager.State != IoddState.Valid)
            {
                LastError = $"{_ioddFile.Name}: {manager.State}";
                if (!_suppressUserInteraction && !_batchInstall)
                {
                    await MessageHandler.ShowMessageAsync(LastError, _ioddFile.Name, SeverityLevel.Error);
                }

                return false;
            }

            IoDevice = manager.IODevice;
            Identity = IoDevice.ProfileBody.DeviceIdentity;
            SourceDir = _ioddFile.Directory;
            SourceFiles = new List<(string, IFileInfo)> { (_ioddFile.Name, _ioddFile) };
            DeviceIdentification = MappingHelper.MapToDeviceIdentification(Identity.VendorId, Identity.DeviceId, IoDevice.DocumentInfo.Version);

            var texts = IoDevice.ExternalTextCollection?.PrimaryLanguage?.Text;
            string Text(TextRefT textRef) => texts?.FirstOrDefault(t => t.Id == textRef?.TextId)?.Value?.Trim();
            var deviceName = Text(Identity.DeviceName) ?? Identity.DeviceId.ToString();
            LoadedDevice = new IOLinkDeviceDescription
            {
                DeviceIdentification = DeviceIdentification,
                Vendor = new LocalizedIdentifier(Identity.VendorId.ToString(), (LocalizedString)(Identity.VendorName?.Trim() ?? Identity.VendorId.ToString())),
                Family = new LocalizedIdentifier(Text(Identity.DeviceFamily) ?? "(none)"),
                Name = new LocalizedIdentifier(Identity.DeviceId.ToString(), (LocalizedString)deviceName),
                ReleaseDate = IoDevice.DocumentInfo.ReleaseDate,
                IsLocal = true
            };
            return true;
        }
    }
}
