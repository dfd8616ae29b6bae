/*
 * Chooses the DataTemplate for a ToolOptionViewModel from its OptionType. The type is checked
 * against bool, ToolOptionEnumType, string, int and decimal in that order, and each maps to a
 * template property set from XAML. Any other type falls back to the base selector.
 */
namespace Zallevia.ToolSuite.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using Zallevia.ToolSuite.Core.Managers.Configuration;
    using Zallevia.ToolSuite.ViewModels.Backstage.Options;

    /// <summary>
    /// Defines the tool option data template selector
    /// </summary>
    public class ToolOptionDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Template for options whose OptionType is bool.
        /// </summary>
        public DataTemplate BoolDataTemplate { get; set; }

        /// <summary>
        /// Template for options whose OptionType is ToolOptionEnumType.
        /// </summary>
        public DataTemplate ConfigurationEnumDataTemplate { get; set; }

        public DataTemplate StringDataTemplate { get; set; }

        public DataTemplate IntegerDataTemplate { get; set; }

        public DataTemplate DecimalDataTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Callers must pass a ToolOptionViewModel; OptionType is read below without a null
            // check.
            var toolOption = item as ToolOptionViewModel;

            // The comparison is exact type equality, so int? or long do not match int and reach
            // the base selector.
            return toolOption.OptionType == typeof(bool)
                ? this.BoolDataTemplate
                : toolOption.OptionType == typeof(ToolOptionEnumType)
                    ? this.ConfigurationEnumDataTemplate
                    : toolOption.OptionType == typeof(string)
                        ? this.StringDataTemplate
                        : toolOption.OptionType == typeof(int)
                            ? this.IntegerDataTemplate
                            : toolOption.OptionType == typeof(decimal)
                                ? this.DecimalDataTemplate
                                : base.SelectTemplate(item, container);
        }
    }
}
