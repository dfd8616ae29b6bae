namespace Zallevia.Tool.XMLHandler.XMLInterpreter.CustomEventArgs
{
    /// <summary>
    /// Carries the old and new value so handlers can judge the change before vetoing it.
    /// </summary>
    public class PropertyChangingCancelEventArgs<T> : PropertyChangingEventArgs
    {
        public T OldValue { get; }
        public T NewValue { get; }

        public PropertyChangingCancelEventArgs(string propertyName, T oldValue, T newValue) : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
            Cancel = false;
        }

        /// <summary>
        /// Forwards to the base Cancel, so a handler holding the base type sets the same flag as one
        /// holding this type.
        /// </summary>
        public new bool Cancel { get => base.Cancel; set => base.Cancel = value; }
    }
}
