using System.Diagnostics.CodeAnalysis;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    [ExcludeFromCodeCoverage]
    class FTLTypeAny : FTLTypeBase
    {
        public override FTLInitialisationElement InitializationValue
        {
            get
            {
                // Returns the same element instance on every read, whereas FTLTypeArray builds a
                // new one on each access.
                return initalisationValue;
            }
        }

        public FTLTypeAny() : base("ANY", Scopes.System, 0)
        {
            prefix = "abstract";
            initalisationValue  = new FTLInitialisationBasic(string.Empty,this);
        }
    }
}
