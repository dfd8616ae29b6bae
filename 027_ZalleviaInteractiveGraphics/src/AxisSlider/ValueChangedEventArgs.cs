using System;

namespace Zallevia.InteractiveGraphics.AxisSlider
{
    // ThumbItem.PositionChanged raises it with the old and the new position.

    /// <summary>
    /// Old and new value of a changed value.
    /// </summary>
    public class ValueChangedEventArgs<T> : EventArgs
    {
        public ValueChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; }

        public T NewValue { get; }
    }
}
