/*
 * Builds the list of device description packages for the component's IO-Link device from the
 * device repository and tracks which one is selected. Initialize works out the main device
 * identification from stored component data or from the catalog. When the catalog has no item and
 * a repository exists, it first installs the device behind a progress dialog. It then loads every
 * description whose file set holds a main IODD XML, pairing one buffer with the version and
 * variants read from that XML. Setting the selection rewrites the version part of the stored
 * identification and sends a message, and catalog changes for the same device reload the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;

namespace Zallevia.Plugin.IOLink.Logic {
	public class DeviceDescriptionManager : INeedComponentDataManager, INeedCatalogService, INeedIOLinkRepository,
											INeedHostDialogService, IDeviceDescriptionManager, INeedMessenger {
		#region private fields

		private (VersionInfo versionInfo, DataContainer dataContainer) _selectedDataContainer;
		/// <summary>
		/// Unanchored match for a name containing "IODD", then at least two digit groups that may
		/// each end in a dot, then ".xml"; for example "Sensor-IODD1.1.xml" matches.
		/// </summary>
		private static readonly Regex MainIoddFileRegex = new Regex(".*IODD((\\d+\\.?){2,})\\.xml", RegexOptions.Compiled);
		private Func<IDeviceRepository> _ioLinkRepository;

		#endregion

		#region propertys

		public bool IsInitialized { get; private set; }
		public Func<IComponentDataManager> ComponentDataManager {
			get; set; }
		public Func<ICatalogService> CatalogService {
			get; set; }

		public Func<IDeviceRepository> IOLinkRepository {
			get => _ioLinkRepository;
			set {
				// Detaches the handler from the old repository's catalog event before swapping
				// factories, so an old repository no longer triggers reloads. Both calls invoke
				// the factory, so removal only works if it returns the same provider each time.
				_ioLinkRepository?.Invoke()?.CatalogItemProvider?.CatalogItemsChanged
					?.RemoveHandler(OnCatalogItemChanged);
				_ioLinkRepository = value;
				_ioLinkRepository?.Invoke()?.CatalogItemProvider?.CatalogItemsChanged
					?.AddHandler(OnCatalogItemChanged);
			}
		}
		public Func<IToolHostDialogService> HostDialogService { get; set; }
		public IEnumerable<(VersionInfo versionInfo, DataContainer dataContainer)> DataContainers { get; private set; }
		private DeviceIdentification MainDevIdent { get; set; }
		public IMessenger Messenger { get; set; }
		public (VersionInfo versionInfo, DataContainer dataContainer) SelectedDataContainer {
			get {
				return _selectedDataContainer;
			}
			set {
				// Assigning the pair already held returns here, so it neither rewrites the stored
				// identification nor sends the message.
				if (_selectedDataContainer.versionInfo == value.versionInfo &&
					_selectedDataContainer.dataContainer == value.dataContainer) {
					return;
				}

				_selectedDataContainer = value;

				// A pair with a null part is stored, but the component and listeners are left
				// untouched.
				if (_selectedDataContainer.versionInfo != null && _selectedDataContainer.dataContainer != null) {

					// Keeps the first two ';'-separated fields of MainDevIdent and appends the
					// selected version, so "A;B;1.0" with version "1.1" stores "A;B;1.1".
					// MainDevIdent itself keeps its old version, and a string with fewer than two
					// fields makes idents[1] throw.
					var idents =
						MainDevIdent.ToString().Split(';').Take(2).ToList();
					idents.Add(value.versionInfo.Version);
					ComponentDataManager.Invoke().MainDevIdent = idents[0] + ";" + idents[1] + ";" + idents[2];
					this.Messenger?.Send(MessageTypes.Logic.SelectedDeviceDescriptionChanged, this, new DataMessageArgs<DataContainer>(value.dataContainer));
				}
			}
		}
		#endregion

		#region private
		/// <summary>
		/// devIdent is only checked for emptiness. The node lookup and the match for the selection
		/// both use MainDevIdent, so Initialize must set that property first.
		/// </summary>
		private async Task LoadCatalogItemAsync(DeviceIdentification devIdent, bool keepSelected = false) {
			if (!devIdent.IsEmpty && IOLinkRepository != null) {
				// Stores the full current identification, version included, in the component
				// before the descriptions are read.
				this.ComponentDataManager.Invoke().MainDevIdent = MainDevIdent.ToString();
				var currentDeviceDescriptionNode =
					IOLinkRepository.Invoke().GetNode(MainDevIdent);
				var currentDeviceDescriptionList = currentDeviceDescriptionNode?.DeviceDescriptions?.Items?.ToList();

				var selectedDevice = new List<DeviceIdentification>();

				if (currentDeviceDescriptionList != null) {
					selectedDevice.AddRange(
						currentDeviceDescriptionList.Select(currentItem => currentItem.DeviceIdentification));
				}

				var dataContainers = new List<(VersionInfo versionInfo, DataContainer dataContainer)>();
				// Stays a pair of nulls when no loaded description equals MainDevIdent, and the
				// setter then stores it without notifying anyone.
				var selectedDataContainer = ((VersionInfo)null, (DataContainer)null);


				foreach (var currentDevice in selectedDevice) {
					var currentDeviceFiles = IOLinkRepository.Invoke().GetFiles(currentDevice).ToArray();
					// A device with no matching file is skipped entirely, and SingleOrDefault
					// throws if two of its files match.
					var currentIoddFile =
						currentDeviceFiles.SingleOrDefault(x => MainIoddFileRegex.IsMatch(x.Name));
					if (currentIoddFile != null) {
						var resources = new List<DataContainer>();

						foreach (var file in currentDeviceFiles) {
							if (file != currentIoddFile) {
								// Every file other than the main IODD is read fully into memory
								// and attached as a resource of that IODD's buffer.
								resources.Add(new DataContainerBuffer(file.Name, this.GetBytes(file)));
							}
						}

						dataContainers.Add(( GetVersionInfo(currentIoddFile), new DataContainerBuffer(currentIoddFile.Name, this.GetBytes(currentIoddFile), null, resources.ToArray()) ));
						// Compares the whole identification, version included, so only the exact
						// main device version becomes the selection.
						if (currentDevice.Equals(MainDevIdent)) {
							selectedDataContainer = dataContainers.Last();
						}
					}
				}

				DataContainers = dataContainers;
				// With keepSelected the list is replaced but the old selection stays, so it may
				// point at containers from an earlier load.
				if (!keepSelected) {
					SelectedDataContainer = selectedDataContainer;
				}
			}
		}

		/// <summary>
		/// Streams the XML and takes releaseDate and version from DocumentInfo, then adds the
		/// trimmed productId of each DeviceVariant with a productId. Reading stops at the first
		/// DeviceFunction element, and the result is null when no DocumentInfo was read. Variants
		/// that come before DocumentInfo are dropped by the null-conditional.
		/// </summary>
		private static VersionInfo GetVersionInfo(IFileInfo currentIoddFile) {
			VersionInfo versionInfo = null;
			var stream = currentIoddFile.OpenRead();
			using (stream)
			using (XmlReader reader = XmlReader.Create(stream)) {

				reader.MoveToContent();
				while (reader.Read()) {                        
					if (reader.NodeType == XmlNodeType.Element) {
						if (reader.Name == "DocumentInfo") {
							if (System.Xml.Linq.XNode.ReadFrom(reader) is System.Xml.Linq.XElement element) {
								var releaseDate = element.Attributes().FirstOrDefault(x => x.Name == "releaseDate")?.Value;
								var version = element.Attributes().FirstOrDefault(x => x.Name == "version")?.Value;
								versionInfo = new VersionInfo(DateTime.Parse(releaseDate), version);
							}
						}
						if (reader.Name == "DeviceVariant") {
							if (System.Xml.Linq.XNode.ReadFrom(reader) is System.Xml.Linq.XElement element) {
								var productId = element.Attributes().FirstOrDefault(x => x.Name == "productId")?.Value;
								if (!string.IsNullOrWhiteSpace(productId)) {
									versionInfo?.SupportedVariants.Add(new IoddVariantAddress(productId.TrimEnd()));
								}
							}
						}

						if (reader.Name == "DeviceFunction") break;
					}
				}
			}
			stream.Close();

			return versionInfo;
		}

		/// <summary>
		/// Copies the whole file into a byte array, so memory use grows with file size.
		/// </summary>
		private byte[] GetBytes(IFileInfo fileInfo) {
			using (var ms = new MemoryStream()) {
				using (var readStream = fileInfo.OpenRead()) {
					readStream.CopyTo(ms);
					return ms.ToArray();
				}
			}
		}


		#endregion
		/// <summary>
		/// Reads the identification from the component parameter "DeviceIdentification" and has the
		/// repository install it only if it is missing. The finally block completes the progress
		/// dialog whether the install succeeds or throws.
		/// </summary>
		public async Task InstallDeviceAsync() {
			var selectedDevice = this.ComponentDataManager.Invoke().Component;
			var cancellationTokenSource = new CancellationTokenSource();
			var ident = DeviceIdentification.Parse(
				selectedDevice.ParameterSet.GetValue<string>("DeviceIdentification"));
			var progressDialog = new ProgressDialog();
			var progress = new AsyncDeviceProgress(progressDialog, System.Globalization.CultureInfo.CurrentUICulture);
			// Sets the caption and 0% before the dialog is shown.
			await progress.ReportAsync(new DeviceProgress {
				Percentage = 0, Title = "Start installing missing device:~:de:Installiere fehlendes Gerät"
			});
			await this.HostDialogService.Invoke().ShowProgressDialogAsync(progressDialog);
			try {

				await IOLinkRepository.Invoke().InstallDeviceIfNotExistsAsync(ident, cancellationTokenSource.Token,
					progress);

			}
			catch (Exception ex) {
				throw ex;
			}
			finally {
				await progressDialog.FireCompletedAsync();
			}
		}

		public void Initialize() {
			bool waitForChange = false;
			var path = this.ComponentDataManager.Invoke().Component.CatalogPath;
			var catalogItem = this.CatalogService.Invoke().GetCatalogItem(path);

			// Without a catalog item, it blocks until the install finishes and then reads the
			// catalog again. A missing item still gives an empty identification, so nothing is
			// loaded.
			if (catalogItem == null && IOLinkRepository.Invoke() != null) {

				InstallDeviceAsync().WaitEx();

				catalogItem = this.CatalogService.Invoke().GetCatalogItem(path);
				this.MainDevIdent = catalogItem?.DeviceIdentification ?? DeviceIdentification.Empty;
			}

			// Stored component data wins over the catalog. waitForChange then keeps the load from
			// replacing the selection, which leaves it for the fallback below.
			if (this.ComponentDataManager.Invoke().HasStoredData) {
				//we already have stored data in the component.
				this.MainDevIdent =
					DeviceIdentification.Parse(this.ComponentDataManager.Invoke()?.MainDevIdent);
				waitForChange = true;

			}
			else {
				this.MainDevIdent = catalogItem?.DeviceIdentification ?? DeviceIdentification.Empty;
			}

			this.LoadCatalogItemAsync(MainDevIdent, waitForChange).WaitEx();
			// When nothing is selected after the load, picks the first container whose version
			// equals MainDevIdent's version. It writes the field directly, so no identification is
			// rewritten and no message is sent. DataContainers stays null when the load was
			// skipped.
			if (this.SelectedDataContainer.versionInfo == null && this.SelectedDataContainer.dataContainer == null &&
				this.DataContainers != null) {
				this._selectedDataContainer = this.DataContainers.FirstOrDefault(x => x.versionInfo.Version == MainDevIdent.Version);
			}
			this.IsInitialized = true;
		}

		/// <summary>
		/// Reacts only when added or removed catalog items share Id and Type with the main device,
		/// whatever their version. It reloads while keeping the selection and blocks the event's
		/// thread until the reload ends.
		/// </summary>
		private void OnCatalogItemChanged(object sender, ItemListEventArgs<CatalogItemData2> argsList) {
			if (argsList?.NewItems?.Any(x => object.Equals(x.DeviceIdentification.Id, this.MainDevIdent.Id) && object.Equals(x.DeviceIdentification.Type, MainDevIdent.Type)) == true ||
					argsList?.OldItems?.Any(x => object.Equals(x.DeviceIdentification.Id, this.MainDevIdent.Id) && object.Equals(x.DeviceIdentification.Type, MainDevIdent.Type)) == true) {
				LoadCatalogItemAsync(this.MainDevIdent, true).WaitEx();
				Messenger?.Send(MessageTypes.Logic.DeviceDescriptionDataChanged, this,
					new MessageArgs());
			} 
		}
	}

	/// <summary>
	/// Sends progress reports to a dialog: the title is resolved for the given culture as the
	/// caption, and the percentage is copied over; suspend and resume do nothing.
	/// </summary>
	public class AsyncDeviceProgress : IAsyncProgress<DeviceProgress> {
		private readonly IProgressDialog _progressDialog;
		private readonly System.Globalization.CultureInfo _cultureInfo;

		public AsyncDeviceProgress(IProgressDialog progressDialog, System.Globalization.CultureInfo cultureInfo) {
			_progressDialog = progressDialog;
			_cultureInfo = cultureInfo;
		}

		public Task ReportAsync(DeviceProgress value) {
			_progressDialog.Caption = value.Title.GetValue(_cultureInfo);
			_progressDialog.ProgressPercent = value.Percentage;
			return Task.CompletedTask;
		}

		public Task SupendAsync() {
			return Task.CompletedTask;
		}

		public Task ResumeAsync() {
			return Task.CompletedTask;
		}
	}
}
