/*
 * Mutable record of one controller's data: name and number, sampling times for the position,
 * velocity and current loops, maximum and rated current, internal resistance, velocity-loop gain
 * and integral-time ranges, and load-voltage values. Every member is a plain property over its own
 * field, with no validation and no derived values. Keeping each work value inside its minimum and
 * maximum is therefore left to whoever fills the object. The nested WorkingStrokeTableRows enum
 * numbers the rows of a working stroke table.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
    public class ControllerData
    {
        /// <summary>
        /// Rows of a controller's working stroke table (one bound per unit system; the CMMX plug-ins' Default.WorkingStrokeMin
        /// and WorkingStrokeMax hold them in this order).
        /// </summary>
        public enum WorkingStrokeTableRows
        {
            /// <summary>
            /// The values 0 to 3 can serve directly as row indexes. Reordering or renumbering them
            /// changes which row each name selects.
            /// </summary>
            MillimeterStd = 0,
            InchStd = 1,
            RevolutionStd = 2,
            DegreeStd = 3
        }

        // Basics
        private string controllerName;
        private int controllerNumber;

        private double samplingTimePosition;
        private double samplingTimeVelocity;
        private double samplingTimeCurrent;

        /// <summary>
        /// Stored as given, with no range check; a negative or zero value is accepted.
        /// </summary>
        private double internalResistance;

        private double maximumCurrent;
        private double ratedCurrent;

        // Velocity Control
        private double kvMinimum;   //Minimum of kV Range
        private double kvMaximum;   //Maximum of kV Range
        private double kv;          //Work value of kv

        /// <summary>
        /// The Tnv bounds and work value are independent fields, just like the kv group above.
        /// Nothing keeps tnv between tnvMinimum and tnvMaximum.
        /// </summary>
        private double tnvMaximum;  //Maximum of Tnv Range
        private double tnv;         //Work value of Tnv
        private double tnvMinimum;  //Minimum of Tnv Range

        /// <summary>
        /// kv is exposed as VelocityGain and tnv as VelocityIntegralTime, while kLage, kDreh and
        /// kStrom keep their names as KLage, KDreh and KStrom.
        /// </summary>
        private double kLage;
        private double kDreh;

        /// <summary>
        /// The two voltage values are stored separately; nothing here computes one from the other.
        /// </summary>
        private double loadVoltage;
        private double efficiencyLoadVoltage;

        private double kStrom;

        public string ControllerName
        {
            get
            {
                return this.controllerName;
            }
            set
            {
                this.controllerName = value;
            }
        }

        public int ControllerNumber
        {
            get { return controllerNumber; }
            set { controllerNumber = value; }
        }

        /// <summary>
        /// No check keeps RatedCurrent at or below MaximumCurrent. Each setter accepts any double.
        /// </summary>
        public double MaximumCurrent
        {
            get
            {
                return this.maximumCurrent;
            }
            set
            {
                this.maximumCurrent = value;
            }
        }

        public double RatedCurrent
        {
            get
            {
                return this.ratedCurrent; 
            }
            set
            {
                this.ratedCurrent = value;
            }
        }
 
        public double InternalResistance
        {
            get
            {
                return this.internalResistance;
            }
            set
            {
                this.internalResistance = value;
            }
        }

        /// <summary>
        /// The three sampling times are independent values; nothing here orders or relates them.
        /// </summary>
        public double SamplingTimeCurrent
        {
            get
            {
                return this.samplingTimeCurrent;
            }
            set
            {
                this.samplingTimeCurrent = value;
            }
        }

        public double SamplingTimeVelocity
        {
            get
            {
                return this.samplingTimeVelocity;
            }
            set
            {
                this.samplingTimeVelocity = value;
            }
        }

        public double SamplingTimePosition
        {
            get
            {
                return this.samplingTimePosition;
            }
            set
            {
                this.samplingTimePosition = value;
            }
        }

        /// <summary>
        /// KvMinimum and KvMaximum bound VelocityGain only by convention. No setter clamps or
        /// compares them, and a minimum above the maximum is accepted.
        /// </summary>
        public double KvMinimum
        {
            get
            {
                return this.kvMinimum;
            }
            set
            {
                this.kvMinimum = value;
            }
        }

        public double KvMaximum
        {
            get
            {
                return this.kvMaximum;
            }
            set
            {
                this.kvMaximum = value;
            }
        }

        public double VelocityGain
        {
            get
            {
                return this.kv;
            }
            set
            {
                this.kv = value;
            }
        }

        /// <summary>
        /// TnvMinimum and TnvMaximum likewise do not constrain VelocityIntegralTime.
        /// </summary>
        public double TnvMinimum
        {
            get
            {
                return this.tnvMinimum;
            }
            set
            {
                this.tnvMinimum = value;
            }
        }

        public double TnvMaximum
        {
            get
            {
                return this.tnvMaximum;
            }
            set
            {
                this.tnvMaximum = value;
            }
        }

        public double VelocityIntegralTime
        {
            get
            {
                return this.tnv;
            }
            set
            {
                this.tnv = value;
            }
        }

        public double KStrom
        {
            get
            {
                return this.kStrom;
            }
            set
            {
                this.kStrom = value;
            }
        }

        public double KDreh
        {
            get
            {
                return this.kDreh;
            }
            set
            {
                this.kDreh = value;
            }
        }

        public double KLage
        {
            get
            {
                return this.kLage;
            }
            set
            {
                this.kLage = value;
            }
        }

        public double EfficiencyLoadVoltage
        {
            get
            {
                return this.efficiencyLoadVoltage;
            }
            set
            {
                this.efficiencyLoadVoltage = value;
            }
        }

        public double LoadVoltage
        {
            get
            {
                return this.loadVoltage;
            }
            set
            {
                this.loadVoltage = value;
            }
        }
    }
}
