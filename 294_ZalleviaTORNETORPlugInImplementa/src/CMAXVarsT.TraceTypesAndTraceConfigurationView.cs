/*
 * Defines the trace-configuration variable tree of the CMAX plug-in as complex variables nested in
 * CMAXVarsT. Each composite builds its named children in the name constructor, flags the ones to
 * save by default, and then sets Fixed. The copy constructors expect the base copy to have filled
 * Members, and then rebind the private fields by name through SetFields, so member keys and
 * lookups must stay identical. DoInit attaches validators and expressions once a calculator
 * factory exists: TraceTypeT bounds its times and trigger values by device trace version and type
 * Id, and ViewT chains NewData to OldDataEnabled to OldData. The three IntVar subclasses present
 * their value as an enum and also as a raw int.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	/// <summary>
	/// Specific Vars class for "CMAX" plug.
	/// </summary>
	public partial class CMAXVarsT : DrivesVarsT,
		ICMAXVarsT
	{
		public partial class DigitalMeasurementParameterT : GenBaseComplexVar,
			IDigitalMeasurementParameterT
		{
            #region Public Properties

            /// <summary>
            /// Explicit interface implementation, so DisplayEnable is reachable only through an
            /// IDigitalMeasurementParameterT reference, not through the concrete class.
            /// </summary>
            BoolVar IDigitalMeasurementParameterT.DisplayEnable
            {
                get { return displayEnable; }
            }

			#endregion
            /// <summary>
            /// Returns the instance itself, so code holding only the interface can get back to the
            /// concrete nested type.
            /// </summary>
            DigitalMeasurementParameterT IDigitalMeasurementParameterT.GetVar()
            {
                return this;
            }
        }

		/// <summary>Specific Vars class for parameter recording option element.</summary>
		public class ParameterRecordingOptionT : GenBaseComplexVar, 
			IParameterRecordingOptionT
		{
		    #region Fields
			/// <summary>
			/// These fields are shortcuts to the child variables registered with Add; after a copy
			/// they are rebound from Members so that they point at the copy's children and not at
			/// the source's.
			/// </summary>
			private StringVar name;
			private BoolVar isChecked;
			private IntVar bitPosition;
			#endregion

			#region Constructor/Destructor

            /// <summary>
            /// enables the variable to construct default objects        
            /// </summary>
            /// <param name="name">Name of the variable</param>
            public ParameterRecordingOptionT(string name, VariantFactory varFactory) : base(name)
			{
				// The container and each of its three children are flagged below, so every member
				// of a recording option is saved by default.
				DefaultSaveData = true;

				// The string passed to each child constructor is also the key SetFields uses with
				// Members; renaming one without the other breaks the lookup after a copy.
				Add(this.name = new StringVar("Name"));
				Add(this.isChecked = new BoolVar("IsChecked"));
                Add(this.bitPosition = new IntVar("BitPosition"));

				this.name.DefaultSaveData = true;
				this.isChecked.DefaultSaveData = true;
                this.bitPosition.DefaultSaveData = true;
				
				Fixed = true;
			}


			/// <summary>enables the variable to copy a source variable</summary>
			/// <param name="source">the source to copy</param>
			public ParameterRecordingOptionT(ParameterRecordingOptionT source) : base(source)
			{
				// The base copy leaves the private fields unset in the new instance, so SetFields
				// must run here; without it the interface properties would return null for a
				// copied option.
				SetFields();		
			}


			/// <summary>Copy-Constructor and Clone. Double view in graphical interface</summary>
			/// <param name="source">Source used for clone or copy</param>
			/// <param name="beginInit">bool true if BeginInit() should be called</param>
			/// <param name="excludeExpressions">bool true reset the copy expression</param>
			protected ParameterRecordingOptionT(ParameterRecordingOptionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}


			/// <summary>do initialization</summary>
			/// <param name="calcFactory">factory to create calculators</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// Adds nothing beyond the base initialization; recording options carry no
				// validators or expressions.
				base.DoInit (calcFactory);
			}
			#endregion

			#region Auxiliar methods
			/// <summary>
			/// Each lookup is cast to the exact type created in the name constructor; if a member
			/// under that key has another type, the cast throws InvalidCastException.
			/// </summary>
			private void SetFields()
			{
				name = (StringVar)this.Members["Name"];
				isChecked = (BoolVar)this.Members["IsChecked"];
                bitPosition = (IntVar)this.Members["BitPosition"];
			}
			#endregion

			#region Public Properties
			/// <summary>
			/// Name, IsChecked and BitPosition are exposed only through IParameterRecordingOptionT,
			/// matching the GetVar pattern below.
			/// </summary>
			StringVar IParameterRecordingOptionT.Name
			{
				get { return name; }
			}
			
			BoolVar IParameterRecordingOptionT.IsChecked
			{
				get { return isChecked; }
			}

            IntVar IParameterRecordingOptionT.BitPosition
            {
                get { return bitPosition; }
            }
            #endregion
            #region Methods
            ParameterRecordingOptionT IParameterRecordingOptionT.GetVar()
            {
                return this;
            }
			#endregion
		}
		#region Nested classes
        /// <summary>
        /// Definitions of the values of the trace type
        /// </summary>
        public class TraceTypeT : GenBaseComplexVar,
			ITraceTypeT
        { 
			#region Fields
			/// <summary>
			/// Id is read by the validator conditions in DoInit as {Id}, so the allowed range of
			/// TriggerConditionValue depends on the Id of the same trace type.
			/// </summary>
			private IntVar id;
			private StringVar triggerCondition;
			private UIntVar triggerConditionValue;
			private UIntVar leadTime;
			private UIntVar followUpTime;
			#endregion

			#region Constructor/Destructor
            ///<summary>enables the variable to construct default objects</summary>
            /// <param name="name">name of the variable</param>
            public TraceTypeT(string name, VariantFactory varFactory) : base(name)
            {
                // Unlike ViewT, every child of a trace type is flagged for default saving below,
                // along with the container.
                DefaultSaveData = true;

                Add(this.id = new IntVar("Id"));
                Add(this.triggerCondition = new StringVar("TriggerCondition"));
                Add(this.triggerConditionValue = new UIntVar("TriggerConditionValue"));
                Add(this.leadTime = new UIntVar("LeadTime"));
                Add(this.followUpTime = new UIntVar("FollowUpTime"));

				this.leadTime.DefaultSaveData = true;

				this.id.DefaultSaveData = true;
                this.triggerConditionValue.DefaultSaveData = true;
				this.triggerCondition.DefaultSaveData = true;
				this.followUpTime.DefaultSaveData = true;
                
                // Set only after all five children are added and flagged.
                Fixed = true;
            }


			/// <summary>enables the variable to copy a source variable</summary>
			/// <param name="source">the source to copy</param>
			public TraceTypeT(TraceTypeT source) : base(source)
			{
				// Rebinds the five fields to the copied members; see SetFields for the key-to-type
				// mapping.
				SetFields();		
			}


			/// <summary>Copy-Constructor and Clone. Double view in graphical interface</summary>
			/// <param name="source">Source used for clone or copy</param>
			/// <param name="beginInit">bool true if BeginInit() should be called</param>
			/// <param name="excludeExpressions">bool true reset the copy expression</param>
			protected TraceTypeT(TraceTypeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}


			/// <summary>do initialization</summary>
			/// <param name="calcFactory">factory to create calculators</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// The base initialization runs before validators are attached, and the calculator
				// factory passed in is reused for every validator.
				base.DoInit (calcFactory);

				//Old: 65535 New: 4294967295.0
				leadTime.AddValidator(new Validator(@"{this} >= 0 & {this} <= 4294967295.0", "LimitTriggerTimeValue", @"{Runtime.DeviceSupports.MaxTraceVersion} >= 4", true, calcFactory));        
				// Works as a pair with the validator above: their conditions on MaxTraceVersion
				// are mutually exclusive, so exactly one upper limit applies. For example, a lead
				// time of 70000 passes when MaxTraceVersion is 4 or more but fails
				// LimitTriggerTimeValueOld when it is 3.
				leadTime.AddValidator(new Validator(@"{this} >= 0 & {this} <= 65535", "LimitTriggerTimeValueOld", @"{Runtime.DeviceSupports.MaxTraceVersion} < 4", true, calcFactory));
                // Applies only for Id 3 when the firmware compatibility check is on and
                // DriveRecordsExtension is not supported; in that case the value must lie in
                // 1..64, so 0 and 65 both fail.
                triggerConditionValue.AddValidator(new Validator(@"{this} >= 1 & {this} <= 64", "LimitTriggerConditionValueRecord", @"({Id} == 3)  & {Runtime.CheckFirmwareCompatibility} & !{Runtime.DeviceSupports.DriveRecordsExtension}", true, calcFactory));//actually: 64, should be 128, but old Firmwares are not supporting longer names
                // Its condition is Id 3 alone, so it also holds whenever the one above does:
                // 1..128 is the outer bound and 1..64 the tighter one in the restricted case. For
                // example, 100 with Id 3 passes here but fails the validator above when that one
                // is active.
                triggerConditionValue.AddValidator(new Validator(@"{this} >= 1 & {this} <= 128", "LimitTriggerConditionValueRecordExtension", @"({Id} == 3)", true, calcFactory));
                // For Id 7 the range is 0..89, so unlike Id 3, zero is allowed. For any other Id
                // none of these three validators applies, and TriggerConditionValue is left
                // unchecked.
                triggerConditionValue.AddValidator(new Validator(@"{this} >= 0 & {this} <= 89", "LimitTriggerConditionValueFault", @"({Id} == 7)", true, calcFactory));
				
				//Old: 65535 New: 4294967295.0
				followUpTime.AddValidator(new Validator(@"{this} >= 0 & {this} <= 4294967295.0", "LimitTriggerTimeValue", @"{Runtime.DeviceSupports.MaxTraceVersion} >= 4", true, calcFactory));        
				// The same version-dependent pair as for LeadTime, with the same names and limits,
				// so a follow-up time of 70000 is rejected only when MaxTraceVersion is below 4.
				followUpTime.AddValidator(new Validator(@"{this} >= 0 & {this} <= 65535", "LimitTriggerTimeValueOld", @"{Runtime.DeviceSupports.MaxTraceVersion} < 4", true, calcFactory));
			}
			#endregion

			#region Auxiliar methods
			/// <summary>
			/// Rebinds all five fields; the keys must match the names given in the name
			/// constructor, and the casts must match the types created there.
			/// </summary>
			private void SetFields()
			{
				id = (IntVar)this.Members["Id"];
				triggerCondition = (StringVar)this.Members["TriggerCondition"];
				triggerConditionValue = (UIntVar)this.Members["TriggerConditionValue"];
				leadTime = (UIntVar)this.Members["LeadTime"];
				followUpTime = (UIntVar)this.Members["FollowUpTime"];
			}
			#endregion

			#region Public Properties
			IntVar ITraceTypeT.Id
			{
				get { return id; }
			}
			
			StringVar ITraceTypeT.TriggerCondition
			{
				get { return triggerCondition; }
			}

            UIntVar ITraceTypeT.TriggerConditionValue
			{
				get { return triggerConditionValue; }
			}

            UIntVar ITraceTypeT.LeadTime
            {
                get { return leadTime; }
            }

            UIntVar ITraceTypeT.FollowUpTime
            {
                get { return followUpTime; }
            }
            #endregion
            #region Methods
            TraceTypeT ITraceTypeT.GetVar()
            {
                return this;
            }
			#endregion
		}

        /// <summary>
        /// Definitions of the values of the record upload option new view
        /// </summary>
        public class NewDataTypeT : IntVar
		{
            /// <summary>enables the variable to construct default objects</summary>
            /// <param name="name">name of the variable</param>
            public NewDataTypeT(string name, VariantFactory varFactory) : base(name)
            {
                // Unlike the composites, this is a single IntVar whose allowed values come from
                // the enum entries set below.
                DefaultSaveData = true;

				//These values have to equal the tracebuffer id's !!
				ParaEnum enumEntries = new ParaEnum(false);
				// NewView maps to 0 and ActiveView to 1; the ViewT expression on OldDataEnabled
				// relies on this numeric value.
				enumEntries.Add("NewView", 0);
				enumEntries.Add("ActiveView", 1);
				// The entries are assigned as a whole after both are added.
				EnumEntries = enumEntries;
            }


			/// <summary>
			/// No children exist here, so unlike the composite copy constructors there are no
			/// fields to rebind.
			/// </summary>
			public NewDataTypeT(NewDataTypeT source) : base(source)
			{
			}


			protected NewDataTypeT(NewDataTypeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Hides rather than overrides the base Value, so the enum view applies only through a
			/// NewDataTypeT reference; through an IntVar reference the base int property is used.
			/// Casting an int outside the enum's defined members yields an undefined enum value
			/// rather than an exception.
			/// </summary>
			public new NewDataTypeEnum Value
			{
                get { return (NewDataTypeEnum)base.Value; }
                set { base.Value = (int)value; }
			}

			/// <summary>
			/// Raw int access to the same stored value, for callers that must bypass the enum cast.
			/// </summary>
			public int IntValue
			{
                get { return base.Value; }
                set { base.Value = value; }
			}
		} 
        
        /// <summary>
        /// Definitions of the values of the record upload option newold view
        /// </summary>
        public class OldDataTypeT : IntVar
		{
            /// <summary>enables the variable to construct default objects</summary>
            /// <param name="name">name of the variable</param>
            public OldDataTypeT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

				// Replace maps to 0 and Overlay to 1; the ViewT expression on OldData multiplies
				// this value, so Replace is what a disabled state produces.
				ParaEnum enumEntries = new ParaEnum(false);
				enumEntries.Add("Replace", 0);
				enumEntries.Add("Overlay", 1);
				EnumEntries = enumEntries;
            }


			public OldDataTypeT(OldDataTypeT source) : base(source)
			{
			}


			protected OldDataTypeT(OldDataTypeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Same hiding pattern as NewDataTypeT.Value: the enum cast applies only through an
			/// OldDataTypeT reference.
			/// </summary>
			public new OldDataTypeEnum Value
			{
                get { return (OldDataTypeEnum)base.Value; }
                set { base.Value = (int)value; }
			}

			/// <summary>
			/// Raw int access that sidesteps the OldDataTypeEnum cast.
			/// </summary>
			public int IntValue
			{
                get { return base.Value; }
                set { base.Value = value; }
			}
		}


        /// <summary>
        /// Upload mode variable with Manual at 0 and Automatic at 1, using the same
        /// enum-over-IntVar pattern as the two types above.
        /// </summary>
        public class TraceUploadTypeT : IntVar
		{
            public TraceUploadTypeT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;

				ParaEnum enumEntries = new ParaEnum(false);
				enumEntries.Add("Manual", 0);
				enumEntries.Add("Automatic", 1);
				EnumEntries = enumEntries;
                
                // Sets the default to 1, Automatic, from text and only in the name constructor;
                // the copy constructors do not reset it.
                SetValue("1", null);
            }


			public TraceUploadTypeT(TraceUploadTypeT source) : base(source)
			{
			}


			protected TraceUploadTypeT(TraceUploadTypeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			}

			/// <summary>
			/// Hides the base Value; see NewDataTypeT.Value for what this means for IntVar
			/// references and out-of-range values.
			/// </summary>
			public new TraceUploadTypeEnum Value
			{
                get { return (TraceUploadTypeEnum)base.Value; }
                set { base.Value = (int)value; }
			}

			public int IntValue
			{
                get { return base.Value; }
                set { base.Value = value; }
			}
		}


        /// <summary>
        /// Definitions of the values of type trace configuration
        /// </summary>
        public partial class TypeTraceConfigurationT : GenBaseComplexVar,
			ITypeTraceConfigurationT
        {
			#region Fields
			/// <summary>
			/// Shortcuts to the eleven children of the trace configuration, rebound after copying
			/// just like the smaller composites.
			/// </summary>
			private AnalogMeasurementListT analogMeasurementList;
			private DigitalMeasurementListT digitalMeasurementList;
			private IntVar maxTraceVariableCount;
			private TraceVariableListT traceVariableList;
			private ParameterRecordingOptionListT parameterRecordingOptionList;
			private TypeSampleResolutionT sampleResolution;
			private TypeMeasurementTypeT measurementType;
			private IntVar traceTypeListIndex;
			private TraceTypeListT traceTypeList;
			private TypeTraceAutostartT autostart;
			private ViewT view;
			#endregion

			#region Constructor/Destructor
            
            ///<summary>enables the variable to construct default objects</summary>
			///<param name="name">name of the variable</param>
            public TypeTraceConfigurationT(string name, VariantFactory varFactory) : base(name)
            {
				// Among the children, only TraceTypeListIndex and MaxTraceVariableCount are
				// flagged for default saving below; the lists and sub-composites keep whatever
				// their own constructors set.
				DefaultSaveData = true;

                Add(analogMeasurementList = new AnalogMeasurementListT("AnalogMeasurementList", varFactory));
                Add(digitalMeasurementList = new DigitalMeasurementListT("DigitalMeasurementList", varFactory));
                // Add order gives the order of Members; SetFields looks members up by key, so it
                // does not depend on this order.
                Add(maxTraceVariableCount = new IntVar("MaxTraceVariableCount"));
                Add(traceVariableList = new TraceVariableListT("TraceVariableList", varFactory));
                Add(parameterRecordingOptionList = new ParameterRecordingOptionListT("ParameterRecordingOptionList", varFactory));
                Add(sampleResolution = new TypeSampleResolutionT("SampleResolution", varFactory));
                Add(measurementType = new TypeMeasurementTypeT("MeasurementType", varFactory));
                Add(traceTypeListIndex = new IntVar("TraceTypeListIndex"));
                Add(traceTypeList = new TraceTypeListT("TraceTypeList", varFactory));
                Add(autostart = new TypeTraceAutostartT("Autostart", varFactory));
                Add(view = new ViewT("View", varFactory));

				this.traceTypeListIndex.DefaultSaveData = true;
                
                maxTraceVariableCount.DefaultSaveData = true;
				// A new configuration starts with a maximum of 10 trace variables, set from text
				// like the upload default.
				maxTraceVariableCount.SetValue("10", null);

                // Set only after all eleven children are added.
                Fixed = true;
            }


			/// <summary>enables the variable to copy a source variable</summary>
			/// <param name="source">the source to copy</param>
			public TypeTraceConfigurationT(TypeTraceConfigurationT source) : base(source)
			{
				// The copy gets its eleven fields from its own Members; without SetFields each
				// interface property would return null.
				SetFields();		
			}


			/// <summary>Copy-Constructor and Clone. Double view in graphical interface</summary>
			/// <param name="source">Source used for clone or copy</param>
			/// <param name="beginInit">bool true if BeginInit() should be called</param>
			/// <param name="excludeExpressions">bool true reset the copy expression</param>
			protected TypeTraceConfigurationT(TypeTraceConfigurationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}


			/// <summary>do initialization</summary>
			/// <param name="calcFactory">factory to create calculators</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// Adds no validators of its own; any rules come from the children's own DoInit.
				base.DoInit (calcFactory);
			}
			#endregion

			#region Auxiliar methods
			/// <summary>
			/// Each cast must name the type created in the name constructor; a mismatch throws
			/// InvalidCastException here rather than at first use.
			/// </summary>
			private void SetFields()
			{
				analogMeasurementList = (AnalogMeasurementListT)this.Members["AnalogMeasurementList"];
				digitalMeasurementList = (DigitalMeasurementListT)this.Members["DigitalMeasurementList"];
				maxTraceVariableCount = (IntVar)this.Members["MaxTraceVariableCount"];
				traceVariableList = (TraceVariableListT)this.Members["TraceVariableList"];
				parameterRecordingOptionList = (ParameterRecordingOptionListT)this.Members["ParameterRecordingOptionList"];
				sampleResolution = (TypeSampleResolutionT)this.Members["SampleResolution"];
				measurementType = (TypeMeasurementTypeT)this.Members["MeasurementType"];
				traceTypeListIndex = (IntVar)this.Members["TraceTypeListIndex"];
				traceTypeList = (TraceTypeListT)this.Members["TraceTypeList"];
				autostart = (TypeTraceAutostartT)this.Members["Autostart"];
				view = (ViewT)this.Members["View"];
			}
			#endregion

			#region Public Properties
			/// <summary>
			/// The list members are exposed through their interface types, while SampleResolution,
			/// MeasurementType and Autostart are returned as concrete types.
			/// </summary>
			IAnalogMeasurementListT ITypeTraceConfigurationT.AnalogMeasurementList
			{
				get { return analogMeasurementList; }
			}

			IDigitalMeasurementListT ITypeTraceConfigurationT.DigitalMeasurementList
			{
				get { return digitalMeasurementList; }
			}

			IntVar ITypeTraceConfigurationT.MaxTraceVariableCount
			{
				get { return maxTraceVariableCount; }
			}

			ITraceVariableListT ITypeTraceConfigurationT.TraceVariableList
			{
				get { return traceVariableList; }
			}

			IParameterRecordingOptionListT ITypeTraceConfigurationT.ParameterRecordingOptionList
			{
				get { return parameterRecordingOptionList; }
			}

            TypeSampleResolutionT ITypeTraceConfigurationT.SampleResolution
			{
				get { return sampleResolution; }
			}

            TypeMeasurementTypeT ITypeTraceConfigurationT.MeasurementType
			{
				get { return measurementType; }
			}

			/// <summary>
			/// TraceTypeListIndex is a plain IntVar with no validator shown, so nothing here ties
			/// it to the length of TraceTypeList.
			/// </summary>
			IntVar ITypeTraceConfigurationT.TraceTypeListIndex
			{
				get { return traceTypeListIndex; }
			}

			ITraceTypeListT ITypeTraceConfigurationT.TraceTypeList
			{
				get { return traceTypeList; }
			}

            TypeTraceAutostartT ITypeTraceConfigurationT.Autostart
			{
				get { return autostart; }
			}

			IViewT ITypeTraceConfigurationT.View
			{
				get { return view; }
			}
            #endregion
            #region Methods
            TypeTraceConfigurationT ITypeTraceConfigurationT.GetVar()
            {
                return this;
            }
			#endregion

			#region View
			/// <summary>
			/// Groups the display and upload choices; in DoInit its OldData and OldDataEnabled
			/// members are driven by expressions rather than set independently.
			/// </summary>
			public class ViewT : GenBaseComplexVar,
				IViewT
			{
				#region Fields
				private NewDataTypeT newData;
				private OldDataTypeT oldData;
				private BoolVar oldDataEnabled;
				private TraceUploadTypeT upload;
				#endregion

				#region Constructor/Destructor
                
                /// <summary>enables the variable to construct default objects</summary>
				/// <param name="name">name of the variable</param>
                public ViewT(string name, VariantFactory varFactory) : base(name)
                {
					DefaultSaveData = true;

                    Add(newData = new NewDataTypeT("NewData", varFactory));
                    Add(oldData = new OldDataTypeT("OldData", varFactory));
                    Add(oldDataEnabled = new BoolVar("OldDataEnabled"));
                    Add(upload = new TraceUploadTypeT("Upload", varFactory));
				            
                    // Of the four children, only OldDataEnabled is flagged for default saving.
                    oldDataEnabled.DefaultSaveData = true;

					Fixed = true;
                }


				/// <summary>enables the variable to copy a source variable</summary>
				/// <param name="source">the source to copy</param>
				public ViewT(ViewT source) : base(source)
				{
					SetFields();		
				}


				/// <summary>Copy-Constructor and Clone. Double view in graphical interface</summary>
				/// <param name="source">Source used for clone or copy</param>
				/// <param name="beginInit">bool true if BeginInit() should be called</param>
				/// <param name="excludeExpressions">bool true reset the copy expression</param>
				protected ViewT(ViewT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
					// Rebinds NewData, OldData, OldDataEnabled and Upload to the copied members.
					SetFields();
				}


				/// <summary>do initialization</summary>
				/// <param name="calcFactory">factory to create calculators</param>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					// The base initialization runs first, then the two expressions are attached
					// with the same calculator factory.
					base.DoInit (calcFactory);
					
					// OldDataEnabled follows the sibling NewData through parent: NewView (0)
					// yields 0, and ActiveView (1) yields 1.
					oldDataEnabled.AddExpression( "{parent.NewData}", calcFactory );
					// Multiplies the current OldData by OldDataEnabled as an int, so while it is
					// enabled the value is kept (1 * Overlay(1) = 1), and while it is disabled it
					// becomes 0, which is Replace. This completes the chain NewData to
					// OldDataEnabled to OldData.
					oldData.AddExpression( "ToInt({parent.OldDataEnabled}) * this", calcFactory);
				}
				#endregion

				#region Auxiliar methods
				/// <summary>
				/// The keys and casts must match the four children created in the name constructor.
				/// </summary>
				private void SetFields()
				{
					newData = (NewDataTypeT)this.Members["NewData"];
					oldData = (OldDataTypeT)this.Members["OldData"];
					oldDataEnabled = (BoolVar)this.Members["OldDataEnabled"];
					upload = (TraceUploadTypeT)this.Members["Upload"];
				}
				#endregion

				#region Public Properties
				NewDataTypeT IViewT.NewData
				{
					get { return newData; }
				}

				OldDataTypeT IViewT.OldData
				{
					get { return oldData; }
				}

				BoolVar IViewT.OldDataEnabled
				{
					get { return oldDataEnabled; }
				}

				TraceUploadTypeT IViewT.Upload
				{
					get { return upload; }
				}
                #endregion
                #region Methods
                /// <summary>
                /// Returns this object typed as the nested TypeTraceConfigurationT.ViewT, so
                /// interface holders can reach the concrete view.
                /// </summary>
                TypeTraceConfigurationT.ViewT IViewT.GetVar()
                {
                    return this;
                }
				#endregion
			}
			#endregion
		}
		#endregion
	}
}
