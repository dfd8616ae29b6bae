using System.Threading.Tasks;

namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Provides read-only methods for accessing clutches in database.
    /// </summary>
    public interface IClutchRepository
    {
        /// <summary>
        /// Gets the clutch for requested motor, axis and parallel mounting parameter.
        /// </summary>
        /// <param name="motor">The motor to filter the clutches.</param>
        /// <param name="axis">The axis to filter the clutches.</param>
        /// <param name="parallelMount">The axis mount orientation.</param>
        /// <returns>The collection of clucthes for requested filter conditions.</returns>
        IClutch GetClutch(IMotor motor, IAxis axis, bool parallelMount);

        /// <summary>
        /// Gets the clutch for requested motor, axis and parallel mounting parameter.
        /// </summary>
        /// <param name="motorId">The motor id to filter the clutches.</param>
        /// <param name="axisId">The axis id to filter the clutches.</param>
        /// <param name="parallelMount">The axis mount orientation.</param>
        /// <returns>The collection of clucthes for requested filter conditions.</returns>
        IClutch GetClutch(int motorId, int axisId, bool parallelMount);

        /// <summary>
        /// Gets the clutch for requested motor, axis and parallel mounting parameter.
        /// </summary>
        /// <param name="motor">The motor to filter the clutches.</param>
        /// <param name="axis">The axis to filter the clutches.</param>
        /// <param name="parallelMount">The axis mount orientation.</param>
        /// <returns>The collection of clucthes for requested filter conditions.</returns>
        Task<IClutch> GetClutchAsync(IMotor motor, IAxis axis, bool parallelMount);

        /// <summary>
        /// Gets the clutch for requested motor, axis and parallel mounting parameter.
        /// </summary>
        /// <param name="motorId">The motor id to filter the clutches.</param>
        /// <param name="axisId">The axis id to filter the clutches.</param>
        /// <param name="parallelMount">The axis mount orientation.</param>
        /// <returns>The collection of clucthes for requested filter conditions.</returns>
        Task<IClutch> GetClutchAsync(int motorId, int axisId, bool parallelMount);
    }
}
