/*
 * Holds a diagnosis identifier, name and description together with its list of diagnosis info
 * items, all set once in the constructor.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class DiagnosisTranslationItem
    {
        public DiagnosisTranslationItem(string identifier, string name, string description,
            List<DiagnosisInfoTranslationItem> diagnosisInfoTranslationItems)
        {
            Identifier = identifier;
            Name = name;
            Description = description;
            DiagnosisInfoTranslationItems = diagnosisInfoTranslationItems;
        }

        public string Identifier { get; }
        public string Name { get; }
        public string Description { get; }

        /// <summary>
        /// Stored as the passed reference, so the caller's list and this property are the same
        /// object.
        /// </summary>
        public List<DiagnosisInfoTranslationItem> DiagnosisInfoTranslationItems { get; }
    }
}
