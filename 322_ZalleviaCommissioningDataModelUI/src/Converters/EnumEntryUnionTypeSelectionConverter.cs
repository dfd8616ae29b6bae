using System;
using System.Windows.Data;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using EnumDefinition = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Converters
{
    /// <summary>
    /// Converter der den Wert liefert, wenn es ein <see cref="EnumDefinition.EnumEntry"/> ist,
    /// ansonsten null.
    /// </summary>
    public class EnumEntryUnionTypeSelectionConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Convertiert abhängig von <paramref name="value"/> in einen Wert/null.
        /// </summary>
        /// <param name="value">Der zu konvertierende Wert.</param>
        /// <param name="targetType">Ziel-Type.</param>
        /// <param name="parameter">Optionaler Parameter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>Den Wert oder null.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Lets a selector bind to a mixed value: only enum entries are passed on, so free
            // values show no selection.
            return value is EnumDefinition.EnumEntry ? value : null;
        }

        /// <summary>
        /// Convertiert <paramref name="value"/> wieder zurück.
        /// </summary>
        /// <param name="value">Der im Converter umzuwandelnde Wert.</param>
        /// <param name="targetType">Ziel-Type.</param>
        /// <param name="parameter">Opt. Parameter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>Den zurück umzuwandelnden Wert.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Values go back unchanged, even ones that Convert mapped to null.
            return value;
        }

        #endregion //IValueConverter Members
    }
}
