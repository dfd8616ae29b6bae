using System.Windows;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.Controls
{
  /// <summary>
  /// Use with MVVM to explicitly set the focus on a UI element.
  /// </summary>
  public static class SetFocusAttachedProperty
  {
    #region SetFocused

    /// <summary>
    /// SetFocused Attached Dependency Property
    /// </summary>
    public static readonly DependencyProperty SetFocusedProperty =
      DependencyProperty.RegisterAttached("SetFocused",
        typeof(bool),
        typeof(SetFocusAttachedProperty),
        new UIPropertyMetadata(false, OnSetFocusedPropertyChanged));

    /// <summary>
    /// Gets the SetFocused property.  This dependency property 
    /// indicates whether to set focus on the associated element.
    /// </summary>
    public static bool GetSetFocused(DependencyObject obj)
    {
      return (bool)obj.GetValue(SetFocusedProperty);
    }

    /// <summary>
    /// Sets the SetFocused property.  This dependency property 
    /// indicates whether to set focus on the associated element.
    /// </summary>
    public static void SetSetFocused(DependencyObject obj, bool value)
    {
      obj.SetValue(SetFocusedProperty, value);
    }

    /// <summary>
    /// SetFocusedProperty property changed handler.
    /// </summary>
    /// <param name="d">FrameworkElement that changed its SetFocused.</param>
    /// <param name="e">DependencyPropertyChangedEventArgs.</param>
    private static void OnSetFocusedPropertyChanged(
      DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // Only a change to true gives focus; setting false does nothing, so the bound value must
      // change back to false before it can focus again.
      if ((d is FrameworkElement element) && (bool)e.NewValue)
      {
        FocusElement(element);
      }
    }
    #endregion

    private static void FocusElement(FrameworkElement element)
    {
      if (element == null) return;

      // An element that is not loaded yet cannot take keyboard focus, so focusing waits for its
      // Loaded event.
      if (!element.IsLoaded)
      {
        // The handler removes itself when it runs, and removing it before adding keeps at most one
        // subscription however often this is called before loading.
        element.Loaded -= ElementOnLoaded;
        element.Loaded += ElementOnLoaded;
      }
      else
      {
        // Set the focus
        Keyboard.Focus(element);
      }
    }

    private static void ElementOnLoaded(object sender, RoutedEventArgs routedEventArgs)
    {
      // Retries through FocusElement, which now finds the element loaded and focuses it.
      if (sender is FrameworkElement loadedElement) loadedElement.Loaded -= ElementOnLoaded;
      FocusElement(sender as FrameworkElement);
    }
  }
}
