using Zallevia.Plugin.Contract.Metadata;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;


namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Class implementing helper functions for the tool management related to resolving strings and icons from
    /// the manifest data provided by the tool.
    /// </summary>
    public static class ToolHelper
    {
        #region private Data
        /// <summary>
        /// The logger is named after the declaring type, found by reflection.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Handlers are held through a WeakMulticastDelegate, so subscribing does not by itself
        /// keep the subscriber alive.
        /// </summary>
        private static WeakMulticastDelegate _toolDied;
        #endregion

        #region Public Events

        /// <summary>
        /// Event to be fired when a tool died.
        /// </summary>
        public static event EventHandler<ToolDiedEventArgs> ToolDied
        {
            add { _toolDied = WeakMulticastDelegate.Combine(_toolDied, value); }
            remove { _toolDied = WeakMulticastDelegate.Remove(_toolDied, value); }
        }


        internal static void RaiseToolDied(object sender, ToolDiedEventArgs args)
        {
            // Does nothing when there are no subscribers.
            _toolDied?.Invoke(sender, args);
        }
        #endregion


        /// <summary>
        /// The field names match the JSON keys lang and text so Json.NET can bind them.
        /// </summary>
        private struct LocalizableDescription
        {
            public string lang;
            public string text;
        }

        private struct LocalizableDescriptions
        {
            public LocalizableDescription[] descriptions;
        }


        /// <summary>
        /// Returns a UI language specific string.
        /// </summary>
        /// <param name="jsonLocalizableData">A string that is either already something to show to a user (should be starting
        /// with anything but { because it's no a JSon object then) or a JSON object. Should be formatted like:
        /// 
        ///     {"descriptions": [{"lang":"de", "text":"Wenn wir das lesen, hat's funktioniert!"},{"lang":"en","text":"It worked!"}]}
        ///     
        /// </param>
        /// <returns>The text in the UI language, the default text or an error text.</returns>
        public static string GetLocalizedString(string jsonLocalizableData)
        {
            // Null, empty and plain non-JSON text come back unchanged; only text starting with '{'
            // is parsed.
            if (string.IsNullOrEmpty(jsonLocalizableData) || jsonLocalizableData[0] != '{')
            {
                return jsonLocalizableData;
            }

            // This message is returned when no entry matches the UI language and no entry has an
            // empty language.
            string ret = "Localizing error: \"" + jsonLocalizableData + "\" had no default language!";

            // Parse errors are thrown from here, because this call is outside the try block.
            LocalizableDescriptions loc = JsonConvert.DeserializeObject<LocalizableDescriptions>(jsonLocalizableData);

            try
            {
                foreach (var description in loc.descriptions)
                {
                    // An entry with a blank language is the default text; if several exist, the
                    // last one wins.
                    if (String.IsNullOrWhiteSpace(description.lang))
                    {
                        ret = description.text;
                    }

                    // The first entry whose language matches the two-letter UI language wins,
                    // compared in lower case; for example "EN" matches an English UI.
                    if (description.lang != null && description.lang.ToLower() == CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                    {
                        return description.text;
                    }
                }
            }
            catch (Exception e)
            {
                // A missing descriptions array throws while being enumerated and ends up here.
                ret = "Localizing error: \"" + jsonLocalizableData + "\" threw exception:" + e.Message;
            }

            return ret;
        }

        #region Constants
        /// <summary>
        /// Key for the metadata icon in the tool json file.
        /// </summary>
        public const string ToolIcon_V0_1 = "ToolIcon_V0.1";

        /// <summary>
        /// Key for the metadata major compatibility in the tool json file.
        /// </summary>
        public const string MajorCompatibility_V2 = "MajorCompatibility_V2";

        /// <summary>
        /// Key for the metadata description in the tool json file.
        /// </summary>
        public const string ToolDescription = "ToolDescription";

        /// <summary>
        /// Key for the metadata release notes in the tool json file.
        /// </summary>
        public const string ReleaseNotes = "ReleaseNotes";

        /// <summary>
        /// Key for the metadata product image in tool json file.
        /// </summary>
        public const string ToolImage_V0_1 = "ToolImage_V0.1";

        /// <summary>
        /// Key for the metadata product images in tool json file.
        /// </summary>
        public const string ToolImage_V0_2 = "ToolImage_V0.2";

        /// <summary>
        /// Key for the metadata compatibility in device tool json file.
        /// </summary>
        public const string Compatibility = "Compatibility";

        #endregion

        #region Default values
        /// <summary>
        /// Stays null if the embedded resource is missing, so GetIcon can then return null.
        /// </summary>
        private static readonly byte[] _defaultIcon; 
        #endregion

        #region c'tor
        // static constructor is used to get other static data first declared before using this class!
        static ToolHelper()
        {
            // Read default icon.
            using (Stream resourceStream = Assembly.GetAssembly(typeof(ToolManager)).GetManifestResourceStream("Zallevia.ToolManagement.Resources.tool.png"))
            {
                // A missing resource is not an error; the default icon is just left unset.
                if (resourceStream != null)
                {
                    using (var ms = new MemoryStream())
                    { 
                        resourceStream.CopyTo(ms);

                        _defaultIcon = ms.ToArray();
                    }

                    resourceStream.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the icon of this tool, if there's no icon it returns a default icon by the PluginManager, never NULL!
        /// </summary>
        /// <param name="token">Token of the tool.</param>
        /// <returns>Returns the icon data.</returns>
        public static byte[] GetIcon(this IToolToken token)
        {
            byte[] ret = null;
            // Invalid base64 is logged and the default icon is used instead.
            if (token.Manifest.Metadata.ContainsKey(ToolIcon_V0_1))
            {
                try
                {
                    ret = Convert.FromBase64String(token.Manifest.Metadata[ToolIcon_V0_1]);
                }
                catch (FormatException e)
                {
                    _log.Error(e);
                }
            }

            return ret ?? _defaultIcon;
        }

        /// <summary>
        /// Resolves major tool manager version of the tool version.
        /// </summary>
        /// <param name="token">Token of the tool.</param>
        /// <returns>Returns incompatibility note or <c>null</c> if the tool is compatible.</returns>
        public static string GetIncompatibilityNote(this IToolToken token)
        {
            // Only the major version of this assembly matters, with the minor set to 0; for
            // example 3.4.1 becomes 3.0.
            var toolManagerVersion = new Version(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major, 0);
            // Tools that do not declare a version are treated as requiring 1.0.
            var reqVersion = new Version(1, 0);
            if (token.Manifest.Metadata.ContainsKey(MajorCompatibility_V2))
            {
                // A value that is not a number throws here; this method has no try block.
                reqVersion = new Version(Convert.ToInt32(token.Manifest.Metadata[MajorCompatibility_V2]), 0);
            }

            // The minor-version is just advanced when something changes to the documented interface, fixes that change references
            // doesn't have to change this.
            // The major version is advanced when something is added to the interface.
            if (reqVersion < toolManagerVersion)
            {
                return string.Format("Tool '{0}' with given tool guid {1} is only compatible with {2}. At least {3} is required!", token.Manifest.Id, token.Manifest.ToolGuid, reqVersion, toolManagerVersion);
            }

            return null;
        }

        /// <summary>
        /// Returns the <see cref="ProductImage"/> of the device tool that could be used for showing in the GUI, never NULL!
        /// </summary>
        /// <param name="token">Token of the tool.</param>
        /// <returns>Returns the product images.</returns>
        public static IEnumerable<ProductImage> GetProductImages(this IToolToken token)
        {
            var list = new List<ProductImage>();

            // The single-image key and the multi-image key are read independently, and images from
            // both are returned.
            if (token.Manifest.Metadata.TryGetValue(ToolImage_V0_1, out string productImages_v0_1))
            {
                try
                {
                    // A corrupt entry is logged and skipped, so the remaining images are still
                    // returned.
                    list.Add(new ProductImage(productImages_v0_1));
                }
                catch (Exception e)
                {
                    _log.Error(e);
                }
            }
            if (token.Manifest.Metadata.TryGetValue(ToolImage_V0_2, out string productImages_v0_2))
            {
                try
                {
                    // This template only gives the anonymous type its shape: an array of objects
                    // with partnr and base64image.
                    var settings = new[] { new { partnr = "", base64image = "" } };
                    var deserialized = JsonConvert.DeserializeAnonymousType(productImages_v0_2, settings);
                    // One bad image makes the whole batch from this key fail, and the exception is
                    // logged.
                    list.AddRange(deserialized.Select(a => new ProductImage(a.partnr, a.base64image)));
                }
                catch (Exception e)
                {
                    _log.Error(e);
                }
            }

            // The result is always an array, empty when no image could be read.
            return list.ToArray();
        }


        /// <summary>
        /// Returns the description of the tool, in the language corresponding to the UI language, maybe empty if not given.
        /// </summary>
        /// <param name="token">Token of the tool.</param>
        /// <returns>Returns a description data, may be empty but never null.</returns>
        public static string GetDescription(this IToolToken token)
        {
            if (!token.Manifest.Metadata.ContainsKey(ToolDescription))
            {
                // A missing key gives an empty string, so the result is not null.
                return "";
            }
            return GetLocalizedString(token.Manifest.Metadata[ToolDescription]);
        }

        /// <summary>
        /// Returns the release notes of the tool, in the language corresponding to the UI language, maybe empty if not given.
        /// </summary>
        /// <param name="token">Token of the tool.</param>
        /// <returns>Returns a release notes data, may be empty but never null.</returns>
        public static string GetReleaseNotes(this IToolToken token)
        {
            if (!token.Manifest.Metadata.ContainsKey(ReleaseNotes))
            {
                return "";
            }
            // A missing key gives an empty string; a present value goes through the same
            // localization as the description.
            return GetLocalizedString(token.Manifest.Metadata[ReleaseNotes]);
        }
    }
}
