namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain
{
    /// <summary>
    /// Holds the results from the closed loop simulation.
    /// </summary>
	public class ClosedLoopData
	{
        #region fields

        /// <summary>
        /// All values start at zero until a constructor or derived class assigns them, so an unset
        /// gain reads as 0 rather than failing.
        /// </summary>
        private double currentControlGain;
        private double currentControlTime;
        private double positionControlGain;
        private double positionControlCorrectionVelocity;
        private double positionControlDeadRange;
        private double speedControlGain;
        private double speedControlTime;
        private double speedControlFilter;
        private bool valid;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClosedLoopData"/> class.
        /// </summary>
        protected ClosedLoopData() { ; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClosedLoopData"/> class.
        /// </summary>
        /// <param name="currentControlGain">The current control gain.</param>
        /// <param name="currentControlTime">The current control time.</param>
        /// <param name="positionControlGain">The position control gain.</param>
        /// <param name="speedControlGain">The speed control gain.</param>
        /// <param name="speedControlTime">The speed control time.</param>
        /// <param name="speedControlFilter">The speed control filter.</param>
        /// <param name="valid">if set to <c>true</c> [valid].</param>
        internal ClosedLoopData(double currentControlGain, double currentControlTime, double positionControlGain, double speedControlGain, double speedControlTime, double speedControlFilter, bool valid)
        {
            // Setters are protected, so after construction only this class or a subclass can
            // change a value.
            this.CurrentControlGain = currentControlGain;
            this.CurrentControlTime = currentControlTime;
            this.PositionControlGain = positionControlGain;
            // This constructor has no parameters for correction velocity or dead range and always
            // sets both to zero.
            this.PositionControlCorrectionVelocity = 0.0;
            this.PositionControlDeadRange = 0.0;
            this.SpeedControlGain = speedControlGain;
            this.SpeedControlTime = speedControlTime;
            this.SpeedControlFilter = speedControlFilter;
            // Valid is stored exactly as passed; this class never checks the gains against it.
            this.Valid = valid;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the current control gain.
        /// </summary>
        /// <value>The current control gain.</value>
        public double CurrentControlGain
        {
            // Callers read values only; writes go through the protected setter.
            get { return currentControlGain; }
            protected set { currentControlGain = value; }
        }

        /// <summary>
        /// Gets or sets the current control time.
        /// </summary>
        /// <value>The current control time.</value>
        public double CurrentControlTime
        {
            get { return currentControlTime; }
            protected set { currentControlTime = value; }
        }

        /// <summary>
        /// Gets or sets the position control gain.
        /// </summary>
        /// <value>The position control gain.</value>
        public double PositionControlGain
        {
            get { return positionControlGain; }
            protected set { positionControlGain = value; }
        }

        /// <summary>
        /// Gets or sets the position control correction velocity.
        /// </summary>
        /// <value>The position control correction velocity.</value>
        public double PositionControlCorrectionVelocity
        {
            get { return positionControlCorrectionVelocity; }
            protected set { positionControlCorrectionVelocity = value; }
        }

        /// <summary>
        /// Gets or sets the position control dead range.
        /// </summary>
        /// <value>The position control dead range.</value>
        public double PositionControlDeadRange
        {
            // Zero here means no dead range was assigned, which is what the parameterised
            // constructor always does.
            get { return positionControlDeadRange; }
            protected set { positionControlDeadRange = value; }
        }


        /// <summary>
        /// Gets or sets the speed control gain.
        /// </summary>
        /// <value>The speed control gain.</value>
        public double SpeedControlGain
        {
            get { return speedControlGain; }
            protected set { speedControlGain = value; }
        }

        /// <summary>
        /// Gets or sets the speed control time.
        /// </summary>
        /// <value>The speed control time.</value>
        public double SpeedControlTime
        {
            get { return speedControlTime; }
            protected set { speedControlTime = value; }
        }

        /// <summary>
        /// Gets or sets the speed control filter.
        /// </summary>
        /// <value>The speed control filter.</value>
        public double SpeedControlFilter
        {
            get { return speedControlFilter; }
            protected set { speedControlFilter = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [result from simulation]
        /// is valid, otherwise returned from database.
        /// </summary>
        /// <value><c>true</c> if [valid]; otherwise, <c>false</c>.</value>
        public bool Valid
        {
            // A derived class that never assigns this leaves it false, the field default.
            get { return valid; }
            protected set { valid = value; }
        }
        #endregion
    }

}
