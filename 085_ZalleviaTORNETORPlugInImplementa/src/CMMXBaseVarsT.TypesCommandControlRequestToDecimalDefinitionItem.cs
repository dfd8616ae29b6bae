/*
 * Declares the typed variables behind the drive's dialogs and settings as nested classes of
 * CMMXBaseVarsT. Each enum-style type derives from IntVar: its name constructor fills a ParaEnum
 * that maps text keys to enum values and assigns it to EnumEntries, and its Value and IntValue
 * properties read and write the same stored integer. Several of these types also set a starting
 * value from a string and add an IsEnumValue validator in DoInit. The composite types derive from
 * GenBaseComplexVar: they add named child variables and keep private fields pointing at them, and
 * their copy constructors find those children again by name.
 */
using System;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
	{


		#region UI
		#region for Command/Control-Request
		public partial class TypeCommandControlRequestT : IntVar
		{
			/// <summary>
			/// Gives a typed view of the inherited integer, so the enum and IntValue always read
			/// the same stored number.
			/// </summary>
			public CommandControlRequestEnum Value
			{
				// A plain C# enum cast never throws, so a stored integer that matches no
				// CommandControlRequestEnum member comes back as an unnamed enum value.
				get { return (CommandControlRequestEnum)base.Value; }
				set { base.Value = (int)value; }
			}
			/// <summary>
			/// This part of the class declares only copy constructors and no name constructor, so
			/// here a new instance can only be made from an existing one.
			/// </summary>
			public TypeCommandControlRequestT(TypeCommandControlRequestT source)
			  : base(source)
			{
			}
			/// <summary>
			/// Passes beginInit and excludeExpressions to the IntVar copy constructor unchanged, so
			/// this type adds nothing to that copy path.
			/// </summary>
			protected TypeCommandControlRequestT(TypeCommandControlRequestT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Reads and writes the raw integer with no enum cast, for callers that handle the
			/// numeric value directly.
			/// </summary>
			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion

		#region TypeBaudrateT
		/// <summary>
		/// Holds a baud rate choice as an integer whose allowed values are the eight rates plus one
		/// invalid marker.
		/// </summary>
		public class TypeBaudrateT : IntVar
		{
			/// <summary>
			/// The varFactory argument is not used in this constructor; only the name reaches the
			/// base class.
			/// </summary>
			public TypeBaudrateT(string name, VariantFactory varFactory)
			  : base(name)
			{
				// Sets DefaultSaveData on this variable, as every name constructor in this file
				// does.
				DefaultSaveData = true;

				// Each Add call pairs a text key with the integer of an enum member, so the order
				// of the calls is the order of the entries.
				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("Baudrate1000K", (int)BaudrateEnum.Entry1000K);
				paraEnum.Add("Baudrate800000", (int)BaudrateEnum.Entry800000);
				paraEnum.Add("Baudrate500000", (int)BaudrateEnum.Entry500000);
				paraEnum.Add("Baudrate250000", (int)BaudrateEnum.Entry250000);
				paraEnum.Add("Baudrate125000", (int)BaudrateEnum.Entry125000);
				paraEnum.Add("Baudrate100000", (int)BaudrateEnum.Entry100000);
				paraEnum.Add("Baudrate50000", (int)BaudrateEnum.Entry50000);
				paraEnum.Add("Baudrate20000", (int)BaudrateEnum.Entry20000);
				// The invalid marker is a named entry like the rates, so a variable holding it
				// still matches an entry.
				paraEnum.Add("BaudrateInvalid", (int)BaudrateEnum.Invalid);
				// Entries are assigned only after the list is complete, so EnumEntries never holds
				// a half-filled list.
				EnumEntries = paraEnum;
			}
			/// <summary>
			/// Does not rebuild the entry list; whatever the copy keeps of EnumEntries comes from
			/// the IntVar copy constructor.
			/// </summary>
			public TypeBaudrateT(TypeBaudrateT source)
			  : base(source)
			{
			}
			protected TypeBaudrateT(TypeBaudrateT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}
			/// <summary>
			/// Casts both ways between BaudrateEnum and the stored integer; setting a value writes
			/// through to base.Value.
			/// </summary>
			public BaudrateEnum Value
			{
				get { return (BaudrateEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion

		#region TypeBaudrateProfibusT
		/// <summary>
		/// Follows the TypeBaudrateT pattern with its own enum: ten rates plus an invalid entry,
		/// and no validator.
		/// </summary>
		public class TypeBaudrateProfibusT : IntVar
		{

			public TypeBaudrateProfibusT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("Baudrate12000K", (int)BaudrateProfibusEnum.Entry12000K);
				paraEnum.Add("Baudrate6000K", (int)BaudrateProfibusEnum.Entry6000K);
				paraEnum.Add("Baudrate3000K", (int)BaudrateProfibusEnum.Entry3000K);
				paraEnum.Add("Baudrate1500K", (int)BaudrateProfibusEnum.Entry1500K);
				paraEnum.Add("Baudrate500000", (int)BaudrateProfibusEnum.Entry500000);
				paraEnum.Add("Baudrate187500", (int)BaudrateProfibusEnum.Entry187500);
				paraEnum.Add("Baudrate93750", (int)BaudrateProfibusEnum.Entry93750);
				paraEnum.Add("Baudrate45450", (int)BaudrateProfibusEnum.Entry45450);
				paraEnum.Add("Baudrate19200", (int)BaudrateProfibusEnum.Entry19200);
				paraEnum.Add("Baudrate9600", (int)BaudrateProfibusEnum.Entry9600);
				paraEnum.Add("BaudrateInvalid", (int)BaudrateProfibusEnum.Invalid);
				EnumEntries = paraEnum;
			}

			public TypeBaudrateProfibusT(TypeBaudrateProfibusT source)
			  : base(source)
			{
			}
			protected TypeBaudrateProfibusT(TypeBaudrateProfibusT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			public BaudrateProfibusEnum Value
			{
				get { return (BaudrateProfibusEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion

		#region TypeBaudrateDeviceNetT
		/// <summary>
		/// Follows the same pattern with three rates plus an invalid entry, and no validator.
		/// </summary>
		public class TypeBaudrateDeviceNetT : IntVar
		{

			public TypeBaudrateDeviceNetT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("Baudrate500000", (int)BaudrateDeviceNetEnum.Entry500000);
				paraEnum.Add("Baudrate250000", (int)BaudrateDeviceNetEnum.Entry250000);
				paraEnum.Add("Baudrate125000", (int)BaudrateDeviceNetEnum.Entry125000);
				paraEnum.Add("BaudrateInvalid", (int)BaudrateDeviceNetEnum.Invalid);
				EnumEntries = paraEnum;
			}
			public TypeBaudrateDeviceNetT(TypeBaudrateDeviceNetT source)
			  : base(source)
			{
			}
			protected TypeBaudrateDeviceNetT(TypeBaudrateDeviceNetT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			public BaudrateDeviceNetEnum Value
			{
				get { return (BaudrateDeviceNetEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion

		#region TypeCOProtocolT
		/// <summary>
		/// Offers exactly two protocol entries and, unlike the baud rate types, has no invalid
		/// entry.
		/// </summary>
		public class TypeCanOpenProtocolT : IntVar
		{

			/// <summary>
			/// No starting value is set here, so the stored integer stays whatever IntVar gives a
			/// new variable.
			/// </summary>
			public TypeCanOpenProtocolT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("InterfaceCanOpenProtocolDs402", (int)CanOpenProtocolEnum.Ds402);
				paraEnum.Add("InterfaceCanOpenProtocolFhpp", (int)CanOpenProtocolEnum.Fhpp);
				EnumEntries = paraEnum;
			}

			public TypeCanOpenProtocolT(TypeCanOpenProtocolT source)
			  : base(source)
			{
			}
			protected TypeCanOpenProtocolT(TypeCanOpenProtocolT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			public CanOpenProtocolEnum Value
			{
				get { return (CanOpenProtocolEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion
		#endregion


		#region ClosedLoopDlg
		#region ClosedLoopEditModeT
		/// <summary>
		/// Lists eight edit modes, including unsupported and invalid entries, and registers no
		/// validator.
		/// </summary>
		public class TypeClosedLoopEditModeT : IntVar
		{
			public TypeClosedLoopEditModeT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("ClosedLoopEditModeSetDefaultValues", (int)ClosedLoopEditModeEnum.DefaultValues);
				paraEnum.Add("ClosedLoopEditModeSetCalculatedValues", (int)ClosedLoopEditModeEnum.CalculatedValues);
				paraEnum.Add("ClosedLoopEditModeSetOnlineOptimizedValues", (int)ClosedLoopEditModeEnum.OnlineOptimizedValues);
				paraEnum.Add("ClosedLoopEditModeSetUploadedValues", (int)ClosedLoopEditModeEnum.UploadedValues);
				paraEnum.Add("ClosedLoopEditModeSetManuallyValues", (int)ClosedLoopEditModeEnum.ManuallyValues);
				paraEnum.Add("ClosedLoopEditModeSetSyncValues", (int)ClosedLoopEditModeEnum.SyncValues);
				paraEnum.Add("ClosedLoopEditModeSetUnsupportedValues", (int)ClosedLoopEditModeEnum.UnsupportedValues);
				paraEnum.Add("ClosedLoopEditModeSetInvalidValues", (int)ClosedLoopEditModeEnum.InvalidValues);

				EnumEntries = paraEnum;
			}

			public TypeClosedLoopEditModeT(TypeClosedLoopEditModeT source)
			  : base(source)
			{
			}
			protected TypeClosedLoopEditModeT(TypeClosedLoopEditModeT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			public ClosedLoopEditModeEnum Value
			{
				get { return (ClosedLoopEditModeEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion
		#region TypeClosedLoopSettingsConditionT
		/// <summary>
		/// Holds one of eleven settings conditions; each source such as default, calculated,
		/// uploaded, unsupported or online optimized values also has a manually changed variant,
		/// except for the invalid entry.
		/// </summary>
		public class TypeClosedLoopSettingsConditionT : IntVar
		{

			public TypeClosedLoopSettingsConditionT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("ClosedLoopHintDefaultValues", (int)ClosedLoopSettingsConditionEnum.DefaultValues);
				paraEnum.Add("ClosedLoopHintCalculatedValues", (int)ClosedLoopSettingsConditionEnum.CalculatedValues);
				paraEnum.Add("ClosedLoopHintOnlineOptimizedValues", (int)ClosedLoopSettingsConditionEnum.OnlineOptimizedValues);
				paraEnum.Add("ClosedLoopHintUploadedValues", (int)ClosedLoopSettingsConditionEnum.UploadedValues);
				paraEnum.Add("ClosedLoopHintDefaultValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.DefaultValuesManuallyChanged);
				paraEnum.Add("ClosedLoopHintCalculatedValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.CalculatedValuesManuallyChanged);
				paraEnum.Add("ClosedLoopHintUploadedValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.UploadedValuesManuallyChanged);
				paraEnum.Add("ClosedLoopHintUnsupportedValues", (int)ClosedLoopSettingsConditionEnum.UnsupportedValues);
				paraEnum.Add("ClosedLoopHintUnsupportedValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.UnsupportedValuesManuallyChanged);
				paraEnum.Add("ClosedLoopHintOnlineOptimizedValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.OnlineOptimizedValuesManuallyChanged);
				paraEnum.Add("ClosedLoopHintInvalidValues", (int)ClosedLoopSettingsConditionEnum.InvalidValues);

				EnumEntries = paraEnum;
			}

			public TypeClosedLoopSettingsConditionT(TypeClosedLoopSettingsConditionT source)
			  : base(source)
			{
			}
			protected TypeClosedLoopSettingsConditionT(TypeClosedLoopSettingsConditionT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			public ClosedLoopSettingsConditionEnum Value
			{
				get { return (ClosedLoopSettingsConditionEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion
		#endregion
		#region others
		#region ITypeApplicationDataOperationModeDataT
		/// <summary>
		/// Groups the two Boolean children named Used and Enabled into one variable.
		/// </summary>
		public class TypeApplicationDataOperationModeDataT : GenBaseComplexVar, ITypeApplicationDataOperationModeDataT
		{
			/// <summary>
			/// These fields point at the child variables so the interface properties can return
			/// them without a lookup by name.
			/// </summary>
			private BoolVar used;
			private BoolVar enabled;

			/// <summary>
			/// Creates both children, keeps them in the fields and marks each child for saving,
			/// since the DefaultSaveData of the parent is set separately.
			/// </summary>
			public TypeApplicationDataOperationModeDataT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;
				//create members
				Add(used = new BoolVar("Used"));
				// The assignment inside the Add call stores the child in the field and registers
				// it as a member in one step.
				Add(enabled = new BoolVar("Enabled"));
				//set default save data for members
				used.DefaultSaveData = true;
				// Marks Enabled for saving just as Used is marked.
				enabled.DefaultSaveData = true;
				// Fixed is set only after both children are added.
				Fixed = true;
			}
			/// <summary>
			/// The base copy constructor fills Members, but the private fields of the new object
			/// start out null, so SetFields must run or the interface properties would return null.
			/// </summary>
			public TypeApplicationDataOperationModeDataT(TypeApplicationDataOperationModeDataT source)
			  : base(source)
			{
				SetFields();
			}
			/// <summary>
			/// Rebinds the fields through SetFields, as the public copy constructor does.
			/// </summary>
			protected TypeApplicationDataOperationModeDataT(TypeApplicationDataOperationModeDataT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			/// <summary>
			/// Only calls the base DoInit; unlike the trace types, this composite adds no
			/// validator.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}
			/// <summary>
			/// Looks the children up by the names used in the name constructor; renaming a child in
			/// one place but not the other breaks the copy path, and a child of another type makes
			/// the cast throw InvalidCastException.
			/// </summary>
			private void SetFields()
			{
				used = (BoolVar)Members["Used"];
				enabled = (BoolVar)Members["Enabled"];
			}

			#region ITypeApplicationDataOperationModeData Members

			/// <summary>
			/// These explicit interface implementations are reachable only through an
			/// ITypeApplicationDataOperationModeDataT reference, not through the class type.
			/// </summary>
			BoolVar ITypeApplicationDataOperationModeDataT.Used
			{
				get { return used; }
			}

			BoolVar ITypeApplicationDataOperationModeDataT.Enabled
			{
				get { return enabled; }
			}

			/// <summary>
			/// Returns the same object with its concrete type, so a caller holding only the
			/// interface can reach the full variable.
			/// </summary>
			TypeApplicationDataOperationModeDataT ITypeApplicationDataOperationModeDataT.GetVar()
			{
				return this;
			}
			#endregion
		}
		#endregion

		#region TraceControl
		#region TypeTraceSignalT
		/// <summary>
		/// Selects one of twenty five trace signals, from the inactive entry through the Force
		/// entry.
		/// </summary>
		public class TypeTraceSignalT : IntVar
		{

			public TypeTraceSignalT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("TraceSignal_Inactive", (int)TraceSignalEnum.Inactive);
				paraEnum.Add("TraceSignal_RevolutionSetpoint", (int)TraceSignalEnum.RevolutionSetpoint);
				paraEnum.Add("TraceSignal_RevolutionRaw", (int)TraceSignalEnum.RevolutionRaw);
				paraEnum.Add("TraceSignal_RevolutionFiltered", (int)TraceSignalEnum.RevolutionFiltered);
				paraEnum.Add("TraceSignal_ActiveCurrentSetpoint", (int)TraceSignalEnum.ActiveCurrentSetpoint);
				paraEnum.Add("TraceSignal_ActiveCurrentActualValue", (int)TraceSignalEnum.ActiveCurrentActualValue);
				paraEnum.Add("TraceSignal_ReactiveCurrentSetpoint", (int)TraceSignalEnum.ReactiveCurrentSetpoint);
				paraEnum.Add("TraceSignal_ReactiveCurrentActualValue", (int)TraceSignalEnum.ReactiveCurrentActualValue);
				paraEnum.Add("TraceSignal_PhaseCurrent", (int)TraceSignalEnum.PhaseCurrent);
				paraEnum.Add("TraceSignal_RotorPosition", (int)TraceSignalEnum.RotorPosition);
				paraEnum.Add("TraceSignal_PositionSetpoint", (int)TraceSignalEnum.PositionSetpoint);
				paraEnum.Add("TraceSignal_PositionActualValue", (int)TraceSignalEnum.PositionActualValue);
				paraEnum.Add("TraceSignal_DCBusVoltage", (int)TraceSignalEnum.DCBusVoltage);
				paraEnum.Add("TraceSignal_FollowingError", (int)TraceSignalEnum.FollowingError);
				paraEnum.Add("TraceSignal_DigitalInLimitSwitch0", (int)TraceSignalEnum.DigitalInLimitSwitch0);
				paraEnum.Add("TraceSignal_DigitalInLimitSwitch1", (int)TraceSignalEnum.DigitalInLimitSwitch1);
				paraEnum.Add("TraceSignal_PositioningStarted", (int)TraceSignalEnum.PositioningStarted);
				paraEnum.Add("TraceSignal_TargetReached", (int)TraceSignalEnum.TargetReached);
				paraEnum.Add("TraceSignal_FollowingErrorMessage", (int)TraceSignalEnum.FollowingErrorMessage);
				paraEnum.Add("TraceSignal_ErrorOfAnyKind", (int)TraceSignalEnum.ErrorOfAnyKind);
				paraEnum.Add("TraceSignal_OutputStageActive", (int)TraceSignalEnum.OutputStageActive);
				paraEnum.Add("TraceSignal_HomingRunActive", (int)TraceSignalEnum.HomingRunActive);
				paraEnum.Add("TraceSignal_ControllerEnable", (int)TraceSignalEnum.ControllerEnable);
				paraEnum.Add("TraceSignal_CustomObject", (int)TraceSignalEnum.CustomObject);
				paraEnum.Add("TraceSignal_Force", (int)TraceSignalEnum.Force);

				EnumEntries = paraEnum;
				// Sets the starting value from a hex string after the entry list is assigned;
				// whether it names an entry is tested by the validator added in DoInit.
				SetValue("0x0040");
			}
			/// <summary>
			/// Copies through IntVar alone, without rebuilding entries or setting a starting value.
			/// </summary>
			public TypeTraceSignalT(TypeTraceSignalT source)
			  : base(source)
			{
			}
			protected TypeTraceSignalT(TypeTraceSignalT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Calls the base DoInit first and then adds the validator, so base initialization
			/// always comes before the check is registered.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// Registers an IsEnumValue check on this variable with the message key
				// InvalidSelection; the third argument is the negated
				// Cmmx.Configuration.DeactivateValidator expression, and calcFactory is passed on
				// to the validator.
				AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public TraceSignalEnum Value
			{
				get { return (TraceSignalEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion
		#region TypeTraceTriggerModeT
		/// <summary>
		/// Holds the trace trigger mode, with two entries, Normal and Single.
		/// </summary>
		public class TypeTraceTriggerModeT : IntVar
		{

			public TypeTraceTriggerModeT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("TraceTriggerModeNormal", (int)TraceTriggerModeEnum.Normal);
				paraEnum.Add("TraceTriggerModeSingle", (int)TraceTriggerModeEnum.Single);

				EnumEntries = paraEnum;
				// The starting value is given as a hex string, as in TypeTraceSignalT, and is
				// likewise checked by the validator added in DoInit.
				SetValue("0x20000");
			}
			public TypeTraceTriggerModeT(TypeTraceTriggerModeT source)
			  : base(source)
			{
			}
			protected TypeTraceTriggerModeT(TypeTraceTriggerModeT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Adds the same IsEnumValue validator as the other trace types, after base
			/// initialization.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public TraceTriggerModeEnum Value
			{
				get { return (TraceTriggerModeEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion
		#region TypeTraceTargetT
		/// <summary>
		/// Chooses whether a trace goes to a new page or the actual page; no starting value is set
		/// here.
		/// </summary>
		public class TypeTraceTargetT : IntVar
		{

			public TypeTraceTargetT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("TraceTargetNewPage", (int)TraceTargetEnum.NewPage);
				paraEnum.Add("TraceTargetActualPage", (int)TraceTargetEnum.ActualPage);
				EnumEntries = paraEnum;
			}
			public TypeTraceTargetT(TypeTraceTargetT source)
			  : base(source)
			{
			}
			protected TypeTraceTargetT(TypeTraceTargetT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Adds the shared IsEnumValue validator after the base DoInit.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public TraceTargetEnum Value
			{
				get { return (TraceTargetEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion
		#region TypeTraceOverrideModeT
		/// <summary>
		/// Chooses between replacing and overlaying trace data; like TypeTraceTargetT it sets no
		/// starting value.
		/// </summary>
		public class TypeTraceOverrideModeT : IntVar
		{

			public TypeTraceOverrideModeT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("TraceOverrideModeReplace", (int)TraceOverrideModeEnum.Replace);
				paraEnum.Add("TraceOverrideModeOverlay", (int)TraceOverrideModeEnum.Overlay);
				EnumEntries = paraEnum;
			}
			public TypeTraceOverrideModeT(TypeTraceOverrideModeT source)
			  : base(source)
			{
			}
			protected TypeTraceOverrideModeT(TypeTraceOverrideModeT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Adds the shared IsEnumValue validator after the base DoInit.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public TraceOverrideModeEnum Value
			{
				get { return (TraceOverrideModeEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion
		#region TypeTraceTriggerEdgeT
		/// <summary>
		/// Holds the trigger edge, with two entries, Trailing and Rising.
		/// </summary>
		public class TypeTraceTriggerEdgeT : IntVar
		{

			public TypeTraceTriggerEdgeT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("TraceTriggerEdgeTrailing", (int)TraceTriggerEdgeEnum.Trailing);
				paraEnum.Add("TraceTriggerEdgeRising", (int)TraceTriggerEdgeEnum.Rising);

				EnumEntries = paraEnum;
				// Sets the starting value from a hex string; the validator added in DoInit checks
				// it against the two entries.
				SetValue("0x100");
			}
			public TypeTraceTriggerEdgeT(TypeTraceTriggerEdgeT source)
			  : base(source)
			{
			}
			protected TypeTraceTriggerEdgeT(TypeTraceTriggerEdgeT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Adds the shared IsEnumValue validator after the base DoInit.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public TraceTriggerEdgeEnum Value
			{
				get { return (TraceTriggerEdgeEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion
		
    #region TypeEncoderSyncVariantsT
    /// <summary>
    /// Picks between encoder emulation and synchronization; apart from the local variable name it
    /// follows the validated enum pattern of the trace types.
    /// </summary>
    public class TypeEncoderSyncVariantsT : IntVar
    {

		public TypeEncoderSyncVariantsT(string name, VariantFactory varFactory)
			: base(name)
		{
			DefaultSaveData = true;

			ParaEnum paraEnum1 = new ParaEnum(false);
			paraEnum1.Add("VariantEncoderEmulation", (int)EncoderSyncVariantsEnum.EncoderEmulation);
			paraEnum1.Add("VariantSynchronization", (int)EncoderSyncVariantsEnum.Synchronization);

			// Assigns the two entry list here; no starting value follows, so the value stays at
			// the IntVar default.
			EnumEntries = paraEnum1;
		}
		public TypeEncoderSyncVariantsT(TypeEncoderSyncVariantsT source)
		  : base(source)
		{
		}
		protected TypeEncoderSyncVariantsT(TypeEncoderSyncVariantsT source, bool beginInit, bool excludeExpressions)
		  : base(source, beginInit, excludeExpressions)
		{
		}

		/// <summary>
		/// Adds the shared IsEnumValue validator after the base DoInit.
		/// </summary>
		protected override void DoInit(CalculatorFactory calcFactory)
		{
			base.DoInit(calcFactory);

			AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
		}

		public EncoderSyncVariantsEnum Value
		{
			get { return (EncoderSyncVariantsEnum)base.Value; }
			set { base.Value = (int)value; }
		}

		public int IntValue { get { return base.Value; } set { base.Value = value; } }
    }
    #endregion
		#region TypeUnitTypeLinearT
		/// <summary>
		/// Chooses metric or imperial linear units and sets no starting value.
		/// </summary>
		public class TypeUnitTypeLinearT : IntVar
		{

			public TypeUnitTypeLinearT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("UnitTypeLinearMetric", (int)UnitTypeLinearEnum.Metric);
				paraEnum.Add("UnitTypeLinearImperial", (int)UnitTypeLinearEnum.Imperial);
				EnumEntries = paraEnum;
			}
			public TypeUnitTypeLinearT(TypeUnitTypeLinearT source)
			  : base(source)
			{
			}
			protected TypeUnitTypeLinearT(TypeUnitTypeLinearT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Adds the shared IsEnumValue validator after the base DoInit.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			public UnitTypeLinearEnum Value
			{
				get { return (UnitTypeLinearEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion
		#region TypeUnitTypeRotationT
		/// <summary>
		/// Chooses revolution or degree as the rotation unit.
		/// </summary>
		public class TypeUnitTypeRotationT : IntVar
		{

			public TypeUnitTypeRotationT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				ParaEnum paraEnum = new ParaEnum(false);
				paraEnum.Add("UnitTypeRotationRevolution", (int)UnitTypeRotationEnum.Revolution);
				paraEnum.Add("UnitTypeRotationDegree", (int)UnitTypeRotationEnum.Degree);
				EnumEntries = paraEnum;
				// This starting value is a decimal string, unlike the hex strings used by the
				// trace types; the validator added in DoInit checks it against the two entries.
				SetValue("2");
			}
			public TypeUnitTypeRotationT(TypeUnitTypeRotationT source)
			  : base(source)
			{
			}
			protected TypeUnitTypeRotationT(TypeUnitTypeRotationT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Adds the shared IsEnumValue validator after the base DoInit.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
			}

			/// <summary>
			/// The cast gives an unnamed UnitTypeRotationEnum value if the stored integer matches
			/// neither entry.
			/// </summary>
			public UnitTypeRotationEnum Value
			{
				get { return (UnitTypeRotationEnum)base.Value; }
				set { base.Value = (int)value; }
			}

			public int IntValue { get { return base.Value; } set { base.Value = value; } }
		}
		#endregion


		#endregion



		#endregion
		#region TypeDigits
		/// <summary>
		/// Groups three integer children named Places, Min and Max into one variable, using the
		/// same field and rebinding pattern as TypeApplicationDataOperationModeDataT.
		/// </summary>
		public class TypeDigitT : GenBaseComplexVar, ITypeDigitT
		{
			private IntVar places;
			private IntVar min;
			private IntVar max;
			/// <summary>
			/// Creates the three children, keeps them in fields, marks each for saving and only
			/// then sets Fixed.
			/// </summary>
			public TypeDigitT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;
				//create members
				Add(places = new IntVar("Places"));
				Add(min = new IntVar("Min"));
				Add(max = new IntVar("Max"));
				//set default save data for members
				places.DefaultSaveData = true;
				min.DefaultSaveData = true;
				max.DefaultSaveData = true;
        Fixed = true;
			}
			/// <summary>
			/// Calls SetFields so the fields point at the copied children and not at null.
			/// </summary>
			public TypeDigitT(TypeDigitT source)
			  : base(source)
			{
				SetFields();
			}
			protected TypeDigitT(TypeDigitT source, bool beginInit, bool excludeExpressions)
			  : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			/// <summary>
			/// Only calls the base DoInit; no range check between Min and Max is registered here.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}
			/// <summary>
			/// The three names must match the names given in the name constructor, or the copy path
			/// breaks.
			/// </summary>
			private void SetFields()
			{
				places = (IntVar)Members["Places"];
				min = (IntVar)Members["Min"];
				max = (IntVar)Members["Max"];
			}

			#region ITypeDigits Members

			/// <summary>
			/// Returns the Places child; because this is an explicit implementation, it is
			/// reachable only through ITypeDigitT.
			/// </summary>
			IntVar ITypeDigitT.Places
			{
				get { return places; }
			}

			IntVar ITypeDigitT.Min
			{
				get { return min; }
			}

			IntVar ITypeDigitT.Max
			{
				get { return max; }
			}

      /// <summary>
      /// Returns this object typed as TypeDigitT for callers that hold only the interface.
      /// </summary>
      TypeDigitT ITypeDigitT.GetVar()
			{
				return this;
			}
			#endregion
		}
		#endregion
		#region TypeDecimalDefinitionItem
		public partial class TypeDecimalDefinitionItemT : GenBaseComplexVar, ITypeDecimalDefinitionItemT
		{
			/// <summary>
			/// Each field holds a TypeDigitT child, so every quantity carries its own Places, Min
			/// and Max.
			/// </summary>
			private TypeDigitT position;
			private TypeDigitT velocity;
			private TypeDigitT acceleration;

			/// <summary>
			/// Passes varFactory on to each TypeDigitT child; their DefaultSaveData is already set
			/// by their own constructors, so it is not set again here.
			/// </summary>
			public TypeDecimalDefinitionItemT(string name, VariantFactory varFactory)
			  : base(name)
			{
				DefaultSaveData = true;

				//create members
				Add(position = new TypeDigitT("Position", varFactory));
				// As in the other composites, the assignment inside Add both stores the field and
				// registers the named member.
				Add(velocity = new TypeDigitT("Velocity", varFactory));
				Add(acceleration = new TypeDigitT("Acceleration", varFactory));

				// Fixed is set after all three children are added, matching the order used by the
				// other composite types.
				Fixed = true;
			}
		}
		#endregion
	}
}
