/*
 * Names a needed module by its module code, together with a PlaceInApSystem value.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ModuleDependency
    {
        #region Constructors and Destructors

        /// <summary>
        /// PlaceInApSystem carries its own enum data type id, so reading its value needs the
        /// matching EnumDataTypeDefinition from Metadata.
        /// </summary>
        public ModuleDependency(int moduleCode, PlaceInApSystem placeInApSystem)
        {
            ModuleCode = moduleCode;
            PlaceInApSystem = placeInApSystem;
        }

        #endregion

        #region Public Properties

        public int ModuleCode { get; }
        public PlaceInApSystem PlaceInApSystem { get; }

        #endregion
    }
}
