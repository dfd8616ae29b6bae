/*
 * Holds what a module depends on: the list of modules it needs and a mechanic backplane value.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Dependencies
    {
        #region Constructors and Destructors

        /// <summary>
        /// Each ModuleDependency pairs a module code with a PlaceInApSystem. The list is stored as
        /// passed and may be null.
        /// </summary>
        public Dependencies(MechanicBackplane mechanicBackplane, IReadOnlyList<ModuleDependency> modulesNeeded)
        {
            ModulesNeeded = modulesNeeded;
            MechanicBackplane = mechanicBackplane;
        }

        #endregion

        #region Public Properties

        public IReadOnlyList<ModuleDependency> ModulesNeeded { get; }
        public MechanicBackplane MechanicBackplane { get; }

        #endregion
    }
}
