using System.Windows;

namespace Zallevia.Telemetry
{
    /// <summary>
    /// Attached telemetry names of UI elements: the name under which a use of the element is
    /// tracked (e.g. "Toolbutton.bookmarkshowinfo").
    /// </summary>
    public static class TelemetryBase
    {
        public static readonly DependencyProperty ElementNameProperty = DependencyProperty.RegisterAttached(
            "ElementName", typeof(string), typeof(TelemetryBase), new PropertyMetadata(null));

        public static string GetElementName(DependencyObject element)
        {
            return (string)element.GetValue(ElementNameProperty);
        }

        public static void SetElementName(DependencyObject element, string value)
        {
            element.SetValue(ElementNameProperty, value);
        }
    }
}
