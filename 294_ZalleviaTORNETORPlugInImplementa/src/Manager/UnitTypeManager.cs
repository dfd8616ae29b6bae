namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    /// <summary>
    /// The class supplies functionality for unit type calculation for a given axis index
    /// </summary>
    public sealed class UnitTypeManager
    {
        /// <summary>
        /// Private constructor to prevent object instanziation.
        /// </summary>
        private UnitTypeManager()
        {
        }

        /// <summary>
        /// Gets the position unit type.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>Position unit type string</returns>
        public static string GetPositionUnitType(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "PositionX";
            }

            return "PositionY";
        }

        /// <summary>
        /// Gets the velocity unit type.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>Velocity unit type string</returns>
        public static string GetVelocityUnitType(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "VelocityX";
            }

            return "VelocityY";
        }

        /// <summary>
        /// Gets the acceleration unit type.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>Acceleration unit type string</returns>
        public static string GetAccelerationUnitType(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "AccelerationX";
            }

            return "AccelerationY";
        }

        /// <summary>
        /// Gets the length unit type.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>Length unit type string</returns>
        public static string GetLengthUnitType(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "LengthX";
            }

            return "LengthY";
        }

        /// <summary>
        /// Gets the pressure unit type.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>Pressure unit type string</returns>
        public static string GetPressureUnitType(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "PressureX";
            }

            return "PressureY";
        }

        /// <summary>
        /// Gets the mass unit type.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>Mass unit type string</returns>
        public static string GetMassUnitType(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "MassX";
            }

            return "MassY";
        }

        /// <summary>
        /// Gets the force unit type.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>Force unit type string</returns>
        public static string GetForceUnitType(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ForceX";
            }

            return "ForceY";
        }

        /// <summary>
        /// Gets the force ramp unit type.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>The force ramp unit type string</returns>
        public static string GetForceRampUnitType(int axisIndex)
        {
            if (axisIndex == 0)
            {
                return "ForceRampX";
            }

            return "ForceRampY";
        }
    }
}
