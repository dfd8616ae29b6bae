using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition
{
    public class IoddRoleDefinition : ObservableBase, IRoleDefinition
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="IoddRoleDefinition"/> class.
        /// </summary>
        /// <param name="role">The role of the definition.</param>
        public IoddRoleDefinition(IoddRole role)
        {
            Role = role;
        }

        #endregion

        #region Public Properties..

        /// <summary>
        /// Gets the role of the role definition.
        /// </summary>
        public IoddRole Role { get; }

        #endregion

        #region IRoleDefinition

        /// <summary>
        /// Gets the unqiue serialization key for the <see cref="IRoleDefinition"/>.
        /// </summary>
        public string SerializeKey => $"{Role}";

        #endregion

        #region IEquatable<IPropertyDefinition>, IEquatable<object>

        public bool Equals(IPropertyDefinition other) => Role == (other as IoddRoleDefinition)?.Role;

        public override bool Equals(object obj) => obj is IPropertyDefinition propertyDefinition 
                                                && Equals(propertyDefinition);

        public override int GetHashCode() => HashCode.Combine(Role);

        public override string ToString() => $"{Role}";

        #endregion
    }
}
