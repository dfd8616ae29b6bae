/*
 * Holds one parsed routine parameter: a replaceable type, a modifier of VarIn, Const or None, and
 * an optional flag. Its scope is always Local.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    [ExcludeFromCodeCoverage]
    public class FTLRoutineParameter : FTLEntity,  IFTLRedefinable
    {
        /// <summary>
        /// None is used when neither CONST nor VAR_IN was given; the parser rejects a parameter
        /// that has both.
        /// </summary>
        public enum ParameterModifier
        {
            VarIn,
            Const,
            None
        }

        private FTLType type;
        private readonly ParameterModifier inputModifier;
        private readonly bool isOptional;

        public FTLType Type
        {
            get{ return type; }
            set{ type = value; }
        }

        public ParameterModifier InputModifier
        {
            get { return inputModifier; }
        }

        public bool IsOptional
        {
            get { return isOptional; }
        }

        public FTLRoutineParameter(string name, FTLType type, ParameterModifier inputModifier, bool isOptional, int lineNumber) : base(name, null, Scopes.Local, lineNumber)
        {
            this.type = type;
            this.inputModifier = inputModifier;
            this.isOptional = isOptional;
        }

        /// <summary>
        /// The getter returns the type only when the type's name equals the argument, else null.
        /// The setter ignores the argument and replaces the type outright.
        /// </summary>
        public FTLType this[string parameterName]
        {
            get
            {
                if (parameterName == type.Name)
                {
                    return type;
                }
                return null;
            }
            set
            {
                type = value;
            }
        }
    }
}
