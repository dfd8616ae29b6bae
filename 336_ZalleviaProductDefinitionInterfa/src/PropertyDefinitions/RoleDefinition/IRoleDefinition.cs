/*
 * A role definition is identified by a serialization key string, and IUInt32IdBasedRoleDefinition
 * extends it with an unsigned 32-bit numeric id.
 */
namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition
{
    public interface IRoleDefinition : IPropertyDefinition
    {
        #region public Properties

        string SerializeKey { get; }

        #endregion
    }

    public interface IUInt32IdBasedRoleDefinition : IRoleDefinition
    {
        #region public Properties

        uint Id { get; }

        #endregion
    }
}
