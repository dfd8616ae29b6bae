/*
 * Represents a named alias for another type. Its initialisation value is read from the referred
 * type on every access. Its prefix is copied from the referred type at construction and again
 * whenever the indexer replaces that type.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    [ExcludeFromCodeCoverage]
    class FTLTypeAlias : FTLType
    {
        private FTLType referredType;

        public override FTLInitialisationElement InitializationValue
        {
            get
            {
                return referredType.InitializationValue;
            }
        }

        public FTLType ReferredType
        {
            get
            {
                return referredType;
            }
        }

        public FTLTypeAlias(string name, Scopes scope, FTLType referredType, int lineNumber)
            : base(name, null, scope, lineNumber)
        {
            this.referredType = referredType;
            // The prefix string is copied, so a later prefix change on the referred type is not
            // seen here until the indexer setter runs.
            this.prefix = referredType.Prefix;
        }

        /// <summary>
        /// The getter yields the referred type when its name matches, else null. The setter swaps
        /// the referred type whatever the name is, and needs a non-null value because its Prefix is
        /// read.
        /// </summary>
        public override FTLType this[string entityName]
        {
            get
            {
                if (referredType.Name == entityName)
                {
                    return referredType;
                }
                return null;
            }
            set
            {
                referredType = value;
                prefix = value.Prefix;
            }
        }
    }
}
