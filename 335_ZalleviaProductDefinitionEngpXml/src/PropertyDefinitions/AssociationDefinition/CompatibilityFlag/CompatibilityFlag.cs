/*
 * Immutable compatibility flag holding an id, a key, a data type definition and a raw object
 * value, all set once in the constructor. Equality and hash code both depend only on Key, so flags
 * that differ in id, type or value still compare equal when their keys match.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag
{
    [SuppressMessage("Design", "CA1852:Seal internal types")]
    internal class CompatibilityFlag : ObservableBase, ICompatibilityFlag
    {
        public CompatibilityFlag(uint id, string key, IDataTypeDefinition dataTypeDefinition, object objectValue)
        {
            Id = id;
            Key = key;
            DataTypeDefinition = dataTypeDefinition;
            ObjectValue = objectValue;
        }

        public uint Id { get; }

        public object ObjectValue { get; }

        public string Key { get; }

        public IDataTypeDefinition DataTypeDefinition { get; }

        /// <summary>
        /// A null other, or one that isn't an ICompatibilityFlag, yields a null key, which differs
        /// from any non-null Key and so returns false.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            if (Key != (other as ICompatibilityFlag)?.Key)
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Key);
        }
    }
}
