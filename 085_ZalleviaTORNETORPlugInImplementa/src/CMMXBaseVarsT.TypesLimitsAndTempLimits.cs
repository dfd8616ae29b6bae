using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	#region CMMXBaseVarsT

	/// <summary>
	/// Implementation of CMMXBaseVarsT <see cref="ICMMXBaseVarsT"/>.
	/// </summary>
	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
	{
		#region TypeLimitsT

		/// <summary>
		/// Implementation of TypeLimits <see cref="ITypeLimitsT"/>.
		/// </summary>
		public partial class TypeLimitsT : GenBaseComplexVar, ITypeLimitsT
		{
			#region Application

			/// <summary>
			/// Implementation of Application <see cref="IApplicationT"/>.
			/// </summary>
			public partial class ApplicationT : GenBaseComplexVar, IApplicationT
			{
				#region Acceleration

				/// <summary>
				/// Interface for Acceleration <see cref="IAccelerationT"/>.
				/// </summary>
				public interface IAccelerationT
				{
					#region Interface definition

					TypeLimitAccelerationT Minimum { get; }

					TypeLimitAccelerationT Maximum { get; }

					ApplicationT.AccelerationT GetVar();

					#endregion
				}

				#endregion Acceleration

				#region CorrectionSpeed

				/// <summary>
				/// Interface for CorrectionSpeed <see cref="ICorrectionSpeedT"/>.
				/// </summary>
				public interface ICorrectionSpeedT
				{
					#region Interface definition

					TypeLimitVelocityT Minimum { get; }

					TypeLimitVelocityT Maximum { get; }

					ApplicationT.CorrectionSpeedT GetVar();

					#endregion
				}

				#endregion CorrectionSpeed

				#region CourseProgramTime

				/// <summary>
				/// Interface for CourseProgramTime <see cref="ICourseProgramTimeT"/>.
				/// </summary>
				public interface ICourseProgramTimeT
				{
					#region Interface definition

					TypeTimeUnlimitedT Minimum { get; }

					TypeTimeUnlimitedT Maximum { get; }

					ApplicationT.CourseProgramTimeT GetVar();

					#endregion
				}

				#endregion CourseProgramTime

				#region CurrentT

				/// <summary>
				/// Interface for Current <see cref="ICurrentT"/>.
				/// </summary>
				public interface ICurrentT
				{
					#region Interface definition

					TypeCurrentUnlimitedT Minimum { get; }

					TypeCurrentUnlimitedT Maximum { get; }

					ApplicationT.CurrentT GetVar();

					#endregion
				}

				/// <summary>
				/// Implementation of CurrentT <see cref="ICurrentT"/>.
				/// </summary>
				public class CurrentT : GenBaseComplexVar, ICurrentT
				{
					#region Member vars

					private TypeCurrentUnlimitedT minimum;
					private TypeCurrentUnlimitedT maximum;

				    #endregion

					#region Constructors

					/// <summary>
					/// Constructor.
					/// </summary>
					/// <param name="name">Variable name.</param>
                    /// <param name="varFactory">Variable factory.</param>
                    public CurrentT(string name, VariantFactory varFactory)
                        : base(name)
					{
						DefaultSaveData = true;

						Add(minimum = new TypeCurrentUnlimitedT("Minimum", varFactory));
						Add(maximum = new TypeCurrentUnlimitedT("Maximum", varFactory));

                        Fixed = true;
					}

					/// <summary>
					/// Copy constructor.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					public CurrentT(CurrentT source)
						: base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Copy constructor. Copies in depth until current var tree depth.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					/// <param name="beginInit">True if beginLoadInit and endLoadInit should be called on object (with the result of the copying represented as a LoadInitAction).</param>
					/// <param name="excludeExpressions">Exclude expressions during copy operation.</param>
					protected CurrentT(CurrentT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					#endregion

					#region Helper methods

					private void SetFields()
					{
						minimum = (TypeCurrentUnlimitedT)Members["Minimum"];
						maximum = (TypeCurrentUnlimitedT)Members["Maximum"];
					}

					#endregion

					#region ICurrentT Members

					TypeCurrentUnlimitedT ICurrentT.Minimum
					{
						get { return minimum; }
					}

					TypeCurrentUnlimitedT ICurrentT.Maximum
					{
						get { return maximum; }
					}

				    CurrentT ICurrentT.GetVar()
				    {
				        return this;
				    }

				    #endregion
                }

			    #endregion CurrentT

                #region DeadRange

                /// <summary>
                /// Interface for DeadRange <see cref="IDeadRangeT"/>.
                /// </summary>
                public interface IDeadRangeT
                {
                    #region Interface definition

                    TypeLimitPositionT Minimum { get; }

                    TypeLimitPositionT Maximum { get; }

                    ApplicationT.DeadRangeT GetVar();

                    #endregion
                }

				#endregion DeadRange

				#region FeedConstant

				/// <summary>
				/// Interface for <see cref="IFeedConstantT"/>.
				/// </summary>
				public interface IFeedConstantT
				{
					#region Interface definition

					DoubleVar Minimum { get; }

					DoubleVar Maximum { get; }

					ApplicationT.FeedConstantT GetVar();

					#endregion
				}

				#endregion FeedConstant

				#region Gain

				/// <summary>
				/// Interface for Gain <see cref="IGainT"/>.
				/// </summary>
				public interface IGainT
				{
					#region Interface definition

					DoubleVar Minimum { get; }

					DoubleVar Maximum { get; }

					ApplicationT.GainT GetVar();

					#endregion
				}

				#endregion Gain

				#region InputScalingVelocity

				/// <summary>
				/// Interface for InputScalingVelocity <see cref="IInputScalingVelocityT"/>.
				/// </summary>
				public interface IInputScalingVelocityT
				{
					#region Interface definition

					TypeLimitVelocityT Minimum { get; }

					TypeLimitVelocityT Maximum { get; }

					ApplicationT.InputScalingVelocityT GetVar();

					#endregion
				}

				#endregion InputScalingVelocity

				#region JerkT

				/// <summary>
				/// Interface for JerkT <see cref="IJerkT"/>.
				/// </summary>
				public interface IJerkT
				{
					#region Interface definition

					IntVar TimeBase { get; }

					ApplicationT.JerkT GetVar();

					#endregion
				}

				#endregion JerkT

				#region RatedCurrentT

				/// <summary>
				/// Interface for RatedCurrent <see cref="IRatedCurrentT"/>.
				/// </summary>
				public interface IRatedCurrentT
				{
					#region Interface definition

					TypeCurrentUnlimitedT Minimum { get; }

					TypeCurrentUnlimitedT Maximum { get; }

					TypeCurrentUnlimitedT SharedMaximum { get; }

					ApplicationT.RatedCurrentT GetVar();

					#endregion
				}

				/// <summary>
				/// Implementation of RatedCurrentT <see cref="IRatedCurrentT"/>.
				/// </summary>
				public class RatedCurrentT : GenBaseComplexVar, IRatedCurrentT
				{
					#region Member vars

					private TypeCurrentUnlimitedT minimum;
					private TypeCurrentUnlimitedT maximum;
					private TypeCurrentUnlimitedT sharedMaximum;
					
					#endregion

					#region Constructors

					/// <summary>
					/// Constructor.
					/// </summary>
					/// <param name="name">Variable name.</param>
                    /// <param name="varFactory">Variable factory.</param>
                    public RatedCurrentT(string name, VariantFactory varFactory)
                        : base(name)
					{
						DefaultSaveData = true;

						Add(minimum = new TypeCurrentUnlimitedT("Minimum", varFactory));
						Add(maximum = new TypeCurrentUnlimitedT("Maximum", varFactory));
						Add(sharedMaximum = new TypeCurrentUnlimitedT("SharedMaximum", varFactory));

                        Fixed = true;
					}

					/// <summary>
					/// Copy constructor.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					public RatedCurrentT(RatedCurrentT source)
						: base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Copy constructor. Copies in depth until current var tree depth.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					/// <param name="beginInit">True if beginLoadInit and endLoadInit should be called on object (with the result of the copying represented as a LoadInitAction).</param>
					/// <param name="excludeExpressions">Exclude expressions during copy operation.</param>
					protected RatedCurrentT(RatedCurrentT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					
					#endregion

					#region Helper methods

					private void SetFields()
					{
						minimum = (TypeCurrentUnlimitedT)Members["Minimum"];
						maximum = (TypeCurrentUnlimitedT)Members["Maximum"];
						sharedMaximum = (TypeCurrentUnlimitedT)Members["SharedMaximum"];
					}

					#endregion

					#region IRatedCurrentT Members

					TypeCurrentUnlimitedT IRatedCurrentT.Minimum
					{
						get { return minimum; }
					}

					TypeCurrentUnlimitedT IRatedCurrentT.Maximum
					{
						get { return maximum; }
					}

					TypeCurrentUnlimitedT IRatedCurrentT.SharedMaximum
					{
						get { return sharedMaximum; }
					}

				    RatedCurrentT IRatedCurrentT.GetVar()
				    {
				        return this;
				    }

				    #endregion
                }

			    #endregion RatedCurrentT

                #region ScalingCurrntT

				/// <summary>
				/// Interface for ScalingCurrent <see cref="IScalingCurrentT"/>.
				/// </summary>
				public interface IScalingCurrentT
				{
					#region Interface definition

					TypeCurrentUnlimitedT Minimum { get; }

					TypeCurrentUnlimitedT Maximum { get; }

					ApplicationT.ScalingCurrentT GetVar();

					#endregion
				}

                /// <summary>
                /// Implementation of ScalingCurrentT <see cref="IScalingCurrentT"/>.
                /// </summary>
                public partial class ScalingCurrentT : GenBaseComplexVar, IScalingCurrentT
                {
                    #region ITypeCurrentT Members

                    TypeCurrentUnlimitedT IScalingCurrentT.Maximum
                    {
                        get { return maximum; }
                    }

                    ScalingCurrentT IScalingCurrentT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

				#endregion ScalingCurrntT

				#region ScalingPosition

				/// <summary>
				/// Interface for ScalingPosition <see cref="IScalingPositionT"/>.
				/// </summary>
				public interface IScalingPositionT
				{
					#region Interface definition

					TypeLimitPositionT Minimum { get; }

					TypeLimitPositionT Maximum { get; }

					ApplicationT.ScalingPositionT GetVar();

					#endregion
				}

				#endregion ScalingPosition
				
				#region ScalingVelocity

				/// <summary>
				/// Interface for ScalingVelocity <see cref="IScalingVelocityT"/>.
				/// </summary>
				public interface IScalingVelocityT
				{
					#region Interface definition

					TypeLimitVelocityT Minimum { get; }

					TypeLimitVelocityT Maximum { get; }

					ApplicationT.ScalingVelocityT GetVar();

					#endregion
				}

				/// <summary>
				/// Implementation of ScalingVelocityT <see cref="IScalingVelocityT"/>.
				/// </summary>
				public class ScalingVelocityT : GenBaseComplexVar, IScalingVelocityT
				{
					#region Member vars

					private TypeLimitVelocityT minimum;
					private TypeLimitVelocityT maximum;

				    #endregion

					#region Constructors

					/// <summary>
					/// Constructor.
					/// </summary>
					/// <param name="name">Variable name.</param>
                    /// <param name="varFactory">Variable factory.</param>
                    public ScalingVelocityT(string name, VariantFactory varFactory)
                        : base(name)
					{
						DefaultSaveData = true;

						Add(minimum = new TypeLimitVelocityT("Minimum", varFactory));
						Add(maximum = new TypeLimitVelocityT("Maximum", varFactory));
                        
                        Fixed = true;
					}

					/// <summary>
					/// Copy constructor.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					public ScalingVelocityT(ScalingVelocityT source)
						: base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Copy constructor. Copies in depth until current var tree depth.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					/// <param name="beginInit">True if beginLoadInit and endLoadInit should be called on object (with the result of the copying represented as a LoadInitAction).</param>
					/// <param name="excludeExpressions">Exclude expressions during copy operation.</param>
					protected ScalingVelocityT(ScalingVelocityT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					#endregion

					#region Helper methods

					private void SetFields()
					{
						minimum = (TypeLimitVelocityT)Members["Minimum"];
						maximum = (TypeLimitVelocityT)Members["Maximum"];
					}

					#endregion

					#region ITypeScalingVelocityT Members

					TypeLimitVelocityT IScalingVelocityT.Minimum
					{
						get { return minimum; }
					}

					TypeLimitVelocityT IScalingVelocityT.Maximum
					{
						get { return maximum; }
					}

				    ScalingVelocityT IScalingVelocityT.GetVar()
				    {
				        return this;
				    }

				    #endregion
                }

			    #endregion ScalingVelocityT

				#region Scaling voltage

				/// <summary>
				/// Interface for ScalingVoltage <see cref="IScalingVoltageT"/>.
				/// </summary>
				public interface IScalingVoltageT
				{
					#region Interface definition

					TypeVoltageT Minimum { get; }

					TypeVoltageT Maximum { get; }

					ApplicationT.ScalingVoltageT GetVar();

					#endregion
				}

				#endregion

				#region SpeedControlGain

				/// <summary>
				/// Interface for SpeedControlGain <see cref="ISpeedControlGainT"/>.
				/// </summary>
				public interface ISpeedControlGainT
				{
					#region Interface definition

					DoubleVar Minimum { get; }

					DoubleVar Maximum { get; }

					ApplicationT.SpeedControlGainT GetVar();

					#endregion
				}

				#endregion SpeedControlGain

				#region SpeedFilter

				/// <summary>
				/// Interface for SpeedFilter <see cref="ISpeedFilterT"/>.
				/// </summary>
				public interface ISpeedFilterT
				{
					#region Interface definition

					DoubleVar Minimum { get; }

					DoubleVar Maximum { get; }

					ApplicationT.SpeedFilterT GetVar();

					#endregion
				}

				#endregion SpeedFilter

				#region StartDelayT

				/// <summary>
				/// Interface for StartDelay <see cref="IStartDelayT"/>.
				/// </summary>
				public interface IStartDelayT
				{
					#region Interface definition

					TypeTimeUnlimitedT Minimum { get; }

					TypeTimeUnlimitedT Maximum { get; }

					ApplicationT.StartDelayT GetVar();

					#endregion
				}

				/// <summary>
				/// Implementation of StartDelayT <see cref="IStartDelayT"/>.
				/// </summary>
				public class StartDelayT : GenBaseComplexVar, IStartDelayT
				{
					#region Member vars

					private TypeTimeUnlimitedT minimum;
					private TypeTimeUnlimitedT maximum;

				    #endregion

					#region Constructors

					/// <summary>
					/// Constructor.
					/// </summary>
					/// <param name="name">Variable name.</param>
                    /// <param name="varFactory">Variable factory.</param>
					public StartDelayT(string name, VariantFactory varFactory)
                        : base(name)
					{
						DefaultSaveData = true;

						Add(minimum = new TypeTimeUnlimitedT("Minimum", varFactory));
						Add(maximum = new TypeTimeUnlimitedT("Maximum", varFactory));
                        
                        Fixed = true;
					}

					/// <summary>
					/// Copy constructor.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					public StartDelayT(StartDelayT source)
						: base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Copy constructor. Copies in depth until current var tree depth.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					/// <param name="beginInit">True if beginLoadInit and endLoadInit should be called on object (with the result of the copying represented as a LoadInitAction).</param>
					/// <param name="excludeExpressions">Exclude expressions during copy operation.</param>
					protected StartDelayT(StartDelayT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					#endregion

					#region Helper methods

					private void SetFields()
					{
						minimum = (TypeTimeUnlimitedT)Members["Minimum"];
						maximum = (TypeTimeUnlimitedT)Members["Maximum"];
					}

					#endregion

                    #region IStartDelayT Members

                    TypeTimeUnlimitedT IStartDelayT.Minimum
					{
						get { return minimum; }
					}

					TypeTimeUnlimitedT IStartDelayT.Maximum
					{
						get { return maximum; }
					}

				    StartDelayT IStartDelayT.GetVar()
				    {
				        return this;
				    }

				    #endregion
                }

			    #endregion StartDelayT

				#region StopDecelerationT

				/// <summary>
				/// Interface for StopDeceleration <see cref="IStopDecelerationT"/>.
				/// </summary>
				public interface IStopDecelerationT
				{
					#region Interface definition

					TypeLimitAccelerationT Minimum { get; }

					DoubleVar Maximum { get; }

					ApplicationT.StopDecelerationT GetVar();

					#endregion
				}

				/// <summary>
				/// Implementation of StopDecelerationT <see cref="IStopDecelerationT"/>.
				/// </summary>
				public class StopDecelerationT : GenBaseComplexVar, IStopDecelerationT
				{
					#region Member vars

					private TypeLimitAccelerationT minimum;
					private DoubleVar maximum;

				    #endregion

					#region Constructors

					/// <summary>
					/// Constructor.
					/// </summary>
					/// <param name="name">Variable name.</param>
                    /// <param name="varFactory">Variable factory.</param>
                    public StopDecelerationT(string name, VariantFactory varFactory)
                        : base(name)
					{
						DefaultSaveData = true;

						Add(minimum = new TypeLimitAccelerationT("Minimum", varFactory));
						Add(maximum = new DoubleVar("Maximum"));
					    maximum.DefaultSaveData = true;

                        Fixed = true;
					}

					/// <summary>
					/// Copy constructor.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					public StopDecelerationT(StopDecelerationT source)
						: base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Copy constructor. Copies in depth until current var tree depth.
					/// </summary>
					/// <param name="source">Source to copy from.</param>
					/// <param name="beginInit">True if beginLoadInit and endLoadInit should be called on object (with the result of the copying represented as a LoadInitAction).</param>
					/// <param name="excludeExpressions">Exclude expressions during copy operation.</param>
					protected StopDecelerationT(StopDecelerationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                        maximum.AddExpression("{parent.parent.parent.parent.LimitSettings.GeneralLimitations.ValidAcceleration}",
                                              calcFactory);
                    }

					#endregion

					#region Helper methods

					private void SetFields()
					{
						minimum = (TypeLimitAccelerationT)Members["Minimum"];
						maximum = (DoubleVar)Members["Maximum"];
					}

					#endregion

					#region IStopDecelerationT Members

					TypeLimitAccelerationT IStopDecelerationT.Minimum
					{
						get { return minimum; }
					}

					DoubleVar IStopDecelerationT.Maximum
					{
						get { return maximum; }
					}

				    StopDecelerationT IStopDecelerationT.GetVar()
				    {
				        return this;
				    }

				    #endregion
                }

			    #endregion StopDecelerationT

				#region TimeConstantCurrentControl

				/// <summary>
				/// Interface for TimeConstantCurrentControl <see cref="ITimeConstantCurrentControlT"/>.
				/// </summary>
				public interface ITimeConstantCurrentControlT
				{
					#region Interface definition

					DoubleVar Minimum { get; }

					DoubleVar Maximum { get; }

					ApplicationT.TimeConstantCurrentControlT GetVar();

					#endregion
				}

				#endregion TimeConstantCurrentControl

				#region TimeConstantSpeedControl

				/// <summary>
				/// Interface for TimeConstantSpeedControl <see cref="ITimeConstantSpeedControlT"/>.
				/// </summary>
				public interface ITimeConstantSpeedControlT
				{
					#region Interface definition

					DoubleVar Minimum { get; }

					DoubleVar Maximum { get; }

					ApplicationT.TimeConstantSpeedControlT GetVar();

					#endregion
				}

				#endregion TimeConstantSpeedControl

				#region Torque

				/// <summary>
				/// Interface for Torque <see cref="ITorqueT"/>.
				/// </summary>
				public interface ITorqueT
				{
					#region Interface definition

					DoubleVar Minimum { get; }

					DoubleVar Maximum { get; }

					ApplicationT.TorqueT GetVar();

					#endregion
				}

				#endregion Torque

				#region Velocity

				/// <summary>
				/// Interface for Velocity <see cref="IVelocityT"/>.
				/// </summary>
				public interface IVelocityT
				{
					#region Interface definition

					TypeLimitVelocityT Minimum { get; }

					TypeLimitVelocityT Maximum { get; }

					ApplicationT.VelocityT GetVar();

					#endregion
				}

                #region VelocityT

                /// <summary>
                /// Implementation of VelocityT <see cref="IVelocityT"/>.
                /// </summary>
                public class VelocityT : GenBaseComplexVar, IVelocityT
                {
                    #region Member vars

                    private TypeLimitVelocityT minimum;
                    private TypeLimitVelocityT maximum;

                    #endregion

                    #region Constructors

                    /// <summary>
                    /// Constructor.
                    /// </summary>
                    /// <param name="name">Variable name.</param>
                    /// <param name="varFactory">Variable factory.</param>
                    public VelocityT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        Add(minimum = new TypeLimitVelocityT("Minimum", varFactory));
                        Add(maximum = new TypeLimitVelocityT("Maximum", varFactory));

                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor.
                    /// </summary>
                    /// <param name="source">Source to copy from.</param>
                    public VelocityT(VelocityT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor. Copies in depth until current var tree depth.
                    /// </summary>
                    /// <param name="source">Source to copy from.</param>
                    /// <param name="beginInit">True if beginLoadInit and endLoadInit should be called on object (with the result of the copying represented as a LoadInitAction).</param>
                    /// <param name="excludeExpressions">Exclude expressions during copy operation.</param>
                    protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    #endregion

                    #region Helper methods

                    private void SetFields()
                    {
                        minimum = (TypeLimitVelocityT)Members["Minimum"];
                        maximum = (TypeLimitVelocityT)Members["Maximum"];
                    }

                    #endregion

                    #region IVelocityT Members

                    TypeLimitVelocityT IVelocityT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeLimitVelocityT IVelocityT.Maximum
                    {
                        get { return maximum; }
                    }

                    VelocityT IVelocityT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

                #endregion VelocityT

                #endregion Velocity

                #region WorkingStrokeT

                /// <summary>
				/// Interface for WorkingStrokeT <see cref="IWorkingStrokeT"/>.
				/// </summary>
				public interface IWorkingStrokeT
				{
					#region Interface definition

					TypeWorkingStrokeBaseT Minimum { get; }

					TypeWorkingStrokeBaseT Maximum { get; }

					ApplicationT.WorkingStrokeT GetVar();

					#endregion
				}

				#endregion WorkingStrokeT
			}

            #endregion Application

			#region TechnicalT

			/// <summary>
			/// Interface for TechnicalT <see cref="ITechnicalT"/>.
			/// </summary>
			public interface ITechnicalT
			{
				#region Interface definition

				TechnicalT.IVelocityT Velocity { get; }

				TechnicalT.IAccelerationT Acceleration { get; }

				TechnicalT.IPositionT Position { get; }
				
				TechnicalT.IWeightT Weight { get; }

				TechnicalT GetVar();

				#endregion
			}

			#endregion TechnicalT

            #region IApplicationT

            public interface IApplicationT
            {
                ApplicationT.IVelocityT Velocity { get; }

                ApplicationT.IAccelerationT Acceleration { get; }

                ApplicationT.IWorkingStrokeT WorkingStroke { get; }

                ApplicationT.IRatedCurrentT RatedCurrent { get; }

                ApplicationT.ICurrentT Current { get; }

                ApplicationT.IJerkT Jerk { get; }

                ApplicationT.IFeedConstantT FeedConstant { get; }

                ApplicationT.IStopDecelerationT StopDeceleration { get; }

                ApplicationT.ITorqueT Torque { get; }

                ApplicationT.IInputScalingVelocityT InputScalingVelocity { get; }

                ApplicationT.IScalingVelocityT ScalingVelocity { get; }

                ApplicationT.IScalingPositionT ScalingPosition { get; }

                ApplicationT.IScalingCurrentT ScalingCurrent { get; }

                ApplicationT.IScalingVoltageT ScalingVoltage { get; }

                ApplicationT.IStartDelayT StartDelay { get; }

                ApplicationT.ICourseProgramTimeT CourseProgramTime { get; }

                ApplicationT.IGainT Gain { get; }

                ApplicationT.ISpeedControlGainT SpeedControlGain { get; }
                
                ApplicationT.ITimeConstantCurrentControlT TimeConstantCurrentControl { get; }

                ApplicationT.ITimeConstantSpeedControlT TimeConstantSpeedControl { get; }

                ApplicationT.ISpeedFilterT SpeedFilter { get; }

                ApplicationT.ICorrectionSpeedT CorrectionSpeed { get; }

                ApplicationT.IDeadRangeT DeadRange { get; }

                ApplicationT GetVar();
            }

		    #endregion IApplicationT
		}

		#endregion TypeLimitsT

		#region TypeTempLimitsT

		/// <summary>
		/// Implementation of TypeTempLimits <see cref="ITypeTempLimitsT"/>.
		/// </summary>
        public partial class TypeTempLimitsT : GenBaseComplexVar, ITypeTempLimitsT
        {
            #region Member vars

            private ApplicationT application;
            private TechnicalT technical;

            #endregion

            #region Constructors

            /// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="name">Variable name.</param>
            /// <param name="varFactory">Variable factory.</param>
            public TypeTempLimitsT(string name, VariantFactory varFactory)
                : base(name)
			{
				DefaultSaveData = true;

				Add(application = new ApplicationT("Application", varFactory));
                
                Add(technical = new TechnicalT("Technical", varFactory));
                    
                Fixed = true;
			}

			/// <summary>
			/// Copy constructor.
			/// </summary>
			/// <param name="source">Source to copy from.</param>
			public TypeTempLimitsT(TypeTempLimitsT source)
				: base(source)
			{
                SetFields();
            }

			/// <summary>
			/// Copy constructor. Copies in depth until current var tree depth.
			/// </summary>
			/// <param name="source">Source to copy from.</param>
			/// <param name="beginInit">True if beginLoadInit and endLoadInit should be called on object (with the result of the copying represented as a LoadInitAction).</param>
			/// <param name="excludeExpressions">Exclude expressions during copy operation.</param>
			protected TypeTempLimitsT(TypeTempLimitsT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
                SetFields();
            }

            #endregion

            #region Helper methods

            private void SetFields()
            {
                application = (ApplicationT)Members["Application"];
                technical = (TechnicalT)Members["Technical"];
            }

            #endregion

            #region ITypeTempT Members

            IApplicationT ITypeTempLimitsT.Application
			{
				get { return application; }
			}

			ITechnicalT ITypeTempLimitsT.Technical
			{
				get { return technical; }
			}

			TypeTempLimitsT ITypeTempLimitsT.GetVar()
			{
			    return this;
			}

			#endregion

			#region TechnicalT

			/// <summary>
			/// Implementaion of TechnicalT <see cref="ITechnicalT"/>.
			/// </summary>
			public partial class TechnicalT : GenBaseComplexVar, ITechnicalT
            {
                #region Member vars

                private PositionT position;

                #endregion

                #region Constructors

                /// <summary>
                /// Constructor.
                /// </summary>
                /// <param name="name">Variable name.</param>
                /// <param name="varFactory">Variable factory.</param>
                public TechnicalT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    Add(position = new PositionT("Position", varFactory));

                    Fixed = true;
                }

                /// <summary>
				/// Copy constructor.
				/// </summary>
				/// <param name="source">Source to copy from.</param>
				public TechnicalT(TechnicalT source)
					: base(source)
				{
					SetFields();
				}

				/// <summary>
				/// Copy constructor. Copies in depth until current var tree depth.
				/// </summary>
				/// <param name="source">Source to copy from.</param>
				/// <param name="beginInit">True if beginLoadInit and endLoadInit should be called on object (with the result of the copying represented as a LoadInitAction).</param>
				/// <param name="excludeExpressions">Exclude expressions during copy operation.</param>
				protected TechnicalT(TechnicalT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				#endregion

				#region Helper methods

				private void SetFields()
				{
					position = (PositionT)Members["Position"];
				}

				#endregion

				#region ITechnicalT Members

				IPositionT ITechnicalT.Position
				{
					get { return position; }
				}
									
				TechnicalT ITechnicalT.GetVar()
				{
				    return this;
				}

				#endregion
			}

			#endregion TechnicalT
		}

		#endregion TypeTempLimitsT
	}

	#endregion CMMXBaseVarsT
}
