/*
 * Pairs a ParameterIdentifier with a name and gives value equality over both fields, so instances
 * can serve as dictionary keys or be compared in sets.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public class ParameterContainer
    {
        public ParameterContainer(ParameterIdentifier parameterIdentifier, string name)
        {
            ParameterIdentifier = parameterIdentifier;
            Name = name;
        }

        public ParameterIdentifier ParameterIdentifier { get; }

        public string Name { get; }

        public override bool Equals(object obj)
        {
            // Both fields must match: the identifier through Object.Equals, which handles nulls,
            // and the name by ordinal string equality.
            return obj is ParameterContainer container &&
                   System.Object.Equals(ParameterIdentifier, container.ParameterIdentifier) &&
                   System.String.Equals(Name, container.Name);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null field adds 0, and unchecked lets the multiply wrap instead of throwing;
                // for example, an identifier hash h with a null name gives h*397. Equal instances
                // give equal hashes because both methods use the same two fields.
                return ((ParameterIdentifier != null ? ParameterIdentifier.GetHashCode() : 0) * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            }
        }
    }
}
