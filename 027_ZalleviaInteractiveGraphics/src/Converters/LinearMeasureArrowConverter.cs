using Zallevia.InteractiveGraphics.AxisSlider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.InteractiveGraphics.Converters
{
    /// <summary>
    /// Lineare Skaliertechnik-Convertierungsmethoden.
    /// </summary>
    public class LinearMeasureArrowConverter : IMultiValueConverter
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
            // Needs at least the thumb being placed and the collection of all thumbs; with fewer
            // values the binding gets null, which WPF treats as no value.
            if (values == null || values.Length < 2)
            {
                return null;
            }

            // Any other shape, including DependencyProperty.UnsetValue while a source binding is
            // still unresolved, also yields null instead of throwing.
            if (!(values[0] is ThumbItem) || !(values[1] is IEnumerable<ThumbItem>))
            {
                return null;
            }

            var item = values[0] as ThumbItem;
            // The collection is materialized once so each lookup below walks a stable list.
            var thumbItemsPassedIn = (values[1] as IEnumerable<ThumbItem>).ToList();

            // find the item that references this item            
            ThumbItem referenceThumbItem = null;

            // The reference chain is Scala to Extrema, Extrema to Distance, and Distance to the
            // first Distance thumb, which may be the item itself.
            if (item?.ThumbItemReferenceType == ThumbItemReferenceType.RefereScala)
            {
                // Only the first matching thumb is used; further thumbs of the same reference type
                // are ignored.
                referenceThumbItem = thumbItemsPassedIn?.Where(other => other.ThumbItemReferenceType == ThumbItemReferenceType.RefereExtrema).FirstOrDefault();
            }
            else if (item?.ThumbItemReferenceType == ThumbItemReferenceType.RefereExtrema)
            {
                referenceThumbItem = thumbItemsPassedIn?.Where(other => other.ThumbItemReferenceType == ThumbItemReferenceType.RefereDistance).FirstOrDefault();
            }
            else if (item?.ThumbItemReferenceType == ThumbItemReferenceType.RefereDistance)
            {
                referenceThumbItem = thumbItemsPassedIn?.Where(other => other.ThumbItemReferenceType == ThumbItemReferenceType.RefereDistance).FirstOrDefault();
            }

            // With no matching reference thumb an all-zero Thickness is returned, not null, so the
            // arrow falls back to the container origin.
            Thickness returnedMargin = new Thickness();
            if (referenceThumbItem != null)
            {
                // The arrow is shifted 10 to the right of the reference thumb and 7 up from its
                // bottom, e.g. a reference margin (100,0,50,20) gives (110,0,60,13).
                returnedMargin.Left = referenceThumbItem.Margin.Left + 10.0;
                returnedMargin.Top = referenceThumbItem.Margin.Top;
                returnedMargin.Right = referenceThumbItem.Margin.Right + 10.0;
                returnedMargin.Bottom = referenceThumbItem.Margin.Bottom - 7.0;
            }

            return returnedMargin;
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
