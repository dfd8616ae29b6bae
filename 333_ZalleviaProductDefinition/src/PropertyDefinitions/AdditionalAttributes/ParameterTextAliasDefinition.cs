/*
 * Represents a parameter alias made of a single text, with equality and hashing based on that
 * text.
 */
using System.ComponentModel;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterAliasDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public class ParameterTextAliasDefinition : IParameterAliasDefinition
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ParameterTextAliasDefinition(string aliasText)
        {
            this.AliasText = aliasText;
        }

        public string AliasText { get; }

        public bool Equals(IPropertyDefinition other)
        {
            // Two instances are equal when their AliasText strings are equal; the string
            // comparison is ordinal and case-sensitive. A value of another type contributes a null
            // text.
            return Equals((other as ParameterTextAliasDefinition)?.AliasText, this.AliasText);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as IParameterAliasDefinition);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(this.AliasText);
        }

        public override string ToString()
        {
            // Returns the bare alias text, which is exactly what
            // ParameterAliasDefinitionsAttribute prints for each entry.
            return this.AliasText;
        }
    }
}
