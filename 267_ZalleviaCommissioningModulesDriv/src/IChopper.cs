namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IChopper : IDevice
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Gets or sets the maximum power.
        /// </summary>
        double? MaximumPower { get; set; }

        /// <summary>
        /// Gets or sets the nominal power.
        /// </summary>
        double? NominalPower { get; set; }

        /// <summary>
        /// Gets or sets the resistance.
        /// </summary>
        double? Resistance { get; set; }

        /// <summary>
        /// Gets or sets the pulse energy lowVoltage.
        /// </summary>
        double? PulseEnergyLowVoltage { get; set; }

        /// <summary>
        /// Gets or sets the pulse energy highVoltage.
        /// </summary>
        double? PulseEnergyHighVoltage { get; set; }

        /// <summary>
        /// Gets or sets the nominal power lowVoltage.
        /// </summary>
        double? NominalPowerLowVoltage { get; set; }

        /// <summary>
        /// Gets or sets the nominal power highVoltage.
        /// </summary>
        double? NominalPowerHighVoltage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is released.
        /// </summary>
        bool Released { get; set; }

        /// <summary>
        /// Gets or sets the id of CACoS data set.
        /// </summary>
        int? CacosId { get; set; }

        /// <summary>
        /// Gets or sets the mass.
        /// </summary>
        double? Mass { get; set; }

        /// <summary>
        /// Gets or sets the identification id.
        /// </summary>
        int? IdentificationId { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        bool Equals(object obj);
    }
}
