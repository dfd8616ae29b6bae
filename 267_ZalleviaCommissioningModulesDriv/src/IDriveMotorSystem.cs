namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IDriveMotorSystem : IDevice
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Gets or sets the CACoS id.
        /// </summary>
        int? SapCacosId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is released.
        /// </summary>
        bool Released { get; set; }

        /// <summary>
        /// Gets or sets the identification id of the related controller.
        /// </summary>
        int? ControllerIdentificationId { get; set; }

        /// <summary>
        /// Gets or sets the identification id of the related motor.
        /// </summary>
        int? MotorIdentificationId { get; set; }

        /// <summary>
        /// Gets or sets the ECS device that this axis is compatible.
        /// </summary>
        string ControllerName { get; set; }

        /// <summary>
        /// Gets or sets the related motor name.
        /// </summary>
        string MotorName { get; set; }

        /// <summary>
        /// Gets or sets the DriveMotorSystemImageId for new IT.
        /// </summary>
        int? DriveMotorSystemImageId { get; set; }

        /// <summary>
        /// Gets or sets the motor family.
        /// </summary>
        string Family { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance [has single turn encoder].
        /// </summary>
        bool HasSingleTurnEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance [has multi turn encoder].
        /// </summary>
        bool HasMultiTurnEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance [has en dat encoder].
        /// </summary>
        bool HasEnDatEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance [has bi ss encoder].
        /// </summary>
        bool HasBiSSEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance [has nikon encoder].
        /// </summary>
        bool HasNikonEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance [has resolver encoder].
        /// </summary>
        bool HasResolverEncoder { get; set; }

        /// <summary>
        /// Gets or sets the safety function.
        /// </summary>
        string SafetyFunction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance [has hiperface encoder].
        /// </summary>
        bool HasHiperfaceEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance [has encoder].
        /// </summary>
        bool HasEncoder { get; set; }
    }
}
