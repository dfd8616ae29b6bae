/*
 * Extends the entity base with what every type needs: a prefix, an unknown flag, an initial value
 * and an indexer that looks up a type by name. The unknown-type subclass sits in System scope with
 * no surrounding type, has no initial value, returns null from every lookup and ignores
 * assignments.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    public abstract class FTLType : FTLEntity, IFTLRedefinable
    {
        protected string prefix;
        protected bool unknown;

        public abstract FTLInitialisationElement InitializationValue { get; }
        public abstract FTLType this[string typeName]
        {
            get;
            set;
        }
        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }
        protected FTLType(string name, FTLTypeStructured surroundingType, Scopes scope, int lineNumber) :
            base(name, surroundingType, scope, lineNumber)
        {
        }
        public virtual int GetChecksum()
        {
            // Joins the name with the flag's text, so a type named Int with the flag false hashes
            // the string "Intfalse".
            var sum = Name + unknown;
            return sum.GetHashCode();
        }
    }

    // FTLTypeUnknown is used to be able to identify definitions/declarations of new types
    internal class FTLTypeUnknown : FTLType
    {
        public override FTLInitialisationElement InitializationValue
        {
            get
            {
                return null;
            }
        }

        public FTLTypeUnknown(string name, int lineNumber)
            : base(name, null, Scopes.System, lineNumber)
        {
        }

        public override FTLType this[string entityName]
        {
            get
            {
                return null;
            }
            // Assignments are discarded, so reading back any name still returns null.
            set { }
        }
    }
}
