using System;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    /// <summary>
    /// Interface for all FTL-Languageobjects wich are redefinable.
    /// </summary>
    public interface IFTLRedefinable
    {
        /// <summary>
        /// Gets or sets a type
        /// </summary>
        FTLType this[String entityName] { get; set; }
    }
}
