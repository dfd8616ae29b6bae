/*
 * Describes a reinitialization group by numeric id, type and name, with ReInitTypes offering
 * string constants for the type.
 */
namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition
{
    public interface IReInitGroupDefinition : IPropertyDefinition
    {
        #region public Properties

        uint Id { get; }

        /// <summary>
        /// A plain string rather than an enum, so values other than the ReInitTypes constants are
        /// not ruled out by the type system.
        /// </summary>
        string Type { get; }

        string Name { get; }

        #endregion
    }

    public static class ReInitTypes
    {
        #region public  Constants

        public const string StoreOnDevice = "StoreOnDevice";
        public const string Reboot        = "Reboot";
        public const string DefaultReInit = "DefaultReInit";

        #endregion
    }
}
