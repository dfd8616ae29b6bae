/*
 * A user control that merges the application's shared resources into itself and then builds its
 * XAML content. It exposes three dependency properties that callers can bind or style: a page
 * state, a warning flag and an error flag. Their values reach the XAML only through the registered
 * properties below, and no change callbacks are registered.
 */
using Zallevia.Theme;
using System.Windows;
using System.Windows.Controls;
using UserInterface = Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.Controls
{

    /// <summary>
    /// Interaktionslogik für DiagramListViewToggleButton.xaml
    /// </summary>
    public partial class DiagramListViewToggleButton : UserControl
    {

        public DiagramListViewToggleButton()
        {
            // Loads the resources before InitializeComponent parses the XAML, so resource lookups
            // made during parsing can find them.
            ApplicationResourceManager.LoadApplicationResources(this);
            this.InitializeComponent();
        }


        /// <summary>
        /// Bindings and styles set the value through IsPageStateProperty directly and bypass this
        /// wrapper, so the wrapper must not hold extra logic.
        /// </summary>
        public UserInterface.PageState IsPageState
        {
            get { return (UserInterface.PageState)this.GetValue(IsPageStateProperty); }
            set { this.SetValue(IsPageStateProperty, value); }
        }

       

        

       
        public bool HasWarning
        {
            get { return (bool)this.GetValue(HasWarningProperty); }
            set { this.SetValue(HasWarningProperty, value); }
        }

        public bool HasError
        {
            get { return (bool)this.GetValue(HasErrorProperty); }
            set { this.SetValue(HasErrorProperty, value); }
        }


        /// <summary>
        /// The default is the zero value of PageState, and there is no change callback.
        /// </summary>
        public static readonly DependencyProperty IsPageStateProperty =
        DependencyProperty.Register("IsPageState", typeof(UserInterface.PageState), typeof(DiagramListViewToggleButton), new PropertyMetadata(default(UserInterface.PageState)));

        public static readonly DependencyProperty HasWarningProperty =
        DependencyProperty.Register("HasWarning", typeof(bool), typeof(DiagramListViewToggleButton), new PropertyMetadata(false));

        /// <summary>
        /// The warning and error flags both start as false.
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty =
        DependencyProperty.Register("HasError", typeof(bool), typeof(DiagramListViewToggleButton), new PropertyMetadata(false));



    }
}
