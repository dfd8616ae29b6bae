/*
 * Wraps a diagnosis trigger result as a trace item and exposes its trigger type, event and
 * diagnosis definition. Setting TraceTriggerResult raises change notifications for every property
 * derived from it. Dispose stores the result in a backup and clears it, and ReInitialise restores
 * it from that backup.
 */
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Windows.Media;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
	public class TraceDiagnosisTriggerResultWrapper : TraceResultContentItemWrapper, ITraceTriggerResultWrapper
	{
		public TraceDiagnosisTriggerResultWrapper(ITranslationContainer translationContainer,TraceDiagnosisTriggerResult traceTriggerResult, TraceResultWrapper parent, Color color)
			: base(translationContainer, parent, color)
		{
			TraceTriggerResult = traceTriggerResult;
			IsVisible = true;
		}


		public EnumEntry TriggerType => TraceTriggerResult?.TriggerType;
		public EnumEntry EventType => TraceTriggerResult?.TriggerEvent;
        /// <summary>
        /// The direct cast throws if TraceTriggerResult holds any other non-null
        /// ITraceTriggerResult type.
        /// </summary>
        public IDiagnosisDefinition DiagnosisDefinition => ((TraceDiagnosisTriggerResult)TraceTriggerResult)?.DiagnosisDefinition;

        private ITraceTriggerResult _traceTriggerResult;
		private ITraceTriggerResult _traceTriggerResultBackup;
		public ITraceTriggerResult TraceTriggerResult
		{
			get => _traceTriggerResult;
			set
			{
				_traceTriggerResult = value;
				OnPropertyChanged(nameof(TraceTriggerResult));
				OnPropertyChanged(nameof(TriggerType));
				OnPropertyChanged(nameof(EventType));
                OnPropertyChanged(nameof(DiagnosisDefinition));
            }
		}

		public override object Container => TraceTriggerResult;



		public override string DisplayName => TraceTriggerResult?.TriggerType.Name;

		/// <summary>
		/// Returns the largest int, so this item's index is above every other item's.
		/// </summary>
		public override int OrderIndex => int.MaxValue;

		public override int ChannelId => 0;

		public override void Dispose()
		{
			base.Dispose();
			_traceTriggerResultBackup = TraceTriggerResult;
			TraceTriggerResult = null;
			// An empty property name tells WPF bindings that all properties have changed.
			OnPropertyChanged(string.Empty);
		}

		public override void ReInitialise()
		{
			base.ReInitialise();
			// Called without a prior Dispose, the backup is null and the result is cleared.
			TraceTriggerResult = _traceTriggerResultBackup;
		}
	}
}
