using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain
{
    /// <summary>
    /// Calculates closed loop data for ELGL
    /// </summary>
    public class ClosedLoopDataElgl : ClosedLoopData
    {
        #region declarations

        /// <summary>
        /// Motor size.
        /// </summary>
        enum MotorSizes
        {
            /// <summary>
            /// The sKMODhen_30.
            /// </summary>
            S30,
            /// <summary>
            /// The sKMODhen_64.
            /// </summary>
            S64,
            /// <summary>
            /// The sKMODhen_120.
            /// </summary>
            S120,
            /// <summary>
            /// The sKMODhen_unknown.
            /// </summary>
            Unknown
        }

        /// <summary>
        /// The motor variant.
        /// </summary>
        enum MotorVariants
        {
            /// <summary>
            /// The sKMODhen_S.
            /// </summary>
            S,
            /// <summary>
            /// The sKMODhen_M.
            /// </summary>
            M,
            /// <summary>
            /// The sKMODhen_L.
            /// </summary>
            L,
            /// <summary>
            /// The sKMODhen_unkwoun.
            /// </summary>
            Unkwown
        }

        /// <summary>
        /// Application parameters which affect controller composition.
        /// </summary>
        public enum Orientation
        {
            /// <summary>
            /// Horizontal orientation.
            /// </summary>
            Horizontal,
            /// <summary>
            /// Vertical orientation.
            /// </summary>
            Vertical
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClosedLoopDataElgl"/> class.
        /// </summary>
        /// <param name="typeCode">The type code.</param>
        /// <param name="orientation">The orientation.</param>
		/// <changeLog date="10.02.2011">Correction velorcity POC3 set to 500</changeLog>
		/// <changeLog date="11.03.2010">POC3 velocity added</changeLog>
        public ClosedLoopDataElgl(string typeCode, Orientation orientation)
            : base()
        {
            // Size and variant are read independently from the same code, so a size match does not
            // guarantee a variant match.
            MotorSizes motorSize = GetMotorSizeFromTypeCode(typeCode);
            MotorVariants motorVariant = GetMotorVariantFromTypeCode(typeCode);

            // These two values are set for every type code, before the size switch, so they hold
            // even when no table row matches.
            PositionControlDeadRange = 0;
            PositionControlCorrectionVelocity = 500;
            
            // Any size or variant combination not listed leaves all gains at zero and Valid false,
            // with no error raised.
            switch (motorSize)
            {
                #region S30

                // Only the S variant is defined for size 30, and its values do not depend on
                // orientation.
                case MotorSizes.S30:
                    switch (motorVariant)
                    {
                        case MotorVariants.S:
                            CurrentControlGain = 2.73;
                            CurrentControlTime = 1.39;
                            PositionControlGain = 0.5;
                            SpeedControlGain = 2;
                            SpeedControlTime = 30;
                            SpeedControlFilter = 0.8;
                            break;
                    }

                    break;

                #endregion

                #region S64

                case MotorSizes.S64:
                    switch (motorVariant)
                    {
                        case MotorVariants.S:
                            CurrentControlGain = 7.0;
                            CurrentControlTime = 2.8;
                            SpeedControlTime = 70;
                            SpeedControlFilter = 2;
                            // Vertical mounting gets the higher gain in every
                            // orientation-dependent row below as well.
                            SpeedControlGain = orientation == Orientation.Horizontal ? 1.2 : 2;
                            PositionControlGain = orientation == Orientation.Horizontal ? 1.0 : 1.5;
                            break;
                        case MotorVariants.M:
                            CurrentControlGain = 10.22;
                            CurrentControlTime = 2.28;
                            SpeedControlTime = 30;
                            SpeedControlFilter = 0.8;
                            SpeedControlGain = orientation == Orientation.Horizontal ? 1 : 1.8;
                            PositionControlGain = orientation == Orientation.Horizontal ? 0.5 : 1;
                            break;
                    }

                    break;

                #endregion

                #region S120

                case MotorSizes.S120:
                    switch (motorVariant)
                    {
                        // For size 120 only the speed gain depends on orientation; position gain
                        // stays 0.5.
                        case MotorVariants.S:
                            CurrentControlGain = 12.31;
                            CurrentControlTime = 2.58;
                            PositionControlGain = 0.5;
                            SpeedControlTime = 30;
                            SpeedControlFilter = 0.8;
                            SpeedControlGain = orientation == Orientation.Horizontal ? 0.6 : 1.2;
                            break;
                        case MotorVariants.M:
                            CurrentControlGain = 20.0;
                            CurrentControlTime = 3.0;
                            PositionControlGain = 0.5;
                            SpeedControlTime = 30;
                            SpeedControlFilter = 0.8;
                            SpeedControlGain = orientation == Orientation.Horizontal ? 0.6 : 0.8;
                            break;
                        case MotorVariants.L:
                            CurrentControlGain = 20;
                            CurrentControlTime = 3.1;
                            PositionControlGain = 0.5;
                            SpeedControlTime = 30;
                            SpeedControlFilter = 0.8;
                            SpeedControlGain = orientation == Orientation.Horizontal ? 0.6 : 2.2;
                            break;
                    }

                    break;

                #endregion                   
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Gets the size of the motor from type code.
        /// </summary>
        /// <param name="typeCode">The type code.</param>
        /// <returns></returns>
        static MotorSizes GetMotorSizeFromTypeCode(string typeCode)
        {
            // The size whose digits appear first in the code is taken, so a code containing both
            // "30" and "120" (for example "...-120-30...") is taken as size 120. A null type code throws here.
            MotorSizes size = MotorSizes.Unknown;
            int first = int.MaxValue;
            int pos = typeCode.IndexOf("30", System.StringComparison.Ordinal);
            if (pos >= 0 && pos < first) { first = pos; size = MotorSizes.S30; }
            pos = typeCode.IndexOf("64", System.StringComparison.Ordinal);
            if (pos >= 0 && pos < first) { first = pos; size = MotorSizes.S64; }
            pos = typeCode.IndexOf("120", System.StringComparison.Ordinal);
            if (pos >= 0 && pos < first) { first = pos; size = MotorSizes.S120; }

            return size;
        }

        /// <summary>
        /// Gets the motor variant from type code.
        /// </summary>
        /// <param name="typeCode">The type code.</param>
        /// <returns></returns>
        static MotorVariants GetMotorVariantFromTypeCode(string typeCode)
        {
            // Dashes on both sides keep a letter elsewhere in the code from matching; the S check
            // wins if several patterns appear.
            if (typeCode.Contains("-S-"))
                return MotorVariants.S;
            if (typeCode.Contains("-M-"))
                return MotorVariants.M;
            if (typeCode.Contains("-L-"))
                return MotorVariants.L;

            return MotorVariants.Unkwown;
        }
        #endregion
    }
}
