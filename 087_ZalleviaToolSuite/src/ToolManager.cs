/*
 * Wraps an inner tool manager, exposing its device and function tool tokens, monitors and
 * instances, and adds metadata parsing and one host per created tool. Product lists, images, icons
 * and descriptions are read from each token's metadata dictionary: product JSON in two schema
 * versions, Base64 image data, and plain or JSON-localized text. Creating a tool builds a Host
 * holding navigation, dialog and caller services, has the inner manager create the tool inside it,
 * records the host in _hosts keyed by the tool, and attaches a CHM help navigator taken from the
 * tool's monitor token. Destroying raises a Removing event, drops the host and then delegates to
 * the inner manager, while added and initialized events from the inner manager are re-raised with
 * this manager as sender. TimeStamp records construction and each token refresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using log4net;

using Zallevia.Tool.Contract;
using Zallevia.DialogService;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.SuiteFundamentals.Logic.NavigationService;
using Zallevia.ToolSuite.Core;
using Newtonsoft.Json;
using System.Windows.Media.Imaging;
using Zallevia.ToolSuite.Converters;
using System.Diagnostics;
using System.Globalization;
using Zallevia.ToolSuite.Help;

namespace Zallevia.ToolSuite
{
	public class ToolManager : IToolManager, IDisposable
	{
		/// <summary>
		/// Keys looked up in each token's PluginMetadata.Metadata; when both product keys are
		/// present, the 0.2 entry is used if it parses.
		/// </summary>
		private const string Products_V0_1 = "Products_V0.1";
		private const string Products_V0_2 = "Products_V0.2";
		private const string ToolImage_V0_1 = "ToolImage_V0.1";
		private const string ToolIcon_V0_1 = "ToolIcon_V0.1";
		private const string ToolDescription = "ToolDescription";
		private const string ZalleviaVendorName = "Zallevia AG & Co KG";
		/// <summary>
		/// Fallbacks returned when a token has no image or icon entry or its data fails to decode;
		/// each is created once and handed to every caller.
		/// </summary>
		private static readonly BitmapSource _defaultImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/MissingImage.png"));
		private static readonly BitmapSource _defaultIcon = new BitmapImage(new Uri("pack://application:,,,/Resources/Images/tool.png"));

		private readonly ToolManagement.ToolManager _innerToolManager;
		private readonly ToolManagement.ToolServiceLocator _serviceLocator;
		private readonly IDialogService _dialogService;
		private readonly IsolationType _isolationType;
		/// <summary>
		/// One Host per tool created through this manager: added after creation, removed in
		/// DestroyToolAsync, and read by GetToolHost and RegisterHostService, whose indexer throws
		/// KeyNotFoundException for a tool not present.
		/// </summary>
		private readonly Dictionary<ITool, SuiteFundamentals.Application.Host> _hosts = new Dictionary<ITool, SuiteFundamentals.Application.Host>();
		private readonly SystemInstances _systemInstances;

		private static readonly ILog _log = LogManager.GetLogger(typeof(ToolManager));

		public ToolManager(SystemInstances systemInstances, ToolManagement.ToolManager innerToolManager, ToolManagement.ToolServiceLocator serviceLocator, IDialogService dialogService, IsolationType isolationType)
		{
			_systemInstances = systemInstances;
			this._innerToolManager = innerToolManager;
			this._serviceLocator = serviceLocator;
			this._dialogService = dialogService;
			// An x86 request on a 32-bit OS becomes SameProcess; on a 64-bit OS, or for any other
			// type, the requested type is kept as is.
			if (isolationType == IsolationType.x86 && !Environment.Is64BitOperatingSystem)
			{
				_isolationType = IsolationType.SameProcess;
			}
			else
			{
				_isolationType = isolationType;
			}

			// Inner events go through the protected virtual On* methods, so subscribers see this
			// wrapper as sender and subclasses can hook in.
			_innerToolManager.FunctionToolAdded += (sender, args) => OnFunctionToolAdded(args.InstanceGuid, args.Tool);
			_innerToolManager.DeviceToolAdded += (sender, args) => OnDeviceToolAdded(args.InstanceGuid, args.Tool);

			_innerToolManager.FunctionToolInitialized += (sender, args) => OnFunctionToolInitialized(args.InstanceGuid, args.Tool);
			_innerToolManager.DeviceToolInitialized += (sender, args) => OnDeviceToolInitialized(args.InstanceGuid, args.Tool);
			TimeStamp = DateTime.Now;
		}

		/// <summary>
		/// Passes the logger on to the inner manager; internal, so only code in this assembly can
		/// call it.
		/// </summary>
		internal void Initialize(Plugin.Hosting.Portable.Logging.ILogger logger)
		{
			_innerToolManager.Initialize(logger);
		}

		public void Dispose()
		{
		}

		public event EventHandler<ToolEventArgs> FunctionToolAdded;
		public event EventHandler<ToolEventArgs> FunctionToolRemoving;

		public event EventHandler<ToolEventArgs> DeviceToolAdded;
		public event EventHandler<ToolEventArgs> DeviceToolRemoving;

		public event EventHandler<ToolEventArgs> FunctionToolInitialized;
		public event EventHandler<ToolEventArgs> DeviceToolInitialized;

#pragma warning disable 649
		/// <summary>
		/// Shape of one entry in the 0.1 product JSON; Json.NET fills the fields by name, which is
		/// why the never-assigned warning 649 is suppressed.
		/// </summary>
		private struct Product
		{
			public string typecode;
			public string partnr;
			public string[] categories;
		}
#pragma warning restore 649

#pragma warning disable 649
		private struct LocalizableDescription
		{
			public string lang;
			public string text;
		}
#pragma warning restore 649

#pragma warning disable 649
		private struct LocalizableDescriptions
		{
			public LocalizableDescription[] descriptions;
		}
#pragma warning restore 649

#pragma warning disable 649
		/// <summary>
		/// Public because GetDeviceToolProducts returns Product_V0_2 values to callers.
		/// </summary>
		public struct Payload_V0_2
		{
			public Product_V0_2[] products;
		}
#pragma warning restore 649

#pragma warning disable 649
		public struct Product_V0_2
		{
			public string vendor { get; set; }
			public string typecode { get; set; }
			public string partnr { get; set; }
			public string[] types { get; set; }
			public string[] subcategories { get; set; }
			public string key { get; set; }
		}
#pragma warning restore 649


#pragma warning disable 649
		private struct Payload_V0_1
		{
			public Product[] products;
		}
#pragma warning restore 649

		#region IToolManager region

		public IEnumerable<PluginToken<ITool, DeviceToolManifest>> DeviceToolTokens => _innerToolManager.DeviceToolTokens;
		public PluginToken<ITool, DeviceToolManifest> GetDeviceToolToken(Predicate<PluginToken<ITool, DeviceToolManifest>> predicate)
		{
			return DeviceToolTokens.FirstOrDefault(token => predicate(token));
		}

		/// <summary>
		/// The 0.2 list is used whenever its JSON parses, even if it holds no products; only when
		/// that key is absent or parsing throws JsonException are 0.1 products converted. Example:
		/// a token with both keys and malformed 0.2 JSON yields the converted 0.1 products; a token
		/// with neither key yields an empty list.
		/// </summary>
		public IEnumerable<Product_V0_2> GetDeviceToolProducts(PluginToken<ITool, DeviceToolManifest> deviceToken)
		{
			var products = new List<Product_V0_2>();

			bool addDeprecated = true;
			if (deviceToken.PluginMetadata.Metadata.ContainsKey(Products_V0_2))
			{
				try
				{
					var payload_V0_2 = JsonConvert.DeserializeObject<Payload_V0_2>(deviceToken.PluginMetadata.Metadata[Products_V0_2]);
					// A JSON object without products, or with products set to null, leaves the
					// array null, so an empty array is iterated instead.
					foreach (ToolManager.Product_V0_2 prod in payload_V0_2.products ?? new Product_V0_2[0])
					{
						products.Add(prod);
					}
					addDeprecated = false;
				}
				catch (JsonException e)
				{
					_log.Error(e);
				}
			}

			if (addDeprecated && deviceToken.PluginMetadata.Metadata.ContainsKey(Products_V0_1))
			{
				try
				{
					var payload_V0_1 = JsonConvert.DeserializeObject<Payload_V0_1>(deviceToken.PluginMetadata.Metadata[Products_V0_1]);
					foreach (ToolManager.Product prod in payload_V0_1.products ?? new Product[0])
					{
						// A 0.1 product has no vendor, key or separate types, so its categories
						// fill both types and subcategories, the vendor is fixed to
						// ZalleviaVendorName and the key is left empty.
						products.Add(new Product_V0_2() { key = "", partnr = prod.partnr, subcategories = prod.categories, typecode = prod.typecode, types = prod.categories, vendor = ZalleviaVendorName });
					}
				}
				catch (JsonException e)
				{
					_log.Error(e);
				}
			}
			return products;
		}

		/// <summary>
		/// Returns the first token, in DeviceToolTokens order, whose products list the part number,
		/// or null; each check re-parses that token's product JSON.
		/// </summary>
		public PluginToken<ITool, DeviceToolManifest> GetPluginTokenForPartNumber(string partNumber)
		{
			foreach (var deviceToken in DeviceToolTokens)
			{
				if (HasPluginTokenProductForPartnumber(deviceToken, partNumber))
					return deviceToken;
			}

			return null;
		}

		public bool HasPluginTokenProductForPartnumber(PluginToken<ITool, DeviceToolManifest> token, string partNumber)
		{
			var products = GetDeviceToolProducts(token);
			foreach (var prod in products)
			{
				// Ordinal, case-sensitive comparison; a null part number matches a product whose
				// partnr is also null.
				if (String.Equals(prod.partnr, partNumber))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Decodes the Base64 metadata into a bitmap; only a decoded image is also registered with
		/// NameToImageConverter under the tool GUID, the default image never is.
		/// </summary>
		public BitmapSource GetDeviceToolImage(PluginToken<ITool, DeviceToolManifest> deviceToken)
		{
			BitmapSource image = null;
			if (deviceToken.PluginMetadata.Metadata.ContainsKey(ToolImage_V0_1))
			{
				try
				{
					var data = Convert.FromBase64String(deviceToken.PluginMetadata.Metadata[ToolImage_V0_1]);
					using (var ms = new MemoryStream(data))
					{
						var result = new BitmapImage();
						result.BeginInit();
						// OnLoad reads the whole stream during EndInit, so the bitmap stays valid
						// after the using block disposes the MemoryStream.
						result.CacheOption = BitmapCacheOption.OnLoad;
						result.StreamSource = ms;
						result.EndInit();
						// Freezing makes the bitmap immutable and usable from threads other than
						// the one that created it.
						result.Freeze();
						image = result;
					}
				}
				catch (Exception e)
				{
					// Invalid Base64 (FormatException) or undecodable image data is only logged;
					// image stays null and the default is used below.
					_log.Error(e);
				}
			}

			if (image != null)
			{
				NameToImageConverter.AddFallbackImage((deviceToken.PluginMetadata).ToolGuid, image);
			}
			else
			{
				image = _defaultImage;
			}

			return image;
		}

		/// <summary>
		/// Same decoding as GetDeviceToolImage, but without converter registration and with the
		/// default icon as fallback.
		/// </summary>
		public BitmapSource GetDeviceToolIcon(PluginToken<ITool, DeviceToolManifest> deviceToken)
		{
			BitmapSource image = null;
			if (deviceToken.PluginMetadata.Metadata.ContainsKey(ToolIcon_V0_1))
			{
				try
				{
					var data = Convert.FromBase64String(deviceToken.PluginMetadata.Metadata[ToolIcon_V0_1]);
					using (var ms = new MemoryStream(data))
					{
						var result = new BitmapImage();
						result.BeginInit();
						result.CacheOption = BitmapCacheOption.OnLoad;
						result.StreamSource = ms;
						result.EndInit();
						result.Freeze();
						image = result;
					}
				}
				catch (Exception e)
				{
					_log.Error(e);
				}
			}

			return image ?? _defaultIcon; 
		}

		/// <summary>
		/// Returns an empty string when the token has no description entry; otherwise the stored
		/// text goes through LocalizedString.
		/// </summary>
		public string GetDeviceToolDescription(PluginToken<ITool, DeviceToolManifest> deviceToken)
		{
			if (deviceToken.PluginMetadata.Metadata.ContainsKey(ToolDescription))
			{
				string description = deviceToken.PluginMetadata.Metadata[ToolDescription];
				return LocalizedString(description);
			}

			return "";
		}

		/// <summary>
		/// Input not starting with '{', including null and empty, is returned unchanged. For JSON,
		/// an entry whose lang matches the UI language is returned at once; otherwise the last
		/// entry with a blank lang is the default; with neither, an error text quoting the input is
		/// returned. Example: with UI language "en" and entries
		/// [{lang:"",text:"A"},{lang:"EN",text:"B"}], the first sets result to "A", then "EN"
		/// lowers to "en" and "B" is returned.
		/// </summary>
		private string LocalizedString(string jsonLocalizableData)
		{
			if (string.IsNullOrEmpty(jsonLocalizableData) || jsonLocalizableData[0] != '{') //assume in plain text if not json
			{
				return jsonLocalizableData;
			}
			var result = $"Localizing error: \"{jsonLocalizableData}\" had no default language!";
			var localizableStrings = JsonConvert.DeserializeObject<LocalizableDescriptions>(jsonLocalizableData);

			try
			{
				// A JSON object without descriptions leaves the array null; the exception from
				// iterating it is caught below and turned into the error text.
				foreach (var descr in localizableStrings.descriptions)
				{
					if (string.IsNullOrWhiteSpace(descr.lang))
					{
						result = descr.text;
					}
					// Compared lower-cased against the two-letter ISO name, so "de" matches a
					// German UI but "de-DE" never does. A null lang never matches here; the catch
					// turns any other exception into an error text instead of failing
					// the call.
					if (descr.lang?.ToLower() == CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
					{
						return descr.text;
					}
				}
			}
			catch (Exception e)
			{
				result = $"Localizing error: \"{jsonLocalizableData}\" threw exception:{e.Message}";
			}

			return result;
		}

		public PluginToken<ITool, FunctionToolManifest> GetFunctionToolToken(Predicate<PluginToken<ITool, FunctionToolManifest>> predicate)
		{
			return FunctionToolTokens.FirstOrDefault(token => predicate(token));
		}

		public IEnumerable<PluginToken<ITool, FunctionToolManifest>> FunctionToolTokens => _innerToolManager.FunctionToolTokens;

		/// <summary>
		/// Same decoding and fallback as GetDeviceToolIcon; the parameter named deviceToken holds a
		/// function tool token.
		/// </summary>
		public BitmapSource GetFunctionToolIcon(PluginToken<ITool, FunctionToolManifest> deviceToken)
		{
			BitmapSource image = null;
			if (deviceToken.PluginMetadata.Metadata.ContainsKey(ToolIcon_V0_1))
			{
				try
				{
					var data = Convert.FromBase64String(deviceToken.PluginMetadata.Metadata[ToolIcon_V0_1]);
					using (var ms = new MemoryStream(data))
					{
						var result = new BitmapImage();
						result.BeginInit();
						result.CacheOption = BitmapCacheOption.OnLoad;
						result.StreamSource = ms;
						result.EndInit();
						result.Freeze();
						image = result;
					}
				}
				catch (Exception e)
				{
					_log.Error(e);
				}
			}

			return image ?? _defaultIcon; 
		}

		/// <summary>
		/// Same lookup as GetDeviceToolDescription, applied to a function tool token.
		/// </summary>
		public string GetFunctionToolDescription(PluginToken<ITool, FunctionToolManifest> deviceToken)
		{
			if (deviceToken.PluginMetadata.Metadata.ContainsKey(ToolDescription))
			{
				string description = deviceToken.PluginMetadata.Metadata[ToolDescription];
				return LocalizedString(description);
			}

			return "";
		}
		
		public PluginMonitor<ITool, DeviceToolManifest> GetDeviceToolMonitor(Predicate<PluginMonitor<ITool, DeviceToolManifest>> predicate)
		{
			return DeviceToolMonitors.FirstOrDefault(monitor => predicate(monitor));
		}

		public PluginMonitor<ITool, FunctionToolManifest> GetFunctionToolMonitor(Predicate<PluginMonitor<ITool, FunctionToolManifest>> predicate)
		{
			return FunctionToolMonitors.FirstOrDefault(monitor => predicate(monitor));
		}

		/// <summary>
		/// Only the values of the inner monitor dictionaries are exposed; their keys are what
		/// DestroyToolAsync passes as the GUID of Removing events.
		/// </summary>
		public IEnumerable<PluginMonitor<ITool, DeviceToolManifest>> DeviceToolMonitors => _innerToolManager.DeviceToolMonitors.Values;

		public IEnumerable<PluginMonitor<ITool, FunctionToolManifest>> FunctionToolMonitors => _innerToolManager.FunctionToolMonitors.Values;

		#endregion

		#region Tool Create and Destroy
		/// <summary>
		/// Searches device monitors first, then function monitors, raising the matching Removing
		/// event before anything is torn down; an unknown tool throws ArgumentException and nothing
		/// is removed. SingleOrDefault throws InvalidOperationException if one instance appears
		/// under two keys of the same dictionary.
		/// </summary>
		public async Task DestroyToolAsync(ITool tool)
		{
			var deviceToolMonitorToken = _innerToolManager.DeviceToolMonitors.SingleOrDefault(t => t.Value.Instance == tool);
			// A default KeyValuePair has a null Value, which marks the not-found case.
			if (deviceToolMonitorToken.Value != null)
			{
				OnDeviceToolRemoving(deviceToolMonitorToken.Key, deviceToolMonitorToken.Value.Instance);
			}
			else
			{
				var functionToolMonitorToken = _innerToolManager.FunctionToolMonitors.SingleOrDefault(t => t.Value.Instance == tool);
				if (functionToolMonitorToken.Value != null)
				{
					OnFunctionToolRemoving(functionToolMonitorToken.Key, functionToolMonitorToken.Value.Instance);
				}
				else
				{
					throw new ArgumentException("Tool instance is unkown!");
				}
			}
			// The assert is checked only in debug builds; Remove on an absent key just returns
			// false.
			Debug.Assert(_hosts.ContainsKey(tool), "ToolManager.DestroyToolAsync(): Tool is not registered in hosts dictionary!");
			_hosts.Remove(tool);
			// The Removing event and the host removal both happen before the inner manager
			// destroys the tool.
			await _innerToolManager.DestroyToolAsync(tool);
		}

		/// <summary>
		/// Stops and dispose a tool in a way that is thread-safe.
		/// Do not use ToolInstance.Dispose anywhere else directly. Always invoke the StopAndDisposeTool-Method.
		/// </summary>
		/// <param name="tool"></param>
		/// <returns></returns>
		public async Task StopAndDisposeToolAsync(ITool tool)
		{
			// Order is stop, dispose, then destroy; if StopAsync or Dispose throws, the later
			// steps do not run. Task.Run keeps a blocking Dispose off the calling thread.
			await tool.StopAsync();
			await Task.Run(() => tool.Dispose());
			await DestroyToolAsync(tool);
		}

		#endregion

		#region Event Triggers
		protected virtual void OnDeviceToolAdded(Guid guid, ITool instance)
		{
			DeviceToolAdded?.Invoke(this, new ToolEventArgs(guid, instance));
		}

		protected virtual void OnDeviceToolInitialized(Guid guid, ITool instance)
		{
			DeviceToolInitialized?.Invoke(this, new ToolEventArgs(guid, instance));
		}

		protected virtual void OnDeviceToolRemoving(Guid guid, ITool instance)
		{
			DeviceToolRemoving?.Invoke(this, new ToolEventArgs(guid, instance));
		}

		protected virtual void OnFunctionToolAdded(Guid guid, ITool instance)
		{
			FunctionToolAdded?.Invoke(this, new ToolEventArgs(guid, instance));
		}

		protected virtual void OnFunctionToolInitialized(Guid guid, ITool instance)
		{
			FunctionToolInitialized?.Invoke(this, new ToolEventArgs(guid, instance));
		}

		protected virtual void OnFunctionToolRemoving(Guid guid, ITool instance)
		{
			FunctionToolRemoving?.Invoke(this, new ToolEventArgs(guid, instance));
		}
		#endregion

		#region create helpsystem for every created tool (RH stuff)
		/// <summary>
		/// Add a variation of CreateInitializedToolByGuidAsync, which decides
		/// corresponding to the new xml key wich IsolationType to use instead
		/// of the currently recent one.
		/// This is usefull to create specialized tools traits, which need to be
		/// created in a different IsolationType.
		/// </summary>
		/// <param name="toolGuid"></param>
		/// <param name="componentId"></param>
		/// <param name="hostServices"></param>
		/// <returns></returns>
		public Task<ITool> CreateInitializedToolByGuidAsync(Guid toolGuid, Guid componentId, params object[] hostServices)
		{
			// Check if the specific tool demands a different isolation type
			var manifest = GetManifest(toolGuid);
			Debug.Assert(manifest != null, "Manifest not found !!!");
			// An OverrideIsolationType value that Enum.TryParse accepts (case-sensitive name or a
			// number) replaces the manager's type, with the same x86-on-32-bit downgrade as the
			// constructor; a value that fails to parse silently falls back to _isolationType.
			if (manifest.Metadata.TryGetValue("OverrideIsolationType", out string itstring))
			{
				IsolationType it;
				if (Enum.TryParse<IsolationType>(itstring, out it))
				{
					if (it == IsolationType.x86 && !Environment.Is64BitOperatingSystem)
					{
						it = IsolationType.SameProcess;
					}
					return CreateInitializedToolByGuidAsync(toolGuid, it, componentId, hostServices);
				}
			}
			return CreateInitializedToolByGuidAsync(toolGuid, _isolationType, componentId, hostServices);
		}
		/// <summary>
		/// Return the corresponding manifest from the item in device or function tools.
		/// </summary>
		/// <param name="toolGuid"></param>
		/// <returns></returns>
		private ToolManifest GetManifest(Guid toolGuid)
		{
			// Search in all device tools
			var deviceTool = DeviceToolTokens.FirstOrDefault(t => t.PluginMetadata.ToolGuid == toolGuid);
			// Device tools are searched first, so a GUID found in both lists resolves to the
			// device manifest; the as-cast gives null if the metadata is not a ToolManifest.
			if (deviceTool != null)
			{
				return deviceTool.PluginMetadata as ToolManifest;
			}
			// Search in all function tools
			var functionTool = FunctionToolTokens.FirstOrDefault(t => t.PluginMetadata.ToolGuid == toolGuid);
			return functionTool?.PluginMetadata as ToolManifest;
		}

		/// <summary>
		/// Both public overloads wrap their isolation argument in a lambda, so the private overload
		/// can build the host first and pass it in.
		/// </summary>
		public async Task<ITool> CreateInitializedToolByGuidAsync(Guid toolGuid, IsolationType isolationType, Guid componentId, params object[] hostServices)
		{
			return await CreateInitializedToolByGuidAsync((host) => _innerToolManager.CreateInitializedToolByGuidAsync(host, toolGuid, isolationType), componentId, hostServices);
		}

		/// <summary>
		/// Create a standard trio of a tool with a Host and a HostNavigationServer preconnected with a right 
		/// Navigator (ChmNavigator or ExeHelpNavigator), which is able to open the corresponding HelpSystem
		/// of the tool.
		/// </summary>
		/// <param name="toolGuid"></param>
		/// <param name="isolationContext"></param>
		/// <param name="componentId"></param>
		/// <param name="hostServices"></param>
		/// <returns></returns>
		public async Task<ITool> CreateInitializedToolByGuidAsync(Guid toolGuid, IsolationContext isolationContext, Guid componentId, params object[] hostServices)
		{
			return await CreateInitializedToolByGuidAsync((host) => _innerToolManager.CreateInitializedToolByGuidAsync(host, toolGuid, isolationContext), componentId, hostServices);
		}
		/// <summary>
		/// The host must be fully set up before creation because the inner manager creates the tool
		/// inside it.
		/// </summary>
		private async Task<ITool> CreateInitializedToolByGuidAsync(Func<SuiteFundamentals.Application.Host, Task<ITool>> createToolFuncAsync, Guid componentId, params object[] hostServices)
		{
			// Create a host instance using the service locator with which the tool manager was initialized.
			var host = new SuiteFundamentals.Application.Host(_serviceLocator);

			// Create fundamental services that you want to set for the tool.
			HostNavigationService navigationService = new HostNavigationService();
			// The navigation service is kept in a local so that a help navigator can be attached
			// once the tool exists.
			host.RegisterHostService(navigationService);
			host.RegisterHostService(new Zallevia.SuiteFundamentals.Presentation.DialogService.HostDialogService(_dialogService));

			// Register the host services for others
			if (hostServices != null)
			{
				// Caller services are registered after the two defaults; hostServices is null only
				// when a caller passes an explicit null array.
				foreach (object hostService in hostServices)
				{
					host.RegisterHostService(hostService);
				}
			}

			if (_log.IsDebugEnabled) _log.Debug("Before Creating tool in inner toolmanager!");
			var tool = await createToolFuncAsync(host);
			if (_log.IsDebugEnabled) _log.Debug("After Creating tool in inner toolmanager!");
			// Dictionary.Add throws ArgumentException if this tool instance is already recorded.
			_hosts.Add(tool, host);

			// Resolve the system to use for finding the documentation.
			var deviceToolMonitor = _innerToolManager.DeviceToolMonitors.FirstOrDefault(t => t.Value.Instance == tool).Value;
			// The help navigator depends on which monitor list contains the new instance; if
			// neither does, no navigator is set here.
			if (deviceToolMonitor != null)
			{
				navigationService.HelpNavigator = new ChmHelpNavigator<DeviceToolManifest>(deviceToolMonitor.Token);
			}
			else
			{
				var functionToolMonitor = _innerToolManager.FunctionToolMonitors.FirstOrDefault(t => t.Value.Instance == tool).Value;
				if (functionToolMonitor != null)
				{
					navigationService.HelpNavigator = new ChmHelpNavigator<FunctionToolManifest>(functionToolMonitor.Token);
				}
			}
			return tool;


		}


		#endregion
		#region GET things for external ToolManager
		/// <summary>
		/// Returns the plugin's tool GUID from the monitor token, not the instance GUID that
		/// GetInstanceGuid gives; an instance in neither monitor list yields Guid.Empty.
		/// </summary>
		public Guid GetToolGuid(ITool instance)
		{
			var devTool = _innerToolManager.DeviceToolMonitors.SingleOrDefault(m => m.Value.Instance == instance);
			if (devTool.Value != null)
				return devTool.Value.Token.PluginMetadata.ToolGuid;
			var functool = _innerToolManager.FunctionToolMonitors.SingleOrDefault(m => m.Value.Instance == instance);
			return functool.Value?.Token.PluginMetadata.ToolGuid ?? Guid.Empty;
		}

		public Guid GetInstanceGuid(ITool tool)
		{
			return _innerToolManager.GetInstanceGuid(tool);
		}


		public SuiteFundamentals.Application.Host GetToolHost(ITool tool)
		{
			// Only tools created through this manager and not yet destroyed have an entry here.
			return _hosts[tool];
		}
		public void RegisterHostService(ITool tool, object service)
		{
			_hosts[tool].RegisterHostService(service);
		}

		#endregion


		public void ChangeToolInstanceGuid(Guid oldId, Guid newId)
		{
			_innerToolManager.ChangeToolInstanceGuid(oldId, newId);
		}

		// Force a reload of PluginTokens (for instance after installing new tools)
		public void RefreshTokens()
		{
			// The stamp is updated after the refresh, so a caller comparing TimeStamp values can
			// tell the tokens were reloaded.
			_innerToolManager.RefreshTokens();
			TimeStamp = DateTime.Now;
		}
		/// <summary>
		/// Set at construction and by each RefreshTokens call, using local time.
		/// </summary>
		public DateTime TimeStamp { get; private set; }
	}
}
