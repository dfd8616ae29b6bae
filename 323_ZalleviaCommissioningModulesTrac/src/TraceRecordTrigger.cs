/*
 * Abstract base for trace-recording triggers. The trigger type, trigger event and pre-trigger time
 * are fixed at construction. Color and visibility can change, and each raises a property change
 * notification only when its value actually differs.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace
{
    public abstract class TraceRecordTrigger : ObservableBase, ITraceRecordTrigger
    {
        private int _colorRgb;
        private bool _isVisible;

        protected TraceRecordTrigger(TriggerType triggerType, TriggerEvent triggerEvent, double preTriggerTime,
            int colorRgb, bool isVisible)
        {
            TriggerType = triggerType;
            TriggerEvent = triggerEvent;
            PreTriggerTime = preTriggerTime;
            // The constructor goes through the setters. Because the fields start at 0 and false,
            // passing those values raises no notification.
            ColorRgb = colorRgb;
            IsVisible = isVisible;
        }

        public TriggerType TriggerType { get; }

        public TriggerEvent TriggerEvent { get; }

        public double PreTriggerTime { get; }

        public int ColorRgb
        {
            get => _colorRgb;

            set
            {
                if (value == _colorRgb)
                    return;

                _colorRgb = value;
                OnPropertyChanged(nameof(ColorRgb));
            }
        }

        public bool IsVisible
        {
            get => _isVisible;

            set
            {
                if (value == _isVisible)
                    return;

                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }
    }
}
