namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Properties;
using Zallevia.EditorSDK.Data;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInImplementation.CMMOBase;

/// <summary>
/// Defines the variables of the cmmo-st.
/// </summary>
public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
{
	/// <summary>
	/// Defines the base variables of the cmmo-st.
	/// </summary>
	public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
	{
		/// <summary>
		/// Defines the device variables of the cmmo-st.
		/// </summary>
		public partial class DeviceT : GenBaseComplexVar, IDeviceT
		{

			/// <summary>
			/// Defines the configuration variables of the cmmo-st.
			/// </summary>
			public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
			{

				/// <summary>
				/// Defines the motor variables of the cmmo-st.
				/// </summary>
				public partial class MotorT : GenBaseComplexVar, IMotorT
				{

					/// <summary>
					/// Gets the structured access to the gear ratio variables.
					/// </summary>
					IGearRatioT IMotorT.GearRatio
					{
						get
						{
							return this.gearRatio;
						}
					}

					/// <summary>
					/// Gets the type converted reference to the this instance.
					/// </summary>
					/// <returns>The reference to the this instance.</returns>
					MotorT IMotorT.GetVar()
					{
						// Returns the same instance as its concrete type, so callers holding the
						// interface can reach members that it does not expose.
						return this;
					}
				}

				/// <summary>
				/// Defines the axis variables of the cmmo-st.
				/// </summary>
				public partial class AxisT : GenBaseComplexVar, IAxisT
				{
					private IntVar typeID;
					private TypeWorkingStrokeT workingStroke;
					private BoolVar unlimited;
					private DoubleVar feed;
					private BoolVar externalGear;
					private GearRatioT externalGearRatio;

					/// <summary>
					/// Specifies variables to a custom value.
					/// </summary>
					/// <param name="name">The name of this instance.</param>
					/// <param name="varFactory">The VarFactory to use. The AbstractRemoteVarFactory must be of type: VariantFactory.</param>
					public AxisT(string name, VariantFactory varFactory)
						: base(name)
					{

						{
							VariantFactory typedVarFactory = (VariantFactory)varFactory;
							this.DefaultSaveData = true;

							// The member names given here are the lookup keys used in SetFields;
							// renaming one means renaming it in both places.
							this.Add(this.typeID = new IntVar("TypeID"));
							this.Add(this.workingStroke = new TypeWorkingStrokeT("WorkingStroke", typedVarFactory));
							this.Add(this.unlimited = new BoolVar("Unlimited"));
							this.Add(this.feed = new DoubleVar("Feed"));
							this.Add(this.externalGear = new BoolVar("ExternalGear"));
							// The external gear ratio is always present in the member list,
							// whether ExternalGear is true or false.
							this.Add(this.externalGearRatio = new GearRatioT("ExternalGearRatio", typedVarFactory));
							// These flags are set on the member objects after Add, so they apply
							// to the same instances that the container holds.
							this.unlimited.DefaultSaveData = true;
							this.externalGear.DefaultSaveData = true;
							this.typeID.DefaultSaveData = true;
						}
						// The value is set after the member has been added and marked for saving,
						// so the default "-1" is held by the registered member; a new instance
						// starts with TypeID at -1 until a real entry is assigned.
						this.typeID.SetValue("-1");
						// Feed is marked for saving outside the block, next to its default value;
						// like the other flags here it must be set on the member instance that was
						// added above.
						this.feed.DefaultSaveData = true;
						// Feed starts at 1 user unit per revolution, so that a new axis has a
						// non-zero feed before the user enters a value.
						this.feed.SetValue("1");

						// All members are added before Fixed is set; keep any new Add call above
						// this line.
						this.Fixed = true;
					}

					/// <summary>
					/// Creates a clone from the source, optionally suppresses internal expression triggers.
					/// </summary>
					/// <param name="source">The cloning source.</param>
					public AxisT(AxisT source)
					: base(source)
					{
						// Without this rebinding the fields stay null in the clone, and every
						// interface getter below returns null.
						this.SetFields();
					}

					/// <summary>
					/// Creates a clone from the source, optionally suppresses internal expression triggers.
					/// </summary>
					/// <param name="source">The cloning source.</param>
					/// <param name="beginInit">If true, the init will be delayed for all expressions when calling Init().</param>
					/// <param name="excludeExpressions">Specifies if expressions should be initialized.</param>
					protected AxisT(AxisT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
						// Same rebinding as the public copy constructor; both clone paths must
						// call it, because the base copy leaves the typed fields unset.
						this.SetFields();
					}

					/// <summary>
					/// Initializes the instance and it's expressions.
					/// </summary>
					/// <param name="calcFactory">The calculator factory to use.</param>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// Set all fields.
					/// </summary>
					private void SetFields()
					{
						// Clones get their member list from the base copy constructor, so the
						// fields are looked up again by name; each key must match the name passed
						// to Add in the main constructor, or the cast and lookup here fail.
						this.typeID = (IntVar)this.Members["TypeID"];
						this.workingStroke = (TypeWorkingStrokeT)this.Members["WorkingStroke"];
						this.unlimited = (BoolVar)this.Members["Unlimited"];
						this.feed = (DoubleVar)this.Members["Feed"];
						this.externalGear = (BoolVar)this.Members["ExternalGear"];
						this.externalGearRatio = (GearRatioT)this.Members["ExternalGearRatio"];
					}

					/// <summary>
					/// Gets the identifier of the drivefile entry which is stored in the related parameter-set of the device.
					/// </summary>
					IntVar IAxisT.TypeID
					{
						get
						{
							return this.typeID;
						}
					}

					/// <summary>
					/// Gets the structured access to the variables of the effective mechanical working stroke.
					/// </summary>
					TypeWorkingStrokeT IAxisT.WorkingStroke
					{
						get
						{
							return this.workingStroke;
						}
					}

					/// <summary>
					/// Gets the flag that defines if the mechanical working stroke is unlimited.
					/// </summary>
					BoolVar IAxisT.Unlimited
					{
						get
						{
							return this.unlimited;
						}
					}

					/// <summary>
					/// Gets the feed distance parameter in user unit per revolution.
					/// </summary>
					DoubleVar IAxisT.Feed
					{
						get
						{
							return this.feed;
						}
					}

					/// <summary>
					/// Gets the flag that defines if the motor is connected to this axis via additional mechanical gears.
					/// </summary>
					BoolVar IAxisT.ExternalGear
					{
						get
						{
							return this.externalGear;
						}
					}

					/// <summary>
					/// Gets the structured access to the variables which define the transmission ratio of the additional gear.
					/// </summary>
					IGearRatioT IAxisT.ExternalGearRatio
					{
						get
						{
							return this.externalGearRatio;
						}
					}

					/// <summary>
					/// Gets the type converted reference to the this instance.
					/// </summary>
					/// <returns>The reference to the this instance.</returns>
					AxisT IAxisT.GetVar()
					{
						// Returns the same instance, not a copy, so changes made through the
						// result apply to this axis.
						return this;
					}
				}

				/// <summary>
				/// Defines the mounting kit variables of the cmmo-st.
				/// </summary>
				public partial class MountingKitT : GenBaseComplexVar, IMountingKitT
				{
					private IntVar typeID;

					/// <summary>
					/// Specifies variables to a custom value.
					/// </summary>
					/// <param name="name">The name of this instance.</param>
					/// <param name="varFactory">The VarFactory to use. The AbstractRemoteVarFactory must be of type: VariantFactory.</param>
					public MountingKitT(string name, VariantFactory varFactory)
						: base(name)
					{

						{
							VariantFactory typedVarFactory = (VariantFactory)varFactory;
							this.DefaultSaveData = true;

							this.Add(this.typeID = new IntVar("TypeID"));
							this.typeID.DefaultSaveData = true;
						}
						// The default "-1" is set after the member is added and marked for saving,
						// so a new mounting kit starts with TypeID at -1.
						this.typeID.SetValue("-1");

						// The TypeID member is added before Fixed is set; keep any new Add call
						// above this line.
						this.Fixed = true;
					}

					/// <summary>
					/// Creates a clone from the source, optionally suppresses internal expression triggers.
					/// </summary>
					/// <param name="source">The cloning source.</param>
					public MountingKitT(MountingKitT source)
					: base(source)
					{
						// A clone gets copied members from the base constructor, so the field must
						// be bound to the clone's own member.
						this.SetFields();
					}

					/// <summary>
					/// Creates a clone from the source, optionally suppresses internal expression triggers.
					/// </summary>
					/// <param name="source">The cloning source.</param>
					/// <param name="beginInit">If true, the init will be delayed for all expressions when calling Init().</param>
					/// <param name="excludeExpressions">Specifies if expressions should be initialized.</param>
					protected MountingKitT(MountingKitT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					/// <summary>
					/// Initializes the instance and it's expressions.
					/// </summary>
					/// <param name="calcFactory">The calculator factory to use.</param>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// Set all fields.
					/// </summary>
					private void SetFields()
					{
						// The key must match the name given to Add in the constructor, because
						// clones find the member by this name.
						this.typeID = (IntVar)this.Members["TypeID"];
					}

					/// <summary>
					/// Gets the type of mounting kit of an axis.
					/// </summary>
					IntVar IMountingKitT.TypeID
					{
						get
						{
							return this.typeID;
						}
					}

					/// <summary>
					/// Gets the type converted reference to the this instance.
					/// </summary>
					/// <returns>The reference to the this instance.</returns>
					MountingKitT IMountingKitT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// Provides structured access to the axis variables.
				/// </summary>
				public interface IAxisT
				{
					/// <summary>
					/// Gets the identifier of the drivefile entry which is stored in the related parameter-set of the device.
					/// </summary>
					IntVar TypeID
					{
						get;
					}

					/// <summary>
					/// Gets the structured access to the variables of the effective mechanical working stroke.
					/// </summary>
					TypeWorkingStrokeT WorkingStroke
					{
						get;
					}

					/// <summary>
					/// Gets the flag that defines if the mechanical working stroke is unlimited.
					/// </summary>
					BoolVar Unlimited
					{
						get;
					}

					/// <summary>
					/// Gets the feed distance parameter in user unit per revolution.
					/// </summary>
					DoubleVar Feed
					{
						get;
					}

					/// <summary>
					/// Gets the flag that defines if the motor is connected to this axis via additional mechanical gears.
					/// </summary>
					BoolVar ExternalGear
					{
						get;
					}

					/// <summary>
					/// Gets the structured access to the variables which define the transmission ratio of the additional gear.
					/// </summary>
					IGearRatioT ExternalGearRatio
					{
						get;
					}

					/// <summary>
					/// Gets the type converted reference to the instance.
					/// </summary>
					/// <returns>The reference to the instance.</returns>
					AxisT GetVar();
				}

				/// <summary>
				/// Provides structured access to the motor variables.
				/// </summary>
				public interface IMotorT
				{
					/// <summary>
					/// Gets the type identifier of the motor.
					/// </summary>
					IntVar TypeID
					{
						get;
					}

					/// <summary>
					/// Gets the identifier of the gear.
					/// </summary>
					IntVar GearID
					{
						get;
					}

					/// <summary>
					/// Gets the structured access to the gear ratio variables.
					/// </summary>
					IGearRatioT GearRatio
					{
						get;
					}

					/// <summary>
					/// Gets the type converted reference to the instance.
					/// </summary>
					/// <returns>The reference to the instance.</returns>
					MotorT GetVar();
				}

				/// <summary>
				/// Provides structured access to the mounting kit variables.
				/// </summary>
				public interface IMountingKitT
				{
					/// <summary>
					/// Gets the type of mounting kit of an axis.
					/// </summary>
					IntVar TypeID
					{
						get;
					}

					/// <summary>
					/// Gets the type converted reference to the instance.
					/// </summary>
					/// <returns>The reference to the instance.</returns>
					MountingKitT GetVar();
				}
			}

			/// <summary>
			/// Defines the controller variables of the cmmo-st.
			/// </summary>
			public partial class ControllerT : GenBaseComplexVar, IControllerT
			{
				private CanOpenT canOpen;

				/// <summary>
				/// Specifies variables to a custom value.
				/// </summary>
				/// <param name="name">The name of this instance.</param>
				/// <param name="varFactory">The VarFactory to use. The AbstractRemoteVarFactory must be of type: VariantFactory.</param>
				public ControllerT(string name, VariantFactory varFactory)
					: base(name)
				{

					{
						VariantFactory typedVarFactory = (VariantFactory)varFactory;
						this.DefaultSaveData = true;

						this.Add(this.canOpen = new CanOpenT("CanOpen", typedVarFactory));
					}

					// The CanOpen member is added before Fixed is set.
					this.Fixed = true;
				}

				/// <summary>
				/// Creates a clone from the source, optionally suppresses internal expression triggers.
				/// </summary>
				/// <param name="source">The cloning source.</param>
				public ControllerT(ControllerT source)
					: base(source)
				{
					// Rebinds the field to the copied member; without it the clone's CanOpen
					// getter returns null.
					this.SetFields();
				}

				/// <summary>
				/// Creates a clone from the source, optionally suppresses internal expression triggers.
				/// </summary>
				/// <param name="source">The cloning source.</param>
				/// <param name="beginInit">If true, the init will be delayed for all expressions when calling Init().</param>
				/// <param name="excludeExpressions">Specifies if expressions should be initialized.</param>
				protected ControllerT(ControllerT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					this.SetFields();
				}

				/// <summary>
				/// Set all fields.
				/// </summary>
				private void SetFields()
				{
					// The key must match the name passed to Add in the constructor, or a cloned
					// controller cannot find its CanOpen member.
					this.canOpen = (CanOpenT)this.Members["CanOpen"];
				}

				/// <summary>
				/// Gets the structured access to the can open variables.
				/// </summary>
				ICanOpenT IControllerT.CanOpen
				{
					get
					{
						return this.canOpen;
					}
				}

				/// <summary>
				/// Gets the type converted reference to the this instance.
				/// </summary>
				/// <returns>The reference to the this instance.</returns>
				ControllerT IControllerT.GetVar()
				{
					return this;
				}

				/// <summary>
				/// Defines the can open variables of the cmmo-st.
				/// </summary>
				public partial class CanOpenT : GenBaseComplexVar, ICanOpenT
				{
					private CanOpenProfilesT profile;

					/// <summary>
					/// Specifies variables to a custom value.
					/// </summary>
					/// <param name="name">The name of this instance.</param>
					/// <param name="varFactory">The VarFactory to use. The AbstractRemoteVarFactory must be of type: VariantFactory.</param>
					public CanOpenT(string name, VariantFactory varFactory)
						: base(name)
					{

						{
							VariantFactory typedVarFactory = (VariantFactory)varFactory;
							this.DefaultSaveData = true;

							this.Add(this.profile = new CanOpenProfilesT("Profile", typedVarFactory));
						}

						// The profile member is added before Fixed is set.
						this.Fixed = true;
					}

					/// <summary>
					/// Creates a clone from the source, optionally suppresses internal expression triggers.
					/// </summary>
					/// <param name="source">The cloning source.</param>
					public CanOpenT(CanOpenT source)
					: base(source)
					{
						// Rebinds the field to the copied member so the Profile getter serves the
						// clone's own profile.
						this.SetFields();
					}

					/// <summary>
					/// Creates a clone from the source, optionally suppresses internal expression triggers.
					/// </summary>
					/// <param name="source">The cloning source.</param>
					/// <param name="beginInit">If true, the init will be delayed for all expressions when calling Init().</param>
					/// <param name="excludeExpressions">Specifies if expressions should be initialized.</param>
					protected CanOpenT(CanOpenT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					/// <summary>
					/// Set all fields.
					/// </summary>
					private void SetFields()
					{
						// The key must match the name passed to Add in the constructor, because
						// clones find the profile member by this name.
						this.profile = (CanOpenProfilesT)this.Members["Profile"];
					}

					/// <summary>
					/// Gets the structured access to the can open profiles variables.
					/// </summary>
					CanOpenProfilesT ICanOpenT.Profile
					{
						get
						{
							return this.profile;
						}
					}

					/// <summary>
					/// Gets the type converted reference to the this instance.
					/// </summary>
					/// <returns>The reference to the this instance.</returns>
					CanOpenT ICanOpenT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// Provides structured access to the can open variables.
				/// </summary>
				public interface ICanOpenT
				{
					/// <summary>
					/// Gets the structured access to the can open profiles variables.
					/// </summary>
					CanOpenProfilesT Profile
					{
						get;
					}

					/// <summary>
					/// Gets the type converted reference to the instance.
					/// </summary>
					/// <returns>The reference to the instance.</returns>
					CanOpenT GetVar();
				}
			}

			/// <summary>
			/// Defines the value mapping variables of the cmmo-st.
			/// </summary>
			public partial class ValueMappingT : GenBaseComplexVar, IValueMappingT
			{
				private FeedConstantT feedConstant;

				/// <summary>
				/// Specifies variables to a custom value.
				/// </summary>
				/// <param name="name">The name of this instance.</param>
				/// <param name="varFactory">The VarFactory to use. The AbstractRemoteVarFactory must be of type: VariantFactory.</param>
				public ValueMappingT(string name, VariantFactory varFactory)
					: base(name)
				{

					{
						VariantFactory typedVarFactory = (VariantFactory)varFactory;
						this.DefaultSaveData = true;

						this.Add(this.feedConstant = new FeedConstantT("FeedConstant", typedVarFactory));
					}

					// The feed constant member is added before Fixed is set.
					this.Fixed = true;
				}

				/// <summary>
				/// Creates a clone from the source, optionally suppresses internal expression triggers.
				/// </summary>
				/// <param name="source">The cloning source.</param>
				public ValueMappingT(ValueMappingT source)
					: base(source)
				{
					// Rebinds the field so the FeedConstant getter returns the clone's member and
					// not null.
					this.SetFields();
				}

				/// <summary>
				/// Creates a clone from the source, optionally suppresses internal expression triggers.
				/// </summary>
				/// <param name="source">The cloning source.</param>
				/// <param name="beginInit">If true, the init will be delayed for all expressions when calling Init().</param>
				/// <param name="excludeExpressions">Specifies if expressions should be initialized.</param>
				protected ValueMappingT(ValueMappingT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					this.SetFields();
				}

				/// <summary>
				/// Set all fields.
				/// </summary>
				private void SetFields()
				{
					// The key must match the name passed to Add in the constructor, or the cast
					// fails for a clone.
					this.feedConstant = (FeedConstantT)this.Members["FeedConstant"];
				}

				/// <summary>
				/// Gets the structured access to the feed constant variables.
				/// </summary>
				IFeedConstantT IValueMappingT.FeedConstant
				{
					get
					{
						return this.feedConstant;
					}
				}

				/// <summary>
				/// Gets the type converted reference to the this instance.
				/// </summary>
				/// <returns>The reference to the this instance.</returns>
				ValueMappingT IValueMappingT.GetVar()
				{
					return this;
				}

				/// <summary>
				/// Defines the feed constant variables of the cmmo-st.
				/// </summary>
				public partial class FeedConstantT : GenBaseComplexVar, IFeedConstantT
				{
					private TypeFeedConstantT numerator;
					private UIntVar denominator;

					/// <summary>
					/// Specifies variables to a custom value.
					/// </summary>
					/// <param name="name">The name of this instance.</param>
					/// <param name="varFactory">The VarFactory to use. The AbstractRemoteVarFactory must be of type: VariantFactory.</param>
					public FeedConstantT(string name, VariantFactory varFactory)
						: base(name)
					{

						{
							VariantFactory typedVarFactory = (VariantFactory)varFactory;
							this.DefaultSaveData = true;

							this.Add(this.numerator = new TypeFeedConstantT("Numerator", typedVarFactory));
							// The denominator has no default value here, so it keeps whatever
							// initial value UIntVar gives.
							this.Add(this.denominator = new UIntVar("Denominator"));
							// Only the denominator is marked for saving here; the numerator is a
							// complex member built by its own type.
							this.denominator.DefaultSaveData = true;
						}

						// Numerator and denominator are added before Fixed is set.
						this.Fixed = true;
					}

					/// <summary>
					/// Creates a clone from the source, optionally suppresses internal expression triggers.
					/// </summary>
					/// <param name="source">The cloning source.</param>
					public FeedConstantT(FeedConstantT source)
					: base(source) 
					{
						// Rebinds both fields to the copied members so the clone's getters return
						// its own numerator and denominator.
						this.SetFields();
					}

					/// <summary>
					/// Creates a clone from the source, optionally suppresses internal expression triggers.
					/// </summary>
					/// <param name="source">The cloning source.</param>
					/// <param name="beginInit">If true, the init will be delayed for all expressions when calling Init().</param>
					/// <param name="excludeExpressions">Specifies if expressions should be initialized.</param>
					protected FeedConstantT(FeedConstantT source, bool beginInit, bool excludeExpressions) 
					: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					/// <summary>
					/// Initializes the instance and it's expressions.
					/// </summary>
					/// <param name="calcFactory">The calculator factory to use.</param>
					protected override void DoInit(CalculatorFactory calcFactory) 
					{
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// Set all fields.
					/// </summary>
					private void SetFields()
					{
						// Both keys must match the names passed to Add in the constructor; clones
						// find numerator and denominator only through these names.
						this.numerator = (TypeFeedConstantT)this.Members["Numerator"];
						this.denominator = (UIntVar)this.Members["Denominator"];
					}

					/// <summary>
					/// Gets the structured access to the variables which define the numerator of the feed constant.
					/// </summary>
					TypeFeedConstantT IFeedConstantT.Numerator
					{
						get
						{
							return this.numerator;
						}
					}

					/// <summary>
					/// Gets the denominator of the feed constant.
					/// </summary>
					UIntVar IFeedConstantT.Denominator
					{
						get
						{
							return this.denominator;
						}
					}

					/// <summary>
					/// Gets the type converted reference to the this instance.
					/// </summary>
					/// <returns>The reference to the this instance.</returns>
					FeedConstantT IFeedConstantT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// Provides structured access to the feed constant variables.
				/// </summary>
				public interface IFeedConstantT
				{
					/// <summary>
					/// Gets the structured access to the variables which define the numerator of the feed constant.
					/// </summary>
					TypeFeedConstantT Numerator
					{
						get;
					}

					/// <summary>
					/// Gets the denominator of the feed constant.
					/// </summary>
					UIntVar Denominator
					{
						get;
					}

					/// <summary>
					/// Gets the type converted reference to the instance.
					/// </summary>
					/// <returns>The reference to the instance.</returns>
					FeedConstantT GetVar();
				}
			}
		}
	}
}

/// <summary>
/// Defines the variables of the cmmo-st.
/// </summary>
public partial class CMMOSTVarsT
{
	/// <summary>
	/// Defines the base variables of the cmmo-st.
	/// </summary>
	public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
	{
		/// <summary>
		/// Defines the device variables of the cmmo-st.
		/// </summary>
		public partial class DeviceT : GenBaseComplexVar, IDeviceT
		{
			/// <summary>
			/// Defines the information variables of the cmmo-st.
			/// </summary>
			public partial class InformationT : GenBaseComplexVar, IInformationT
			{
				private StringVar hardwareVersion;
				private StringVar firmwareVersion;
				private StringVar serialNumber;
				private StringVar minimalPlugInVersion;
				private StringVar lastPlugInVersion;
				private UIntVar digCircuitBoardPartNumber;
				private UIntVar digCircuitBoardFcc;
				private UIntVar powerCircuitBoardPartNumber;
				private UIntVar powerCircuitBoardFcc;
				private UIntVar encoderCircuitBoardPartNumber;
				private UIntVar encoderCircuitBoardFcc;

				/// <summary>
				/// Specifies variables to a custom value.
				/// </summary>
				/// <param name="name">The name of this instance.</param>
				/// <param name="varFactory">The VarFactory to use. The AbstractRemoteVarFactory must be of type: VariantFactory.</param>
				public InformationT(string name, VariantFactory varFactory)
					: base(name)
				{

					{
						VariantFactory typedVarFactory = (VariantFactory)varFactory;
						this.DefaultSaveData = true;

						// Each name given here is also the lookup key used in SetFields; renaming
						// a member means renaming it in both places.
						this.Add(this.hardwareVersion = new StringVar("HardwareVersion"));
						this.Add(this.firmwareVersion = new StringVar("FirmwareVersion"));
						this.Add(this.serialNumber = new StringVar("SerialNumber"));
						this.Add(this.minimalPlugInVersion = new StringVar("MinimalPlugInVersion"));
						this.Add(this.lastPlugInVersion = new StringVar("LastPlugInVersion"));
						this.Add(this.digCircuitBoardPartNumber = new UIntVar("DigCircuitBoardPartNumber"));
						this.Add(this.digCircuitBoardFcc = new UIntVar("DigCircuitBoardFcc"));
						this.Add(this.powerCircuitBoardPartNumber = new UIntVar("PowerCircuitBoardPartNumber"));
						this.Add(this.powerCircuitBoardFcc = new UIntVar("PowerCircuitBoardFcc"));
						this.Add(this.encoderCircuitBoardPartNumber = new UIntVar("EncoderCircuitBoardPartNumber"));
						this.Add(this.encoderCircuitBoardFcc = new UIntVar("EncoderCircuitBoardFcc"));
						// Every one of the eleven members is marked for saving; a new member added
						// above needs the same flag to match.
						this.powerCircuitBoardPartNumber.DefaultSaveData = true;
						this.powerCircuitBoardFcc.DefaultSaveData = true;
						this.hardwareVersion.DefaultSaveData = true;
						this.firmwareVersion.DefaultSaveData = true;
						this.lastPlugInVersion.DefaultSaveData = true;
						this.encoderCircuitBoardFcc.DefaultSaveData = true;
						this.digCircuitBoardPartNumber.DefaultSaveData = true;
						this.encoderCircuitBoardPartNumber.DefaultSaveData = true;
						this.serialNumber.DefaultSaveData = true;
						this.minimalPlugInVersion.DefaultSaveData = true;
						this.digCircuitBoardFcc.DefaultSaveData = true;
					}

					// All eleven members are added before Fixed is set.
					this.Fixed = true;
				}

				/// <summary>
				/// Creates a clone from the source, optionally suppresses internal expression triggers.
				/// </summary>
				/// <param name="source">The cloning source.</param>
				public InformationT(InformationT source)
					: base(source)
				{
					// Rebinds the fields to the copied members, so the clone's getters return its
					// own values.
					this.SetFields();
				}

				/// <summary>
				/// Creates a clone from the source, optionally suppresses internal expression triggers.
				/// </summary>
				/// <param name="source">The cloning source.</param>
				/// <param name="beginInit">If true, the init will be delayed for all expressions when calling Init().</param>
				/// <param name="excludeExpressions">Specifies if expressions should be initialized.</param>
				protected InformationT(InformationT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					this.SetFields();
				}

				/// <summary>
				/// Initializes the instance and it's expressions.
				/// </summary>
				/// <param name="calcFactory">The calculator factory to use.</param>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				/// <summary>
				/// Set all fields.
				/// </summary>
				private void SetFields()
				{
					// Every key must match a name passed to Add in the constructor; a clone binds
					// all eleven fields only through these names.
					this.hardwareVersion = (StringVar)this.Members["HardwareVersion"];
					this.firmwareVersion = (StringVar)this.Members["FirmwareVersion"];
					this.serialNumber = (StringVar)this.Members["SerialNumber"];
					this.minimalPlugInVersion = (StringVar)this.Members["MinimalPlugInVersion"];
					this.lastPlugInVersion = (StringVar)this.Members["LastPlugInVersion"];
					this.digCircuitBoardPartNumber = (UIntVar)this.Members["DigCircuitBoardPartNumber"];
					this.digCircuitBoardFcc = (UIntVar)this.Members["DigCircuitBoardFcc"];
					this.powerCircuitBoardPartNumber = (UIntVar)this.Members["PowerCircuitBoardPartNumber"];
					this.powerCircuitBoardFcc = (UIntVar)this.Members["PowerCircuitBoardFcc"];
					this.encoderCircuitBoardPartNumber = (UIntVar)this.Members["EncoderCircuitBoardPartNumber"];
					this.encoderCircuitBoardFcc = (UIntVar)this.Members["EncoderCircuitBoardFcc"];
				}

				/// <summary>
				/// Gets the hardware version.
				/// </summary>
				StringVar IInformationT.HardwareVersion
				{
					get
					{
						return this.hardwareVersion;
					}
				}

				/// <summary>
				/// Gets the firmware version.
				/// </summary>
				StringVar IInformationT.FirmwareVersion
				{
					get
					{
						return this.firmwareVersion;
					}
				}

				/// <summary>
				/// Gets the serial number.
				/// </summary>
				StringVar IInformationT.SerialNumber
				{
					get
					{
						return this.serialNumber;
					}
				}

				/// <summary>
				/// Gets the minimal version of the plug-in which can read those parameters.
				/// </summary>
				StringVar IInformationT.MinimalPlugInVersion
				{
					get
					{
						return this.minimalPlugInVersion;
					}
				}

				/// <summary>
				/// Gets the last version of the plug-in which parameterized the device.
				/// </summary>
				StringVar IInformationT.LastPlugInVersion
				{
					get
					{
						return this.lastPlugInVersion;
					}
				}

				/// <summary>
				/// Gets the part number of the digital control board.
				/// </summary>
				UIntVar IInformationT.DigCircuitBoardPartNumber
				{
					get
					{
						return this.digCircuitBoardPartNumber;
					}
				}

				/// <summary>
				/// Gets the fcc hash value of the digital control board.
				/// </summary>
				UIntVar IInformationT.DigCircuitBoardFcc
				{
					get
					{
						return this.digCircuitBoardFcc;
					}
				}

				/// <summary>
				/// Gets the part number of the power circuit board.
				/// </summary>
				UIntVar IInformationT.PowerCircuitBoardPartNumber
				{
					get
					{
						return this.powerCircuitBoardPartNumber;
					}
				}

				/// <summary>
				/// Gets the fcc hash value of the power circuit board.
				/// </summary>
				UIntVar IInformationT.PowerCircuitBoardFcc
				{
					get
					{
						return this.powerCircuitBoardFcc;
					}
				}

				/// <summary>
				/// Gets the part number of the encoder circuit board.
				/// </summary>
				UIntVar IInformationT.EncoderCircuitBoardPartNumber
				{
					get
					{
						return this.encoderCircuitBoardPartNumber;
					}
				}

				/// <summary>
				/// Gets the fcc hash value of the encoder circuit board.
				/// </summary>
				UIntVar IInformationT.EncoderCircuitBoardFcc
				{
					get
					{
						return this.encoderCircuitBoardFcc;
					}
				}

				/// <summary>
				/// Gets the type converted reference to the this instance.
				/// </summary>
				/// <returns>The reference to the this instance.</returns>
				InformationT IInformationT.GetVar()
				{
					return this;
				}
			}


			/// <summary>
			/// Defines the homing variables of the cmmo-st.
			/// </summary>
			public partial class HomingT : GenBaseComplexVar, IHomingT
			{
				private UIntVar homingSwitchPosition;
				private LimitSwitchPositionT limitSwitchPosition;

				/// <summary>
				/// Specifies variables to a custom value.
				/// </summary>
				/// <param name="name">The name of this instance.</param>
				/// <param name="varFactory">The VarFactory to use. The AbstractRemoteVarFactory must be of type: VariantFactory.</param>
				public HomingT(string name, VariantFactory varFactory)
					: base(name)
				{

					{
						VariantFactory typedVarFactory = (VariantFactory)varFactory;
						this.DefaultSaveData = true;

						this.Add(this.homingSwitchPosition = new UIntVar("HomingSwitchPosition"));
						this.Add(this.limitSwitchPosition = new LimitSwitchPositionT("LimitSwitchPosition", typedVarFactory));
						// Only the homing switch position is marked here; the limit switch
						// positions set their flags inside their own type.
						this.homingSwitchPosition.DefaultSaveData = true;
					}

					// Both members are added before Fixed is set.
					this.Fixed = true;
				}

				/// <summary>
				/// Creates a clone from the source, optionally suppresses internal expression triggers.
				/// </summary>
				/// <param name="source">The cloning source.</param>
				public HomingT(HomingT source)
					: base(source)
				{
					// Rebinds the fields so the clone's getters return its own homing and limit
					// switch members.
					this.SetFields();
				}

				/// <summary>
				/// Creates a clone from the source, optionally suppresses internal expression triggers.
				/// </summary>
				/// <param name="source">The cloning source.</param>
				/// <param name="beginInit">If true, the init will be delayed for all expressions when calling Init().</param>
				/// <param name="excludeExpressions">Specifies if expressions should be initialized.</param>
				protected HomingT(HomingT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					this.SetFields();
				}

				/// <summary>
				/// Initializes the instance and it's expressions.
				/// </summary>
				/// <param name="calcFactory">The calculator factory to use.</param>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}

				/// <summary>
				/// Set all fields.
				/// </summary>
				private void SetFields()
				{
					// The keys must match the names passed to Add in the constructor, or a cloned
					// homing group cannot find its members.
					this.homingSwitchPosition = (UIntVar)this.Members["HomingSwitchPosition"];
					this.limitSwitchPosition = (LimitSwitchPositionT)this.Members["LimitSwitchPosition"];
				}

				/// <summary>
				/// Gets the custom offset which is stored during homing.
				/// </summary>
				UIntVar IHomingT.HomingSwitchPosition
				{
					get
					{
						return this.homingSwitchPosition;
					}
				}

				/// <summary>
				/// Gets the absolute limit switch positions which are stored during the limit switch search.
				/// </summary>
				ILimitSwitchPositionT IHomingT.LimitSwitchPosition
				{
					get
					{
						return this.limitSwitchPosition;
					}
				}

				/// <summary>
				/// Gets the type converted reference to the this instance.
				/// </summary>
				/// <returns>The reference to the this instance.</returns>
				HomingT IHomingT.GetVar()
				{
					return this;
				}

				/// <summary>
				/// Defines the limit switch position variables of the cmmo-st.
				/// </summary>
				public partial class LimitSwitchPositionT : GenBaseComplexVar, ILimitSwitchPositionT
				{
					private UIntVar negative;
					private UIntVar positive;

					/// <summary>
					/// Specifies variables to a custom value.
					/// </summary>
					/// <param name="name">The name of this instance.</param>
					/// <param name="varFactory">The VarFactory to use. The AbstractRemoteVarFactory must be of type: VariantFactory.</param>
					public LimitSwitchPositionT(string name, VariantFactory varFactory)
						: base(name)
					{

						{
							VariantFactory typedVarFactory = (VariantFactory)varFactory;
							this.DefaultSaveData = true;

							// Both positions are unsigned, so a stored limit switch position is
							// never negative, even for the negative side.
							this.Add(this.negative = new UIntVar("Negative"));
							this.Add(this.positive = new UIntVar("Positive"));
							this.negative.DefaultSaveData = true;
							this.positive.DefaultSaveData = true;
						}

						// Both positions are added before Fixed is set.
						this.Fixed = true;
					}
				}
			}
		}
	}
}
}
