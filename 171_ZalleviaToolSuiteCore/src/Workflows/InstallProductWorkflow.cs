/*
 * Installs or updates the plug-in tool for a catalog item as a cancellable workflow that shows
 * progress and messages. It starts the availability query in the background, installs matching
 * device descriptions from every function tool's device repositories, and looks up the required
 * tool GUID through product searches if the caller gave none. The availability result then
 * supplies the document metadata passed to the update manager, and the update conclusion decides
 * whether a new install, an update or only a message follows. The workflow's own token source is
 * linked with the caller's token, so both the progress cancel command and the caller can stop the
 * run, and FinalizeAsync disposes that source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.Contract;
using Zallevia.MyProjects.Facade;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using CatalogItem = Zallevia.ComponentData.CatalogItem;
using IAvailabilityHandler = Zallevia.MyProjects.Facade.Interfaces.IAvailabilityHandler;
using Workflow = Zallevia.ToolSuite.SDK.Workflows.Workflow;
using Task = System.Threading.Tasks.Task;
using static Zallevia.ToolSuite.Core.Properties.Resources;

namespace Zallevia.ToolSuite.Core.Workflows
{
	public sealed class InstallProductWorkflow : Workflow
	{
		private readonly Log _log = new Log(nameof(InstallProductWorkflow));
		private readonly IProductHandler _productHandler;
		private readonly IAvailabilityHandler _availabilityHandler;
		private readonly IToolManager _toolManager;
		private readonly IUpdateManager _updateManager;
		/// <summary>
		/// Only changes which message the ExportRequired conclusion shows; the rest of the flow is
		/// the same.
		/// </summary>
		private readonly bool _fromEthernetScan;

		/// <summary>
		/// Owned by this instance and bound to the progress cancel command; FinalizeAsync disposes
		/// it and sets it to null, so nothing may use it after finalization.
		/// </summary>
		private CancellationTokenSource _cts = new CancellationTokenSource();
		private readonly CatalogItem _catalogItem;
		private readonly ProductInstallationHelper _installationHelper;

		/// <summary>
		/// Guid default means "not yet known"; SearchRequiredToolAsync writes the found tool GUID
		/// here, which is why the field is not readonly.
		/// </summary>
		private Guid _requiredTool;

		/// <summary>
		/// All four services come from the installation helper; passing default for requiredTool
		/// makes the workflow search for the tool by part number and order code.
		/// </summary>
		public InstallProductWorkflow(CatalogItem catalogItem, Guid requiredTool, ProductInstallationHelper installationHelper, bool fromEthernetScan = false)
		{
			_catalogItem = catalogItem;
			_toolManager = installationHelper.ToolManager;
			_updateManager = installationHelper.UpdateManager;
			_productHandler = installationHelper.ProductHandler;
			_availabilityHandler = installationHelper.AvailabilityHandler;
			_requiredTool = requiredTool;
			_installationHelper = installationHelper;
			_fromEthernetScan = fromEthernetScan;
		}

		/// <summary>
		/// Handed to GetUpdate as a callback; it runs a fresh workflow with the same inputs,
		/// including any tool GUID found so far, and blocks on its result, so the new run has its
		/// own token source.
		/// </summary>
		private bool RetriggerInstall()
		{
			var installProductWorkflow = new InstallProductWorkflow(_catalogItem, _requiredTool, _installationHelper, _fromEthernetScan);
			return installProductWorkflow.ExecuteAsync().ResultEx();
		}

		protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
		{
			// Cancelling either _cts (through the cancel command) or the caller's ct cancels the
			// install; the linked source is disposed once the install returns or throws.
			using (var cts = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token, ct))
			{
				return await InstallProductAsync(_catalogItem, cts.Token);
			}
		}

		private async Task<bool> InstallProductAsync(CatalogItem catalogItem, CancellationToken ct)
		{
			await TaskContext.ToThreadPool();
			var inlineInstallTriggered = false; // just to track if some (later) inline operation was triggered by this method
			_log.Info("Plug-in inline install triggered.");
			_log.Debug("InstallProduct(ProductViewModel): void - Entered method.");
			_log.Info($"Plug-in inline install trigger accepted.");
			_log.Info($"InstallProduct (PartNr): {catalogItem.PartNumber}");

			try
			{
				// The cancel command targets _cts rather than the linked token, and the linked
				// token still observes it.
				ProgressHandler.CancelCommand = new CancelCommand(_cts);
				await ProgressHandler.BeginProgressAsync(
					catalogItem.ToolGuid.Equals(ToolSuiteConstants.ToolGuid.CodeSys) ? "Extension is being installed" : SuiteCore_ToolInstallProgressCaption,
					SuiteCore_DownloadingUpdate);
				var configurations = await _updateManager.GetCurrentConfigurationAsync();
				// Deliberately not awaited here: the query runs during the device repository pass
				// and the tool search, and is awaited in the try block further down, so its faults
				// are handled there.
				var availabilityTask = _availabilityHandler.GetAvailableItemsAsync(configurations, ct);

				// Monitors whose instance offers no IDeviceRepositoryService are skipped; for the
				// others each repository is searched by the catalog item's order code and every
				// found description is installed if it does not exist yet.
				foreach (var functionToolMonitor in _installationHelper.ToolManager.FunctionToolMonitors)
				{
					var deviceRepoService = await functionToolMonitor.Instance.GetServiceAsync<IDeviceRepositoryService>();
					if (deviceRepoService == null)
					{
						continue;
					}
					var deviceDescriptions = new List<IDeviceDescription>();
					foreach (var deviceRepository in deviceRepoService.DeviceRepositories)
					{
						// The list is reused for each repository, so clearing it keeps a
						// repository from reinstalling descriptions found by the previous one.
						deviceDescriptions.Clear();
						// The search reports each description through this progress object, which
						// only collects it into the list.
						var searchProgress = new SearchDeviceAsyncProgress(description =>
						{
							deviceDescriptions.Add(description);
							return Task.CompletedTask;
						});
						await deviceRepository.SearchAsync(catalogItem.OrderCode, searchProgress, ct);
						foreach (var deviceDescription in deviceDescriptions)
						{
							// Repositories implementing IDeviceRepository2 use the overload with
							// the extra trailing true argument; device progress reports are
							// ignored in both branches.
							if (deviceRepository is IDeviceRepository2 deviceRepository2)
							{
								await deviceRepository2.InstallDeviceIfNotExistsAsync(deviceDescription.DeviceIdentification, ct,
									new AsyncProgress<DeviceProgress>(deviceProgress =>
									{
										return Task.CompletedTask;
									}), true);
							}
							else
							{
								await deviceRepository.InstallDeviceIfNotExistsAsync(deviceDescription.DeviceIdentification, ct,
									new AsyncProgress<DeviceProgress>(deviceProgress =>
									{
										return Task.CompletedTask;
									}));
							}
						}
					}
				}

				// Lookup order: a product whose PartNumber equals the part number wins; only if
				// that finds nothing is the order code searched and matched against TypeCode. A
				// GUID passed to the constructor skips both searches.
				if (_requiredTool == default)
				{
					await SearchRequiredToolAsync(catalogItem.PartNumber, p => p.PartNumber == _catalogItem.PartNumber);
					if (_requiredTool == default)
					{
						await SearchRequiredToolAsync(catalogItem.OrderCode, p => p.TypeCode == _catalogItem.OrderCode);
					}
				}
				// Without a tool the method shows an information message and returns false without
				// awaiting the availability query.
				if (_requiredTool == default)
				{
					_log.Warn(() => $"InstallProduct(ProductViewModel): void - Unable to find a matching {typeof(DocumentInfo).Name} for part number {catalogItem.PartNumber}.");
					await MessageHandler.ShowMessageAsync(
						string.Format(SuiteCore_NoPlugInForComponent, _catalogItem.OrderCode), SuiteCore_NoPlugInForComponentCaption,
						SeverityLevel.Information);
					return false;
				}

				var document = new DocumentInfo();
				AvailabilityResult availabilityResult;
				// Cancellation is rethrown so it reaches the caller; any other exception counts as
				// lost contact, and a non-Success conclusion as an availability error, both
				// returning false.
				try
				{
					availabilityResult = await availabilityTask;
					if (availabilityResult.Conclusion != AvailabilityResult.AvailabilityConclusion.Success)
					{
						_log.Error(() => $"Availability returned error during online product search: {availabilityResult.Conclusion} - {availabilityResult.InnerException}");
						await MessageHandler.ShowMessageAsync(
							string.Format(SuiteCore_ToolInstallErrorQueryMessage, _catalogItem.OrderCode, SuiteCore_AvailabilityErrorMessage),
							SuiteCore_ToolInstallProgressCaption,
							SeverityLevel.Error);
						return false;
					}
				}
				catch (OperationCanceledException)
				{
					throw;
				}
				catch (Exception)
				{
					_log.Error(() => "Availability contact lost during online product search.");
					await MessageHandler.ShowMessageAsync(
						string.Format(SuiteCore_ToolInstallErrorQueryMessage, _catalogItem.OrderCode, SuiteCore_AvailabilityContactLostMessage),
						SuiteCore_ToolInstallProgressCaption,
						SeverityLevel.Error);
					return false;
				}

				try
				{
					// For catalog items with the ToolSuiteConstants.ToolGuid.CodeSys GUID the
					// available item is matched on that constant, otherwise on the required tool;
					// First throws when nothing matches, which the catch below turns into a
					// message and false.
					var info = catalogItem.ToolGuid.Equals(ToolSuiteConstants.ToolGuid.CodeSys)
						? availabilityResult.AvailableItems.First(item => item.Id == ToolSuiteConstants.ToolGuid.CodeSys)
						: availabilityResult.AvailableItems.First(item => item.Id == _requiredTool);

					document.Name = info.Name;
					document.Language = info.Language;
					document.Description = info.Description;
					document.Title = info.Title;
					document.SubTitle = info.SubTitle;
					document.Version = info.Version.ToString();
					document.TypeId = info.Type;
					document.Id = info.Id;
				}
				catch (Exception ex)
				{
					_log.Error(() => $@"Can't find document name ""{document.Name}"" in available items: {ex}");
					await MessageHandler.ShowMessageAsync(
						string.Format(SuiteCore_ToolInstallErrorQueryMessage, _catalogItem.OrderCode, SuiteCore_AvailabilityDocumentNameMessage),
						SuiteCore_ToolInstallProgressCaption,
						SeverityLevel.Error);
					return false;
				}

				// An existing token decides between update and new install: the function tool
				// tokens are checked for the CodeSys catalog GUID, otherwise the device tool
				// tokens for the document id. The result is passed to GetUpdate as isNewInstall:
				// !isUpdate.
				bool isUpdate;
				if (catalogItem.ToolGuid.Equals(ToolSuiteConstants.ToolGuid.CodeSys))
				{
					isUpdate = _toolManager.FunctionToolTokens.Any(token => token.Manifest.ToolGuid.Equals(catalogItem.ToolGuid));
				}
				else
				{
					isUpdate = _toolManager.DeviceToolTokens.Any(token => token.Manifest.ToolGuid.Equals(document.Id));
				}

				// reset progress to indeterminate
				await ProgressHandler.UpdateProgressAsync(null, progressPercent: null);

				// Each reported percentage, for example 40, becomes the formatted caption and
				// progressPercent 40.
				var progress = new Progress<int>(i =>
				{
					ProgressHandler.UpdateProgressAsync(
						string.Format(SuiteCore_ToolInstallProgressCaptionPercent, i), progressPercent: i);
				});

				// GetUpdate runs on a pool thread and yields the conclusion plus a message that
				// the warning and error cases below format into their texts.
				var (conclusion, resultMessage) = await Task.Run(() =>
				{
					return _updateManager.GetUpdate(new [] { document }, progress, ct, RetriggerInstall, isNewInstall: !isUpdate);
				}, ct);

				// Only a completed install or update in the Success case and the UpToDate case set
				// inlineInstallTriggered; the other non-cancel cases show a message and the method
				// ends with false.
				switch (conclusion)
				{
					case UpdateResult.UpdateConclusion.Success:
						await ProgressHandler.UpdateProgressAsync(
							SuiteCore_ToolInstallProgressCaption, string.Format(SuiteCore_ToolInstallInstallingMessage, catalogItem.OrderCode), null, false);

						try
						{
							// An update is refused when CheckMultiInstances returns false; a new
							// install treats a null result from InstallDocument as success and
							// then runs PostInstall, while a non-null result is shown as the error
							// text.
							if (isUpdate)
							{
								if (!_updateManager.CheckMultiInstances())
								{
									await MessageHandler.ShowMessageAsync(SuiteCore_MoreThanOneSuiteInstancesRunning, SuiteCore_InstallationProblem, SeverityLevel.Warning);
									return false;
								}
								_updateManager.InitiateAvailableUpdate();
							}
							else
							{
								var error = _updateManager.InstallDocument(ct);
								if (error == null)
								{
									await ProgressHandler.UpdateProgressAsync(null, message: SuiteCore_ToolInstallRestartingMessage);
									_updateManager.PostInstall(ct: ct);
									await ProgressHandler.EndProgressAsync();
								}
								else
								{
									await MessageHandler.ShowMessageAsync(error, SuiteCore_ToolInstallProgressCaption, SeverityLevel.Error);
									return false;
								}
							}
							inlineInstallTriggered = true;
						}
						catch (Exception ex)
						{
							var message = string.Format(SuiteCore_ToolInstallErrorInstallingMessage, document.Name, ex);
							await MessageHandler.ShowMessageAsync(message, SuiteCore_ToolInstallProgressCaption, SeverityLevel.Error);
						}
						break;
					case UpdateResult.UpdateConclusion.ExportRequired:
						if (_fromEthernetScan)
						{
							_log.Info("Plug-in inline install creates package.");
							await MessageHandler.ShowMessageAsync(SuiteCore_InstallationDataIsPreparedImportAbort, SuiteCore_InstallationDataIsPreparedMessage, SeverityLevel.Information);
						}
						else
						{
							_log.Info("Plug-in inline install creates package.");
							await MessageHandler.ShowMessageAsync(SuiteCore_InstallationDataIsPrepared, SuiteCore_InstallationDataIsPreparedMessage, SeverityLevel.Information);
						}
						break;
					case UpdateResult.UpdateConclusion.Canceled:
						await ProgressHandler.EndProgressAsync();
						_log.Info("Plug-in inline install cancelled.");
						// TaskCanceledException derives from OperationCanceledException, so the
						// outer catch rethrows it to the caller after progress has been ended.
						throw new TaskCanceledException();
					// Counts as success: nothing needs installing, so the method returns true.
					case UpdateResult.UpdateConclusion.UpToDate:
						inlineInstallTriggered = true;
						break;
					case UpdateResult.UpdateConclusion.FreeDiskSpaceNeeded:
						_log.Info("Plug-in inline install aborted due to missing disc space.");
						await MessageHandler.ShowMessageAsync(
							string.Format(SuiteCore_DiskSpaceRequirements, resultMessage), SuiteCore_InstallationProblem,
							SeverityLevel.Warning);
						break;
					case UpdateResult.UpdateConclusion.CloudUnderMaintanance:
						await MessageHandler.ShowMessageAsync(
							string.Format(SuiteCore_CloudMaintenanceMessage, resultMessage), SuiteCore_CloudMaintenanceMessageCaption,
							SeverityLevel.Warning, MessageOptions.Ok);
						break;
					default:
						_log.Info($"Plug-in inline install aborted due to error: {resultMessage}");
						await MessageHandler.ShowMessageAsync(resultMessage, SuiteCore_ToolInstallProgressCaption, SeverityLevel.Error);
						break;
				}
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (Exception ex)
			{
				await MessageHandler.ShowMessageAsync(
					string.Format(SuiteCore_ToolInstallErrorQueryMessage, catalogItem.OrderCode, ex), SuiteCore_ToolInstallProgressCaption,
					SeverityLevel.Error);
				return false;
			}
			_log.Debug("InstallProduct(ProductViewModel): void - Leaving method.");
			_log.Info("Plug-in inline install finished.");
			return inlineInstallTriggered;

			// Writes the first product matching the condition into _requiredTool (up to 100
			// results requested); if the callback runs more than once, later calls return early so
			// the first match is kept.
			async Task SearchRequiredToolAsync(string searchText, Func<Product, bool> condition)
			{
				await _productHandler.SearchForProductsAsync(searchText, 100, products =>
				{
					if (_requiredTool != default)
					{
						return;
					}
					var foundTool = products.FirstOrDefault(condition);
					if (foundTool != null)
					{
						_requiredTool = foundTool.ToolGuid;
					}
				}, null, ct);
			}
		}

		/// <summary>
		/// Disposes the workflow's token source before the base finalization; the cancel command
		/// set in InstallProductAsync refers to this same source.
		/// </summary>
		protected override Task FinalizeAsync(bool result)
		{
			_cts.Dispose();
			_cts = null;

			return base.FinalizeAsync(result);
		}

		/// <summary>
		/// Adapts a delegate to IAsyncProgress so repository search results can be collected;
		/// suspend and resume complete at once without doing anything.
		/// </summary>
		private class SearchDeviceAsyncProgress : IAsyncProgress<IDeviceDescription>
		{
			private readonly Func<IDeviceDescription, Task> _process;

			public SearchDeviceAsyncProgress(Func<IDeviceDescription, Task> process)
			{
				_process = process;
			}

			/// <inheritdoc />
			public Task ReportAsync(IDeviceDescription value)
			{
				return _process?.Invoke(value);
			}

			/// <inheritdoc />
			public Task SupendAsync()
			{
				return Task.CompletedTask;
			}

			/// <inheritdoc />
			public Task ResumeAsync()
			{
				return Task.CompletedTask;
			}
		}
	}
}
