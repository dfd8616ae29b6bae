namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// Describes a device that can be used on a drive commissioning wizard.
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Gets the ident code.
        /// </summary>
        string IdentCode { get; }

        /// <summary>
        /// Gets the part number.
        /// </summary>
        string PartNumber { get; }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        int Id { get; }
    }
}
