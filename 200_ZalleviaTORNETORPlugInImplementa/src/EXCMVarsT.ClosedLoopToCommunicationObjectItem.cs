/*
 * Builds nested editor variable trees for a drive's closed-loop settings, its direct-mode record
 * limits and general options, diagnostic memory entries and communication object entries. Each
 * complex variable follows the same life cycle. The name-and-factory constructor creates its
 * children with Add, marks them for default saving and sets Fixed once all children exist. The
 * copy constructors let the base copy the members, then rebind the typed fields by name in
 * SetFields. DoInit later attaches calculator expressions that tie one child's value to others,
 * and consumers read children through explicitly implemented interfaces whose GetVar returns the
 * concrete object.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;


namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
	{
		public partial class ClosedLoopT : GenBaseComplexVar, IClosedLoopT
		{
			/// <summary>
			/// Typed handles to the children registered in the constructor. After a copy, SetFields
			/// rebinds them, because the base copy cannot set these private fields of the derived
			/// class.
			/// </summary>
			ClosedLoopDataModesT dataMode;
			ClosedLoopT.CurrentControlT currentControl;
			ClosedLoopT.VelocityControlT velocityControl;
			ClosedLoopT.PositionControlT positionControl;
			ClosedLoopT.TorqueFeedForewardT torqueFeedForeward;
			StringVar inertiaRatio;
			BoolVar closedLoopValuesEditable;
			
			/// <summary>
			/// Builds the seven children in a fixed order through Add. The factory goes to the
			/// complex children so they can create their own members, while the plain string and
			/// bool variables are created directly.
			/// </summary>
			public ClosedLoopT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				Add(dataMode = new ClosedLoopDataModesT("DataMode", varFactory));
				Add(currentControl = new ClosedLoopT.CurrentControlT("CurrentControl", varFactory));
				Add(velocityControl = new ClosedLoopT.VelocityControlT("VelocityControl", varFactory));
				Add(positionControl = new ClosedLoopT.PositionControlT("PositionControl", varFactory));
				Add(torqueFeedForeward = new ClosedLoopT.TorqueFeedForewardT("TorqueFeedForeward", varFactory));
				Add(inertiaRatio = new StringVar("InertiaRatio"));
				Add(closedLoopValuesEditable = new BoolVar("ClosedLoopValuesEditable"));
				// These flags are set after Add on the same objects that were registered, so the
				// stored fields and the base's member collection refer to identical instances.
				closedLoopValuesEditable.DefaultSaveData = true;
				// default(...) yields the zero value of the SaveModes enumeration.
				closedLoopValuesEditable.SaveMode = default(Variable.SaveModes);
				inertiaRatio.DefaultSaveData = true;
				// Fixed is assigned last, after every child has been added.
				Fixed = true;
				
			}
			
			/// <summary>
			/// Copy constructor: base(source) copies the members, but the typed fields start out
			/// null, so SetFields must run before any interface property is read.
			/// </summary>
			public ClosedLoopT(ClosedLoopT source)
				: base(source)
			{
				SetFields();
			}
			
			/// <summary>
			/// Copy variant that passes the initialization and expression flags straight to the
			/// base; the fields are rebound the same way as in the public copy constructor.
			/// </summary>
			protected ClosedLoopT(ClosedLoopT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			
			/// <summary>
			/// Adds no expressions of its own; the override only forwards so the base and children
			/// still initialize.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}
			
			/// <summary>
			/// Looks each child up by the exact name given in the constructor. A member renamed in
			/// only one of the two places gives a failed lookup or an invalid cast here, so both
			/// must change together.
			/// </summary>
			private void SetFields()
			{
				dataMode = (ClosedLoopDataModesT)Members["DataMode"];
				currentControl = (ClosedLoopT.CurrentControlT)Members["CurrentControl"];
				velocityControl = (ClosedLoopT.VelocityControlT)Members["VelocityControl"];
				positionControl = (ClosedLoopT.PositionControlT)Members["PositionControl"];
				torqueFeedForeward = (ClosedLoopT.TorqueFeedForewardT)Members["TorqueFeedForeward"];
				inertiaRatio = (StringVar)Members["InertiaRatio"];
				closedLoopValuesEditable = (BoolVar)Members["ClosedLoopValuesEditable"];
			}
			
			/// <summary>
			/// Explicit interface members are reachable only through IClosedLoopT, and each returns
			/// the stored child object itself.
			/// </summary>
			ClosedLoopDataModesT IClosedLoopT.DataMode
			{
				get { return dataMode; }
			}
			
			ClosedLoopT.ICurrentControlT IClosedLoopT.CurrentControl
			{
				get { return currentControl; }
			}
			
			ClosedLoopT.IVelocityControlT IClosedLoopT.VelocityControl
			{
				get { return velocityControl; }
			}
			
			ClosedLoopT.IPositionControlT IClosedLoopT.PositionControl
			{
				get { return positionControl; }
			}
			
			ClosedLoopT.ITorqueFeedForewardT IClosedLoopT.TorqueFeedForeward
			{
				get { return torqueFeedForeward; }
			}
			
			StringVar IClosedLoopT.InertiaRatio
			{
				get { return inertiaRatio; }
			}
			
			BoolVar IClosedLoopT.ClosedLoopValuesEditable
			{
				get { return closedLoopValuesEditable; }
			}
			
			/// <summary>
			/// Returns this object, so a caller holding only the interface can reach the concrete
			/// class.
			/// </summary>
			ClosedLoopT IClosedLoopT.GetVar()
			{
				return this;
			}
			
			public partial class PositionControlT : GenBaseComplexVar, IPositionControlT
			{
				TypeGainLimitedT gain;
				TypeVelocityClosedLoopLimitedT correctionVelocity;
				
			}
		}
		public partial class DirectModeRecordT : GenBaseComplexVar, IDirectModeRecordT
		{
			public partial class LimitsT : GenBaseComplexVar, ILimitsT
			{
				public partial class AccelerationT : GenBaseComplexVar, IAccelerationT
				{
					/// <summary>
					/// The two bounds are created first and then given wide default values; Fixed
					/// follows the value assignments.
					/// </summary>
					public AccelerationT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						Add(minimum = new TypeAccelerationT("Minimum", varFactory));
						Add(maximum = new TypeAccelerationT("Maximum", varFactory));
						// Values are set as text. 2147483647 equals Int32.MaxValue, so the default
						// range is symmetric, from -2147483647.0 to 2147483647.0.
						maximum.SetValue("2147483647.0");
						minimum.SetValue("-2147483647.0");
						Fixed = true;
						
					}
					
					public AccelerationT(AccelerationT source)
						: base(source)
					{
						SetFields();
					}
					
					protected AccelerationT(AccelerationT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					
					/// <summary>
					/// No expressions here, unlike EndVelocityT, so the bounds keep the constructor
					/// defaults unless changed directly.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					
					private void SetFields()
					{
						minimum = (TypeAccelerationT)Members["Minimum"];
						maximum = (TypeAccelerationT)Members["Maximum"];
					}
					
					TypeAccelerationT IAccelerationT.Minimum
					{
						get { return minimum; }
					}
					
					TypeAccelerationT IAccelerationT.Maximum
					{
						get { return maximum; }
					}
					
					/// <summary>
					/// Returns this object for callers that hold only IAccelerationT.
					/// </summary>
					AccelerationT IAccelerationT.GetVar()
					{
						return this;
					}
				}
				
				/// <summary>
				/// Minimum and maximum end velocity, whose bounds follow the positioning velocity
				/// through expressions set in DoInit.
				/// </summary>
				public class EndVelocityT : GenBaseComplexVar, IEndVelocityT
				{
					TypeVelocityT minimum;
					TypeVelocityT maximum;
					
					public EndVelocityT(string name, VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;
						Add(minimum = new TypeVelocityT("Minimum", varFactory));
						Add(maximum = new TypeVelocityT("Maximum", varFactory));
						Fixed = true;
						
					}
					
					public EndVelocityT(EndVelocityT source)
						: base(source)
					{
						SetFields();
					}
					
					protected EndVelocityT(EndVelocityT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					
					/// <summary>
					/// Base initialization runs first, then both bounds receive an expression. The
					/// path climbs three parent levels before reaching PositioningMode.Velocity, so
					/// the result depends on where this object sits in the tree. Example: with a
					/// velocity of 500 the maximum becomes 500 and the minimum -500, a band
					/// symmetric around zero.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
						maximum.AddExpression("{parent.parent.parent.PositioningMode.Velocity}", calcFactory);
						minimum.AddExpression("-{parent.parent.parent.PositioningMode.Velocity}", calcFactory);
					}
					
					private void SetFields()
					{
						minimum = (TypeVelocityT)Members["Minimum"];
						maximum = (TypeVelocityT)Members["Maximum"];
					}
					
					TypeVelocityT IEndVelocityT.Minimum
					{
						get { return minimum; }
					}
					
					TypeVelocityT IEndVelocityT.Maximum
					{
						get { return maximum; }
					}
					
					EndVelocityT IEndVelocityT.GetVar()
					{
						return this;
					}
				}
				
				/// <summary>
				/// Read-only views over the two bounds; GetVar gives back the concrete variable for
				/// callers that need more than these properties.
				/// </summary>
				public interface IAccelerationT
				{
					TypeAccelerationT Minimum { get; }
					TypeAccelerationT Maximum { get; }
					AccelerationT GetVar();
				}
				
				public interface IEndVelocityT
				{
					TypeVelocityT Minimum { get; }
					TypeVelocityT Maximum { get; }
					EndVelocityT GetVar();
				}
			}
			
			/// <summary>
			/// General record settings: smoothing for both ramps, force, feed-forward, start delay
			/// and start condition, with deceleration smoothing coupled to acceleration smoothing
			/// in DoInit.
			/// </summary>
			public class GeneralT : GenBaseComplexVar, IGeneralT
			{
				TypeSmoothingLimitedT smoothingAcceleration;
				TypeSmoothingLimitedT smoothingDeceleration;
				TypeForceTechnicalLimitedT maximumForce;
				TypeTorqueFeedForwardLimitedT torqueFeedForward;
				TypeTimeLimitedT startDelay;
				RecordStartConditionsT startCondition;
				
				public GeneralT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;
					Add(smoothingAcceleration = new TypeSmoothingLimitedT("SmoothingAcceleration", varFactory));
					Add(smoothingDeceleration = new TypeSmoothingLimitedT("SmoothingDeceleration", varFactory));
					Add(maximumForce = new TypeForceTechnicalLimitedT("MaximumForce", varFactory));
					Add(torqueFeedForward = new TypeTorqueFeedForwardLimitedT("TorqueFeedForward", varFactory));
					Add(startDelay = new TypeTimeLimitedT("StartDelay", varFactory));
					Add(startCondition = new RecordStartConditionsT("StartCondition", varFactory));
					Fixed = true;
					
				}
				
				public GeneralT(GeneralT source)
					: base(source)
				{
					SetFields();
				}
				
				protected GeneralT(GeneralT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}
				
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
					// SmoothingDeceleration keeps its own value only while the asymmetric ramp
					// generator flag is set; otherwise it takes SmoothingAcceleration. ToInt turns
					// the flag into 1 or 0, so exactly one term survives. Example: acceleration 20
					// and deceleration 35 give 35*1 + 20*0 = 35 with the flag true, and 35*0 +
					// 20*1 = 20 with it false. The flag is named by a path from CmmoBase, while
					// the sibling is named relatively.
					smoothingDeceleration.AddExpression("this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {SmoothingAcceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
				}
				
				private void SetFields()
				{
					smoothingAcceleration = (TypeSmoothingLimitedT)Members["SmoothingAcceleration"];
					smoothingDeceleration = (TypeSmoothingLimitedT)Members["SmoothingDeceleration"];
					maximumForce = (TypeForceTechnicalLimitedT)Members["MaximumForce"];
					torqueFeedForward = (TypeTorqueFeedForwardLimitedT)Members["TorqueFeedForward"];
					startDelay = (TypeTimeLimitedT)Members["StartDelay"];
					startCondition = (RecordStartConditionsT)Members["StartCondition"];
				}
				
				TypeSmoothingLimitedT IGeneralT.SmoothingAcceleration
				{
					get { return smoothingAcceleration; }
				}
				
				TypeSmoothingLimitedT IGeneralT.SmoothingDeceleration
				{
					get { return smoothingDeceleration; }
				}
				
				TypeForceTechnicalLimitedT IGeneralT.MaximumForce
				{
					get { return maximumForce; }
				}
				
				TypeTorqueFeedForwardLimitedT IGeneralT.TorqueFeedForward
				{
					get { return torqueFeedForward; }
				}
				
				TypeTimeLimitedT IGeneralT.StartDelay
				{
					get { return startDelay; }
				}
				
				RecordStartConditionsT IGeneralT.StartCondition
				{
					get { return startCondition; }
				}
				
				GeneralT IGeneralT.GetVar()
				{
					return this;
				}
			}
			
			/// <summary>
			/// Holds a single limited distance value and declares no DoInit, so it adds no
			/// expressions.
			/// </summary>
			public class ForceModeT : GenBaseComplexVar, IForceModeT
			{
				TypePositionMessagesLimitedT maximumDistance;
				
				public ForceModeT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;
					Add(maximumDistance = new TypePositionMessagesLimitedT("MaximumDistance", varFactory));
					Fixed = true;
					
				}
				
				public ForceModeT(ForceModeT source)
					: base(source)
				{
					SetFields();
				}
				
				protected ForceModeT(ForceModeT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}
				
				private void SetFields()
				{
					maximumDistance = (TypePositionMessagesLimitedT)Members["MaximumDistance"];
				}
				
				TypePositionMessagesLimitedT IForceModeT.MaximumDistance
				{
					get { return maximumDistance; }
				}
				
				ForceModeT IForceModeT.GetVar()
				{
					return this;
				}
			}
			
			/// <summary>
			/// Basis acceleration and maximum distance for velocity mode; like ForceModeT, it
			/// attaches no expressions.
			/// </summary>
			public class VelocityModeT : GenBaseComplexVar, IVelocityModeT
			{
				TypeAccelerationDirectModeLimitedT basisAcceleration;
				TypePositionMessagesLimitedT maximumDistance;
				
				public VelocityModeT(string name, VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;
					Add(basisAcceleration = new TypeAccelerationDirectModeLimitedT("BasisAcceleration", varFactory));
					Add(maximumDistance = new TypePositionMessagesLimitedT("MaximumDistance", varFactory));
					Fixed = true;
					
				}
				
				public VelocityModeT(VelocityModeT source)
					: base(source)
				{
					SetFields();
				}
				
				protected VelocityModeT(VelocityModeT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}
				
				private void SetFields()
				{
					basisAcceleration = (TypeAccelerationDirectModeLimitedT)Members["BasisAcceleration"];
					maximumDistance = (TypePositionMessagesLimitedT)Members["MaximumDistance"];
				}
				
				TypeAccelerationDirectModeLimitedT IVelocityModeT.BasisAcceleration
				{
					get { return basisAcceleration; }
				}
				
				TypePositionMessagesLimitedT IVelocityModeT.MaximumDistance
				{
					get { return maximumDistance; }
				}
				
				VelocityModeT IVelocityModeT.GetVar()
				{
					return this;
				}
			}
			
			/// <summary>
			/// Each interface below exposes a record part as read-only typed children plus GetVar,
			/// which returns the concrete variable.
			/// </summary>
			public interface ILimitsT
			{
				LimitsT.IEndVelocityT EndVelocity { get; }
				LimitsT.IAccelerationT Acceleration { get; }
				LimitsT GetVar();
			}
			
			public interface IGeneralT
			{
				TypeSmoothingLimitedT SmoothingAcceleration { get; }
				TypeSmoothingLimitedT SmoothingDeceleration { get; }
				TypeForceTechnicalLimitedT MaximumForce { get; }
				TypeTorqueFeedForwardLimitedT TorqueFeedForward { get; }
				TypeTimeLimitedT StartDelay { get; }
				RecordStartConditionsT StartCondition { get; }
				GeneralT GetVar();
			}
			
			public interface IForceModeT
			{
				TypePositionMessagesLimitedT MaximumDistance { get; }
				ForceModeT GetVar();
			}
			
			public interface IPositioningModeT
			{
				TypeVelocityUserLimitedT Velocity { get; }
				TypeEndVelocityDirectModeLimitedT EndVelocity { get; }
				TypeAccelerationDirectModeLimitedT Acceleration { get; }
				TypeDecelerationDirectModeLimitedT Deceleration { get; }
				PositioningModeT GetVar();
			}
			
			public interface ISetMessagesT
			{
				SetMessagesT.IPositionT Position { get; }
				SetMessagesT.IVelocityT Velocity { get; }
				SetMessagesT.ITimeT Time { get; }
				SetMessagesT.IForceT Force { get; }
				SetMessagesT GetVar();
			}
			
			public interface IVelocityModeT
			{
				TypeAccelerationDirectModeLimitedT BasisAcceleration { get; }
				TypePositionMessagesLimitedT MaximumDistance { get; }
				VelocityModeT GetVar();
			}
		}
		/// <summary>
		/// One diagnostic memory entry: number, type, message, raw and formatted timestamp,
		/// additional information, counter and a computed display flag.
		/// </summary>
		public class DiagnosticMemoryItemT : GenBaseComplexVar, IDiagnosticMemoryItemT
		{
			IntVar faultNumber;
			ErrorTypesT faultType;
			StringVar faultMessage;
			UIntVar timestampRaw;
			StringVar timestamp;
			UIntVar additionalInformation;
			UIntVar counter;
			BoolVar displayEnable;
			
			public DiagnosticMemoryItemT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				Add(faultNumber = new IntVar("FaultNumber"));
				Add(faultType = new ErrorTypesT("FaultType", varFactory));
				Add(faultMessage = new StringVar("FaultMessage"));
				Add(timestampRaw = new UIntVar("TimestampRaw"));
				Add(timestamp = new StringVar("Timestamp"));
				Add(additionalInformation = new UIntVar("AdditionalInformation"));
				Add(counter = new UIntVar("Counter"));
				Add(displayEnable = new BoolVar("DisplayEnable"));
				// The scalar children are marked for default saving one by one, after each has
				// been registered.
				counter.DefaultSaveData = true;
				additionalInformation.DefaultSaveData = true;
				timestamp.DefaultSaveData = true;
				timestampRaw.DefaultSaveData = true;
				faultMessage.DefaultSaveData = true;
				faultNumber.DefaultSaveData = true;
				displayEnable.DefaultSaveData = true;
				Fixed = true;
				
			}
			
			public DiagnosticMemoryItemT(DiagnosticMemoryItemT source)
				: base(source)
			{
				SetFields();
			}
			
			protected DiagnosticMemoryItemT(DiagnosticMemoryItemT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				// DisplayEnable is true only when FaultNumber is neither 0 nor 0xFFFF, and & joins
				// the two comparisons. Examples: 0 gives false, 0xFFFF (65535) gives false, 42
				// gives true.
				displayEnable.AddExpression("({FaultNumber}!=0xFFFF)&({FaultNumber}!=0)", calcFactory);
			}
			
			private void SetFields()
			{
				faultNumber = (IntVar)Members["FaultNumber"];
				faultType = (ErrorTypesT)Members["FaultType"];
				faultMessage = (StringVar)Members["FaultMessage"];
				timestampRaw = (UIntVar)Members["TimestampRaw"];
				timestamp = (StringVar)Members["Timestamp"];
				additionalInformation = (UIntVar)Members["AdditionalInformation"];
				counter = (UIntVar)Members["Counter"];
				displayEnable = (BoolVar)Members["DisplayEnable"];
			}
			
			IntVar IDiagnosticMemoryItemT.FaultNumber
			{
				get { return faultNumber; }
			}
			
			ErrorTypesT IDiagnosticMemoryItemT.FaultType
			{
				get { return faultType; }
			}
			
			StringVar IDiagnosticMemoryItemT.FaultMessage
			{
				get { return faultMessage; }
			}
			
			UIntVar IDiagnosticMemoryItemT.TimestampRaw
			{
				get { return timestampRaw; }
			}
			
			StringVar IDiagnosticMemoryItemT.Timestamp
			{
				get { return timestamp; }
			}
			
			UIntVar IDiagnosticMemoryItemT.AdditionalInformation
			{
				get { return additionalInformation; }
			}
			
			UIntVar IDiagnosticMemoryItemT.Counter
			{
				get { return counter; }
			}
			
			BoolVar IDiagnosticMemoryItemT.DisplayEnable
			{
				get { return displayEnable; }
			}
			
			DiagnosticMemoryItemT IDiagnosticMemoryItemT.GetVar()
			{
				return this;
			}
		}
		/// <summary>
		/// One communication object entry, held as two text values, Index and Name.
		/// </summary>
		public class CommunicationObjectItemT : GenBaseComplexVar, ICommunicationObjectItemT
		{
			StringVar index;
			StringVar name;
			
			/// <summary>
			/// The parameter name hides the field of the same name: base(name) receives the
			/// parameter string, while this.name is needed to reach the field that holds the Name
			/// child.
			/// </summary>
			public CommunicationObjectItemT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				Add(index = new StringVar("Index"));
				Add(this.name = new StringVar("Name"));
				this.name.DefaultSaveData = true;
				index.DefaultSaveData = true;
				Fixed = true;
				
			}
			
			public CommunicationObjectItemT(CommunicationObjectItemT source)
				: base(source)
			{
				SetFields();
			}
			
			protected CommunicationObjectItemT(CommunicationObjectItemT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}
			
			/// <summary>
			/// Rebinds both fields by the names used in the constructor. No parameter hides the
			/// field here, so name needs no this. prefix.
			/// </summary>
			private void SetFields()
			{
				index = (StringVar)Members["Index"];
				name = (StringVar)Members["Name"];
			}
			
			StringVar ICommunicationObjectItemT.Index
			{
				get { return index; }
			}
			
			StringVar ICommunicationObjectItemT.Name
			{
				get { return name; }
			}
			
			/// <summary>
			/// Returns this object for callers that hold only ICommunicationObjectItemT.
			/// </summary>
			CommunicationObjectItemT ICommunicationObjectItemT.GetVar()
			{
				return this;
			}
		}
	}
}
