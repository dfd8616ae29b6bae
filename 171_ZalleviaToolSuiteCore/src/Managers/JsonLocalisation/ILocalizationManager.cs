using System.Globalization;

namespace Zallevia.ToolSuite.Core.Managers.JsonLocalisation
{
    /// <summary>
    /// Looks up localised strings by key through the translation service.
    /// </summary>
    public interface ILocalizationManager
    {
        /// <summary>
        /// Returns the localization string according to the culture set in UICultureInfo.CurrentUICulture, using the translation service.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string Localize(string key);

        /// <summary>
        /// Returns the localization string according to the specified culture, using the translation service.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        string Localize(string key, CultureInfo cultureInfo);

        /// <summary>
        /// Returns the localization string according to the specified culture, using the translation service.
        /// If there is no entry for the key, the default value is returned. If there is no default value an empty string will be returned.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        string Localize(string key, string defaultValue, CultureInfo cultureInfo);
    }
}
