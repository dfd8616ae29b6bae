using System;
using System.ComponentModel;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Services.InternetUpdate
{
    /// <summary>
    /// Common part of the frame and device firmware internet update managers: opens the update view by name
    /// (SystemInstances.ViewFactory), keeps the result flags of the last check and decides from the settings
    /// InternetUpdateState (AlwaysOn/Automatic/AlwaysOff) and InternetUpdateInterval (days) whether an automatic
    /// check is due, using the date of the last check stored under the given key.
    /// </summary>
    public abstract class InternetUpdateManagerBase : IModel
    {
        private readonly string lastUpdateCheckKey;

        protected InternetUpdateManagerBase(string viewName, IEditorServiceProvider serviceProvider, string lastUpdateCheckKey)
        {
            ServiceProvider = serviceProvider;
            this.lastUpdateCheckKey = lastUpdateCheckKey;
            View = SystemInstances.ViewFactory.Create(viewName, this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IView View { get; private set; }

        public string Text { get; protected set; }

        public IEditorServiceProvider ServiceProvider { get; private set; }

        public bool UpdateAvailable { get; protected set; }
        public bool UpdateCheckExecuted { get; protected set; }
        public bool ErrorOnUpdateCheck { get; protected set; }
        public string LastError { get; protected set; }

        /// <summary>Set by AutoUpdateCheck: true when an automatic check is due now.</summary>
        protected bool AutoUpdatePending { get; private set; }

        public virtual void AutoUpdateCheck()
        {
            AutoUpdatePending = false;
            string state = GetSettingString(Definitions.KeyInternetUpdateState);
            if (state == Definitions.EnumAlwaysAutomaticNever.AlwaysOff.ToString())
                return;
            if (state == Definitions.EnumAlwaysAutomaticNever.AlwaysOn.ToString())
            {
                AutoUpdatePending = true;
                return;
            }
            int intervalDays = 0;
            if (Settings.Contains(Definitions.KeyInternetUpdateInterval))
                intervalDays = Settings.Get(Definitions.KeyInternetUpdateInterval).GetIntValue();
            AutoUpdatePending = DateTime.Now >= GetLastUpdateCheckDate().AddDays(intervalDays);
        }

        public DateTime GetLastUpdateCheckDate()
        {
            DateTime date;
            string value = GetSettingString(lastUpdateCheckKey);
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        protected void SetLastUpdateCheckDate(DateTime date)
        {
            if (!Settings.Contains(lastUpdateCheckKey))
                Settings.Add(new Setting(lastUpdateCheckKey, typeof(string), true));
            Settings.Get(lastUpdateCheckKey).SetValue(date.ToString("s", CultureInfo.InvariantCulture));
        }

        private static string GetSettingString(string key)
        {
            return Settings.Contains(key) ? Settings.Get(key).GetStringValue() : null;
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
    }
}
