/*
 * Passes a property's old and proposed values to property-changing handlers, which can set Cancel
 * to veto the change.
 */
namespace Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs
{
  public class PropertyChangingCancelEventArgs<T> : System.ComponentModel.PropertyChangingEventArgs
  {
    public T OldValue { get; }

    public T NewValue { get; }

    public PropertyChangingCancelEventArgs(string propertyName, T oldValue, T newValue)
      : base(propertyName)
    {
      this.OldValue = oldValue;
      this.NewValue = newValue;
      // Starts false, so only a handler setting it true signals a veto.
      this.Cancel = false;
    }

    public bool Cancel { get; set; }
  }
}
