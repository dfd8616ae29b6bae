/*
 * Presents a trace's data-trigger result to the UI, exposing its trigger type, event, parameter
 * address, name, unit and threshold as bound properties. The constructor picks the threshold
 * wrapper class from the runtime type of the result's threshold. Dispose and ReInitialise work as
 * a pair. Dispose keeps backups and clears the live references. ReInitialise restores the result
 * and builds a fresh threshold wrapper of the kind that was backed up, so it relies on Dispose
 * having run first.
 */
using System.ComponentModel;
using System.Windows.Media;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>
    /// Trace data trigger wrapper
    /// </summary>
    public class TraceDataTriggerResultWrapper : TraceResultContentItemWrapper, ITraceTriggerResultWrapper
    {
        private ParameterValueBaseWrapper _threshold;
        private ParameterValueBaseWrapper _thresholdBackup;
        private ITraceTriggerResult _traceTriggerResult;
        private ITraceTriggerResult _traceTriggerResultBackup;

        /// <summary>
        /// The concrete TraceDataTriggerResult stored here is the type that the parameter
        /// properties and threshold logic cast TraceTriggerResult back to.
        /// </summary>
        public TraceDataTriggerResultWrapper(ITranslationContainer translationContainer, TraceDataTriggerResult traceTriggerResult,
            TraceResultWrapper parent, Color color) : base(translationContainer, parent, color)
        {
            TraceTriggerResult = traceTriggerResult;
            IsVisible = true;
            // The threshold's runtime type picks the wrapper; a null threshold fails the is test
            // and reaches the definitionless branch with a null argument.
            if (((TraceDataTriggerResult)TraceTriggerResult)?.Threshold is IConfigValueContainer)
            {
                Threshold = new ConfigValueContainerWrapper((IConfigValueContainer) ((TraceDataTriggerResult)TraceTriggerResult)?.Threshold, translationContainer);
            }
            else
            {
                Threshold = new DefinitionlessReadOnlyValueContainerWrapper((IDefinitionlessReadOnlyValueContainer) ((TraceDataTriggerResult)TraceTriggerResult)?.Threshold, translationContainer);
            }
        }

        /// <inheritdoc />
        public override object Container => TraceTriggerResult;

        /// <inheritdoc />
        public override string DisplayName => TraceTriggerResult?.TriggerType.Name;

        /// <inheritdoc />
        public override int OrderIndex => int.MaxValue;

        /// <summary>
        /// The trigger type as an Enumeration object
        /// </summary>
        public EnumEntry TriggerType => TraceTriggerResult?.TriggerType;

        /// <summary>
        /// The trigger event as an Enumeration object
        /// </summary>
        public EnumEntry EventType => TraceTriggerResult?.TriggerEvent;

        /// <summary>
        /// Parameter Address
        /// </summary>
        public string ParameterAddress => ((TraceDataTriggerResult)TraceTriggerResult)?.ParameterAddress?.ToString() ?? string.Empty;

        /// <summary>
        /// Parameter Name
        /// </summary>
        public string ParameterName => ((TraceDataTriggerResult)TraceTriggerResult)?.ParameterName;

        /// <summary>
        /// Parameter User unit
        /// </summary>
        public string ParameterUserUnit => ((TraceDataTriggerResult)TraceTriggerResult)?.ParameterUserUnit?.Symbol;

        /// <summary>
        /// Threshold
        /// </summary>
        public ParameterValueBaseWrapper Threshold
        {
            get => _threshold;
            // Private setter: only construction, Dispose and ReInitialise replace the wrapper,
            // each raising PropertyChanged.
            private set
            {
                _threshold = value;
                OnPropertyChanged("Threshold");
            }
        }

        /// <summary>
        /// Trace Trigger Result
        /// </summary>
        public ITraceTriggerResult TraceTriggerResult
        {
            get => _traceTriggerResult;
            set
            {
                _traceTriggerResult = value;
                OnPropertyChanged("TraceTriggerResult");
            }
        }

        /// <inheritdoc />
        public override int ChannelId => 0;

        /// <inheritdoc />
        public override void Dispose()
        {
            base.Dispose();

            // References are kept before clearing so that ReInitialise can restore them; the
            // disposed threshold wrapper is rebuilt when it is restored.
            _thresholdBackup = Threshold;
            _traceTriggerResultBackup = TraceTriggerResult;

            // The threshold wrapper is disposed before being cleared, whereas the trigger result
            // is only dropped, not disposed.
            Threshold?.Dispose();
            Threshold = null;

            TraceTriggerResult = null;

            // An empty property name tells bindings that every property changed, so derived ones
            // such as ParameterName and TriggerType refresh to null too.
            OnPropertyChanged(string.Empty);
        }

        /// <inheritdoc />
        public override void ReInitialise()
        {
            base.ReInitialise();

            // Restores the result kept by Dispose; before any Dispose this backup is null.
            TraceTriggerResult = _traceTriggerResultBackup;
            // The backup serves only as a marker of which wrapper kind to build; the new wrapper
            // reads the restored result's threshold instead of reusing the disposed instance.
            if (_thresholdBackup is ConfigValueContainerWrapper)
            {
                Threshold = new ConfigValueContainerWrapper((IConfigValueContainer) ((TraceDataTriggerResult)TraceTriggerResult)?.Threshold, TranslationContainer);
            }
            else if (_thresholdBackup != null)
            {
                Threshold = new DefinitionlessReadOnlyValueContainerWrapper((IDefinitionlessReadOnlyValueContainer) ((TraceDataTriggerResult)TraceTriggerResult)?.Threshold, TranslationContainer);
            }
            else
            {
                // Reached when no threshold wrapper was backed up, e.g. when ReInitialise runs
                // before any Dispose.
                Threshold = null;
            }
        }
    }
}
