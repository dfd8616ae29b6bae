/*
 * Builds the options page for one tool: the constructor finds the tool's option service by GUID,
 * resolves the tool's name and icon, and wraps each option in a DeviceOptionViewModel sorted by
 * Order. Each wrapper stores the configuration when its Value changes. Warnings from the service's
 * warning manager are matched back to the wrappers by variable name and replace their Warning
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media.Imaging;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Properties;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolSuite.ViewModels.Backstage.DeviceOptions
{
    public class ToolOptionsViewModel : INotifyPropertyChanged
    {
        protected static readonly log4net.ILog Log = log4net.LogManager.GetLogger("ToolOptionsViewModel");

        private IDialogService _dialogService;
        protected readonly SystemInstances _systemInstances;
        protected IToolOptionManager ToolOptionManager;
        protected ComponentManager _componentManager;
        private SettingsManager _settingsManager;
        protected Guid _toolGuid;

        public event PropertyChangedEventHandler PropertyChanged;

        private IEnumerable<DeviceOptionViewModel> _deviceOptions;

        /// <summary>
        /// The setter raises PropertyChanged every time, even when the same sequence is assigned
        /// again.
        /// </summary>
        public IEnumerable<DeviceOptionViewModel> DeviceOptions
        {
            get
            {
                return _deviceOptions;
            }
            set
            {
                _deviceOptions = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DeviceOptions)));
            }
        }

        private ToolOptionService _toolOptionService;

        public string ToolName { get; }
        public BitmapSource ImageSource { get; }

        public ToolOptionsViewModel(SystemInstances systemInstances, Guid toolGuid)
        {
            _deviceOptions = new List<DeviceOptionViewModel>();
            _systemInstances = systemInstances;
            _settingsManager = _systemInstances.Get<SettingsManager>();
            _toolGuid = toolGuid;
            ToolOptionManager = _systemInstances.ToolOptionManager;

            // Throws when no option service is registered for the GUID, so a constructed instance
            // always holds a non-null _toolOptionService.
            if (!ToolOptionManager.TryGetToolOptionService(_toolGuid, out _toolOptionService))
            {
                throw new InvalidOperationException($"ToolOption service is not available for tool {_toolGuid}");
            }

            _toolOptionService.WarningManager.ToolOptionWarningTriggered += OnToolOptionWarningTriggered;

            _componentManager = _systemInstances.ComponentManager;
            _dialogService = systemInstances.DialogService;

            ToolName = _systemInstances.ToolOptionManager.GetToolName(_toolGuid);
            // When no device tool token carries this GUID, the packed tool.png resource is used;
            // otherwise the tool manager's icon bytes are turned into a bitmap.
            var deviceToolToken = _systemInstances.ToolManager.DeviceToolTokens.FirstOrDefault(dtt => dtt.PluginMetadata.ToolGuid == _toolGuid);
            var fallbackImage = new BitmapImage(new Uri("pack://application:,,,/Resources/Images/tool.png"));
            ImageSource = deviceToolToken == null ? fallbackImage : ImageHelper.GetBitmapImageFromByteArray(_systemInstances.ToolManager.GetDeviceToolIcon(deviceToolToken));
            DeviceOptions = CreateDeviceOptions();

            // Runs after the handler is attached and DeviceOptions is filled, so any warning it
            // triggers can be matched to existing options.
            _toolOptionService.Validate();
        }

        /// <summary>
        /// Every option is updated on each event, and options that no warning names get an empty
        /// Warning, which clears earlier text. Warnings are split into one entry per variable name
        /// and grouped by name, so each option joins at most one group. Example: W1 naming A and B
        /// plus W2 naming A gives A the texts of W1 and W2 on separate lines, B only W1's text and
        /// C nothing. Names that match no option are ignored.
        /// </summary>
        private void OnToolOptionWarningTriggered(object source, ToolOptionWaringTriggeredEventArgs args)
        {
            var warnings = args.Warnings.SelectMany(w => w.VariableNames.Select(n => new { VariableName = n, Warning = w })).GroupBy(wpn => wpn.VariableName, wpn => wpn.Warning);

            var updates = DeviceOptions.GroupJoin(warnings, dopt => dopt.Name, warning => warning.Key, (dopt, optionsWarnings) => new { dopt, optionsWarnings })
                                                                .SelectMany(a => a.optionsWarnings.DefaultIfEmpty(Enumerable.Empty<ToolOptionWarning>()), (a, ow) => new { Option = a.dopt, Warnings = ow.ToArray() });

            foreach (var update in updates)
            {
                update.Option.Warning = string.Join(Environment.NewLine, update.Warnings.Select(w => w.LocalizedWarning));
            }
        }

        private DeviceOptionViewModel CreateDeviceOption(IToolOption toolOption)
        {
            var result = new DeviceOptionViewModel(toolOption, _settingsManager);
            // Only a change of Value persists the configuration; other property changes on the
            // wrapper do not.
            result.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(DeviceOptionViewModel.Value))
                {
                    ToolOptionManager.StoreConfiguration();
                }
            };
            return result;
        }

        /// <summary>
        /// ToList creates the wrappers and their Value handlers once, so the warning handler
        /// updates the same objects the page shows instead of new copies made on each enumeration.
        /// </summary>
        private List<DeviceOptionViewModel> CreateDeviceOptions()
            => _toolOptionService.GetOptions().OrderBy(o => o.Order).Select(s => CreateDeviceOption(s)).ToList();
    }
}
