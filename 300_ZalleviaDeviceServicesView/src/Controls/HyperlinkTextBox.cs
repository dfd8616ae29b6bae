/*
 * A read-only, borderless, transparent text box that looks and acts like a link. Hovering adds an
 * underline and leaving removes it. A mouse-up runs the bound ClickCommand with
 * ClickCommandParameter unless the user has just selected text. Because it stays a TextBox, its
 * text can still be selected and copied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Zallevia.DeviceServices.View.Controls
{
  public class HyperlinkTextBox : TextBox
  {
    public static DependencyProperty ClickCommandProperty = DependencyProperty.Register("ClickCommand", typeof(ICommand), typeof(HyperlinkTextBox));
    public static DependencyProperty ClickCommandParameterProperty = DependencyProperty.Register("ClickCommandParameter", typeof(object), typeof(HyperlinkTextBox));

    public HyperlinkTextBox()
    {
      IsReadOnly = true;
      Cursor = Cursors.Hand;
      BorderThickness = new Thickness(0);
      Margin = new Thickness(0);
      Padding = new Thickness(0);
      Background = Brushes.Transparent;

      // The element has no parent during construction, so the lookup falls back to application and
      // theme resources. FindResource throws if the key is missing; the pattern test only skips a
      // resource that is not a SolidColorBrush.
      if (FindResource("ZalleviaColors.TextHighlightBrush") is SolidColorBrush brush)
        Foreground = brush;
    }
    public ICommand ClickCommand
    {
      get => (ICommand)GetValue(ClickCommandProperty);
      set => SetValue(ClickCommandProperty, value);
    }

    public object ClickCommandParameter
    {
      get => GetValue(ClickCommandParameterProperty);
      set => SetValue(ClickCommandParameterProperty, value);
    }

    protected override void OnMouseEnter(MouseEventArgs e)
    {
      base.OnMouseEnter(e);

      TextDecorations.Add(System.Windows.TextDecorations.Underline);
    }

    protected override void OnMouseLeave(MouseEventArgs e)
    {
      base.OnMouseLeave(e);

      // This removes the same decoration instances that OnMouseEnter added and leaves any other
      // decorations in place.
      foreach (var decoration in System.Windows.TextDecorations.Underline)
      {
        TextDecorations.Remove(decoration);
      }
    }

    protected override void OnMouseUp(MouseButtonEventArgs e)
    {
      base.OnMouseUp(e);

      // A mouse-up that ends a drag selection leaves non-whitespace SelectedText, so it counts as
      // selecting, not clicking.
      if (!string.IsNullOrWhiteSpace(SelectedText)) return;

      ClickCommand?.Execute(ClickCommandParameter);
      // Leaving the event unhandled lets it keep routing to ancestors after the command runs.
      e.Handled = false;
    }
  }


}
