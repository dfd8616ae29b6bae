namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IOmsSystem
    {
        /// <summary>
        /// Gets or sets the axis id.
        /// </summary>
        int? AxisIdentificationId { get; set; }
        /// <summary>
        /// Gets or sets the axis motor unit id.
        /// </summary>
        int? AxisMotorUnitId { get; set; }

        /// <summary>
        /// Gets or sets the controller id.
        /// </summary>
        int? ControllerIdentificationId { get; set; }

        /// <summary>
        /// Gets or sets the gear identification id.
        /// </summary>
        int? GearIdentificationId { get; set; }

        /// <summary>
        /// Gets or sets the identcode.
        /// </summary>
        string Identcode { get; set; }

        /// <summary>
        /// Gets or sets the identificationId.
        /// </summary>
        int IdentificationId { get; set; }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        int Length { get; set; }

        /// <summary>
        /// Gets or sets the motor id.
        /// </summary>
        int? MotorIdentificationId { get; set; }

        /// <summary>
        /// Gets or sets the OMS id.
        /// </summary>
        string OmsId { get; set; }

        /// <summary>
        /// Gets or sets the part number.
        /// </summary>
        string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is released.
        /// </summary>
        bool Released { get; set; }

        /// <summary>
        /// Gets or sets the SapCacosId.
        /// </summary>
        int SapCacosId { get; set; }
    }
}
