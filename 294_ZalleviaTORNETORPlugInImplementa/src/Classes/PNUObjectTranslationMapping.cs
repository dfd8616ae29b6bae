/*
 * Maps a pnu and sub-index pair to a translation key in a hashtable that subclasses fill through
 * AddMapping, and lookups fall back to sub-index 1.
 */
using System;
using System.Collections;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class PNUObjectTranslationMapping
    {
        readonly Hashtable mapping = new Hashtable();

        protected void AddMapping(int pnu, int subIndex, string translationKey)
        {
            string key = GetKey(pnu, subIndex);
            // Registering the same pair twice throws, because Hashtable.Add rejects duplicate
            // keys.
            mapping.Add(key, translationKey);
        }

        public string GetTranslationKey(int pnu, int subIndex)
        {
            string key = GetKey(pnu, subIndex);
            if (mapping.Contains(key))
            {
                return (string) mapping[key];
            }

            key = GetKey(pnu, 1);
            // If neither key is present, the hashtable indexer yields null.
            return (string)mapping[key];
        }


        static string GetKey(int pnu, int subIndex)
        {
            return string.Format("{0}:{1}", pnu, subIndex);
        }

    }
}
