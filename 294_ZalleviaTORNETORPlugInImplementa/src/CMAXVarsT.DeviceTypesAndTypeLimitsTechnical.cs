using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.MessageBoard;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Forms.Services;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// Defines all varieables used by the  plug-in implementation.
    /// </summary>
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {

        #region Classes

		/// <summary>
		/// class TypeAmplificationPositionRuntimeT
		/// </summary>
        public class TypeAmplificationPositionRuntimeT : TypeAmplificationBaseRuntimeT
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeAmplificationPositionRuntimeT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeAmplificationPositionRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

			/// <summary>
            /// Initializes a new instance of the <see cref="TypeAmplificationPositionRuntimeT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeAmplificationPositionRuntimeT(TypeAmplificationPositionRuntimeT source)
                : base(source)
            {

            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeAmplificationPositionRuntimeT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
            /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
            protected TypeAmplificationPositionRuntimeT(TypeAmplificationPositionRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
            #endregion
            #region DoInit
            /// <summary>
            /// Executes predefined actions to initialize the datatype.
            /// </summary>
            /// <param name="calcFactory">The calc factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The runtime value is checked against the application limits of the axis selected
                // by Runtime.OnlineAxisIndex, not by the axis that owns this variable. Both bounds
                // are inclusive.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.AmplificationPosition.Minimum}", "LimitAmplificationPositionRuntimeMinMaxAbsolute", null, true, calcFactory));
                // The upper check shares its message key with the lower check, so either violation
                // reports the same limit message.
                AddValidator(new Validator("{this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.AmplificationPosition.Maximum}", "LimitAmplificationPositionRuntimeMinMaxAbsolute", null, true, calcFactory));
            }
            #endregion
        }
		/// <summary>
		/// class TypeAmplificationForceRuntimeT
		/// </summary>
        public class TypeAmplificationForceRuntimeT : TypeAmplificationBaseRuntimeT
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeAmplificationForceRuntimeT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeAmplificationForceRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

			/// <summary>
            /// Initializes a new instance of the <see cref="TypeAmplificationForceRuntimeT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeAmplificationForceRuntimeT(TypeAmplificationForceRuntimeT source)
                : base(source)
            {

            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeAmplificationForceRuntimeT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
            /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
            protected TypeAmplificationForceRuntimeT(TypeAmplificationForceRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
            #endregion
            #region DoInit
            /// <summary>
            /// Executes predefined actions to initialize the datatype.
            /// </summary>
            /// <param name="calcFactory">The calc factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The runtime force amplification is checked against the application limits of the
                // online axis, and both bounds are inclusive.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.AmplificationForce.Minimum}", "LimitAmplificationForceRuntimeMinMaxAbsolute", null, true, calcFactory));
                // The upper check uses the same message key as the lower check.
                AddValidator(new Validator("{this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.AmplificationForce.Maximum}", "LimitAmplificationForceRuntimeMinMaxAbsolute", null, true, calcFactory));
            }
            #endregion
        }
		/// <summary>
		/// class TypeLengthDeviceT
		/// </summary>
        public class TypeLengthDeviceT : DoubleVar
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeLengthDeviceT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeLengthDeviceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

			/// <summary>
            /// Initializes a new instance of the <see cref="TypeLengthDeviceT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeLengthDeviceT(TypeLengthDeviceT source)
                : base(source)
            {

            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeLengthDeviceT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
            /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
            protected TypeLengthDeviceT(TypeLengthDeviceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
            #endregion
        }
		/// <summary>
		/// class TypeDiameterDeviceT
		/// </summary>
        public class TypeDiameterDeviceT : DoubleVar
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeDiameterDeviceT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeDiameterDeviceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

			/// <summary>
            /// Initializes a new instance of the <see cref="TypeDiameterDeviceT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeDiameterDeviceT(TypeDiameterDeviceT source)
                : base(source)
            {

            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeDiameterDeviceT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
            /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
            protected TypeDiameterDeviceT(TypeDiameterDeviceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
            #endregion
        }
		/// <summary>
		/// class TypePressureDeviceT
		/// </summary>
        public class TypePressureDeviceT : DoubleVar
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePressureDeviceT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePressureDeviceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

			/// <summary>
            /// Initializes a new instance of the <see cref="TypePressureDeviceT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePressureDeviceT(TypePressureDeviceT source)
                : base(source)
            {

            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePressureDeviceT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
            /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
            protected TypePressureDeviceT(TypePressureDeviceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
            #endregion
        }
		/// <summary>
		/// class TypeFittingPositionDeviceT
		/// </summary>
        public class TypeFittingPositionDeviceT : DoubleVar
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeFittingPositionDeviceT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeFittingPositionDeviceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

			/// <summary>
            /// Initializes a new instance of the <see cref="TypeFittingPositionDeviceT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeFittingPositionDeviceT(TypeFittingPositionDeviceT source)
                : base(source)
            {

            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeFittingPositionDeviceT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
            /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
            protected TypeFittingPositionDeviceT(TypeFittingPositionDeviceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
            #endregion
        }
		/// <summary>
		/// class TypeMassInfoT
		/// </summary>
        public class TypeMassInfoT : IntVar
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeMassInfoT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeMassInfoT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                // The entries map to the MassInfoEnum values that the Value accessor casts to and
                // from. The numbers 0 to 4 must stay in step with that enum.
                ParaEnum EnumEntries = new ParaEnum(false);
                EnumEntries.Add("LowerRed", 0);
                EnumEntries.Add("LowerYellow", 1);
                EnumEntries.Add("Green", 2);
                EnumEntries.Add("UpperYellow", 3);
                EnumEntries.Add("UpperRed", 4);
                this.EnumEntries = EnumEntries;
                // The variable starts at Green (2), the middle entry between the lower and upper
                // ranges.
                this.SetValue("2", null);
            }

			/// <summary>
            /// Initializes a new instance of the <see cref="TypeMassInfoT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeMassInfoT(TypeMassInfoT source)
                : base(source)
            {

            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeMassInfoT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
            /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
            protected TypeMassInfoT(TypeMassInfoT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
            #endregion
            #region Accessors
            /// <summary>
            /// Gets or sets the value.
            /// </summary>
            /// <value>The value.</value>
            public MassInfoEnum Value
            {
                get
                {
                    // This is a direct cast. An integer with no matching enum member is passed
                    // through unchanged and is not rejected.
                    return (MassInfoEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            /// <summary>
            /// Gets or sets the int value.
            /// </summary>
            /// <value>The int value.</value>
            public int IntValue
            {
                get
                {
                    return (int)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            #endregion
        }
		/// <summary>
		/// class TypeLimitsT
		/// </summary>
        public partial class TypeLimitsT : GenBaseComplexVar, ITypeLimitsT
        {
            #region Variables
            /// <summary>
			/// variable technical
			/// </summary>
            private TechnicalT technical;
            /// <summary>
			/// variable auxiliary
			/// </summary>
            private AuxiliaryT auxiliary;
            /// <summary>
			/// variable application
			/// </summary>
            private ApplicationT application;
            #endregion
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeLimitsT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeLimitsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                // Each member is added under the name its SetFields lookup uses, and these names
                // must stay identical to the strings used there.
                Add(technical = new TechnicalT("Technical", varFactory)); 
				Add(auxiliary = new AuxiliaryT("Auxiliary", varFactory)); 
				Add(application = new ApplicationT("Application", varFactory)); 
				// The member set is fixed once all three children have been added.
				Fixed = true;
            }

			/// <summary>
            /// Initializes a new instance of the <see cref="TypeLimitsT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeLimitsT(TypeLimitsT source)
                : base(source)
            {
                // The copy constructors copy the members through the base class, so the typed
                // fields are re-read from Members by name to point at the copied children.
                SetFields();
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeLimitsT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
            /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
            protected TypeLimitsT(TypeLimitsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

			/// <summary>
			/// The cast fails if a member with this name is missing or has another type. The keys
			/// must match the names given in the name-based constructor.
			/// </summary>
			private void SetFields()
            {
                this.technical = (TechnicalT)Members["Technical"];
				this.auxiliary = (AuxiliaryT)Members["Auxiliary"];
				this.application = (ApplicationT)Members["Application"];
            }
            #endregion
			#region ITypeLimitsT Members
            /// <summary>
            /// Gets the technical.
            /// </summary>
            /// <value>The technical.</value>
            ITechnicalT ITypeLimitsT.Technical
            {
                get
                {
                    return this.technical;
                }
            }
            /// <summary>
            /// Gets the auxiliary.
            /// </summary>
            /// <value>The auxiliary.</value>
            IAuxiliaryT ITypeLimitsT.Auxiliary
            {
                get
                {
                    return this.auxiliary;
                }
            }
            /// <summary>
            /// Gets the application.
            /// </summary>
            /// <value>The application.</value>
            IApplicationT ITypeLimitsT.Application
            {
                get
                {
                    return this.application;
                }
            }
			TypeLimitsT ITypeLimitsT.GetVar()
            {
                return this;
            }

            #endregion
            #region Classes

			/// <summary>
			/// class TechnicalT
			/// </summary>
            public partial class TechnicalT : GenBaseComplexVar, ITechnicalT
            {
                #region Variables
                /// <summary>
				/// variable position
				/// </summary>
                private PositionT position;
                /// <summary>
				/// variable length
				/// </summary>
                private LengthT length;
                /// <summary>
				/// variable diameter
				/// </summary>
                private DiameterT diameter;
                /// <summary>
				/// variable velocity
				/// </summary>
                private VelocityT velocity;
                /// <summary>
				/// variable acceleration
				/// </summary>
                private AccelerationT acceleration;
                /// <summary>
				/// variable mass
				/// </summary>
                private MassT mass;
                /// <summary>
				/// variable pressure
				/// </summary>
                private PressureT pressure;
                /// <summary>
				/// variable fittingPosition
				/// </summary>
                private FittingPositionT fittingPosition;
                /// <summary>
				/// variable amplification
				/// </summary>
                private AmplificationT amplification;
                /// <summary>
				/// variable time
				/// </summary>
                private TimeT time;
                /// <summary>
				/// variable force
				/// </summary>
                private ForceT force;
                /// <summary>
				/// variable forceRamp
				/// </summary>
                private ForceRampT forceRamp;
                #endregion
                #region Constructors

                /// <summary>
                /// Initializes a new instance of the <see cref="TechnicalT"/> class.
                /// </summary>
                /// <param name="name">The name.</param>
                /// <param name="varFactory">The variable factory.</param>
                public TechnicalT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    // The order of these Add calls sets the member order, and every name must
                    // match its lookup in SetFields.
                    Add(position = new PositionT("Position", varFactory)); 
					Add(length = new LengthT("Length", varFactory)); 
					Add(diameter = new DiameterT("Diameter", varFactory)); 
					Add(velocity = new VelocityT("Velocity", varFactory)); 
					Add(acceleration = new AccelerationT("Acceleration", varFactory)); 
					Add(mass = new MassT("Mass", varFactory)); 
					Add(pressure = new PressureT("Pressure", varFactory)); 
					Add(fittingPosition = new FittingPositionT("FittingPosition", varFactory)); 
					Add(amplification = new AmplificationT("Amplification", varFactory)); 
					Add(time = new TimeT("Time", varFactory)); 
					Add(force = new ForceT("Force", varFactory)); 
					Add(forceRamp = new ForceRampT("ForceRamp", varFactory)); 
					// The structure is fixed only after all twelve children have been added.
					Fixed = true;
                }

				/// <summary>
                /// Initializes a new instance of the <see cref="TechnicalT"/> class.
                /// </summary>
                /// <param name="source">The source.</param>
                public TechnicalT(TechnicalT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="TechnicalT"/> class.
                /// </summary>
                /// <param name="source">The source.</param>
                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                protected TechnicalT(TechnicalT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

				/// <summary>
				/// After a copy, this rebinds each typed field to the copied member with the same
				/// name.
				/// </summary>
				private void SetFields()
                {
                    this.position = (PositionT)Members["Position"];
					this.length = (LengthT)Members["Length"];
					this.diameter = (DiameterT)Members["Diameter"];
					this.velocity = (VelocityT)Members["Velocity"];
					this.acceleration = (AccelerationT)Members["Acceleration"];
					this.mass = (MassT)Members["Mass"];
					this.pressure = (PressureT)Members["Pressure"];
					this.fittingPosition = (FittingPositionT)Members["FittingPosition"];
					this.amplification = (AmplificationT)Members["Amplification"];
					this.time = (TimeT)Members["Time"];
					this.force = (ForceT)Members["Force"];
					this.forceRamp = (ForceRampT)Members["ForceRamp"];
                }
                #endregion
				#region ITechnicalT Members
                /// <summary>
                /// Gets the position.
                /// </summary>
                /// <value>The position.</value>
                IPositionT ITechnicalT.Position
                {
                    get
                    {
                        return this.position;
                    }
                }
                /// <summary>
                /// Gets the length.
                /// </summary>
                /// <value>The length.</value>
                ILengthT ITechnicalT.Length
                {
                    get
                    {
                        return this.length;
                    }
                }
                /// <summary>
                /// Gets the diameter.
                /// </summary>
                /// <value>The diameter.</value>
                IDiameterT ITechnicalT.Diameter
                {
                    get
                    {
                        return this.diameter;
                    }
                }
                /// <summary>
                /// Gets the velocity.
                /// </summary>
                /// <value>The velocity.</value>
                IVelocityT ITechnicalT.Velocity
                {
                    get
                    {
                        return this.velocity;
                    }
                }
                /// <summary>
                /// Gets the acceleration.
                /// </summary>
                /// <value>The acceleration.</value>
                IAccelerationT ITechnicalT.Acceleration
                {
                    get
                    {
                        return this.acceleration;
                    }
                }
                /// <summary>
                /// Gets the mass.
                /// </summary>
                /// <value>The mass.</value>
                IMassT ITechnicalT.Mass
                {
                    get
                    {
                        return this.mass;
                    }
                }
                /// <summary>
                /// Gets the pressure.
                /// </summary>
                /// <value>The pressure.</value>
                IPressureT ITechnicalT.Pressure
                {
                    get
                    {
                        return this.pressure;
                    }
                }
                /// <summary>
                /// Gets the fitting position.
                /// </summary>
                /// <value>The fitting position.</value>
                IFittingPositionT ITechnicalT.FittingPosition
                {
                    get
                    {
                        return this.fittingPosition;
                    }
                }
                /// <summary>
                /// Gets the amplification.
                /// </summary>
                /// <value>The amplification.</value>
                IAmplificationT ITechnicalT.Amplification
                {
                    get
                    {
                        return this.amplification;
                    }
                }
                /// <summary>
                /// Gets the time.
                /// </summary>
                /// <value>The time.</value>
                ITimeT ITechnicalT.Time
                {
                    get
                    {
                        return this.time;
                    }
                }
                /// <summary>
                /// Gets the force.
                /// </summary>
                /// <value>The force.</value>
                IForceT ITechnicalT.Force
                {
                    get
                    {
                        return this.force;
                    }
                }
                /// <summary>
                /// Gets the force ramp.
                /// </summary>
                /// <value>The force ramp.</value>
                IForceRampT ITechnicalT.ForceRamp
                {
                    get
                    {
                        return this.forceRamp;
                    }
                }
				TechnicalT ITechnicalT.GetVar()
	            {
	                return this;
	            }

				#endregion
				#region Classes

				/// <summary>
				/// class MassT
				/// </summary>
				public class MassT : GenBaseComplexVar, IMassT
				{
					#region Variables
				    /// <summary>
					/// variable minimum
					/// </summary>
					private DoubleVar minimum;
				    /// <summary>
					/// variable maximum
					/// </summary>
					private DoubleVar maximum;
					#endregion
					#region Constructors
                    /// <summary>
                    /// Initializes a new instance of the <see cref="MassT"/> class.
                    /// </summary>
                    /// <param name="name">The name.</param>
	                /// <param name="varFactory">The variable factory.</param>
	                public MassT(string name, VariantFactory varFactory) : base(name)
	                {
	                    DefaultSaveData = true;
	    				// Both limit members are created and added before their values and
	    				// expressions are set, so DoInit can attach expressions to them.
	    				minimum = new DoubleVar("Minimum");
	    				Add(minimum);
	    				maximum = new DoubleVar("Maximum");
	    				Add(maximum);
	                    maximum.DefaultSaveData = true;
	                    // This fixed value is only used until the expression added in DoInit is
	                    // evaluated from the device factor.
	                    maximum.SetValue("500000000", null);
	                    minimum.DefaultSaveData = true;
	                    // This is the starting minimum, which the expression added in DoInit
	                    // replaces.
	                    minimum.SetValue("-500000000", null);
	                    Fixed = true;
	                }
					/// <summary>
	                /// Initializes a new instance of the <see cref="MassT"/> class.
	                /// </summary>
	                /// <param name="source">The source.</param>
	                public MassT(MassT source)
	                    : base(source)
	                {
	                    SetFields();
	                }

	                /// <summary>
	                /// Initializes a new instance of the <see cref="MassT"/> class.
	                /// </summary>
	                /// <param name="source">The source.</param>
	                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
	                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
	                protected MassT(MassT source, bool beginInit, bool excludeExpressions)
	                    : base(source, beginInit, excludeExpressions)
	                {
	                    SetFields();
	                }
					#endregion
                    #region DoInit
	                /// <summary>
	                /// Executes predefined actions to initialize the datatype.
	                /// </summary>
	                /// <param name="calcFactory">The calcFactory.</param>
					protected override void DoInit(CalculatorFactory calcFactory)
	                {
                        base.DoInit(calcFactory);
						// The limit is the signed 32-bit device range divided by the device
						// factor, so any value inside it still fits an Int32 once scaled to device
						// units. The result is rounded to Log10(factor) decimal places. For
						// example, with a factor of 1000, 2147483647.0 / 1000 = 2147483.647 and
						// Log10(1000) = 3, so the maximum stays 2147483.647.
						maximum.AddExpression("Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Mass.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Mass.Factor.DeviceFactor))", calcFactory);
						// The minimum uses -2147483648.0 because the signed 32-bit range is one
						// larger on the negative side, so it is not simply the negated maximum.
						// With a factor of 1000 the minimum is -2147483.648.
						minimum.AddExpression("Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Mass.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Mass.Factor.DeviceFactor))", calcFactory);
	                }
					#endregion
				    /// <summary>
				    /// After a copy, this rebinds minimum and maximum to the copied members, so
				    /// DoInit and the accessors use the copy's children.
				    /// </summary>
				    private void SetFields()
	                {
	                    this.minimum = (DoubleVar)Members["Minimum"];
						this.maximum = (DoubleVar)Members["Maximum"];
	                }
					#region IMassT Members
	                /// <summary>
	                /// Gets the minimum.
	                /// </summary>
	                /// <value>The minimum.</value>
	                DoubleVar IMassT.Minimum
	                {
	                    get
	                    {
	                        return this.minimum;
	                    }
	                }
	                /// <summary>
	                /// Gets the maximum.
	                /// </summary>
	                /// <value>The maximum.</value>
	                DoubleVar IMassT.Maximum
	                {
	                    get
	                    {
	                        return this.maximum;
	                    }
	                }
					MassT IMassT.GetVar()
	                {
	                    return this;
	                }

					#endregion
				}
				/// <summary>
				/// class ForceT
				/// </summary>
				public class ForceT : GenBaseComplexVar, IForceT
				{
					#region Variables
				    /// <summary>
					/// variable minimum
					/// </summary>
					private DoubleVar minimum;
				    /// <summary>
					/// variable maximum
					/// </summary>
					private DoubleVar maximum;
					#endregion
					#region Constructors
                    /// <summary>
                    /// Initializes a new instance of the <see cref="ForceT"/> class.
                    /// </summary>
                    /// <param name="name">The name.</param>
	                /// <param name="varFactory">The variable factory.</param>
	                public ForceT(string name, VariantFactory varFactory) : base(name)
	                {
	                    DefaultSaveData = true;
	    				minimum = new DoubleVar("Minimum");
	    				Add(minimum);
	    				maximum = new DoubleVar("Maximum");
	    				Add(maximum);
	                    minimum.DefaultSaveData = true;
	                    // This is the starting value, which the expression added in DoInit
	                    // replaces.
	                    minimum.SetValue("-500000000", null);
	                    maximum.DefaultSaveData = true;
	                    maximum.SetValue("500000000", null);
	                    Fixed = true;
	                }
					/// <summary>
	                /// Initializes a new instance of the <see cref="ForceT"/> class.
	                /// </summary>
	                /// <param name="source">The source.</param>
	                public ForceT(ForceT source)
	                    : base(source)
	                {
	                    SetFields();
	                }

	                /// <summary>
	                /// Initializes a new instance of the <see cref="ForceT"/> class.
	                /// </summary>
	                /// <param name="source">The source.</param>
	                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
	                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
	                protected ForceT(ForceT source, bool beginInit, bool excludeExpressions)
	                    : base(source, beginInit, excludeExpressions)
	                {
	                    SetFields();
	                }
					#endregion
                    #region DoInit
	                /// <summary>
	                /// Executes predefined actions to initialize the datatype.
	                /// </summary>
	                /// <param name="calcFactory">The calcFactory.</param>
					protected override void DoInit(CalculatorFactory calcFactory)
	                {
                        base.DoInit(calcFactory);
						// The minimum follows the same rule as the mass limits, using the force
						// device factor. With a factor of 10 it is -214748364.8 rounded to 1
						// decimal place.
						minimum.AddExpression("Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.DeviceFactor))", calcFactory);
						// The maximum is derived from the force device factor. With a factor of 10
						// it is 214748364.7.
						maximum.AddExpression("Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.DeviceFactor))", calcFactory);
	                }
					#endregion
				    private void SetFields()
	                {
	                    this.minimum = (DoubleVar)Members["Minimum"];
						this.maximum = (DoubleVar)Members["Maximum"];
	                }
					#region IForceT Members
	                /// <summary>
	                /// Gets the minimum.
	                /// </summary>
	                /// <value>The minimum.</value>
	                DoubleVar IForceT.Minimum
	                {
	                    get
	                    {
	                        return this.minimum;
	                    }
	                }
	                /// <summary>
	                /// Gets the maximum.
	                /// </summary>
	                /// <value>The maximum.</value>
	                DoubleVar IForceT.Maximum
	                {
	                    get
	                    {
	                        return this.maximum;
	                    }
	                }
					ForceT IForceT.GetVar()
	                {
	                    return this;
	                }

					#endregion
				}
				/// <summary>
				/// class VelocityT
				/// </summary>
				public class VelocityT : GenBaseComplexVar, IVelocityT
				{
					#region Variables
				    /// <summary>
					/// variable minimum
					/// </summary>
					private DoubleVar minimum;
				    /// <summary>
					/// variable maximum
					/// </summary>
					private DoubleVar maximum;
					#endregion
					#region Constructors
                    /// <summary>
                    /// Initializes a new instance of the <see cref="VelocityT"/> class.
                    /// </summary>
                    /// <param name="name">The name.</param>
	                /// <param name="varFactory">The variable factory.</param>
	                public VelocityT(string name, VariantFactory varFactory) : base(name)
	                {
	                    DefaultSaveData = true;
	    				minimum = new DoubleVar("Minimum");
	    				Add(minimum);
	    				maximum = new DoubleVar("Maximum");
	    				Add(maximum);
	                    minimum.DefaultSaveData = true;
	                    // This is the starting value, which the expression added in DoInit
	                    // replaces.
	                    minimum.SetValue("-500000000", null);
	                    maximum.DefaultSaveData = true;
	                    maximum.SetValue("500000000", null);
	                    Fixed = true;
	                }
					/// <summary>
	                /// Initializes a new instance of the <see cref="VelocityT"/> class.
	                /// </summary>
	                /// <param name="source">The source.</param>
	                public VelocityT(VelocityT source)
	                    : base(source)
	                {
	                    SetFields();
	                }

	                /// <summary>
	                /// Initializes a new instance of the <see cref="VelocityT"/> class.
	                /// </summary>
	                /// <param name="source">The source.</param>
	                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
	                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
	                protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
	                    : base(source, beginInit, excludeExpressions)
	                {
	                    SetFields();
	                }
					#endregion
                    #region DoInit
	                /// <summary>
	                /// Executes predefined actions to initialize the datatype.
	                /// </summary>
	                /// <param name="calcFactory">The calcFactory.</param>
					protected override void DoInit(CalculatorFactory calcFactory)
	                {
                        base.DoInit(calcFactory);
						// The minimum follows the same rule, using the velocity device factor of
						// the axis that owns this variable. GetAxisIndex(this) resolves that axis,
						// so each axis gets limits from its own factor.
						minimum.AddExpression("Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Velocity.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Velocity.Factor.DeviceFactor))", calcFactory);
						// The maximum is derived from the velocity device factor and is rounded to
						// Log10(factor) decimal places.
						maximum.AddExpression("Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Velocity.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Velocity.Factor.DeviceFactor))", calcFactory);
	                }
					#endregion
				    private void SetFields()
	                {
	                    this.minimum = (DoubleVar)Members["Minimum"];
						this.maximum = (DoubleVar)Members["Maximum"];
	                }
					#region IVelocityT Members
	                /// <summary>
	                /// Gets the minimum.
	                /// </summary>
	                /// <value>The minimum.</value>
	                DoubleVar IVelocityT.Minimum
	                {
	                    get
	                    {
	                        return this.minimum;
	                    }
	                }
	                /// <summary>
	                /// Gets the maximum.
	                /// </summary>
	                /// <value>The maximum.</value>
	                DoubleVar IVelocityT.Maximum
	                {
	                    get
	                    {
	                        return this.maximum;
	                    }
	                }
					VelocityT IVelocityT.GetVar()
	                {
	                    return this;
	                }

					#endregion
				}
				/// <summary>
				/// class ForceRampT
				/// </summary>
				public class ForceRampT : GenBaseComplexVar, IForceRampT
				{
					#region Variables
				    /// <summary>
					/// variable minimum
					/// </summary>
					private DoubleVar minimum;
				    /// <summary>
					/// variable maximum
					/// </summary>
					private DoubleVar maximum;
					#endregion
					#region Constructors
                    /// <summary>
                    /// Initializes a new instance of the <see cref="ForceRampT"/> class.
                    /// </summary>
                    /// <param name="name">The name.</param>
	                /// <param name="varFactory">The variable factory.</param>
	                public ForceRampT(string name, VariantFactory varFactory) : base(name)
	                {
	                    DefaultSaveData = true;
	    				minimum = new DoubleVar("Minimum");
	    				Add(minimum);
	    				maximum = new DoubleVar("Maximum");
	    				Add(maximum);
	                    maximum.DefaultSaveData = true;
	                    // This is the starting value, which the expression added in DoInit
	                    // replaces.
	                    maximum.SetValue("500000000", null);
	                    minimum.DefaultSaveData = true;
	                    minimum.SetValue("-500000000", null);
	                    Fixed = true;
	                }
					/// <summary>
	                /// Initializes a new instance of the <see cref="ForceRampT"/> class.
	                /// </summary>
	                /// <param name="source">The source.</param>
	                public ForceRampT(ForceRampT source)
	                    : base(source)
	                {
	                    SetFields();
	                }

	                /// <summary>
	                /// Initializes a new instance of the <see cref="ForceRampT"/> class.
	                /// </summary>
	                /// <param name="source">The source.</param>
	                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
	                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
	                protected ForceRampT(ForceRampT source, bool beginInit, bool excludeExpressions)
	                    : base(source, beginInit, excludeExpressions)
	                {
	                    SetFields();
	                }
					#endregion
                    #region DoInit
	                /// <summary>
	                /// Executes predefined actions to initialize the datatype.
	                /// </summary>
	                /// <param name="calcFactory">The calcFactory.</param>
					protected override void DoInit(CalculatorFactory calcFactory)
	                {
                        base.DoInit(calcFactory);
						// The maximum is derived from the force ramp device factor, so a ramp
						// value scaled to device units stays inside the signed 32-bit range.
						maximum.AddExpression("Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.ForceRamp.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.ForceRamp.Factor.DeviceFactor))", calcFactory);
						// The minimum is derived from the force ramp device factor. The lower
						// bound of the signed 32-bit range gives it a magnitude one step larger
						// than the maximum.
						minimum.AddExpression("Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.ForceRamp.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.ForceRamp.Factor.DeviceFactor))", calcFactory);
	                }
					#endregion
				    private void SetFields()
	                {
	                    this.minimum = (DoubleVar)Members["Minimum"];
						this.maximum = (DoubleVar)Members["Maximum"];
	                }
					#region IForceRampT Members
	                /// <summary>
	                /// Gets the minimum.
	                /// </summary>
	                /// <value>The minimum.</value>
	                DoubleVar IForceRampT.Minimum
	                {
	                    get
	                    {
	                        return this.minimum;
	                    }
	                }
	                /// <summary>
	                /// Gets the maximum.
	                /// </summary>
	                /// <value>The maximum.</value>
	                DoubleVar IForceRampT.Maximum
	                {
	                    get
	                    {
	                        return this.maximum;
	                    }
	                }
					ForceRampT IForceRampT.GetVar()
	                {
	                    return this;
	                }

					#endregion
				}

				#endregion

            }

            #endregion
        }

        #endregion
    }
}
