/*
 * Declares a holder exposing a current Translation, a culture setter and change notifications.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Zallevia.Tool.Drives.Localisation
{
    public interface ITranslationContainer : INotifyPropertyChanged
    {
        Translation Current { get; }
        void SetCulture(CultureInfo culture);
        /// <summary>
        /// Declared separately from the PropertyChanged event, which this interface also inherits.
        /// </summary>
        event EventHandler CurrentChanged;
        
    }


}
