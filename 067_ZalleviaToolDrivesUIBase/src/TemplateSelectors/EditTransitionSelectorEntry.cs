using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    /// <summary>
    /// Holds the edit template for one transition kind in the record transition editor.
    /// </summary>
    public class EditTransitionSelectorEntry : DependencyObject
    {

        /// <summary>
        /// The owner type given is EditTransitionSelectorEntry, so this property is registered under
        /// this type.
        /// </summary>
        public static readonly DependencyProperty EditTransitionDataTemplateProperty =
            DependencyProperty.Register(nameof(EditTransitionDataTemplate), typeof(DataTemplate), typeof(EditTransitionSelectorEntry),
            new PropertyMetadata(null));

        public DataTemplate EditTransitionDataTemplate
        {
            get { return (DataTemplate)GetValue(EditTransitionDataTemplateProperty); }
            set { SetValue(EditTransitionDataTemplateProperty, value); }
        }

    }
}
