/*
 * Defines the built-in BOOL type with System scope, the name prefix boolV and a basic
 * initialisation value of FALSE, which InitializationValue returns unchanged.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    class FTLTypeBool : FTLTypeBase
    {
        public override FTLInitialisationElement InitializationValue
        {
            get
            {

                return initalisationValue;
            }
        }

        public FTLTypeBool()
            : base("BOOL", FTLEntity.Scopes.System, 0)
        {
            this.prefix = "boolV";
            this.initalisationValue = new FTLInitialisationBasic("FALSE",this);
        }
    }
}
