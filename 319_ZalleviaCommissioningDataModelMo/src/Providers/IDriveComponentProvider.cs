using Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.Providers
{
    /// <summary>
    /// provider to receive drive components by order code and/or database id
    /// </summary>
    public interface IDriveComponentProvider
    {
        /// <summary>
        /// Gets the servo drive component.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="orderNumber">The order number.</param>
        IController GetServoDriveComponent(string orderCode, uint? orderNumber);

        /// <summary>
        /// Gets the motor component.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="databaseId">The database identifier.</param>
        IMotor GetMotorComponent(string orderCode, uint? databaseId);

        /// <summary>
        /// Gets the axis component.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="databaseId">The database identifier.</param>
        IAxis GetAxisComponent(string orderCode, uint? databaseId);

        /// <summary>
        /// Gets the gear component.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="databaseId">The database identifier.</param>
        IGear GetGearComponent(string orderCode, uint? databaseId);

        /// <summary>
        /// Gets the mounting kit component.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="databaseId">The database identifier.</param>
        IMountingKit GetMountingKitComponent(string orderCode, uint? databaseId);

        /// <summary>
        /// Gets the connection shaft component.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="databaseId">The database identifier.</param>
        IMountingKit GetConnectionShaftComponent(string orderCode, uint? databaseId);
    }
}
