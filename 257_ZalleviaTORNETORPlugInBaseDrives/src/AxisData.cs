/*
 * Holds the mechanical description of one drive axis as settable properties and derives speed and
 * acceleration limits from it. GetMaximumAcceleration and both GetMaximumVelocity overloads scale
 * the stored maxima by a caller's ratio. Coupling and CouplingInertia look values up by AxisSize.
 * The DbAchse record carries the mechanic type and spindle dimensions that the stroke-dependent
 * velocity limit and CurrentCalculation read, so it has to be filled before those run. Linear and
 * Rotative are two views of one flag, and that flag picks the branch in each GetMaximum method.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
    /// <summary>
    /// A new instance is rotary, because linear defaults to false, and its MEC_TYP is set to 1 by
    /// the constructor. Every other number starts at zero until the caller sets it.
    /// </summary>
    public class AxisData
    {
        private int axisNumber;
        private string axisName;
        private string axisType;
        /// <summary>
        /// Key for the Coupling and CouplingInertia tables. Only 8, 12, 18, 25, 40 and 63 have
        /// their own entries; any other value gets the default.
        /// </summary>
        private int axisSize;    
        private double feedConstant;
        private bool spindelAxis;
        /// <summary>
        /// The single flag behind both Linear and Rotative; false means rotary.
        /// </summary>
        private bool linear;
        private double maximumVelocity;
        private double maximumAcceleration;
        private double tSpez;
        /// <summary>
        /// Several fields are exposed under other names: j as MomentOfInertia, phiD, phiL and phiS
        /// as PhaseDrive, PhaseLoad and PhaseSlide, kzr as ReferenceGain, xsiZr as DampingRatio,
        /// ban as Bandwidth and l06 as Inductance06.
        /// </summary>
        private double j;
        private double zeroLength;
        private double stoerMmaxdB;
        private double phiD;
        private double phiL;
        private double phiS;
        private double kzr;
        private double maximumForce;
        private double slideWeight;
        private double xsiZr;
        private double reibZ2;
        private double ban;
        private double l06;
        private double stiffness;
        private int axisLength;
        /// <summary>
        /// GetMaximumVelocity reads MEC_TYP, SPINDEL_ST, WIRK_DURCH and NULL_LAENG from this
        /// record, and CurrentCalculation reads it as well. Its MEC_TYP is preset in the
        /// constructor.
        /// </summary>
        private SimulationManager.sDbAchse dbAchse;

        /// <summary>
        /// Public fields with fixed defaults. They are separate from the Coupling and
        /// CouplingInertia properties, which come from axisSize instead.
        /// </summary>
        public double CKupp = 100000;
        public double JKupp = 0;

        /// <summary>
        /// These four values feed only the flexural-vibration limit in GetMaximumVelocity(ratio,
        /// siWorkingStroke). There, MaterialDensity and SafetyFactorFlexuralVibration act as
        /// divisors.
        /// </summary>
        private double eigenValueFlexuralVibration;
        private double safetyFactorFlexuralVibration;
        private double eModuleSteel;
        private double materialDensity;

        /// <summary>
        /// Together these two decide whether a type-5 linear axis skips the flexural-vibration
        /// limit. It is skipped when DriveType is 1414 or 1417 and the stroke is at least
        /// MiniumWorkingStroke.
        /// </summary>
        private int driveType;
        private int miniumWorkingStroke;

        public AxisData()
        {
            // A mechanic type of 1 matches no case in CurrentCalculation's switches and is not 5.
            // A fresh axis therefore adds no coupling or load moment there and gets no
            // stroke-dependent velocity limit.
            dbAchse.MEC_TYP = 1;
        }

        public string AxisType
        {
            get
            {
                return axisType;
            }
            set
            {
                axisType = value;
            }
        }

        public int AxisNumber
        {
            get 
            {
                return this.axisNumber; 
            }
            set
            {
                this.axisNumber = value; 
            }
        }

        public string AxisName
        {
            get
            {
                return this.axisName;
            }
            set
            {
                this.axisName = value;
            }
        }

        public double FeedConstant
        {
            get
            {
                return this.feedConstant;
            }
            set
            {
                this.feedConstant = value;
            }
        }

        public bool SpindelAxis
        {
            get
            {
                return this.spindelAxis;
            }
            set
            {
                this.spindelAxis = value;
            }
        }

        public int AxisSize
        {
            get
            {
                return this.axisSize;
            }
            set
            {
                this.axisSize = value;
            }
        }

        public bool Linear
        {
            get
            {
                return this.linear;
            }
            set
            {
                this.linear = value;
            }
        }

        /// <summary>
        /// Inverse view of Linear. Setting Rotative to true clears the linear flag and setting it
        /// to false sets the flag, so the two can never disagree.
        /// </summary>
        public bool Rotative
        {
            get
            {
                return !this.linear;
            }
            set
            {
                this.linear = !value;
            }
        }


        public double MaximumVelocity
        {
            get
            {
                return this.maximumVelocity;
            }
            set
            {
                this.maximumVelocity = value;
            }
        }

        public double MaximumAcceleration
        {
            get
            {
                return this.maximumAcceleration;
            }
            set
            {
                this.maximumAcceleration = value;
            }
        }

        public double TSpez
        {
            get
            {
                return this.tSpez;
            }
            set
            {
                this.tSpez = value;
            }
        }

        public double MomentOfInertia
        {
            get
            {
                return this.j;
            }
            set
            {
                this.j = value;
            }
        }

        public double ZeroLength
        {
            get
            {
                return this.zeroLength;
            }
            set
            {
                this.zeroLength = value;
            }
        }

        public double StoerMmaxdB
        {
            get
            {
                return this.stoerMmaxdB;
            }
            set
            {
                this.stoerMmaxdB = value;
            }
        }

        public double PhaseDrive
        {
            get
            {
                return this.phiD;
            }
            set
            {
                this.phiD = value;
            }
        }

        public double PhaseLoad
        {
            get
            {
                return this.phiL;
            }
            set
            {
                this.phiL = value;
            }
        }

        public double PhaseSlide
        {
            get
            {
                return this.phiS;
            }
            set
            {
                this.phiS = value;
            }
        }

        public double ReferenceGain
        {
            get 
            {
                return this.kzr; 
            }
            set 
            { 
                this.kzr = value; 
            }
        }

        public double SlideWeight
        {
            get
            {
                return this.slideWeight;
            }
            set
            {
                this.slideWeight = value;
            }
        }

        public double MaximumForce
        {
            get
            {
                return this.maximumForce;
            }
            set
            {
                this.maximumForce = value;
            }
        }

        public double Bandwidth
        {
            get
            {
                return this.ban;
            }
            set
            {
                this.ban = value;
            }
        }

        public double ReibZ2
        {
            get
            {
                return this.reibZ2;
            }
            set
            {
                this.reibZ2 = value;
            }
        }

        public double DampingRatio
        {
            get
            {
                return this.xsiZr;
            }
            set
            {
                this.xsiZr = value;
            }
        }

        public double EigenValueFlexuralVibration
        {
            get
            {
                return this.eigenValueFlexuralVibration;
            }
            set
            {
                this.eigenValueFlexuralVibration = value;
            }
        }

        public double SafetyFactorFlexuralVibration
        {
            get
            {
                return this.safetyFactorFlexuralVibration;
            }
            set
            {
                this.safetyFactorFlexuralVibration = value;
            }
        }

        public double EModuleSteel
        {
            get
            {
                return this.eModuleSteel;
            }
            set
            {
                this.eModuleSteel = value;
            }
        }

        public double MaterialDensity
        {
            get
            {
                return this.materialDensity;
            }
            set
            {
                this.materialDensity = value;
            }
        }

        public int DriveType
        {
            get
            {
                return this.driveType;
            }
            set
            {
                this.driveType = value;
            }
        }

        public int MiniumWorkingStroke
        {
            get
            {
                return this.miniumWorkingStroke;
            }
            set
            {
                this.miniumWorkingStroke = value;
            }
        }

        /// <summary>
        /// Read-only lookup keyed by axisSize. Sizes 8 and 12 share a value, and any size without a
        /// case, including the initial 0, falls to 100.
        /// </summary>
        public double Coupling
        {
            get
            {
                switch (axisSize)
                {
                    case 8:
                        return 20;
                    case 12:
                        return 20;
                    case 18:
                        return 28;
                    case 25:
                        return 400;
                    case 40:
                        return 1700;
                    case 63:
                        return 6900;
                    default:
                        return 100;
                }
            }
        }

        /// <summary>
        /// Uses the same axisSize keys as Coupling; any unlisted size falls back to 0.0000003.
        /// </summary>
        public double CouplingInertia
        {
            get
            {
                switch (axisSize)
                {
                    case 8:
                        return 1.3E-07;
                    case 12:
                        return 1.3E-07;
                    case 18:
                        return 4.7E-07;
                    case 25:
                        return 0.00000606;
                    case 40:
                        return 0.0000423;
                    case 63:
                        return 0.0004171;
                    default:
                        return 0.0000003;
                }
            }
        }


        public double Stiffness
        {
            get
            {
                return this.stiffness;
            }
            set
            {
                this.stiffness = value; 
            }
        }

        public double Inductance06
        {
            get
            {
                return this.l06;
            }
            set
            {
                this.l06 = value; 
            }
        }

        public int AxisLength
        {
            get 
            {
                return this.axisLength; 
            }
            set 
            { 
                this.axisLength = value; 
            }
        }

        /// <summary>
        /// Exposes the whole mechanic record. Callers read MEC_TYP, SPINDEL_ST, WIRK_DURCH,
        /// NULL_LAENG, M_MAX_K, F_DAUER, REIB_Z1 and ERMB_I from it.
        /// </summary>
        public SimulationManager.sDbAchse DbAchse
        {
            get 
            {
                return dbAchse; 
            } 
            set
            {
                dbAchse = value;
            }
        }

        /// <summary>
        /// Starts from maximumAcceleration and replaces it with a force-derived value only when
        /// maximumForce and weight are both nonzero. The Math.Min below means that value can only
        /// lower the stored maximum, never raise it. The result is then scaled by ratio in a linear
        /// or rotary form.
        /// </summary>
        public double GetMaximumAcceleration(double weight, double gearExternal, double ratio)
        {
            double acc = this.maximumAcceleration;

            if(this.maximumForce != 0 && weight != 0)
            {
                // Rotary case: weight is scaled by 0.0001 and the external gear multiplies the
                // result. Example: force 10 and weight 1000 give masse 0.1, and with gearExternal
                // 2, acc = 10 / 0.1 * 2 * 1000 = 200000 before the cap.
                if(!this.Linear)
                {
                    double masse = weight * 0.0001;

                    acc = this.maximumForce / masse * gearExternal * 1000;
                }
                else
                {
                    // Linear case: the load weight is added to slideWeight, and a slideWeight of 0
                    // keeps the stored maximum unchanged. Example: force 500, slide 2 and weight 3
                    // give 500 / 5 * 1000 = 100000.
                    if(this.slideWeight != 0)
                    {
                        acc = this.maximumForce / (this.slideWeight + weight) * 1000;    
                    }
                }
            }

            // With either example above and a maximumAcceleration of 50, the cap returns 50.
            acc = Math.Min(acc, this.maximumAcceleration);

            if(this.Linear)
            {
                // Linear scaling: 50 * 60 * ratio, so a ratio of 1 gives 3000.
                acc = acc * 60 * ratio;
            }
            else
            {
                // Rotary scaling divides by 2π and by 1000. Example: an acceleration of 20 with
                // ratio 1 gives 20 / 2π * 60 / 1000 ≈ 0.191.
                acc = ((acc / (2*Math.PI)) * 60 * ratio) / 1000;
            }

            return acc;
        }

        /// <summary>
        /// Performs the same conversions as the two-argument overload but without the
        /// flexural-vibration limit. A type-5 linear axis therefore gets the uncapped
        /// maximumVelocity here.
        /// </summary>
        [Obsolete("Use GetMaximumVelocity(ratio,siWorkingStroke)")]
        public double GetMaximumVelocity(double ratio)
        {
            double vel;

            if(this.Linear)
            {
                vel = this.maximumVelocity * 60 * ratio;
            }
            else
            {
                vel = ((this.maximumVelocity / (2*Math.PI)) * 60 * ratio) / 1000;
            }
        
            return vel;
        }

        /// <summary>
        /// For a linear axis whose DbAchse.MEC_TYP is 5, the stored maximumVelocity is capped by a
        /// limit that depends on the stroke. The cap is skipped only when DriveType is 1414 or 1417
        /// and siWorkingStroke reaches MiniumWorkingStroke. Rotary axes use the same conversion as
        /// the one-argument overload.
        /// </summary>
        public double GetMaximumVelocity(double ratio, double siWorkingStroke)
        {
            if (Linear)
            {
                if (this.DbAchse.MEC_TYP == 5 && !(((this.DriveType == 1414) || (this.DriveType == 1417)) && (siWorkingStroke >= this.MiniumWorkingStroke)))
                {
                    // vmax falls with the square of (NULL_LAENG + siWorkingStroke), so doubling
                    // that length quarters vmax. It rises linearly with SPINDEL_ST, WIRK_DURCH and
                    // sqrt(EModuleSteel / MaterialDensity), and with the square of
                    // EigenValueFlexuralVibration.
                    double vmax = (1000 * DbAchse.SPINDEL_ST * (DbAchse.WIRK_DURCH * (Math.Pow(EigenValueFlexuralVibration, 2))) / ((2 * 2 * 2 * Math.PI) * SafetyFactorFlexuralVibration)) * (1 / (Math.Pow((DbAchse.NULL_LAENG + siWorkingStroke), 2))) * Math.Sqrt(this.EModuleSteel / this.MaterialDensity);

                    // Math.Min keeps the stored maximum when it is smaller. The result then gets
                    // the same 60 * ratio scaling as the uncapped branch.
                    return Math.Min(vmax, this.maximumVelocity) * 60 * ratio;

                }
                else
                {
                    return this.maximumVelocity * 60 * ratio;
                }
            }
            else
            {
                return ((this.maximumVelocity / (2 * Math.PI)) * 60 * ratio) / 1000;
            }
        }
    }
}
