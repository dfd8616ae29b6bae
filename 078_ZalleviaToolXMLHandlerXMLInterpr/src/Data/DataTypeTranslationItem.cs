/*
 * Holds a data type's identifier and translated name, and optionally a nested list of items of the
 * same type for its enum entries.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class DataTypeTranslationItem
    {
        public DataTypeTranslationItem(string identifier,
            string name)
        {
            Identifier = identifier;
            Name = name;
        }

        /// <summary>
        /// Chains to the two-argument constructor, so identifier and name are always set the same
        /// way.
        /// </summary>
        public DataTypeTranslationItem(string identifier,
            string name,
            List<DataTypeTranslationItem> enumsList)
            : this(identifier, name)
        {
            EnumsList = enumsList;
        }

        /// <summary>
        /// Null when the two-argument constructor is used.
        /// </summary>
        public List<DataTypeTranslationItem> EnumsList { get; }

        public string Identifier { get; }
        public string Name { get; }
    }
}
