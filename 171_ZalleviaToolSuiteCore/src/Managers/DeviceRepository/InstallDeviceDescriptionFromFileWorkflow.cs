/*
 * Lets the user pick a device description file, filtered by the repository's file filter and with
 * the given file name passed to the dialog, then installs it into the repository while the
 * repository's progress reports drive a progress display. MainExecuteAsync returns true only after
 * a successful install. A cancelled dialog sets FileSelectionCancelled, a cancelled install sets
 * InstallationCancelled, and any other exception is shown as an error message.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.Core.IO;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Managers.DeviceRepository
{
	public class InstallDeviceDescriptionFromFileWorkflow : Workflow
	{
		private readonly IDeviceRepository _repository;
		private readonly DeviceIdentification _deviceDeviceIdentification;
		private readonly string _filename;

		public InstallDeviceDescriptionFromFileWorkflow(IDeviceRepository repository, string filename = null) :
			this(repository, default, filename)
		{ }

		public InstallDeviceDescriptionFromFileWorkflow(IDeviceRepository repository,
		                                                DeviceIdentification deviceDeviceIdentification,
		                                                string filename = null)
		{
			_repository = repository;
			_deviceDeviceIdentification = deviceDeviceIdentification;
			_filename = filename;
		}

		public bool FileSelectionCancelled { get; private set; }
		public bool InstallationCancelled { get; private set; }

		protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
		{
			var (filename, userSelection) =
				await MessageHandler.SelectFileToOpenAsync(_repository.Name, FileFilter.Parse(_repository.FileFilter.UIValue), null, fileName: _filename);

			if (userSelection == MessageOption.Cancel)
			{
				FileSelectionCancelled = true;
				return false;
			}
			var fileInfo = new FileInfoWrapper(new FileInfo(filename));

			await ProgressHandler.BeginProgressAsync(null, null, delayTime: 500);
			try
			{
				// The identification-aware install is used only when the repository implements
				// IDeviceRepository2 and an identification was supplied. The single-argument
				// constructor passes default, so it always takes the plain path.
				if (_repository is IDeviceRepository2 repository2 && _deviceDeviceIdentification != default)
				{
					await repository2.InstallDeviceFromFileAsync(fileInfo, _deviceDeviceIdentification, ct, new AsyncProgress<DeviceProgress>(UpdateProgress, ProgressHandler.SuspendProgressAsync, ProgressHandler.ResumeProgressAsync));
				}
				else
				{
					await _repository.InstallDeviceFromFileAsync(fileInfo, ct, new AsyncProgress<DeviceProgress>(UpdateProgress, ProgressHandler.SuspendProgressAsync, ProgressHandler.ResumeProgressAsync));
				}
			}
			catch (OperationCanceledException)
			{
				// Cancellation ends the workflow quietly, with false and a flag, rather than with
				// an error message.
				InstallationCancelled = true;
				return false;
			}
			catch (Exception ex)
			{
				await MessageHandler.ShowMessageAsync(ex.Message, Resources.SuiteCore_ErrorOccurred,
					severity: SeverityLevel.Error);
				return false;
			}
			return true;
		}

		private Task UpdateProgress(DeviceProgress p)
		{
			// Maps each DeviceProgress to the progress display, using its UI title and percentage.
			return ProgressHandler.UpdateProgressAsync(p.Title.UIValue, progressPercent: p.Percentage);
		}
	}
}
