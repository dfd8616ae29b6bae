/*
 * Defines the built-in DWORD type with System scope, the name prefix dwordV and a basic
 * initialisation value of 0, returned unchanged by InitializationValue.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    class FTLTypeDWord : FTLTypeBase
    {
        public override FTLInitialisationElement InitializationValue
        {
            get
            {

                return initalisationValue;
            }
        }

        public FTLTypeDWord()
            : base("DWORD", FTLEntity.Scopes.System, 0)
        {
            this.prefix = "dwordV";
            this.initalisationValue = new FTLInitialisationBasic("0",this);
        }
    }
}
