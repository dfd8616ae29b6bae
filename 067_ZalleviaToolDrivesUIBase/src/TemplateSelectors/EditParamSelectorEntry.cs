using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    /// <summary>
    /// Holds the edit template for one movement kind in the record parameter editor.
    /// </summary>
    public class EditParamSelectorEntry : DependencyObject
    {
       
        /// <summary>
        /// The owner type given is EditParamSelectorEntry, so this property is registered under this type.
        /// </summary>
        public static readonly DependencyProperty EditDataTemplateProperty = 
            DependencyProperty.Register(nameof(EditParamDataTemplate), typeof(DataTemplate), typeof(EditParamSelectorEntry),
            new PropertyMetadata(null));
      
        public DataTemplate EditParamDataTemplate
        {
            get { return (DataTemplate)GetValue(EditDataTemplateProperty); }
            set { SetValue(EditDataTemplateProperty, value); }
        }
    }
}
