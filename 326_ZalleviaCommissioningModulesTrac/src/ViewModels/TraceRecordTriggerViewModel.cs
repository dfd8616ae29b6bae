/*
 * Wraps a trace record trigger for a chart view, forwarding visibility and color between the
 * trigger and this view model. It re-raises the trigger's PropertyChanged notifications as its
 * own. Replacing the trigger moves the event subscription, raises notifications for the properties
 * derived from it, and then calls an abstract hook so derived classes can react. GetNewViewModel
 * builds a dashed vertical line annotation and keeps a reference to it, so later color changes
 * restyle it. DisposeManaged parks the trigger in a backup field and clears it, and ReInitialize
 * restores it, so the two calls work as a pair.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Core.Extensions;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public abstract class TraceRecordTriggerViewModel : TraceRecordContentItemViewModel
    {
        private ITraceRecordTrigger _traceRecordTrigger;
        /// <summary>
        /// Holds the trigger detached by DisposeManaged so that ReInitialize can reattach it; it
        /// stays null until the first disposal.
        /// </summary>
        private ITraceRecordTrigger _traceRecordTriggerBackup;

        protected TraceRecordTriggerViewModel(ITraceRecordTrigger traceRecordTrigger, TraceRecordViewModel parent) : base(parent)
        {
            TraceRecordTrigger = traceRecordTrigger;
        }

        public TriggerLineAnnotationViewModel LineAnnotationViewModel { get; set; }

        /// <summary>
        /// Falls back to the enum default whenever no trigger is attached, for example after
        /// disposal.
        /// </summary>
        public TriggerEvent EventType => TraceRecordTrigger?.TriggerEvent ?? default(TriggerEvent);
        public override object Container => TraceRecordTrigger;
        public override int OrderIndex => int.MaxValue;
        public override int ChannelId => 0;
     
        public TriggerType TriggerType => TraceRecordTrigger?.TriggerType ?? default(TriggerType);

        public virtual bool IsDataTrigger { get; } = false;

        public override bool IsVisible
        {
            get => TraceRecordTrigger?.IsVisible ?? false;
            set
            {
                if (TraceRecordTrigger == null) return;
                TraceRecordTrigger.IsVisible = value;
            }
        }

        public override Color Color
        {
            get => TraceRecordTrigger?.ColorRgb.ToColor() ?? Colors.Black;
            set
            {
                if (TraceRecordTrigger == null) return;
                TraceRecordTrigger.ColorRgb = value.ToInt();
                OnPropertyChanged(nameof(Color));
            }
        }

        public ITraceRecordTrigger TraceRecordTrigger
        {
            get => _traceRecordTrigger;
            private set
            {
                // Unsubscribing from the old trigger first stops a replaced or detached trigger
                // from still raising this view model's notifications.
                if (_traceRecordTrigger != null)
                    _traceRecordTrigger.PropertyChanged -= HandleTraceRecordTriggerPropertyChanged;
                _traceRecordTrigger = value;
                if (_traceRecordTrigger != null)
                    _traceRecordTrigger.PropertyChanged += HandleTraceRecordTriggerPropertyChanged;
                OnPropertyChanged(nameof(TraceRecordTrigger));
                OnPropertyChanged(nameof(TriggerType));
                OnPropertyChanged(nameof(EventType));
                // The hook runs after the notifications, so derived classes see the new trigger,
                // which may be null.
                OnTraceRecordTriggerChanged();
            }
        }

        private void HandleTraceRecordTriggerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means every property changed, so both branches run; an
            // empty name raises both the IsVisible and the Color notifications.
            if (e.PropertyName == "IsVisible" || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(IsVisible));
                InvokeVisibilityChanged();
            }

            if (e.PropertyName == "ColorRgb" || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(Color));
                ColorChanged();
            }
        }

        /// <summary>
        /// Yields null when no trigger is attached.
        /// </summary>
        public override string DisplayName => TraceRecordTrigger?.TriggerType.ToString();

        public TriggerLineAnnotationViewModel GetNewViewModel(String xAxisId, String yAxisId)
        {
            // The stored reference lets ColorChanged recolor this annotation later; each call
            // replaces it, so only the most recent annotation follows color changes, and IsHidden
            // reflects visibility only at creation.
            LineAnnotationViewModel = new TriggerLineAnnotationViewModel()
            {
                CoordinateMode = AnnotationCoordinateMode.Absolute,
                VerticalAlignment = VerticalAlignment.Stretch,
                Stroke = Color,
                StrokeThickness = 2,
                StrokeDashArray = new DoubleCollection(){4, 2},
                ShowLabel = true,
                X1 = 0,
                LabelValue =  TriggerType.ToString(),
                LabelPlacement = LabelPlacement.TopLeft,
                AnnotationCanvas = AnnotationCanvas.Background,
                LabelsOrientation = Orientation.Vertical,
                Foreground = new SolidColorBrush(Color),
                XAxisId = xAxisId,
                YAxisId = yAxisId,
                TraceRecordTriggerViewModel = this,
                StyleKey = "TriggerLineAnnotationStyle",
                IsHidden = !IsVisible
            };

            return LineAnnotationViewModel;
        }

        protected override void ColorChanged()
        {
            if (LineAnnotationViewModel != null)
            {
                LineAnnotationViewModel.Stroke = Color;
                LineAnnotationViewModel.Foreground = new SolidColorBrush(Color);
            }
            // Color is read from ColorRgb, so this write stores the same value it read and keeps
            // the trigger in step with the annotation.
            if (TraceRecordTrigger != null)
                TraceRecordTrigger.ColorRgb = Color.ToInt();
        }

        protected abstract void OnTraceRecordTriggerChanged();

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // The trigger is copied before clearing because the setter below unsubscribes and
            // nulls the field.
            _traceRecordTriggerBackup = TraceRecordTrigger;
            TraceRecordTrigger = null;
            // An empty name tells bindings to re-read every property, which now return their
            // no-trigger fallbacks.
            OnPropertyChanged(string.Empty);
        }

        public override void ReInitialize()
        {
            base.ReInitialize();
            // Assigning through the property resubscribes and re-notifies; if the object was never
            // disposed, the backup is null and this clears the trigger.
            TraceRecordTrigger = _traceRecordTriggerBackup;
        }
    }
}
