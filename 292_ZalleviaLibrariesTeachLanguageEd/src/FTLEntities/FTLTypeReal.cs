/*
 * Defines the built-in REAL type with System scope, the name prefix realV and a basic
 * initialisation value of 0.0, returned unchanged by InitializationValue.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    class FTLTypeReal : FTLTypeBase
    {
        public override FTLInitialisationElement InitializationValue
        {
            get
            {

                return initalisationValue;
            }
        }

        public FTLTypeReal()
            : base("REAL", FTLEntity.Scopes.System, 0)
        {
            prefix = "realV";
            initalisationValue = new FTLInitialisationBasic("0.0", this);
        }
    }
}
