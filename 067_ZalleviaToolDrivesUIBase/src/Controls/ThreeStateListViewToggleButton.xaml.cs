/*
 * Defines a user control that exposes five boolean dependency properties: warning and error flags,
 * and three switches for allowing the list, diagram and page views. None has a change callback, so
 * these values take effect only through whatever the XAML binds to them.
 */
namespace Zallevia.Tool.Drives.UIBase.Controls
{
  using System.Windows;
  using System.Windows.Controls;

  using Zallevia.Theme;

  using UserControl = System.Windows.Controls.UserControl;

  /// <summary>
  /// Interaktionslogik für ThreeStateListViewToggleButton.xaml
  /// </summary>
  public partial class ThreeStateListViewToggleButton : UserControl
  {
    public ThreeStateListViewToggleButton()
    {
      // Runs before InitializeComponent, so whatever this call loads into the control is in place
      // when the XAML markup is applied.
      ApplicationResourceManager.LoadApplicationResources(this);
      this.InitializeComponent();
    }

    /// <summary>
    /// The two state flags default to false and the three view switches default to true. A new
    /// button therefore shows no warning or error and allows every view until a binding changes it.
    /// </summary>
    public static readonly DependencyProperty HasWarningProperty =
      DependencyProperty.Register("HasWarning", typeof(bool), typeof(ThreeStateListViewToggleButton), new PropertyMetadata(false));

    public bool HasWarning
    {
      get { return (bool)this.GetValue(HasWarningProperty); }
      set { this.SetValue(HasWarningProperty, value); }
    }

    public static readonly DependencyProperty HasErrorProperty =
      DependencyProperty.Register("HasError", typeof(bool), typeof(ThreeStateListViewToggleButton), new PropertyMetadata(false));

    public bool HasError
    {
      get { return (bool)this.GetValue(HasErrorProperty); }
      set { this.SetValue(HasErrorProperty, value); }
    }

    public static readonly DependencyProperty AllowListViewProperty =
      DependencyProperty.Register("AllowListView", typeof(bool), typeof(ThreeStateListViewToggleButton), new PropertyMetadata(true));

    public bool AllowListView
    {
      get { return (bool)this.GetValue(AllowListViewProperty); }
      set { this.SetValue(AllowListViewProperty, value); }
    }

    public static readonly DependencyProperty AllowDiagramViewProperty =
      DependencyProperty.Register("AllowDiagramView", typeof(bool), typeof(ThreeStateListViewToggleButton), new PropertyMetadata(true));

    public bool AllowDiagramView
    {
      get { return (bool)this.GetValue(AllowDiagramViewProperty); }
      set { this.SetValue(AllowDiagramViewProperty, value); }
    }

    public static readonly DependencyProperty AllowPageViewProperty =
      DependencyProperty.Register("AllowPageView", typeof(bool), typeof(ThreeStateListViewToggleButton), new PropertyMetadata(true));

    public bool AllowPageView
    {
      get { return (bool)this.GetValue(AllowPageViewProperty); }
      set { this.SetValue(AllowPageViewProperty, value); }
    }
  }
}
