/*
 * Text box control exposing three dependency properties, a type string, a value string and a
 * Visibility, which its XAML and callers bind to; the class itself does no formatting or parsing.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx.ProcessData
{
    /// <summary>
    /// Interaction logic for MultiFormatTextBox.xaml
    /// </summary>
    public partial class MultiFormatTextBox : UserControl
    {
        public MultiFormatTextBox()
        {
            InitializeComponent();
        }

        #region Dependency Properties
        /// <summary>
        /// The string.Empty default makes an unbound DataType read as an empty string, not null.
        /// </summary>
        public static readonly DependencyProperty DataTypeProperty =
            DependencyProperty.Register(nameof(DataType), typeof(string), typeof(MultiFormatTextBox),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// The value is kept as text with the same empty default, so any conversion happens outside
        /// this class.
        /// </summary>
        public static readonly DependencyProperty DataValueProperty =
           DependencyProperty.Register(nameof(DataValue), typeof(string), typeof(MultiFormatTextBox),
               new PropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to Visible, so the type stays shown unless a binding or setter changes it.
        /// </summary>
        public static readonly DependencyProperty DataTypeVisibilityProperty =
          DependencyProperty.Register(nameof(DataTypeVisibility), typeof(Visibility), typeof(MultiFormatTextBox),
              new PropertyMetadata(Visibility.Visible));
        #endregion



        /// <summary>
        /// Bindings bypass these wrappers and call GetValue/SetValue directly, so logic added here
        /// would be skipped.
        /// </summary>
        public string DataType
        {
            get { return (string)GetValue(DataTypeProperty); }
            set { SetValue(DataTypeProperty, value); }
        }

        public string DataValue
        {
            get { return (string)GetValue(DataValueProperty); }
            set { SetValue(DataValueProperty, value); }
        }

        public Visibility DataTypeVisibility
        {
            get { return (Visibility)GetValue(DataTypeVisibilityProperty); }
            set { SetValue(DataTypeVisibilityProperty, value); }
        }
    }
}
