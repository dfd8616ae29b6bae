/*
 * Table of localized strings in which several entries can share an id, one per language. Get picks
 * the best match for a requested language, falling back to a language-neutral entry. Set updates
 * an entry that matches both id and language, or appends a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class StringDataTable
    {
        public List<StringData> Items { get; } = new List<StringData>();

        /// <summary>
        /// A null language returns the first entry with the id. Otherwise an exact match wins, then
        /// the last entry with a null language, then the first entry with the id, and null if the
        /// id is absent. Example: entries (id, en) and (id, null) asked for "de" give the null one.
        /// </summary>
        public StringData Get(Guid id, string language = null)
        {
            StringData match = null;
            StringData fallback = null;
            foreach (var item in Items.Where(s => s.Id == id))
            {
                if (language == null || item.Language == language)
                {
                    return item;
                }

                if (match == null)
                {
                    match = item;
                }

                if (item.Language == null)
                {
                    fallback = item;
                }
            }

            return fallback ?? match;
        }

        /// <summary>
        /// Updates the entry with the same id and exact language, or else appends one, so Set(id,
        /// "x") and Set(id, "x", "en") create two separate entries.
        /// </summary>
        public void Set(Guid id, string value, string language = null)
        {
            var match = Items.FirstOrDefault(i => i.Id == id && i.Language == language);
            if (match != null)
            {
                match.Value = value;
                return;
            }

            Items.Add(new StringData(id)
            {
                Value = value,
                Language = language
            });
        }
    }
}
