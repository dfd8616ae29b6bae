/*
 * Decides whether a firmware stream fits the wrapped device. FFWP files, detected by FfwpHelper,
 * are parsed into a container and accepted only when it holds at least one image, all images share
 * one version string, and some MCHV compatibility entry matches the device's hardware revision and
 * module code. Other files are passed to a default check channel that the supplied factory creates
 * the first time one is needed. Without a factory such files are rejected. DisposeAsync disposes
 * only that default channel.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.FunctionTool.DeviceServices.Properties;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class EngtFirmwareCheckChannel : IFirmwareCheckChannel
    {
        /// <summary>
        /// When null, every FFWP file is rejected, while other files still go to the default
        /// channel.
        /// </summary>
        readonly EngtDeviceWrapper _device;
        /// <summary>
        /// Null when the single-argument constructor is used, so only FFWP files can pass.
        /// </summary>
        readonly Func<Task<IFirmwareCheckChannel>> _createDefaultCheckChannelAsync;
        IFirmwareCheckChannel _defaultCheckChannel;

        public EngtFirmwareCheckChannel(EngtDeviceWrapper device)
        {
            _device = device;
        }

        public EngtFirmwareCheckChannel(EngtDeviceWrapper device, Func<Task<IFirmwareCheckChannel>> createDefaultCheckChannelAsync) : this(device)
        {
            _createDefaultCheckChannelAsync = createDefaultCheckChannelAsync;
        }

        static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("EngtFirmwareCheckChannel");

        public async Task<bool> CheckFirmwareAsync(System.IO.Stream ffwpStream, string name, CancellationToken ct)
        {
            if (FfwpHelper.IsFfwp(ffwpStream, name))
            {
                if (_device == null)
                {
                    Logger.Info($"No valid device for fw {name}");
                    return false;
                }

                libFFWP.Container.cFFWPContainer container;
                try
                {
                    container = libFFWP.Container.cFFWPContainer.GenerateFFWPFromStream(ffwpStream);
                }
                catch(Exception e)
                {
                    Logger.Error(e.Message, e);
                    Logger.Info(Resources.DeviceServices_FirmwareFileCorrupt);
                    return false;
                }
                finally
                {
                    // Rewinds the stream whether parsing succeeded or threw, so it can be read
                    // again from the start.
                    ffwpStream.Position = 0;
                }
                
                if (container.pImages.Count == 0)
                {
                    Logger.Info(Resources.DeviceServices_NoFirmwareImage);
                    return false;
                }
                
                // Example: images with versions "1.2" and "1.3" cause a rejection; a single image
                // skips this check.
                if(container.pImages.Count > 1)
                {
                    var firmwareVersion = container.pImages[0].pImageMeta.strVersionString;
                    
                    if(container.pImages.Any(i => i.pImageMeta.strVersionString != firmwareVersion))
                    {
                        Logger.Info($"Firmware '{name}' contains images with different versions!");
                        return false;
                    }
                }

                var moduleCode = _device.ModuleCode;
                var hardwareRevision = _device.HardwareRevision;
                var hasCompatibleImage = false;
                
                foreach (var image in container.pImages)
                {
                    // OfType keeps only MCHV entries; other kinds of compatibility entry are
                    // ignored.
                    var entries = image.pImageMeta.pCompatibilityList.pCompatibilityList
                        .OfType<libFFWP.Image.Compatibility.cFFWPImageCompatibilityListEntryMCHV>();
                    
                    foreach (var entry in entries)
                        if ((!hardwareRevision.HasValue || entry.cHWRev == hardwareRevision.Value || entry.cHWRev == UInt16.MaxValue) &&
                            (!moduleCode.HasValue || entry.cModuleCode == moduleCode.Value)) 
                        {
                            hasCompatibleImage = true;
                            break;
                        }

                    // Stops scanning the remaining images after the first match.
                    if (hasCompatibleImage)
                        break;
                }

                if (!hasCompatibleImage)
                {
                    Logger.Info($"No compatible image found for  {_device.OrderCode}");
                    return false;
                }

                return true;
            }

            // If the factory returns null, the channel stays null and the factory is called again
            // on the next non-FFWP check.
            if (_defaultCheckChannel == null && _createDefaultCheckChannelAsync != null)
                _defaultCheckChannel = await _createDefaultCheckChannelAsync();
            return _defaultCheckChannel != null && await _defaultCheckChannel.CheckFirmwareAsync(ffwpStream, name, ct);
        }

        public Task DisposeAsync()
        {
            return _defaultCheckChannel?.DisposeAsync() ?? Task.CompletedTask;
        }
    }
}
