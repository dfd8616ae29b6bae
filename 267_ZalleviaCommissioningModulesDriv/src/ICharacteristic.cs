namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// A characteristic describes an operataing range of a device.
    /// The characteristic is defined by a polynom.
    /// </summary>
    public interface ICharacteristic
    {
        /// <summary>Gets or sets the description.</summary>
        /// <value>The description.</value>
        string Description { get; set; }

        /// <summary>Gets or sets the formula.</summary>
        /// <value>The formula.</value>
        string Formula { get; set; }

        /// <summary>Gets or sets the identifier.</summary>
        /// <value>The identifier.</value>
        int Id { get; set; }

        /// <summary>
        /// Gets the CacosId.
        /// </summary>
        int? CacosID { get; set; }
    }
}
