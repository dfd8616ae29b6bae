/*
 * Abstract base for types that hold no nested type references: its indexer returns null and
 * ignores assignments. It also carries a protected initialisation element that subclasses fill, as
 * FTLTypeAny does.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    [ExcludeFromCodeCoverage]
    abstract class FTLTypeBase : FTLType
    {
        /// <summary>
        /// This base never assigns the field; subclasses set it.
        /// </summary>
        protected FTLInitialisationElement initalisationValue;

        protected FTLTypeBase(string name, Scopes scope, int lineNumber) : base(name, null, scope, lineNumber)
        {
        }

        public override FTLType this[string entityName]
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

    }
}
