/*
 * Defines the built-in STRING type with System scope and the name prefix strV; its basic
 * initialisation value is built once in the constructor and returned as is.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    class FTLTypeString : FTLTypeBase
    {
        public override FTLInitialisationElement InitializationValue
        {
            get
            {

                return initalisationValue;
            }
        }

        public FTLTypeString()
            : base("STRING", FTLEntity.Scopes.System, 0)
        {
            prefix = "strV";
            initalisationValue = new FTLInitialisationBasic("", this);
        }
    }
}
