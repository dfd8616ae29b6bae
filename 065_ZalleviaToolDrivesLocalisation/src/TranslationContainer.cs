/*
 * Lazily creates one shared Translation; SetCulture sets its culture, discards the instance and
 * raises both events so listeners reread Current.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Zallevia.Tool.Drives.Localisation
{
    public class TranslationContainer : ITranslationContainer, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so every container shares this instance, and SetCulture on any one resets it for
        /// all.
        /// </summary>
        private static Translation _resources;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler CurrentChanged;

        public TranslationContainer() { }

        public Translation Current
        {
            get
            {
                if (_resources == null)
                {
                    _resources = new Translation();                    
                }
                return _resources;
            }
        }

        public void SetCulture(CultureInfo culture)
        {
            Translation.Culture = culture;
            // Cleared before the events fire, so handlers that read Current get a fresh
            // Translation.
            _resources = null;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Current"));
            CurrentChanged?.Invoke(this, new EventArgs());
        }
    }
}
