/*
 * Declares a lookup service for drive components (controllers, motors, axes, gears and mounting
 * kits). It can list them, find them by id, part number, NocCode or ident code, and return their
 * images as byte arrays. It also checks which gears and mounting kits suit a given motor, axis and
 * gear. Some queries come in both synchronous and Task-based forms.
 */
namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Zallevia.Drives.Configuration.Contract;
    using Zallevia.Tool.Drives.Interfaces.Factories;

    public interface IDriveComponentService
    {
        /// <summary>
        /// <c>true</c> when the developer mode is enabled.
        /// </summary>
        bool IsDeveloperModeEnabled { get; }

        /// <summary>
        /// Gets or sets the database configuration information.
        /// </summary>
        /// <value>
        /// The database configuration information.
        /// </value>
        IDatabaseInfo DatabaseInfo { get; set; }
        /// <summary>
        /// The filter defaults to null, and the result is every T that the filter accepts.
        /// </summary>
        Task<IEnumerable<T>> GetAllAsync<T>(System.Func<T, bool> filter = null) where T : IDevice;
        T FindById<T>(string id, string partNumber = null) where T : IDevice;
        Task<IEnumerable<int>> GetSuitableGearIdsAsync(IMotor motor);
        Task<IEnumerable<int>> GetSuitableMountingKitIdsAsync(IMotor motor, IAxis axis, IGear gear1);
        byte[] FindAxisImage(int id);
        byte[] FindGearImage(int id);
        byte[] FindMotorImage(int id);
        byte[] FindControllerImage(int id);
        byte[] FindMountingKitImage(int id);
        /// <summary>
        /// Both compatibility checks return a nullable bool, so callers must handle null as a third
        /// outcome besides true and false.
        /// </summary>
        Task<bool?> IsMountingKitCompatibleAsync(IMotor motor, IAxis axis, IGear gear1, IMountingKit mountingKit);
        bool? IsMountingKitCompatible(IMotor motor, IAxis axis, IGear gear, IMountingKit mountingKit);

        /// <summary>
        /// This overload looks up the controller image by a NocCode string instead of the int id.
        /// </summary>
        byte[] FindControllerImage(string nocCode);

        string FindControllerPartNumber(string identCode);

        /// <summary>
        /// This overload looks up the motor image by an ident code string;
        /// FindMotorImageByPartNumber covers lookup by part number.
        /// </summary>
        byte[] FindMotorImage(string identCode);

        byte[] FindMotorImageByPartNumber(string partNumber);

        string FindMotorPartNumber(string nocCode);

        IEnumerable<IController> GetAllControllers();

        IEnumerable<IMotor> GetAllMotors();

        IEnumerable<IAxis> GetAllAxes();

        IEnumerable<IMountingKit> GetAllMountingKits();

        IEnumerable<IGear> GetAllGears();

        Task<IMountingKit> GetSuitableMountingKitAsync(IMotor motor, IAxis axis, IGear gear1);
    }
}
