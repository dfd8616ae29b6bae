using System;
using System.ComponentModel;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition
{
    /// <summary>
    /// A class which stores extended information for Error Types used in the IODD 
    /// after the ProductDefinitions are built from the ePDs
    /// </summary>
    public class ErrorTypeDefinition : ObservableBase, IErrorTypeDefinition
    {
        public ErrorTypeDefinition(IErrorTypeAddress address, LocalizedString name, LocalizedString description)
        {
            Address = address;
            Name = name;
            Description = description;
        }

        /// <inheritdoc />
        public IErrorTypeAddress Address { get; }

        /// <inheritdoc />
        public LocalizedString Name { get; }

        /// <inheritdoc />
        public LocalizedString Description { get; }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            // Equality rests on Address alone, so two definitions with different names or
            // descriptions but the same address compare equal. Anything that is not an
            // ErrorTypeDefinition gives a null address and matches only when this Address is null
            // too.
            return Equals(Address, (other as ErrorTypeDefinition)?.Address);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Keeps object equality consistent with the IPropertyDefinition overload, so
            // hash-based collections hold one entry per address.
            return obj is ErrorTypeDefinition other && Equals(other);
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes only Address, matching the equality members; adding a field to one without
            // the other breaks dictionary lookups.
            return HashCode.Combine(Address);
        }
    }
}
