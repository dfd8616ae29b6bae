/*
 * Holds a fixed set of controller values: current, speed and position control gains and times are
 * passed in once and then read through getter-only properties. No setters exist, so a change needs
 * a new instance.
 */
namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
    public class ClosedLoopData
    {
        private double currentControlGain;
        private double currentControlTime;

        private double positionControlGain;
        private double positionControlCorrectionVelocity;
        private double positionControlDeadRange;

        private double speedControlGain;
        private double speedControlTime;
        private double speedControlFilter;

        /// <summary>
        /// The six arguments arrive in the order current gain, current time, position gain, speed
        /// gain, speed time and speed filter. Swapping two of them silently swaps the values,
        /// because all six are plain doubles.
        /// </summary>
        public ClosedLoopData(double mx, double tniMx, double kxMx, double kvMx, double tnvMx, double tfilt)
        {
            this.currentControlGain = mx;
            this.currentControlTime = tniMx;

            this.positionControlGain = kxMx;
            // The correction velocity and dead range are not parameters, so every instance carries
            // 0 for both.
            this.positionControlCorrectionVelocity = 0;
            this.positionControlDeadRange = 0;

            this.speedControlGain = kvMx;
            this.speedControlTime = tnvMx;
            this.speedControlFilter = tfilt;
        }

        public double CurrentControlGain
        {
            get
            {
                return this.currentControlGain;
            }
        }

        public double CurrentControlTime
        {
            get
            {
                return this.currentControlTime;
            }
        }

        public double PositionControlGain
        {
            get
            {
                return this.positionControlGain;
            }
        }

        /// <summary>
        /// Returns 0 for every instance, since only the constructor writes this field.
        /// </summary>
        public double PositionControlCorrectionVelocity
        {
            get
            {
                return this.positionControlCorrectionVelocity;
            }
        }

        public double PositionControlDeadRange
        {
            get
            {
                return this.positionControlDeadRange;
            }
        }

        public double SpeedControlGain
        {
            get
            {
                return this.speedControlGain;
            }
        }

        public double SpeedControlTime
        {
            get
            {
                return this.speedControlTime;
            }
        }

        public double SpeedControlFilter
        {
            get
            {
                return this.speedControlFilter;
            }
        }
    }
}
