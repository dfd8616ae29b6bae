/*
 * Serves physical quantity definitions by numeric id and role definitions by role from two lookups
 * passed in at construction. The getters return the single match for a key, and the role
 * definitions can also be listed as a whole.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.IoddHandling
{
    internal class IoddInterpretedObjectProvider
    {
        private readonly ILookup<uint, IPhysicalQuantityDefinition> _physicalQuantityDefinitionLookup;
        private readonly ILookup<IoddRole, IoddRoleDefinition> _roleDefinitionLookup;

        public IoddInterpretedObjectProvider(ILookup<uint, IPhysicalQuantityDefinition> physicalQuantityDefinitionLookup, ILookup<IoddRole, IoddRoleDefinition> roleDefinitionLookup)
        {
            _physicalQuantityDefinitionLookup = physicalQuantityDefinitionLookup;
            _roleDefinitionLookup = roleDefinitionLookup;
        }

        public IPhysicalQuantityDefinition GetPhysicalQuantityDefinition(uint id)
        {
            // An id missing from the lookup yields an empty group, so this returns null. Two
            // definitions under one id throw InvalidOperationException.
            return _physicalQuantityDefinitionLookup[id].SingleOrDefault();
        }

        public IoddRoleDefinition GetRoleDefinition(IoddRole roleId)
        {
            // A missing role returns the type's default. Duplicates throw, as above.
            return _roleDefinitionLookup[roleId].SingleOrDefault();
        }

        public IEnumerable<IoddRoleDefinition> GetRoleDefinitions()
        {
            var query = from list in _roleDefinitionLookup
                from x in list
                select x;

            // Distinct, by default equality, drops a definition that is filed under several roles.
            return query.ToList().Distinct();
        }
    }
}
