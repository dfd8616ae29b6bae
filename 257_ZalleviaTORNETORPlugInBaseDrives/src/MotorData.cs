namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
	public partial class MotorData
	{
		private int motorNumber;
		private string motorName;
		private int motortype;
		private int numberOfPoles;
		private double idlingVelocity;
		private double maximumVelocity;
		private double maximumAcceleration;
		private double statorResistance;
		private double statorInductance;
    	private double ratedCurrent;
		private double maximumCurrent;
		private double torqueConstant;
		private double rotationInertia;
		private double emk;
		private double currentControlGain;
		private double currentControlTime;
        private double tmess;
        private double mro;
        private double mrn;
        private double drehMax;

		#region Properites
		/// <summary>
		/// RatedCurrent - Motor's rated current [A]
		/// </summary>
		public double RatedCurrent
		{
			get
			{
				return ratedCurrent;
			}
			set
			{
				ratedCurrent = value;
			}

		}
		/// <summary>
		/// MaximumCurrent - Motor's maximum current [A]
		/// </summary>
		public double MaximumCurrent
		{
			get
			{
				return maximumCurrent;
			}
			set
			{
				maximumCurrent = value;
			}

		}

		/// <summary>
		/// MotorNumber
		/// </summary>
		public int MotorNumber
		{
			get
			{
				return motorNumber;
			}
			set
			{
				motorNumber = value;
			}
			
		}

		/// <summary>
		/// MotorName - The Name of the Motor
		/// </summary>
		public string MotorName
		{
			get
			{
				return motorName;
			}
			set
			{
				motorName = value;
			}
		}

		/// <summary>
		/// MotorType
		/// </summary>
		public int Motortype
		{
			get
			{
				return motortype;
			}
			set
			{
				motortype = value;
			}
		}

		/// <summary>
		/// NumberOfPoles - motor property
		/// </summary>
		public int NumberOfPoles
		{
			get
			{
				return numberOfPoles;
			}
			set
			{
				numberOfPoles = value;
			}
		}

		/// <summary>
		/// IdlingVelocity - Idling velocity of Motor [rev/min]
		/// </summary>
		public double IdlingVelocity
		{
			get
			{
				return idlingVelocity;
			}
			set
			{
				idlingVelocity = value;
			}
		}

		/// <summary>
		/// StatorResistance - physical constant
		/// </summary>
		public double StatorResistance
		{
			get
			{
				return statorResistance;
			}
			set
			{
				statorResistance = value;
			}
		}

		/// <summary>
		/// StatorInductance - physical constant
		/// </summary>
		public double StatorInductance
		{
			get
			{
				return statorInductance;
			}
			set
			{
				statorInductance = value;
			}
		}

		/// <summary>
		/// TorqueConstant - physical constant
		/// </summary>
		public double TorqueConstant
		{
			get
			{
				return torqueConstant;
			}
			set
			{
				torqueConstant = value;
			}
		}

		/// <summary>
		/// MaximumVelocity - Motor's maximum velocity [rev/min]
		/// </summary>
		public double MaximumVelocity
		{
			get
			{
				return maximumVelocity;
			}
			set
			{
				maximumVelocity = value;
			}
		}

		/// <summary>
		/// MaximumAcceleration - Motor's maximum acceleration, not including Zero Load [rev/s²]
		/// </summary>
		public double MaximumAcceleration
		{
			get
			{
				return maximumAcceleration;
			}
			set
			{
				maximumAcceleration = value;
			}
		}

		/// <summary>
		/// RotationInertia - motor property [10^-4 kgm²/rad]
		/// </summary>
		public double RotationInertia
		{
			get
			{
				return rotationInertia;
			}
			set
			{
				rotationInertia = value;
			}

		}

		/// <summary>
		/// Emk - [Vs/rad]
		/// </summary>
		public double Emk
		{
			get
			{
				return emk;
			}
			set
			{
				emk = value;
			}
		}

		/// <summary>
		/// CurrentControlGain - motor's gain [Vs/A]
		/// </summary>
		public double CurrentControlGain
		{
			get
			{
				return currentControlGain;
			}
			set
			{
				currentControlGain = value;
			}
		}

		/// <summary>
		/// CurrentControlTime - current control time [s]
		/// </summary>
		public double CurrentControlTime
		{
			get
			{
				return currentControlTime;
			}
			set
			{
				currentControlTime = value;
			}
		}

        public double TMess
        {
            get
            {
                return tmess;
            }
            set
            {
                tmess = value;
            }
        }

        public double Mro
        {
            get
            {
                return mro;
            }
            set
            {
                mro = value;
            }
        }

        public double Mrn
        {
            get
            {
                return mrn;
            }
            set
            {
                mrn = value;
            }
        }

        public double DrehMax
        {
            get
            {
                return drehMax;
            }
            set
            {
                drehMax = value;
            }
        }
		#endregion

	}
}
