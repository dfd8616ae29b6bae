/*
 * Declares read-only status flags for template-bound objects, plus a translation container, the
 * only member with a setter.
 */
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    public interface ITemplateUserBase
    {
        bool HasWarnings { get; }

        bool IsValid { get; }

        bool Locked { get; }

        bool IsUserWriteable { get; }

        bool IsUserReadable { get; }

        bool IsNotWrittenToDeviceDirty { get; }

        bool IsEditedByUser { get; }

        /// <summary>
        /// Having a setter means the translation source can be assigned from outside the
        /// implementing object.
        /// </summary>
        ITranslationContainer TranslationContainer { get; set; }
    }
}
