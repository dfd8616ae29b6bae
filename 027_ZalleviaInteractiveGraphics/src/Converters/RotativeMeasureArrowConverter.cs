using Zallevia.InteractiveGraphics.AxisSlider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.InteractiveGraphics.Converters
{
    /// <summary>
    /// Skaliertechnik-Convertierungsmethoden für Rotativer-Anzeige.
    /// </summary>
    public class RotativeMeasureArrowConverter : IMultiValueConverter
    {

        #region IMultiValueConverter

        /// <summary>
        /// Converts source values to a value for the binding target.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, 
        /// the valid null value is used.
        /// </returns>
        /// <param name="values">
        /// The array of values that the source bindings in the 
        /// <see cref="T:System.Windows.Data.MultiBinding" /> produce. 
        /// The value <see cref="F:System.Windows.DependencyProperty.UnsetValue" /> 
        /// indicates that the source binding has no value to provide 
        /// for conversion.
        /// </param>
        /// <param name="targetType">
        /// The type of the binding target property.
        /// </param>
        /// <param name="parameter">
        /// The converter parameter to use.
        /// </param>
        /// <param name="culture">
        /// The culture to use in the converter.
        /// </param>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Same input contract as the linear arrow converter: the thumb first, then all thumbs.
            if (values == null || values.Length < 2)
            {
                return null;
            }

            // Unresolved bindings (UnsetValue) or wrong types give null.
            if (!(values[0] is ThumbItem) || !(values[1] is IEnumerable<ThumbItem>))
            {
                return null;
            }

            var item = values[0] as ThumbItem;
            var thumbItemsPassedIn = (values[1] as IEnumerable<ThumbItem>).ToList();

            // find the item that references this item            
            ThumbItem referenceThumbItem = null;
            // Returns a boxed double, the reference thumb's bottom margin plus a fixed offset,
            // rather than a Thickness.
            var distanceHeight = 0.0;

            // Chain matches the linear converter: Scala uses Extrema, Extrema uses Distance,
            // Distance uses the first Distance thumb.
            if (item?.ThumbItemReferenceType == ThumbItemReferenceType.RefereScala)
            {
                referenceThumbItem = thumbItemsPassedIn?.Where(other => other.ThumbItemReferenceType == ThumbItemReferenceType.RefereExtrema).FirstOrDefault();
                if (referenceThumbItem != null)
                {
                    // Scala arrows sit 350 beyond the reference bottom, e.g. bottom 20 gives 370;
                    // the other types use 290.
                    return distanceHeight = referenceThumbItem.Margin.Bottom + 350.0;
                }
            }
            else if (item?.ThumbItemReferenceType == ThumbItemReferenceType.RefereExtrema)
            {
                referenceThumbItem = thumbItemsPassedIn?.Where(other => other.ThumbItemReferenceType == ThumbItemReferenceType.RefereDistance).FirstOrDefault();
                if (referenceThumbItem != null)
                {
                    return distanceHeight = referenceThumbItem.Margin.Bottom + 290.0;
                }
            }
            else if (item?.ThumbItemReferenceType == ThumbItemReferenceType.RefereDistance)
            {
                referenceThumbItem = thumbItemsPassedIn?.Where(other => other.ThumbItemReferenceType == ThumbItemReferenceType.RefereDistance).FirstOrDefault();
                if (referenceThumbItem != null)
                {
                    return distanceHeight = referenceThumbItem.Margin.Bottom + 290.0;
                }
            }

            // No reference thumb found, or an unknown reference type, gives null.
            return null;
        }



        /// <summary>
        /// Converts a binding target value to the source binding values.
        /// </summary>
        /// <returns>
        /// An array of values that have been converted from the 
        /// target value back to the source values
        /// </returns>
        /// <param name="value">The value that the binding target produces.</param>
        /// <param name="targetTypes">The array of types to convert to. 
        /// The array length indicates the number and types of values 
        /// that are suggested for the method to return.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion

    }
}
