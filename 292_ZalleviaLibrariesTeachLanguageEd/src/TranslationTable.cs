using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// The TranslationTable class translates editor strings into different languages.
    /// </summary>
    public class TranslationTable
    {
        private Hashtable transTable;
        private ArrayList translationLanguages;
        private String usedLanguage;

        /// <summary>
        /// Initializes a new instance of the <see cref="TranslationTable"/> class.
        /// </summary>
        public TranslationTable()
        {
            transTable = new Hashtable();
            translationLanguages = new ArrayList();
            usedLanguage = String.Empty;
        }

        /// <summary>
        /// Loads the translation XML.
        /// </summary>
        /// <param name="stream">The file <see cref="Stream"/>, which contains the defined translations.
        /// The translation is stored in a xml file, which looks like:
        /// <code>
        /// &lt;?xml version=&quot;1.0&quot; encoding=&quot;UTF-8&quot;?&gt;
        /// &lt;Translation&gt;
        ///    &lt;Item Key=&quot;Editor&quot;&gt;
        ///       &lt;Language Text=&quot;Editor&quot; Name=&quot;EN&quot;/&gt;
        ///       &lt;Language Text=&quot;Editor&quot; Name=&quot;DE&quot;/&gt;
        ///    &lt;/Item&gt;
        ///    &lt;Item Key=&quot;File&quot;&gt;
        ///       &lt;Language Text=&quot;File&quot; Name=&quot;EN&quot;/&gt;
        ///       &lt;Language Text=&quot;Datei&quot; Name=&quot;DE&quot;/&gt;
        ///    &lt;/Item&gt;
        /// &lt;/Translation&gt;
        /// </code></param>
        public void LoadTranslationXml(System.IO.Stream stream)
        {
            transTable.Clear();
            translationLanguages.Clear();

            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs are not fetched while loading.
            doc.XmlResolver = null;
            doc.Load(stream);

            XmlNodeList itemElements = doc.GetElementsByTagName("Item");
            foreach (XmlNode item in itemElements)
            {
                // The array is sized by the child count of the item, not by the number of
                // languages. The array grows when a language index is past its end, and text
                // nodes or comments add to the count.
                string[] arr = new string[item.ChildNodes.Count];

                foreach (XmlNode child in item.ChildNodes)
                {
                    // Only children with exactly two attributes are read; all others leave their
                    // slot null, and Translate then falls back to EN.
                    if (child.Attributes != null && child.Attributes.Count == 2)
                    {
                        // check if first attribute is a language name
                        string lang;
                        string langText;

                        // make sure file can contain translations in different orders
                        if (child.Attributes[0].Name.Equals("Name") || child.Attributes[0].Name.Equals("Language"))
                        {
                            // Language codes are upper-cased here and in SetLanguage, so "de" and
                            // "DE" match.
                            lang = child.Attributes[0].Value.ToUpper();
                            langText = child.Attributes[1].Value;
                        }
                        else
                        {
                            // otherwise language is second attribute
                            lang = child.Attributes[1].Value.ToUpper();
                            langText = child.Attributes[0].Value;
                        }

                        // save language if it is not already saved
                        int index;
                        if (translationLanguages.Contains(lang))
                        {
                            index = translationLanguages.IndexOf(lang);
                        }
                        else
                        {
                            translationLanguages.Add(lang);
                            // The index is taken from the order in which languages are first seen
                            // in the file, so each item's array must use that same order.
                            index = translationLanguages.IndexOf(lang);
                        }

                        // create translation array
                        if (index >= arr.Length)
                        {
                            Array.Resize(ref arr, index + 1);
                        }
                        arr[index] = langText;
                    }
                }

                // add translation array to translation hashtable
                transTable.Add(item.Attributes[0].Value, arr);
            }
        }

        /// <summary>
        /// Gets the available languages.
        /// </summary>
        /// <returns>String array of all available languages (two letter ISO language/country names).</returns>
        /// <seealso cref="System.Globalization.CultureInfo"/>
        public string[] GetAvailableLanguages()
        {
            int count = translationLanguages.Count;
            string[] langs = new string[count];

            for (int i = 0; i < count; i++)
            {
                langs[i] = (string)translationLanguages[i];
            }

            return langs;
        }

        /// <summary>
        /// Sets the language.
        /// </summary>
        /// <param name="twoLetterISOLanguageName">Name of the two letter ISO language.
        /// If there is no translation for this language, english (EN) is taken as default.</param>
        /// <seealso cref="System.Globalization.CultureInfo"/>
        public void SetLanguage(String twoLetterISOLanguageName)
        {
            // An unknown language falls back to "EN", even when the file has no EN entries;
            // Translate then returns the key itself.
            if (translationLanguages.Contains(twoLetterISOLanguageName.ToUpper()))
            {
                usedLanguage = twoLetterISOLanguageName.ToUpper();
            }
            else
            {
                usedLanguage = "EN";
            }
        }

        /// <summary>
        /// Translates the specified translation key.
        /// </summary>
        /// <param name="translationKey">The translation key of the editor string which shall be translated.</param>
        /// <returns>Translated string, if <paramref name="translationKey"/> is in TRANSLATIONTABLE, otherwise the
        /// parameter string itself.</returns>
        public String Translate(String translationKey)
        {
            if (translationKey == null)
            {
                return String.Empty;
            }
            // The language stays empty until SetLanguage is called, and until then every key is
            // returned unchanged.
            if (!usedLanguage.Equals(String.Empty))
            {
                int languageIndex = translationLanguages.IndexOf(usedLanguage);
                int enLanguageIndex = translationLanguages.IndexOf("EN");

                Object languageObject = transTable[translationKey];

                if (languageObject != null)
                {
                    string[] translations = (string[])languageObject;

                    //check if language translation exists
                    if (languageIndex >= 0 && languageIndex < translations.Length && translations[languageIndex] != null)
                    {
                        return translations[languageIndex];
                    }
                    //check if standard language translation exists
                    if (enLanguageIndex >= 0 && enLanguageIndex < translations.Length && translations[enLanguageIndex] != null)
                    {
                        return translations[enLanguageIndex];
                    }
                }
            }
            return translationKey;
        }
    }
}
