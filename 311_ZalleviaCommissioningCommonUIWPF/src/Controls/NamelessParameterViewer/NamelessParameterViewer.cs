using Zallevia.Parameter.Views;
using System.Windows;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.NamelessParameterViewer
{
  /// <summary>
  /// Represents a parameter viewer that doesn't show parameter names.
  /// </summary>
  public class NamelessParameterViewer : ParameterViewer
  {
    static NamelessParameterViewer()
    {
      // The default style key points to this type, so the theme style written for it applies
      // instead of the base viewer's style, which shows names.
      DefaultStyleKeyProperty.OverrideMetadata(typeof(NamelessParameterViewer), new FrameworkPropertyMetadata(typeof(NamelessParameterViewer)));
    }
  }
}
