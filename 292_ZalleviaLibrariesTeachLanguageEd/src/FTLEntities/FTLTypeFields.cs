/*
 * Abstract base for field-holding types that passes an optional surrounding structured type on to
 * FTLType. Its own indexer throws NotImplementedException for both get and set; FTLTypeArray
 * overrides it.
 */
using System;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    public abstract class FTLTypeFields : FTLType
    {
        protected FTLTypeFields(string name, FTLTypeStructured surroundingType, Scopes scope, int lineNumber) : base(name, surroundingType, scope, lineNumber)
        {
        }

        public override FTLType this[string typeName]
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
    }
}
