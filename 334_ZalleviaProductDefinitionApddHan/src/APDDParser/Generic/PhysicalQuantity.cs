/*
 * Describes a physical quantity by id and name, with its list of units and a dynamic DependsOn
 * value.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class PhysicalQuantity
    {
        #region Constructors and Destructors

        /// <summary>
        /// DependsOn is dynamic, so its type is known only at run time. PhysicalQuantityId is int,
        /// as is MethodParameter.PhysicalQuantityId, so the two can be matched without conversion.
        /// </summary>
        public PhysicalQuantity(dynamic dependsOn, string name, int physicalQuantityId,
            IReadOnlyList<PhysicalUnit> physicalUnits)
        {
            PhysicalQuantityId = physicalQuantityId;
            Name = name;
            DependsOn = dependsOn;
            PhysicalUnits = physicalUnits;
        }

        #endregion

        #region Public Properties

        public int PhysicalQuantityId { get; }

        public string Name { get; }

        public dynamic DependsOn { get; }

        public IReadOnlyList<PhysicalUnit> PhysicalUnits { get; }

        #endregion
    }
}
