using System;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Data;
using Zallevia.TORNETOR.PlugInBase.Units;
using Zallevia.TORNETOR.PlugInBase.Devices;
using Zallevia.TORNETOR.PlugInBase.BaseTypes;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	// Main complex var type
	public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
	{		
		#region Default Record 

		/// <summary>
		/// Containing all data for DefaultRecord table.
		/// </summary>
		public partial class DefaultRecordT : GenBaseComplexVar, IDefaultRecordT
		{
			#region Basic Data

			/// <summary>
			/// Interface for <see cref="BasicDataT"/>.
			/// </summary>
			public interface IBasicDataT
			{
				/// <summary>
				/// Gets the start condition.
				/// </summary>
				/// <value>The start condition.</value>
				RecordStartConditionsT StartCondition { get; }

				/// <summary>
				/// Gets the velocity.
				/// </summary>
				/// <value>The velocity.</value>
				TypeVelocityDefaultRecordLimitedT Velocity { get; }

				/// <summary>
				/// Gets the acceleration.
				/// </summary>
				/// <value>The acceleration.</value>
				TypeAccelerationDefaultRecordLimitedT Acceleration { get; }

				/// <summary>
				/// Gets the deceleration.
				/// </summary>
				/// <value>The deceleration.</value>
				TypeDecelerationDefaultRecordLimitedT Deceleration { get; }

				/// <summary>
				/// Gets the smoothing acceleration.
				/// </summary>
				/// <value>The smoothing acceleration.</value>
				TypeSmoothingDefaultRecordLimitedT SmoothingAcceleration { get; }

				/// <summary>
				/// Gets the smoothing deceleration.
				/// </summary>
				/// <value>The smoothing deceleration.</value>
				TypeSmoothingDefaultRecordLimitedT SmoothingDeceleration { get; }

				/// <summary>
				/// Gets the maximum force.
				/// </summary>
				/// <value>The maximum force.</value>
				TypeForceDefaultRecordLimitedT MaximumForce { get; }

				/// <summary>
				/// Gets the maximum distance.
				/// </summary>
				/// <value>The maximum distance.</value>
				TypeDefaultRecordMaximumDistanceLimitedT MaximumDistance { get; }

				/// <summary>
				/// Gets the maximum offset.
				/// </summary>
				/// <value>The maximum offset.</value>
				DoubleVar MaximumOffset { get; }

				/// <summary>
				/// Gets the extra load.
				/// </summary>
				/// <value>The extra load.</value>
				TypeMassRecordLimitedT ExtraLoad { get; }

            /// <summary>
            /// Gets the torque feed forward.
            /// </summary>
            /// <value>The torque feed forward.</value>
            TypeTorqueFeedForwardRecordLimitedT TorqueFeedForward { get; }

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				/// <returns>
				/// The variable object implementing this interface.
				/// </returns>
				BasicDataT GetVar();
			}

			/// <summary>
			/// Containing all basic data for a default record data set.
			/// </summary>
			public partial class BasicDataT : GenBaseComplexVar, IBasicDataT
			{
				/// <summary>
				/// Performs additional initializations.
				/// </summary>
				/// <param name="calcFactory">PlugIn calculator factory.</param>
				protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
					// When the asymmetric ramp generator is not in use, Deceleration follows
					// Acceleration. ToInt turns each flag into 0 or 1, so only one term survives.
					// With the flag off, Acceleration 5000 and a stored 3000 give 3000*0 + 5000*1
					// = 5000. With the flag on, the stored 3000 is kept and Acceleration is
					// ignored.
					deceleration.AddExpression("this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {Acceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
					// MaximumOffset is one DoubleVar whose allowed range depends on the record
					// type two levels up, {parent.parent.Type}. The validators below split that by
					// type code, and each one applies only when its type matches. This one covers
					// type 0x10 with the following-error position limits.
					maximumOffset.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} == 0x10)", true, calcFactory));
					// Types 0x11 and 0x12 use the same following-error range as 0x10. They are
					// kept as a separate validator with its own condition, so changing the range
					// for one group needs both lines checked.
					maximumOffset.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.parent.Type} == 0x11) | ({parent.parent.Type} == 0x12 ))", true, calcFactory));
					// Types 0x20 and 0x28 read MaximumOffset against the user velocity limits, not
					// a position limit. The same number therefore has a different unit and bound
					// depending on the record type.
					maximumOffset.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.parent.Type} == 0x20) | ({parent.parent.Type} == 0x28 ))", true, calcFactory));
					// Types 0x30 and 0x38 bound MaximumOffset between 0 and the runtime force
					// maximum, so a negative value fails only for these types. For a type code not
					// listed in any of these conditions, no range check applies to MaximumOffset.
					// Every validator is also skipped while DeactivateValidator is set or no
					// runtime configuration is present.
					maximumOffset.AddValidator(new Validator("{this} >= 0 & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & (({parent.parent.Type} == 0x30) | ({parent.parent.Type} == 0x38 ))", true, calcFactory));
					// This applies the same rule as Deceleration to the smoothing pair.
					// SmoothingDeceleration mirrors SmoothingAcceleration unless the asymmetric
					// ramp generator is used. It must be written in this order, with the own value
					// multiplied by the flag, so that turning the flag back on restores the user's
					// stored value instead of the copied one.
					smoothingDeceleration.AddExpression("this * ToInt({CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}) + {SmoothingAcceleration} * ToInt(!{CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator})", calcFactory);
				}

				/// <summary>
				/// Sets all class field to the member variables.
				/// </summary>
				private void SetFields()
				{
					// The copy constructors call base(source), which copies the members but leaves
					// these typed fields empty. Members are looked up by the same names used in
					// Add, so renaming a member in one place without the other throws at the cast
					// or returns null here.
					startCondition = (RecordStartConditionsT)Members["StartCondition"];
					velocity = (TypeVelocityDefaultRecordLimitedT)Members["Velocity"];
					acceleration = (TypeAccelerationDefaultRecordLimitedT)Members["Acceleration"];
					deceleration = (TypeDecelerationDefaultRecordLimitedT)Members["Deceleration"];
					smoothingAcceleration = (TypeSmoothingDefaultRecordLimitedT)Members["SmoothingAcceleration"];
					smoothingDeceleration = (TypeSmoothingDefaultRecordLimitedT)Members["SmoothingDeceleration"];
					maximumForce = (TypeForceDefaultRecordLimitedT)Members["MaximumForce"];
					maximumDistance = (TypeDefaultRecordMaximumDistanceLimitedT)Members["MaximumDistance"];
					maximumOffset = (DoubleVar)Members["MaximumOffset"];
					extraLoad = (TypeMassRecordLimitedT)Members["ExtraLoad"];
               // This is the same lookup by name as above. A member missing from Members leaves
               // the field null, and the explicit interface getters then return null.
               torqueFeedForward = (TypeTorqueFeedForwardRecordLimitedT)Members["TorqueFeedForward"];
				}

				/// <summary>
				/// Gets the start condition.
				/// </summary>
				/// <value>The start condition.</value>
				RecordStartConditionsT IBasicDataT.StartCondition { get { return startCondition; } }

				/// <summary>
				/// Gets the velocity.
				/// </summary>
				/// <value>The velocity.</value>
				TypeVelocityDefaultRecordLimitedT IBasicDataT.Velocity { get { return velocity; } }

				/// <summary>
				/// Gets the acceleration.
				/// </summary>
				/// <value>The acceleration.</value>
				TypeAccelerationDefaultRecordLimitedT IBasicDataT.Acceleration { get { return acceleration; } }

				/// <summary>
				/// Gets the deceleration.
				/// </summary>
				/// <value>The deceleration.</value>
				TypeDecelerationDefaultRecordLimitedT IBasicDataT.Deceleration { get { return deceleration; } }

				/// <summary>
				/// Gets the smoothing acceleration.
				/// </summary>
				/// <value>The smoothing acceleration.</value>
				TypeSmoothingDefaultRecordLimitedT IBasicDataT.SmoothingAcceleration { get { return smoothingAcceleration; } }

				/// <summary>
				/// Gets the smoothing deceleration.
				/// </summary>
				/// <value>The smoothing deceleration.</value>
				TypeSmoothingDefaultRecordLimitedT IBasicDataT.SmoothingDeceleration { get { return smoothingDeceleration; } }

				/// <summary>
				/// Gets the maximum force.
				/// </summary>
				/// <value>The maximum force.</value>
				TypeForceDefaultRecordLimitedT IBasicDataT.MaximumForce { get { return maximumForce; } }

				/// <summary>
				/// Gets the maximum distance.
				/// </summary>
				/// <value>The maximum distance.</value>
				TypeDefaultRecordMaximumDistanceLimitedT IBasicDataT.MaximumDistance { get { return maximumDistance; } }

				/// <summary>
				/// Gets the maximum offset.
				/// </summary>
				/// <value>The maximum offset.</value>
				DoubleVar IBasicDataT.MaximumOffset { get { return maximumOffset; } }

				/// <summary>
				/// Gets the extra load.
				/// </summary>
				/// <value>The extra load.</value>
				TypeMassRecordLimitedT IBasicDataT.ExtraLoad { get { return extraLoad; } }

            /// <summary>
            /// Gets the torque feed forward.
            /// </summary>
            /// <value>The torque feed forward.</value>
            TypeTorqueFeedForwardRecordLimitedT IBasicDataT.TorqueFeedForward { get { return torqueFeedForward; } }

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				BasicDataT IBasicDataT.GetVar()
				{
					return this;
				}
			}

			#endregion Basic Data
			#region Limits

			/// <summary>
			/// Interface for <see cref="LimitsT"/>.
			/// </summary>
			public interface ILimitsT
			{
				/// <summary>
				/// Gets the end velocity.
				/// </summary>
				/// <value>The end velocity.</value>
				LimitsT.IEndVelocityT EndVelocity { get; }

				/// <summary>
				/// Gets the acceleration.
				/// </summary>
				/// <value>The acceleration.</value>
				LimitsT.IAccelerationT Acceleration { get; }

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				/// <returns>
				/// The variable object implementing this interface.
				/// </returns>
				LimitsT GetVar();
			}

			#endregion Limits
			#region Set Messages

			/// <summary>
			/// Interface for <see cref="SetMessagesT"/>.
			/// </summary>
			public interface ISetMessagesT
			{
				/// <summary>
				/// Gets the position.
				/// </summary>
				/// <value>The position.</value>
				SetMessagesT.IPositionT Position { get; }

				/// <summary>
				/// Gets the velocity.
				/// </summary>
				/// <value>The velocity.</value>
				SetMessagesT.IVelocityT Velocity { get; }

				/// <summary>
				/// Gets the time.
				/// </summary>
				/// <value>The time.</value>
				SetMessagesT.ITimeT Time { get; }

				/// <summary>
				/// Gets the force.
				/// </summary>
				/// <value>The force.</value>
				SetMessagesT.IForceT Force { get; }

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				/// <returns>
				/// The variable object implementing this interface.
				/// </returns>
				SetMessagesT GetVar();
			}

			#endregion Set Messages
			#region Set Sequence

			/// <summary>
			/// Interface for <see cref="SetSequenceT"/>.
			/// </summary>
			public interface ISetSequenceT
			{
				/// <summary>
				/// Gets the condition.
				/// </summary>
				/// <value>The condition.</value>
				SetSequenceConditionsT Condition { get; }

				/// <summary>
				/// Gets the start delay.
				/// </summary>
				/// <value>The start delay.</value>
				TypeTimeRecordLimitedT StartDelay { get; }

				/// <summary>
				/// Gets the MC visible.
				/// </summary>
				/// <value>The MC visible.</value>
				BoolVar MCVisible { get;}

				/// <summary>
				/// Gets the end velocity.
				/// </summary>
				/// <value>The end velocity.</value>
				TypeEndVelocityRecordLimitedT EndVelocity { get; }

				/// <summary>
				/// Gets the following set.
				/// </summary>
				/// <value>The following set.</value>
				TypeFollowingSetLimitedT FollowingSet { get; }

				/// <summary>
				/// Gets the following set default.
				/// </summary>
				/// <value>The following set default.</value>
				TypeFollowingSetLimitedT FollowingSetDefault { get; }

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				/// <returns>
				/// The variable object implementing this interface.
				/// </returns>
				SetSequenceT GetVar();
			}

			#endregion Set Sequence
		}

		#endregion Default Record
		#region Diagnostic Memory Item
	
		/// <summary>
		/// Containing all data for a diagnostic memory entry.
		/// </summary>
		public class DiagnosticMemoryItemT : GenBaseComplexVar, IDiagnosticMemoryItemT
		{
			
			#region VARIABLES
	
			private IntVar faultNumber;		
			private ErrorTypesT faultType;		
			private StringVar faultMessage;		
			private UIntVar timestampRaw;		
			private StringVar timestamp;		
			private UIntVar additionalInformation;		
			private UIntVar counter;		
			private BoolVar displayEnable;
	
			#endregion VARIABLES
			#region CONSTRUCTORS
	
			/// <summary>
			/// Initializes an empty instance of this class.
			/// </summary>
			/// <param name="name">Name of the variable.</param>
			/// <param name="varFactory">PlugIn variable factory.</param>
			public DiagnosticMemoryItemT(string name, VariantFactory varFactory) : base(name)
			{
				// The item as a whole and each member below are marked with DefaultSaveData, so
				// every entry is stored with the project. FaultType is the only member not marked
				// here.
				DefaultSaveData = true;
				// Members are added by the names that SetFields later reads back from Members.
				// Both lists must stay in step.
				Add(faultNumber = new IntVar("FaultNumber"));
				Add(faultType = new ErrorTypesT("FaultType", varFactory));
				Add(faultMessage = new StringVar("FaultMessage"));
				Add(timestampRaw = new UIntVar("TimestampRaw"));
				Add(timestamp = new StringVar("Timestamp"));
				Add(additionalInformation = new UIntVar("AdditionalInformation"));
				Add(counter = new UIntVar("Counter"));
				Add(displayEnable = new BoolVar("DisplayEnable"));
				// These flags are set after all members are added. The order among them has no
				// effect.
				counter.DefaultSaveData = true;
				additionalInformation.DefaultSaveData = true;
				timestampRaw.DefaultSaveData = true;
				faultMessage.DefaultSaveData = true;
				displayEnable.DefaultSaveData = true;
				faultNumber.DefaultSaveData = true;
				timestamp.DefaultSaveData = true;
				// Fixed is set last, after all members are added, so the member set is complete
				// before the item is locked.
				Fixed = true;
			}
	
			/// <summary>
			/// Initializes a copy instance of the specified variable.
			/// </summary>
			/// <param name="source">The source.</param>
			public DiagnosticMemoryItemT(DiagnosticMemoryItemT source) : base(source)
			{
				// base(source) copies the members only. SetFields rebinds the private fields to
				// the copied member objects, so the copy never reads the source's variables.
				SetFields();
			}
	
			/// <summary>
			/// Initializes a copy instance of the specified variable.
			/// </summary>
			/// <param name="source">Source instance.</param>
			/// <param name="beginInit">If set to <c>true</c> the new variable is given a chance to initialize.</param>
			/// <param name="excludeExpressions">If set to <c>true</c> all expressions of source instance will be ignored.</param>
			protected DiagnosticMemoryItemT(DiagnosticMemoryItemT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
	
			#endregion CONSTRUCTORS
			#region METHODS

			/// <summary>
			/// Performs additional initializations.
			/// </summary>
			/// <param name="calcFactory">PlugIn calculator factory.</param>
			protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
				// An entry is shown only when FaultNumber is neither 0 nor 0xFFFF. Both values are
				// treated as no fault. For example, FaultNumber 0x1234 gives true, while 0 and
				// 0xFFFF give false.
				displayEnable.AddExpression("({FaultNumber}!=0xFFFF)&({FaultNumber}!=0)", calcFactory);
			}

			/// <summary>
			/// Sets all class field to the member variables.
			/// </summary>
			private void SetFields()
			{
				// The names here must match those used in the constructor's Add calls. A mismatch
				// yields null, or an invalid cast when the types differ.
				faultNumber = (IntVar)Members["FaultNumber"];
				faultType = (ErrorTypesT)Members["FaultType"];
				faultMessage = (StringVar)Members["FaultMessage"];
				timestampRaw = (UIntVar)Members["TimestampRaw"];
				timestamp = (StringVar)Members["Timestamp"];
				additionalInformation = (UIntVar)Members["AdditionalInformation"];
				counter = (UIntVar)Members["Counter"];
				displayEnable = (BoolVar)Members["DisplayEnable"];
			}
	
			#endregion METHODS
			#region INTERFACE

			/// <summary>
			/// Gets the fault number (DINT32).
			/// </summary>
			/// <value>The fault number.</value>
			IntVar IDiagnosticMemoryItemT.FaultNumber
			{
				get { return faultNumber; }
			}

			/// <summary>
			/// Gets the type of the fault (UINT16).
			/// </summary>
			/// <value>The type of the fault.</value>
			ErrorTypesT IDiagnosticMemoryItemT.FaultType
			{
				get { return faultType; }
			}

			/// <summary>
			/// Gets the diagnostic message.
			/// </summary>
			/// <value>The diagnostic message.</value>
			StringVar IDiagnosticMemoryItemT.FaultMessage
			{
				get { return faultMessage; }
			}

			/// <summary>
			/// Gets the raw timestamp (UINT16).
			/// </summary>
			/// <value>The raw timestamp.</value>
			UIntVar IDiagnosticMemoryItemT.TimestampRaw
			{
				get { return timestampRaw; }
			}

			/// <summary>
			/// Gets the timestamp.
			/// </summary>
			/// <value>The timestamp.</value>
			StringVar IDiagnosticMemoryItemT.Timestamp
			{
				get { return timestamp; }
			}

			/// <summary>
			/// Gets the additional information (UINT16).
			/// </summary>
			/// <value>The additional information.</value>
			UIntVar IDiagnosticMemoryItemT.AdditionalInformation
			{ 
				get { return additionalInformation; } 
			}

			/// <summary>
			/// Gets the counter (UINT16).
			/// </summary>
			/// <value>The counter.</value>
			UIntVar IDiagnosticMemoryItemT.Counter
			{
				get { return counter; }
			}

			/// <summary>
			/// Gets the display enable flag.
			/// </summary>
			/// <value>The display enable.</value>
			BoolVar IDiagnosticMemoryItemT.DisplayEnable
			{
				get { return displayEnable; }
			}

			/// <summary>
			/// Gets a reference to this instance.
			/// </summary>
			/// <remarks>
			/// The method provides quick access to the
			/// non-interface variable variable members without casting the type.
			/// </remarks>
			/// <returns>
			/// The variable object implementing this interface.
			/// </returns>
			DiagnosticMemoryItemT IDiagnosticMemoryItemT.GetVar()
			{
				return this;
			}

			#endregion INTERFACE
		}

		#endregion Diagnostic Memory Item
		#region Communication Object Item

		/// <summary>
		/// Containing all data for a communication object entry.
		/// </summary>
		public class CommunicationObjectItemT : GenBaseComplexVar, ICommunicationObjectItemT
		{

			#region VARIABLES

			private StringVar index;		
			private StringVar name;

			#endregion VARIABLES
			#region CONSTRUCTORS

			/// <summary>
			/// Initializes an empty instance of this class.
			/// </summary>
			/// <param name="name">Name of the variable.</param>
			/// <param name="varFactory">PlugIn variable factory.</param>
			public CommunicationObjectItemT(string name, VariantFactory varFactory) : base(name)
			{
				// Index and Name are both strings and are stored with the project. The item is
				// fixed after the two members are added.
				DefaultSaveData = true;
				Add(index = new StringVar("Index"));
				// this.name is needed because the constructor parameter name hides the field.
				// Without this., the assignment would overwrite the parameter and leave the field
				// null.
				Add(this.name = new StringVar("Name"));
				this.name.DefaultSaveData = true;
				index.DefaultSaveData = true;
				Fixed = true;
			}

			/// <summary>
			/// Initializes a copy instance of the specified variable.
			/// </summary>
			/// <param name="source">The source.</param>
			public CommunicationObjectItemT(CommunicationObjectItemT source) : base(source)
			{
				// This rebinds index and name to the copied members. Without it, both fields stay
				// null in the copy.
				SetFields();
			}

			/// <summary>
			/// Initializes a copy instance of the specified variable.
			/// </summary>
			/// <param name="source">Source instance.</param>
			/// <param name="beginInit">If set to <c>true</c> the new variable is given a chance to initialize.</param>
			/// <param name="excludeExpressions">If set to <c>true</c> all expressions of source instance will be ignored.</param>
			protected CommunicationObjectItemT(CommunicationObjectItemT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			#endregion CONSTRUCTORS
			#region METHODS

			/// <summary>
			/// Performs additional initializations.
			/// </summary>
			/// <param name="calcFactory">PlugIn calculator factory.</param>
			protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			/// <summary>
			/// Sets all class field to the member variables.
			/// </summary>
			private void SetFields()
			{
				index = (StringVar)Members["Index"];
				name = (StringVar)Members["Name"];
			}

			#endregion METHODS
			#region INTERFACE

			/// <summary>
			/// Gets the Index.
			/// </summary>
			/// <value>The Index.</value>
			StringVar ICommunicationObjectItemT.Index
			{
				get { return index; }
			}

			/// <summary>
			/// Gets the Name.
			/// </summary>
			/// <value>The Name.</value>
			StringVar ICommunicationObjectItemT.Name
			{
				get { return name; }
			}

			/// <summary>
			/// Gets a reference to this instance.
			/// </summary>
			/// <remarks>
			/// The method provides quick access to the
			/// non-interface variable variable members without casting the type.
			/// </remarks>
			/// <returns>
			/// The variable object implementing this interface.
			/// </returns>
			CommunicationObjectItemT ICommunicationObjectItemT.GetVar()
			{
				return this;
			}

			#endregion INTERFACE
		}

		#endregion Communication Object Item
		#region Closed Loop

		/// <summary>
		/// Containing all data for ClosedLoopControl parameters.
		/// </summary>
		public partial class ClosedLoopT : GenBaseComplexVar, IClosedLoopT
		{
			#region CurrentControl

			/// <summary>
			/// Interface for <see cref="CurrentControlT"/>.
			/// </summary>
			public interface ICurrentControlT
			{
				/// <summary>
				/// Gets the gain.
				/// </summary>
				/// <value>The gain.</value>
				TypeGainLimitedT Gain { get; }

				/// <summary>
				/// Gets the time constant.
				/// </summary>
				/// <value>The time constant.</value>
				TypeTimeFineLimitedT TimeConstant { get; }

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				/// <returns>
				/// The variable object implementing this interface.
				/// </returns>
				CurrentControlT GetVar();
			}

			/// <summary>
			/// Current control parameters
			/// </summary>
			public class CurrentControlT : GenBaseComplexVar, ICurrentControlT
			{
				#region VARIABLES

				private TypeGainLimitedT gain;		
				private TypeTimeFineLimitedT timeConstant;

				#endregion VARIABLES
				#region CONSTRUCTORS

				/// <summary>
				/// Initializes an empty instance of this class.
				/// </summary>
				/// <param name="name">Name of the variable.</param>
				/// <param name="varFactory">PlugIn variable factory.</param>
				public CurrentControlT(string name, VariantFactory varFactory) : base(name)
				{
					// CurrentControl holds a gain and a time constant. Both members come from the
					// factory, so their limits are defined by those types and not here.
					DefaultSaveData = true;
					Add(gain = new TypeGainLimitedT("Gain", varFactory));
					Add(timeConstant = new TypeTimeFineLimitedT("TimeConstant", varFactory));
					Fixed = true;
				}

				/// <summary>
				/// Initializes a copy instance of the specified variable.
				/// </summary>
				/// <param name="source">The source.</param>
				public CurrentControlT(CurrentControlT source) : base(source)
				{
					// This rebinds gain and timeConstant to the copied members, so the copy does
					// not share state with the source.
					SetFields();
				}

				/// <summary>
				/// Initializes a copy instance of the specified variable.
				/// </summary>
				/// <param name="source">Source instance.</param>
				/// <param name="beginInit">If set to <c>true</c> the new variable is given a chance to initialize.</param>
				/// <param name="excludeExpressions">If set to <c>true</c> all expressions of source instance will be ignored.</param>
				protected CurrentControlT(CurrentControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				#endregion CONSTRUCTORS
				#region METHODS

				/// <summary>
				/// Sets all class field to the member variables.
				/// </summary>
				private void SetFields()
				{
					gain = (TypeGainLimitedT)Members["Gain"];
					timeConstant = (TypeTimeFineLimitedT)Members["TimeConstant"];
				}

				#endregion METHODS
				#region INTERFACE

				/// <summary>
				/// Gets the gain.
				/// </summary>
				/// <value>The gain.</value>
				TypeGainLimitedT ICurrentControlT.Gain
				{ 
					get { return gain; } 
				}

				/// <summary>
				/// Gets the time constant.
				/// </summary>
				/// <value>The time constant.</value>
				TypeTimeFineLimitedT ICurrentControlT.TimeConstant
				{ 
					get { return timeConstant; } 
				}

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				/// <returns>
				/// The variable object implementing this interface.
				/// </returns>
				CurrentControlT ICurrentControlT.GetVar()
				{
					return this;
				}

				#endregion INTERFACE
			}

			#endregion CurrentControl
			#region PositionControl

			/// <summary>
			/// Interface for <see cref="PositionControlT"/>.
			/// </summary>
			public interface IPositionControlT
			{
				/// <summary>
				/// Gets the gain.
				/// </summary>
				/// <value>The gain.</value>
				TypeGainLimitedT Gain { get; }

				/// <summary>
				/// Gets the correction velocity.
				/// </summary>
				/// <value>The correction velocity.</value>
				TypeVelocityClosedLoopLimitedT CorrectionVelocity { get; }

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				/// <returns>
				/// The variable object implementing this interface.
				/// </returns>
				PositionControlT GetVar();
			}

			/// <summary>
			/// Position control parameters
			/// </summary>
			public class PositionControlT : GenBaseComplexVar, IPositionControlT
			{
				#region VARIABLES

				private TypeGainLimitedT gain;		
				private TypeVelocityClosedLoopLimitedT correctionVelocity;

				#endregion VARIABLES
				#region CONSTRUCTORS

				/// <summary>
				/// Initializes an empty instance of this class.
				/// </summary>
				/// <param name="name">Name of the variable.</param>
				/// <param name="varFactory">PlugIn variable factory.</param>
				public PositionControlT(string name, VariantFactory varFactory) : base(name)
				{
					// PositionControl pairs a gain with a correction velocity, and it has no time
					// constant.
					DefaultSaveData = true;
					Add(gain = new TypeGainLimitedT("Gain", varFactory));
					Add(correctionVelocity = new TypeVelocityClosedLoopLimitedT("CorrectionVelocity", varFactory));
					Fixed = true;
				}

				/// <summary>
				/// Initializes a copy instance of the specified variable.
				/// </summary>
				/// <param name="source">The source.</param>
				public PositionControlT(PositionControlT source) : base(source)
				{
					// This rebinds the copied members to the typed fields.
					SetFields();
				}

				/// <summary>
				/// Initializes a copy instance of the specified variable.
				/// </summary>
				/// <param name="source">Source instance.</param>
				/// <param name="beginInit">If set to <c>true</c> the new variable is given a chance to initialize.</param>
				/// <param name="excludeExpressions">If set to <c>true</c> all expressions of source instance will be ignored.</param>
				protected PositionControlT(PositionControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				#endregion CONSTRUCTORS
				#region METHODS

				/// <summary>
				/// Sets all class field to the member variables.
				/// </summary>
				private void SetFields()
				{
					gain = (TypeGainLimitedT)Members["Gain"];
					correctionVelocity = (TypeVelocityClosedLoopLimitedT)Members["CorrectionVelocity"];
				}

				#endregion METHODS
				#region INTERFACE

				/// <summary>
				/// Gets the gain.
				/// </summary>
				/// <value>The gain.</value>
				TypeGainLimitedT IPositionControlT.Gain
				{ 
					get { return gain; } 
				}

				/// <summary>
				/// Gets the correction velocity.
				/// </summary>
				/// <value>The correction velocity.</value>
				TypeVelocityClosedLoopLimitedT IPositionControlT.CorrectionVelocity
				{
					get { return correctionVelocity; } 
				}

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				/// <returns>
				/// The variable object implementing this interface.
				/// </returns>
				PositionControlT IPositionControlT.GetVar()
				{
					return this;
				}

				#endregion INTERFACE
			}

			#endregion PositionControl
			#region VelocityControl

			/// <summary>
			/// Velocity control parameters
			/// </summary>
			public class VelocityControlT : GenBaseComplexVar, IVelocityControlT
			{
				#region VARIABLES

				private TypeGainLimitedT gain;		
				private TypeTimeFineLimitedT timeConstant;		
				private TypeTimeFineActualVelocityFilterLimitedT actualVelocityFilter;

				#endregion VARIABLES
				#region CONSTRUCTORS

				/// <summary>
				/// Initializes an empty instance of this class.
				/// </summary>
				/// <param name="name">Name of the variable.</param>
				/// <param name="varFactory">PlugIn variable factory.</param>
				public VelocityControlT(string name, VariantFactory varFactory) : base(name)
				{
					// VelocityControl adds an actual velocity filter to the gain and time constant
					// used by CurrentControl.
					DefaultSaveData = true;
					Add(gain = new TypeGainLimitedT("Gain", varFactory));
					Add(timeConstant = new TypeTimeFineLimitedT("TimeConstant", varFactory));
					Add(actualVelocityFilter = new TypeTimeFineActualVelocityFilterLimitedT("ActualVelocityFilter", varFactory));
					Fixed = true;
				}

				/// <summary>
				/// Initializes a copy instance of the specified variable.
				/// </summary>
				/// <param name="source">The source.</param>
				public VelocityControlT(VelocityControlT source) : base(source)
				{
					// This rebinds all three fields to the copied members.
					SetFields();
				}

				/// <summary>
				/// Initializes a copy instance of the specified variable.
				/// </summary>
				/// <param name="source">Source instance.</param>
				/// <param name="beginInit">If set to <c>true</c> the new variable is given a chance to initialize.</param>
				/// <param name="excludeExpressions">If set to <c>true</c> all expressions of source instance will be ignored.</param>
				protected VelocityControlT(VelocityControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}

				#endregion CONSTRUCTORS
				#region METHODS

				/// <summary>
				/// Sets all class field to the member variables.
				/// </summary>
				private void SetFields()
				{
					gain = (TypeGainLimitedT)Members["Gain"];
					timeConstant = (TypeTimeFineLimitedT)Members["TimeConstant"];
					actualVelocityFilter = (TypeTimeFineActualVelocityFilterLimitedT)Members["ActualVelocityFilter"];
				}

				#endregion METHODS
				#region INTERFACE

				/// <summary>
				/// Gets the gain.
				/// </summary>
				/// <value>The gain.</value>
				TypeGainLimitedT IVelocityControlT.Gain
				{ 
					get { return gain; } 
				}

				/// <summary>
				/// Gets the time constant.
				/// </summary>
				/// <value>The time constant.</value>
				TypeTimeFineLimitedT IVelocityControlT.TimeConstant
				{
					get { return timeConstant; } 
				}

				/// <summary>
				/// Gets the actual velocity filter.
				/// </summary>
				/// <value>The actual velocity filter.</value>
				TypeTimeFineActualVelocityFilterLimitedT IVelocityControlT.ActualVelocityFilter
				{
					get { return actualVelocityFilter; } 
				}

				/// <summary>
				/// Gets a reference to this instance.
				/// </summary>
				/// <remarks>
				/// The method provides quick access to the
				/// non-interface variable variable members without casting the type.
				/// </remarks>
				/// <returns>
				/// The variable object implementing this interface.
				/// </returns>
				VelocityControlT IVelocityControlT.GetVar()
				{
					return this;
				}

				#endregion INTERFACE
			}

			#endregion VelocityControl
			#region VARIABLES

			private ClosedLoopDataModesT dataMode;			
			private CurrentControlT currentControl;			
			private VelocityControlT velocityControl;			
			private PositionControlT positionControl;			
			private StringVar inertiaRatio;			
			private BoolVar closedLoopValuesEditable;			

			#endregion VARIABLES
			#region CONSTRUCTORS
	
			/// <summary>
			/// Initializes an empty instance of this class.
			/// </summary>
			/// <param name="name">Name of the variable.</param>
			/// <param name="varFactory">PlugIn variable factory.</param>
			public ClosedLoopT(string name, VariantFactory varFactory) : base(name)
			{
				// The sub-controllers are added as complex members. Each one is created with its
				// own fixed member set before this container is fixed.
				DefaultSaveData = true;
				Add(dataMode = new ClosedLoopDataModesT("DataMode", varFactory));
				Add(currentControl = new CurrentControlT("CurrentControl", varFactory));
				Add(velocityControl = new VelocityControlT("VelocityControl", varFactory));
				Add(positionControl = new PositionControlT("PositionControl", varFactory));
				Add(inertiaRatio = new StringVar("InertiaRatio"));
				Add(closedLoopValuesEditable = new BoolVar("ClosedLoopValuesEditable"));
				// Only InertiaRatio and ClosedLoopValuesEditable are flagged here. The controller
				// groups set DefaultSaveData themselves in their own constructors.
				inertiaRatio.DefaultSaveData = true;
				closedLoopValuesEditable.DefaultSaveData = true;
				// ClosedLoopValuesEditable is always saved as false through
				// SaveModes.ConstantFalse, whatever its value at save time. Its runtime value is
				// therefore not carried in the project data.
				closedLoopValuesEditable.SaveMode = SaveModes.ConstantFalse;
				// Fixed is set only after all six members are present.
				Fixed = true;
			}
	
			/// <summary>
			/// Initializes a copy instance of the specified variable.
			/// </summary>
			/// <param name="source">The source.</param>
			public ClosedLoopT(ClosedLoopT source) : base(source)
			{
				// SetFields must run after base(source) so that the fields point at the copied
				// sub-controllers. Otherwise the explicit interface getters return null.
				SetFields();
			}
	
			/// <summary>
			/// Initializes a copy instance of the specified variable.
			/// </summary>
			/// <param name="source">Source instance.</param>
			/// <param name="beginInit">If set to <c>true</c> the new variable is given a chance to initialize.</param>
			/// <param name="excludeExpressions">If set to <c>true</c> all expressions of source instance will be ignored.</param>
			protected ClosedLoopT(ClosedLoopT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
	
			#endregion CONSTRUCTORS
			#region METHODS

			/// <summary>
			/// Performs additional initializations.
			/// </summary>
			/// <param name="calcFactory">PlugIn calculator factory.</param>
			protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			/// <summary>
			/// Sets all class field to the member variables.
			/// </summary>
			private void SetFields()
			{
				// Each sub-controller field is cast to its concrete nested type. A member stored
				// under one of these names with another type throws InvalidCastException here.
				dataMode = (ClosedLoopDataModesT)Members["DataMode"];
				currentControl = (CurrentControlT)Members["CurrentControl"];
				velocityControl = (VelocityControlT)Members["VelocityControl"];
				positionControl = (PositionControlT)Members["PositionControl"];
				inertiaRatio = (StringVar)Members["InertiaRatio"];
				closedLoopValuesEditable = (BoolVar)Members["ClosedLoopValuesEditable"];
			}
			
			#endregion METHODS
			#region INTERFACE

			/// <summary>
			/// Gets the data mode.
			/// </summary>
			/// <value>The data mode.</value>
			ClosedLoopDataModesT IClosedLoopT.DataMode
			{ 
				get { return dataMode; } 
			}

			/// <summary>
			/// Gets the current control.
			/// </summary>
			/// <value>The current control.</value>
			ClosedLoopT.ICurrentControlT IClosedLoopT.CurrentControl
			{
				get { return currentControl; } 
			}

			/// <summary>
			/// Gets the velocity control.
			/// </summary>
			/// <value>The velocity control.</value>
			ClosedLoopT.IVelocityControlT IClosedLoopT.VelocityControl
			{ 
				get { return velocityControl; } 
			}

			/// <summary>
			/// Gets the position control.
			/// </summary>
			/// <value>The position control.</value>
			ClosedLoopT.IPositionControlT IClosedLoopT.PositionControl
			{
				get { return positionControl; }
			}

			/// <summary>
			/// Gets the inertia ratio.
			/// </summary>
			/// <value>The inertia ratio.</value>
			StringVar IClosedLoopT.InertiaRatio
			{ 
				get { return inertiaRatio; } 
			}

			/// <summary>
			/// Gets the closed loop values editable.
			/// </summary>
			/// <value>The closed loop values editable.</value>
			BoolVar IClosedLoopT.ClosedLoopValuesEditable
			{ 
				get { return closedLoopValuesEditable; } 
			}

			/// <summary>
			/// Gets a reference to this instance.
			/// </summary>
			/// <remarks>
			/// The method provides quick access to the
			/// non-interface variable variable members without casting the type.
			/// </remarks>
			/// <returns>
			/// The variable object implementing this interface.
			/// </returns>
			ClosedLoopT IClosedLoopT.GetVar()
			{
				return this;
			}

			#endregion INTERFACE
		}

		#endregion Closed Loop
	}
}
