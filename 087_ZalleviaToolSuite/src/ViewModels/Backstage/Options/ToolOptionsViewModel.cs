/*
 * Builds the options page for one tool. It looks up the tool's option service, wraps each option
 * in a ToolOptionViewModel, sorts those into groups, and shows the tool's name and icon. The same
 * option view models are shared by ToolOptions and the groups, so warnings and value changes show
 * in both. Warnings come from the service's warning manager and are matched to options by variable
 * name. The constructor's order matters: ToolOptions must exist before the groups are built and
 * before validation runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media.Imaging;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Options
{
    /// <summary>
    /// Contains the data for one tools options page.
    /// </summary>
    public class ToolOptionsViewModel : INotifyPropertyChanged
    {
        private readonly IToolOptionManager _toolOptionManager;
        private readonly ToolOptionService _toolOptionService;
        private readonly SystemInstances _systemInstances;

        private IEnumerable<ToolOptionViewModel> _toolOptions = new List<ToolOptionViewModel>();
        private IEnumerable<ToolOptionGroupViewModel> _toolOptionGroups = new List<ToolOptionGroupViewModel>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolOptionsViewModel"/> class.
        /// </summary>
        /// <param name="systemInstances">The system instances.</param>
        /// <param name="toolGuid">The tool unique identifier.</param>
        public ToolOptionsViewModel(SystemInstances systemInstances, Guid toolGuid)
        {
            _systemInstances = systemInstances;
            _toolOptionManager = systemInstances.ToolOptionManager;

            // A tool without an option service cannot be shown, so construction stops here instead
            // of leaving _toolOptionService null for later calls.
            if (!_toolOptionManager.TryGetToolOptionService(toolGuid, out _toolOptionService))
            {
                throw new InvalidOperationException($"ToolOption service is not available for tool {toolGuid}");
            }

            _toolOptionService.WarningManager.ToolOptionWarningTriggered += OnToolOptionWarningTriggered;
            ToolName = systemInstances.ToolOptionManager.GetToolName(toolGuid);
            // Uses the first device tool token whose manifest carries this tool's Guid. If none
            // matches, the bundled default icon is shown.
            var downloadableToolToken = systemInstances.ToolManager.DeviceToolTokens
                .FirstOrDefault(dtt => dtt.Manifest.ToolGuid == toolGuid);

            var defaultImageSource =
                new BitmapImage(new Uri(@"pack://application:,,,/Resources/Images/tool.png",
                    UriKind.Absolute));
            
            ImageSource = downloadableToolToken == null
                ? defaultImageSource
                : ImageHelper.GetBitmapImageFromByteArray(ToolHelper.GetIcon(downloadableToolToken));
            ToolOptions = CreateToolOptions();
            ToolOptionGroups = CreateToolOptionGroups();

            // Validation runs last, so any warnings it reports through the warning manager find
            // the option view models already in ToolOptions.
            _toolOptionService.Validate();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IEnumerable<ToolOptionViewModel> ToolOptions
        {
            get => _toolOptions;
            set
            {
                _toolOptions = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ToolOptions)));
            }
        }

        public IEnumerable<ToolOptionGroupViewModel> ToolOptionGroups
        {
            get => _toolOptionGroups;
            set
            {
                _toolOptionGroups = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ToolOptionGroups)));
            }
        }

        public string ToolName { get; }

        public BitmapSource ImageSource { get; }

        /// <summary>
        /// Creates the tool option view model.
        /// </summary>
        /// <param name="toolOption">The configuration.</param>
        /// <returns>ViewModel for the configuration.</returns>
        private ToolOptionViewModel CreateToolOption(IToolOption toolOption)
        {
            var result = new ToolOptionViewModel(toolOption, _systemInstances);

            // Stores the whole configuration every time an option reports a Value change. The
            // ToolOptionViewModel setter raises that notification whether or not the entered text
            // could be converted.
            result.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(ToolOptionViewModel.Value))
                {
                    _toolOptionManager.StoreConfiguration();
                }
            };

            return result;
        }

        private void OnToolOptionWarningTriggered(object source, ToolOptionWaringTriggeredEventArgs args)
        {
            // Turns each warning into one entry per variable name it lists, then groups the
            // entries by that name, so a warning that names two variables counts for both.
            var warningsPerVariableName =
                from w in args.Warnings
                from n in w.VariableNames
                select new {VariableName = n, Warning = w}
                into wpn
                group wpn.Warning by wpn.VariableName;

            var warningsPerOption = ToolOptions.GroupJoin(warningsPerVariableName,
                dopt => dopt.Name,
                warning => warning.Key,
                (dopt, optionsWarnings) => new {dopt, optionsWarnings});

            // DefaultIfEmpty keeps options that have no matching warnings and gives them an empty
            // array, so their Warning becomes an empty string and earlier warnings are cleared.
            // For example, W1 naming a and b, plus W2 naming a, gives option a both texts joined
            // by a newline, b only W1's text, and c an empty string.
            var warnings = from a in warningsPerOption
                from optionsWarnings in a.optionsWarnings.DefaultIfEmpty(Enumerable.Empty<ToolOptionWarning>())
                select new {Option = a.dopt, Warnings = optionsWarnings.ToArray()};

            foreach (var b in warnings)
            {
                // Set the warning string to the combined localized warnings
                b.Option.Warning = string.Join(Environment.NewLine, b.Warnings.Select(w => w.LocalizedWarning));
            }
        }

        /// <summary>
        /// Creates the tool option view models including its properties and subscribes to their events.
        /// </summary>
        /// <returns>Complete list of tool option view models for this tool.</returns>
        private List<ToolOptionViewModel> CreateToolOptions()
            => _toolOptionService.GetOptions().OrderBy(o => o.Order).Select(CreateToolOption).ToList();

        private List<ToolOptionGroupViewModel> CreateToolOptionGroups()
        {
            var toolOptionGroups = _toolOptionService.Groups?.Select(toolOptionGroup => new ToolOptionGroupViewModel(toolOptionGroup)).ToList()
                                   ?? new List<ToolOptionGroupViewModel>();

            foreach (var toolOptionViewModel in ToolOptions)
            {
                // These are the same view models as in ToolOptions, so they share its warnings and
                // the store-on-change handler from CreateToolOption.

                if (toolOptionViewModel.GroupName != null)
                {
                    // An option that names a group the service did not declare joins no group, but
                    // it stays in ToolOptions.
                    var actualGroup = toolOptionGroups.FirstOrDefault(g => g.GroupName == toolOptionViewModel.GroupName);
                    actualGroup?.ToolOptions.Add(toolOptionViewModel);
                }
                else
                {
                    // Options with no group go to the group keyed "General". If the service did
                    // not declare one, it is created here with Order 0 and the key as its title.
                    var optionGroup = toolOptionGroups.FirstOrDefault(g => g.GroupName == "General");

                    if (optionGroup == null)
                    {
                        optionGroup = new ToolOptionGroupViewModel("General");
                        toolOptionGroups.Add(optionGroup);
                    }
                    
                    optionGroup.ToolOptions.Add(toolOptionViewModel);
                }
            }

            // Groups that received no options are dropped, including groups the service declared.
            toolOptionGroups.RemoveAll(g => g.ToolOptions.Count == 0);

            foreach (var group in toolOptionGroups)
            {
                group.ToolOptions = group.ToolOptions
                    .OrderBy(o => o.Order).ToList();
            }

            // OrderBy is stable, so groups with equal Order keep their list order. A General group
            // created above therefore comes after any declared groups of Order 0.
            return toolOptionGroups.OrderBy(g => g.Order).ToList();
        }
    }
}
