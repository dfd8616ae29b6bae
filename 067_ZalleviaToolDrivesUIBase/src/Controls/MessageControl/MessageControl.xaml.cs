/*
 * Code-behind for a WPF control. It loads the application resources before InitializeComponent, so
 * resource lookups in the XAML can resolve. It then gives each instance its own translation
 * container through a dependency property whose registered default is null.
 */
using System.Windows;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.ViewModels.Messages;
using Zallevia.Theme;

// ReSharper disable once CheckNamespace
namespace Zallevia.Tool.Drives.UIBase.Controls.MessageControl
{
    /// <summary>
    /// Interaction logic for MessageControl.xaml
    /// </summary>
    public partial class MessageControl : BaseControl
    {
        public static readonly DependencyProperty TranslationContainerProperty =
           DependencyProperty.Register(
               "TranslationContainer",
               typeof(ITranslationContainer),
               typeof(MessageControl), new PropertyMetadata(null));


        public MessageControl()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
            // A fresh container per control instance replaces the null default; bindings to this
            // property are updated through the dependency property system.
            TranslationContainer = new TranslationContainer();
        }


        public ITranslationContainer TranslationContainer
        {
            get => (ITranslationContainer)GetValue(TranslationContainerProperty);
            set => SetValue(TranslationContainerProperty, value);
        }        
    }
}
