/*
 * Maps an axis index to a unit type name for each of six quantities: position, coarse position,
 * velocity, acceleration, feed constant and weight, with one name per axis.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public static class UnitTypeManager
    {
        public static string GetPositionUnitType(int axisIndex)
        {
            // Only index 0 gets the names ending in "0"; every other value, including negative
            // indices and indices above 1, gets the names ending in "1".
            return axisIndex == 0 ? "PositionDriveUnit0" : "PositionDriveUnit1";
        }

        public static string GetPositionCoarseUnitType(int axisIndex)
        {
            return axisIndex == 0 ? "PositionCoarseDriveUnit0" : "PositionCoarseDriveUnit1";
        }

        public static string GetVelocityUnitType(int axisIndex)
        {
            return axisIndex == 0 ? "VelocityDriveUnit0" : "VelocityDriveUnit1";
        }

        public static string GetAccelerationUnitType(int axisIndex)
        {
            return axisIndex == 0 ? "AccelerationDriveUnit0" : "AccelerationDriveUnit1";
        }

        public static string GetFeedConstantUnitType(int axisIndex)
        {
            return axisIndex == 0 ? "FeedConstantDriveUnit0" : "FeedConstantDriveUnit1";
        }

        public static string GetWeightUnitType(int axisIndex)
        {
            return axisIndex == 0 ? "WeightDriveUnit0" : "WeightDriveUnit1";
        }
    }
}
