//---------------------
// Language library
//---------------------
using System;

//---------------------
// TORNETOR library
//---------------------
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    //======================================================================
    // class: CMXHVarsT (vars-tree of plug-in)
    //----------------------------------------------------------------------
    /// <summary>
    /// Type implementation class for instance of type Cmxh plug-in.
    /// </summary>
	public partial class CMXHVarsT : TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXHVarsT
	{

		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
		{


						
			//============================================================================================
			// class: Device
			//
			// xml name for instances: Device
			// C# instance name in variables tree: device
			// comment: Grouping type for information of the Device.
			//--------------------------------------------------------------------------------------------
			public partial class DeviceT : GenBaseComplexVar, IDeviceT
			{															
							
			//--------------------------------------------------------------------------------------------
			// class: ApplicationData
			//
			// xml name for instances: ApplicationData
			// C# instance name in variables tree: applicationData
			// comment: Grouping type for application information of 
			//          the Device.
			//--------------------------------------------------------------------------------------------
			public partial class ApplicationDataT : GenBaseComplexVar, IApplicationDataT
			{															
							
			//--------------------------------------------------------------------------------------------
			// class: UsedFunctions
			//
			// xml name for instances: UsedFunctions
			// C# instance name in variables tree: usedFunctions
			// comment: Grouping type for function information of the Device.
			//--------------------------------------------------------------------------------------------
			public interface IUsedFunctionsT
			{
			    /// <summary>
			    /// Each of the six members exposes one BoolVar child; the interface only has
			    /// getters, so callers can read or change the flag's value but cannot swap the
			    /// variable itself.
			    /// </summary>
			    BoolVar RecordSequence { get; }

			    BoolVar AsymmetricRampGenerator { get; }

			    BoolVar PositionComparator { get; }

			    BoolVar VelocityComparator { get; }

			    BoolVar TimeComparator { get; }

			    BoolVar ForceComparator { get; }

				/// <summary>
				/// Returns the concrete UsedFunctionsT behind the interface, so a caller holding
				/// only IUsedFunctionsT can reach members the interface does not list.
				/// </summary>
				UsedFunctionsT GetVar();
			}
		    		   						
									
			//--------------------------------------------------------------------------------------------
			// class: DigitalIO
			//
			// xml name for instances: DigitalIO
			// C# instance name in variables tree: digitalIO
			//--------------------------------------------------------------------------------------------
			public interface IDigitalIOT
			{													
			    /// <summary>
			    /// DOUT6 and DOUT7 share the DigitalOutputMappingT type, so code that handles one
			    /// output mapping can be pointed at either by choosing the property.
			    /// </summary>
			    DigitalOutputMappingT DOUT6 { get; }
    			
			    DigitalOutputMappingT DOUT7 { get; }
    			
			    /// <summary>
			    /// Unlike the two output mappings, this is a single BoolVar rather than a complex
			    /// mapping type.
			    /// </summary>
			    BoolVar AutomaticSaveAfterTeach { get; }
    			
				/// <summary>
				/// Same pattern as the other GetVar members: it gives back the object itself, typed
				/// as its concrete class.
				/// </summary>
				DigitalIOT GetVar();
			}			
			
			//--------------------------------------------------------------------------------------------
			// class: Settings
			//
			// xml name for instances: Settings
			// C# instance name in variables tree: settings
			//--------------------------------------------------------------------------------------------
			public interface ISettingsT
			{													
			    /// <summary>
			    /// Load is the only child this interface exposes; its type is TypeMassLimitedT
			    /// rather than a plain numeric variable.
			    /// </summary>
			    TypeMassLimitedT Load { get; }
    							
				SettingsT GetVar();
			}						
			
			public partial class DigitalIOT : GenBaseComplexVar, IDigitalIOT
			{
			    /// <summary>
			    /// An explicit interface implementation, so DOUT7 is visible only through an
			    /// IDigitalIOT reference; it hands back the dOUT7 field as it is, with no check or
			    /// copy.
			    /// </summary>
			    DigitalOutputMappingT IDigitalIOT.DOUT7
			    {
				    get
				    {			
					    return dOUT7;				
				    }
			    }
    					
			    /// <summary>
			    /// Also explicit, returning the stored automaticSaveAfterTeach field; if that field
			    /// is still null, callers get null.
			    /// </summary>
			    BoolVar IDigitalIOT.AutomaticSaveAfterTeach
			    {
				    get
				    {			
					    return automaticSaveAfterTeach;				
				    }
			    }
							
				/// <summary>
				/// Returns this, so the interface reference and the result are the same object.
				/// </summary>
				DigitalIOT IDigitalIOT.GetVar()
				{
					return this;
				}
			}												
			}

		//--------------------------------------------------------------------------------------------
		// class: SystemOfMeasurements
		//
		// xml name for instances: SystemOfMeasurements
		// C# instance name in variables tree: systemOfMeasurements
		//--------------------------------------------------------------------------------------------
		    public class SystemOfMeasurementsT : GenBaseComplexVar, ISystemOfMeasurementsT
		    {
		        /// <summary>
		        /// Holds the raw index; fixedIndex is computed from it by the expression set up in
		        /// DoInit.
		        /// </summary>
		        private IntVar index;
		
		        /// <summary>
		        /// Derived value with no value assigned here; its content comes only from the
		        /// expression added in DoInit.
		        /// </summary>
		        private IntVar fixedIndex;
		
		        private IntVar accuracy;
		
		        /// <summary>
		        /// Builds the three integer children by name; the names passed to IntVar must match
		        /// the keys SetFields later looks up in Members, or copies of this object cannot
		        /// rebind their fields.
		        /// </summary>
		        public SystemOfMeasurementsT(string name, VariantFactory varFactory) : base(name)
		        {
		            // Defines how to save this variable.
				    DefaultSaveData = true;
				    // Only this class in the file sets SaveMode; the others here set
				    // DefaultSaveData alone.
				    SaveMode = SaveModes.RawOrExpression;
    			
		            // Each Add both registers the child under its name and stores it in the field
		            // in one step, so the field and the Members entry refer to the same object.
		            Add(index = new IntVar("Index"));
		            Add(fixedIndex = new IntVar("FixedIndex"));
		            Add(accuracy = new IntVar("Accuracy"));
		            // Each child gets DefaultSaveData set on its own, in addition to the flag set
		            // on this parent above; the three assignments touch different variables, so
		            // their order does not matter.
		            fixedIndex.DefaultSaveData = true;
		            accuracy.DefaultSaveData = true;
		            index.DefaultSaveData = true;
		            // Set only after all three children have been added, so the member list is
		            // complete before the object is marked Fixed.
		            Fixed = true;
		        }
		
		        /// <summary>
		        /// Calls the base DoInit first, then attaches the expression, so the base's own
		        /// initialisation has run before fixedIndex gets its formula.
		        /// </summary>
		        protected override void DoInit(CalculatorFactory calcFactory)
		        {
		            base.DoInit(calcFactory);
		            // Keeps non-negative indices and turns negative ones into zero: where ToInt
		            // maps true to 1 and false to 0, Index 5 gives 5 * 1 = 5 and Index -2 gives -2
		            // * 0 = 0.
		            fixedIndex.AddExpression("{Index} * ToInt({Index} >= 0)", calcFactory);
		        }
		
		        /// <summary>
		        /// The base constructor builds this copy's member tree from source, but nothing
		        /// here assigns the fields, so SetFields must run or index, fixedIndex and accuracy
		        /// stay null.
		        /// </summary>
		        public SystemOfMeasurementsT(SystemOfMeasurementsT source) : base(source)
		        {
		            SetFields();
		        }
		
		        /// <summary>
		        /// Forwards beginInit and excludeExpressions untouched to the base and then rebinds
		        /// the fields the same way as the public copy constructor.
		        /// </summary>
		        protected SystemOfMeasurementsT(SystemOfMeasurementsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
		        { 
		            SetFields(); 
		        }
		
		        /// <summary>
		        /// Looks up each child by the same name used in the first constructor and casts it;
		        /// the cast requires the member to really be an IntVar.
		        /// </summary>
		        private void SetFields()
		        {
                    index = (IntVar)Members["Index"];
                    fixedIndex = (IntVar)Members["FixedIndex"];
                    accuracy = (IntVar)Members["Accuracy"];
                }
		
		        /// <summary>
		        /// This and the next two properties are explicit implementations, reachable only
		        /// through ISystemOfMeasurementsT, each returning its stored field directly.
		        /// </summary>
		        IntVar ISystemOfMeasurementsT.Index 
		        {
			        get
			        {			
				        return index;				
			        }
		        }
		
		        IntVar ISystemOfMeasurementsT.FixedIndex 
		        {
			        get
			        {			
				        return fixedIndex;				
			        }
		        }
		
		        IntVar ISystemOfMeasurementsT.Accuracy 
		        {
			        get
			        {			
				        return accuracy;				
			        }
		        }
		
		        /// <summary>
		        /// Returns this, giving interface callers the concrete SystemOfMeasurementsT.
		        /// </summary>
		        SystemOfMeasurementsT ISystemOfMeasurementsT.GetVar()
		        {
			        return this;
		        }
		    }
		
		
						
			//============================================================================================
			// class: Motor
			//
			// xml name for instances: Motor
			// C# instance name in variables tree: motor
			//--------------------------------------------------------------------------------------------
			public class MotorT : GenBaseComplexVar, IMotorT
			{															
				#region fields
					/// <summary>
					/// Points at the Operation child held in Members; it is set either by the first
					/// constructor or by SetFields after a copy.
					/// </summary>
					private OperationT operation;

					private BrakeControlT brakeControl;
				#endregion

				/// <summary>
				/// Unlike the integer children above, both children here are complex types, and
				/// varFactory is passed down to their constructors.
				/// </summary>
				public MotorT(string name, VariantFactory varFactory) : base(name)
				{
				    // Defines how to save this variable.
				    DefaultSaveData = true;

					Add(operation = new OperationT("Operation", varFactory));
					Add(brakeControl = new BrakeControlT("BrakeControl", varFactory));
					// Marked Fixed only after both children are added.
					Fixed = true;
				}

				/// <summary>
				/// The copied member tree must still hold children named Operation and BrakeControl
				/// of the right types, because SetFields casts them by name.
				/// </summary>
				public MotorT(MotorT source) : base(source)
				{
					SetFields();
				}

				/// <summary>
				/// Passes both flags to the base unchanged, then rebinds the two fields from this
				/// instance's Members.
				/// </summary>
				protected MotorT(MotorT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{ 
				    SetFields(); 
				}

				/// <summary>
				/// Without this step, the two fields on a copy would stay null while Members holds
				/// the copied children.
				/// </summary>
				private void SetFields()
				{
				    operation = (OperationT)Members["Operation"];
				    brakeControl = (BrakeControlT)Members["BrakeControl"];
				}

				#region interface IMotorT

				/// <summary>
				/// The field is typed OperationT but returned as IOperationT, so interface callers
				/// only see the getters that IOperationT lists.
				/// </summary>
				IOperationT IMotorT.Operation 
				{
					get
					{			
						return operation;				
					}
				}

				/// <summary>
				/// Same as Operation: the concrete BrakeControlT field is handed out as
				/// IBrakeControlT.
				/// </summary>
				IBrakeControlT IMotorT.BrakeControl 
				{
					get
					{			
						return brakeControl;				
					}
				}

				/// <summary>
				/// Returns this so callers can get from IMotorT back to MotorT.
				/// </summary>
				MotorT IMotorT.GetVar()
				{
					return this;
				}
				#endregion
						
			//--------------------------------------------------------------------------------------------
			// xml name: Operation
			// category: DATA_STRUCT
			//--------------------------------------------------------------------------------------------
			public interface IOperationT
			    {					    												
			        /// <summary>
			        /// OperationMode is returned as the concrete MotorOperationModesT, while the
			        /// other two members go through nested interfaces.
			        /// </summary>
			        MotorOperationModesT OperationMode { get; }
    			
			        /// <summary>
			        /// Written as OperationT.IMotorCurrentT because the interface is declared
			        /// inside OperationT.
			        /// </summary>
			        OperationT.IMotorCurrentT MotorCurrent { get; }
    			
			        OperationT.IMessagesT Messages { get; }
    							
					OperationT GetVar();
			    }			
						
			//--------------------------------------------------------------------------------------------
			// xml name: BrakeControl
			// category: DATA_STRUCT
			//--------------------------------------------------------------------------------------------
			public interface IBrakeControlT
			    {					    												
			        /// <summary>
			        /// Both delays share TypeTimeLimitedT, so code handling one can handle the
			        /// other.
			        /// </summary>
			        TypeTimeLimitedT LockDelay { get; }
    			
			        TypeTimeLimitedT UnlockDelay { get; }
    							
					BrakeControlT GetVar();
			    }			
			
			//--------------------------------------------------------------------------------------------
			// class: Operation
			//
			// xml name for instances: Operation
			// C# instance name in variables tree: operation
			//--------------------------------------------------------------------------------------------
								public class OperationT : GenBaseComplexVar, IOperationT
				{
					#region fields
						/// <summary>
						/// The three fields mirror the three children added in the constructor and
						/// the three names read back in SetFields.
						/// </summary>
						private MotorOperationModesT operationMode;
					
						private MotorCurrentT motorCurrent;
					
						private MessagesT messages;
					#endregion

					/// <summary>
					/// Creates the operation-mode, current and message groups in that order,
					/// passing varFactory to each.
					/// </summary>
					public OperationT(string name, VariantFactory varFactory) : base(name)
					{
					    // Defines how to save this variable.
					    DefaultSaveData = true;

						Add(operationMode = new MotorOperationModesT("OperationMode", varFactory));
						Add(motorCurrent = new MotorCurrentT("MotorCurrent", varFactory));
						Add(messages = new MessagesT("Messages", varFactory));
						// Set after all three Add calls, matching the pattern used by every group
						// in this file.
						Fixed = true;
					}
					
					/// <summary>
					/// Relies on the base copy to fill Members; SetFields then points the fields at
					/// this copy's own children.
					/// </summary>
					public OperationT(OperationT source) : base(source)
					{
						SetFields();
					}
					
					protected OperationT(OperationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{ 
					    SetFields(); 
					}
		
					/// <summary>
					/// The keys OperationMode, MotorCurrent and Messages must stay identical to the
					/// names given in the constructor, or the lookup here will not find the copied
					/// children.
					/// </summary>
					private void SetFields()
					{
					    operationMode = (MotorOperationModesT)Members["OperationMode"];
					    motorCurrent = (MotorCurrentT)Members["MotorCurrent"];
					    messages = (MessagesT)Members["Messages"];
					}
					
					#region interface IOperationT
					
					MotorOperationModesT IOperationT.OperationMode 
					{
						get
						{			
							return operationMode;				
						}
					}
					
					/// <summary>
					/// The return type resolves to the nested IMotorCurrentT, which MotorCurrentT
					/// implements.
					/// </summary>
					IMotorCurrentT IOperationT.MotorCurrent 
					{
						get
						{			
							return motorCurrent;				
						}
					}
					
					/// <summary>
					/// Hands out the messages group through its nested interface.
					/// </summary>
					IMessagesT IOperationT.Messages 
					{
						get
						{			
							return messages;				
						}
					}
					
					/// <summary>
					/// Returns this, typed as OperationT.
					/// </summary>
					OperationT IOperationT.GetVar()
					{
						return this;
					}
					#endregion

			//--------------------------------------------------------------------------------------------
			// class: Messages
			//
			// xml name for instances: Messages
			// C# instance name in variables tree: messages
			// comment: A grouping node.
			//--------------------------------------------------------------------------------------------
			public interface IMessagesT
			    {					    												
			        /// <summary>
			        /// The four limits all use TypeVoltageLimitedT and differ only by name: a low
			        /// and a high limit for each of the two voltage groups.
			        /// </summary>
			        TypeVoltageLimitedT VoltageLimit24VLow { get; }
    			
			        TypeVoltageLimitedT VoltageLimit24VHigh { get; }
    			
			        TypeVoltageLimitedT VoltageLimit48VLow { get; }
    			
			        TypeVoltageLimitedT VoltageLimit48VHigh { get; }
    							
					MessagesT GetVar();
				}

			//--------------------------------------------------------------------------------------------
			// class: MotorCurrent
			//
			// xml name for instances: MotorCurrent
			// C# instance name in variables tree: motorCurrent
			// comment: A grouping node.
			//--------------------------------------------------------------------------------------------
			public interface IMotorCurrentT
			    {					    												
			        /// <summary>
			        /// MaximumCurrent and HoldForce use different limited types, so each keeps its
			        /// own kind of value.
			        /// </summary>
			        TypeCurrentLimitedT MaximumCurrent { get; }
    			
			        TypeHoldForceUserLimitedT HoldForce { get; }
    							
					MotorCurrentT GetVar();
			    }			

								/// <summary>
								/// A group with two limited children, built, copied and rebound the
								/// same way as OperationT.
								/// </summary>
								public class MotorCurrentT : GenBaseComplexVar, IMotorCurrentT
				{
					#region fields
						private TypeCurrentLimitedT maximumCurrent;
					
						private TypeHoldForceUserLimitedT holdForce;
					#endregion

					/// <summary>
					/// Adds MaximumCurrent before HoldForce and then marks the group Fixed.
					/// </summary>
					public MotorCurrentT(string name, VariantFactory varFactory) : base(name)
					{
					    // Defines how to save this variable.
					    DefaultSaveData = true;

						Add(maximumCurrent = new TypeCurrentLimitedT("MaximumCurrent", varFactory));
						Add(holdForce = new TypeHoldForceUserLimitedT("HoldForce", varFactory));
						Fixed = true;
					}
					
					/// <summary>
					/// After the base copy, SetFields rebinds both fields; skipping it would leave
					/// them null.
					/// </summary>
					public MotorCurrentT(MotorCurrentT source) : base(source)
					{
						SetFields();
					}
					
					protected MotorCurrentT(MotorCurrentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{ 
					    SetFields(); 
					}
		
					/// <summary>
					/// Each cast needs the member under that name to be exactly the stated type.
					/// </summary>
					private void SetFields()
					{
					    maximumCurrent = (TypeCurrentLimitedT)Members["MaximumCurrent"];
					    holdForce = (TypeHoldForceUserLimitedT)Members["HoldForce"];
					}
					
					#region interface IMotorCurrentT
					
					/// <summary>
					/// Explicit getter returning the stored field.
					/// </summary>
					TypeCurrentLimitedT IMotorCurrentT.MaximumCurrent 
					{
						get
						{			
							return maximumCurrent;				
						}
					}
					
					/// <summary>
					/// Explicit getter returning the stored holdForce field.
					/// </summary>
					TypeHoldForceUserLimitedT IMotorCurrentT.HoldForce 
					{
						get
						{			
							return holdForce;				
						}
					}
					
					/// <summary>
					/// Returns this, typed as MotorCurrentT.
					/// </summary>
					MotorCurrentT IMotorCurrentT.GetVar()
					{
						return this;
					}
					#endregion
				}

									/// <summary>
									/// Holds the four voltage limits as named children, so they are
									/// stored and copied as part of this group.
									/// </summary>
									public class MessagesT : GenBaseComplexVar, IMessagesT
					{
						#region fields
						private TypeVoltageLimitedT voltageLimit24VLow;
					
							private TypeVoltageLimitedT voltageLimit24VHigh;
					
							private TypeVoltageLimitedT voltageLimit48VLow;
					
							private TypeVoltageLimitedT voltageLimit48VHigh;
						#endregion

						/// <summary>
						/// Each limit is built with its own name and the shared varFactory; the
						/// four names are the keys SetFields uses.
						/// </summary>
						public MessagesT(string name, VariantFactory varFactory) : base(name)
						{
						    // Defines how to save this variable.
						    DefaultSaveData = true;

							Add(voltageLimit24VLow = new TypeVoltageLimitedT("VoltageLimit24VLow", varFactory));
							Add(voltageLimit24VHigh = new TypeVoltageLimitedT("VoltageLimit24VHigh", varFactory));
							Add(voltageLimit48VLow = new TypeVoltageLimitedT("VoltageLimit48VLow", varFactory));
							Add(voltageLimit48VHigh = new TypeVoltageLimitedT("VoltageLimit48VHigh", varFactory));
							// Fixed is set once all four limits are in Members.
							Fixed = true;
						}
						
						/// <summary>
						/// Rebinding after the copy makes the four fields refer to this instance's
						/// children.
						/// </summary>
						public MessagesT(MessagesT source) : base(source)
						{
							SetFields();
						}
						
						protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{ 
						    SetFields(); 
						}
		
						/// <summary>
						/// The lookups must use the same four names as the constructor; a renamed
						/// child has to be changed in both places.
						/// </summary>
						private void SetFields()
						{
						    voltageLimit24VLow = (TypeVoltageLimitedT)Members["VoltageLimit24VLow"];
						    voltageLimit24VHigh = (TypeVoltageLimitedT)Members["VoltageLimit24VHigh"];
						    voltageLimit48VLow = (TypeVoltageLimitedT)Members["VoltageLimit48VLow"];
						    voltageLimit48VHigh = (TypeVoltageLimitedT)Members["VoltageLimit48VHigh"];
						}
						
						#region interface IMessagesT
						
						/// <summary>
						/// This getter and the three after it return their fields directly, each
						/// only through IMessagesT.
						/// </summary>
						TypeVoltageLimitedT IMessagesT.VoltageLimit24VLow 
						{
							get
							{			
								return voltageLimit24VLow;				
							}
						}
						
						TypeVoltageLimitedT IMessagesT.VoltageLimit24VHigh 
						{
							get
							{			
								return voltageLimit24VHigh;				
							}
						}
						
						TypeVoltageLimitedT IMessagesT.VoltageLimit48VLow 
						{
							get
							{			
								return voltageLimit48VLow;				
							}
						}
						
						TypeVoltageLimitedT IMessagesT.VoltageLimit48VHigh 
						{
							get
							{			
								return voltageLimit48VHigh;				
							}
						}
						
						/// <summary>
						/// Returns this, typed as MessagesT.
						/// </summary>
						MessagesT IMessagesT.GetVar()
						{
							return this;
						}
						#endregion
								}
				}
						
				/// <summary>
				/// A group of two time-limited delays, built and copied in the same way as the
				/// other groups.
				/// </summary>
				public class BrakeControlT : GenBaseComplexVar, IBrakeControlT
				{
					#region fields
						private TypeTimeLimitedT lockDelay;
					
						private TypeTimeLimitedT unlockDelay;
					#endregion

					/// <summary>
					/// Adds LockDelay and then UnlockDelay, passing varFactory to each.
					/// </summary>
					public BrakeControlT(string name, VariantFactory varFactory) : base(name)
					{
					    // Defines how to save this variable.
					    DefaultSaveData = true;

						Add(lockDelay = new TypeTimeLimitedT("LockDelay", varFactory));
						Add(unlockDelay = new TypeTimeLimitedT("UnlockDelay", varFactory));
						Fixed = true;
					}
					
					/// <summary>
					/// The base copy fills Members; SetFields then binds lockDelay and unlockDelay
					/// to the copied children.
					/// </summary>
					public BrakeControlT(BrakeControlT source) : base(source)
					{
						SetFields();
					}
					
					protected BrakeControlT(BrakeControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{ 
					    SetFields(); 
					}
		
					/// <summary>
					/// The casts require both children to be TypeTimeLimitedT under exactly these
					/// names.
					/// </summary>
					private void SetFields()
					{
					    lockDelay = (TypeTimeLimitedT)Members["LockDelay"];
					    unlockDelay = (TypeTimeLimitedT)Members["UnlockDelay"];
					}
					
					#region interface IBrakeControlT
					
					/// <summary>
					/// Explicit getter returning lockDelay.
					/// </summary>
					TypeTimeLimitedT IBrakeControlT.LockDelay 
					{
						get
						{			
							return lockDelay;				
						}
					}
					
					/// <summary>
					/// Explicit getter returning unlockDelay.
					/// </summary>
					TypeTimeLimitedT IBrakeControlT.UnlockDelay 
					{
						get
						{			
							return unlockDelay;				
						}
					}
					
					/// <summary>
					/// Returns this, typed as BrakeControlT.
					/// </summary>
					BrakeControlT IBrakeControlT.GetVar()
					{
						return this;
					}
					#endregion
							}

						}

		//--------------------------------------------------------------------------------------------
		// class: Information
		//
		// xml name for instances: Information
		// C# instance name in variables tree: information
		// comment: Grouping type for information about a Device.
		//--------------------------------------------------------------------------------------------
		public partial class InformationT : GenBaseComplexVar, IInformationT
		{
		    #region fields
				/// <summary>
				/// The five string fields and six unsigned fields correspond one-to-one with the
				/// children added in the constructor.
				/// </summary>
				private StringVar hardwareVersion;
	
				private StringVar firmwareVersion;
	
				private StringVar serialNumber;
	
				private StringVar minimalPlugInVersion;
	
				private StringVar lastPlugInVersion;
	
				/// <summary>
				/// The board values are UIntVar, so they hold unsigned integers, while the version
				/// and serial values above are strings.
				/// </summary>
				private UIntVar digCircuitBoardPartNumber;
	
				private UIntVar digCircuitBoardFcc;
	
				private UIntVar powerCircuitBoardPartNumber;
	
				private UIntVar powerCircuitBoardFcc;
	
				private UIntVar encoderCircuitBoardPartNumber;
	
				private UIntVar encoderCircuitBoardFcc;        
		    #endregion
		
		    /// <summary>
		    /// Adds all eleven children by name, then sets DefaultSaveData on each of them, and
		    /// finally marks the group Fixed.
		    /// </summary>
		    public InformationT(string name, VariantFactory varFactory) : base(name)
		    {
		        // Defines how to save this variable.
		        DefaultSaveData = true;

				Add(hardwareVersion = new StringVar("HardwareVersion"));
				Add(firmwareVersion = new StringVar("FirmwareVersion"));
				Add(serialNumber = new StringVar("SerialNumber"));
				Add(minimalPlugInVersion = new StringVar("MinimalPlugInVersion"));
				Add(lastPlugInVersion = new StringVar("LastPlugInVersion"));
				Add(digCircuitBoardPartNumber = new UIntVar("DigCircuitBoardPartNumber"));
				Add(digCircuitBoardFcc = new UIntVar("DigCircuitBoardFcc"));
				Add(powerCircuitBoardPartNumber = new UIntVar("PowerCircuitBoardPartNumber"));
				Add(powerCircuitBoardFcc = new UIntVar("PowerCircuitBoardFcc"));
				Add(encoderCircuitBoardPartNumber = new UIntVar("EncoderCircuitBoardPartNumber"));
				Add(encoderCircuitBoardFcc = new UIntVar("EncoderCircuitBoardFcc"));
				// These assignments run in a different order from the Add calls; that is harmless
				// because each line touches a different child.
				firmwareVersion.DefaultSaveData = true;
				lastPlugInVersion.DefaultSaveData = true;
				minimalPlugInVersion.DefaultSaveData = true;
				encoderCircuitBoardFcc.DefaultSaveData = true;
				hardwareVersion.DefaultSaveData = true;
				digCircuitBoardFcc.DefaultSaveData = true;
				digCircuitBoardPartNumber.DefaultSaveData = true;
				serialNumber.DefaultSaveData = true;
				powerCircuitBoardFcc.DefaultSaveData = true;
				powerCircuitBoardPartNumber.DefaultSaveData = true;
				encoderCircuitBoardPartNumber.DefaultSaveData = true;
		        // Set last, after every child has been added and configured.
		        Fixed = true;
		    }
		
		    /// <summary>
		    /// Adds no expressions of its own and only runs the base initialisation.
		    /// </summary>
		    protected override void DoInit(CalculatorFactory calcFactory)
		    {
		        base.DoInit(calcFactory);
		    }
		
		    /// <summary>
		    /// After the base copy, SetFields must rebind all eleven fields, or each would stay
		    /// null.
		    /// </summary>
		    public InformationT(InformationT source) : base(source)
		    {
		        SetFields();
		    }
		
		    protected InformationT(InformationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
		    { 
		        SetFields(); 
		    }
		
		    /// <summary>
		    /// Every key here has to match a name from the constructor, and each cast has to match
		    /// the type that was added, StringVar or UIntVar.
		    /// </summary>
		    private void SetFields()
		    {
                hardwareVersion = (StringVar)Members["HardwareVersion"];
                firmwareVersion = (StringVar)Members["FirmwareVersion"];
                serialNumber = (StringVar)Members["SerialNumber"];
                minimalPlugInVersion = (StringVar)Members["MinimalPlugInVersion"];
                lastPlugInVersion = (StringVar)Members["LastPlugInVersion"];
                digCircuitBoardPartNumber = (UIntVar)Members["DigCircuitBoardPartNumber"];
                digCircuitBoardFcc = (UIntVar)Members["DigCircuitBoardFcc"];
                powerCircuitBoardPartNumber = (UIntVar)Members["PowerCircuitBoardPartNumber"];
                powerCircuitBoardFcc = (UIntVar)Members["PowerCircuitBoardFcc"];
                encoderCircuitBoardPartNumber = (UIntVar)Members["EncoderCircuitBoardPartNumber"];
                encoderCircuitBoardFcc = (UIntVar)Members["EncoderCircuitBoardFcc"];
            }
		
		    #region interface IInformationT

		    /// <summary>
		    /// This getter and the ones after it return their fields directly and are reachable
		    /// only through IInformationT.
		    /// </summary>
		    StringVar IInformationT.HardwareVersion 
		    {
			    get
			    {			
				    return hardwareVersion;				
			    }
		    }

		    StringVar IInformationT.FirmwareVersion 
		    {
			    get
			    {			
				    return firmwareVersion;				
			    }
		    }

		    StringVar IInformationT.SerialNumber 
		    {
			    get
			    {			
				    return serialNumber;				
			    }
		    }

		    StringVar IInformationT.MinimalPlugInVersion 
		    {
			    get
			    {			
				    return minimalPlugInVersion;				
			    }
		    }

		    StringVar IInformationT.LastPlugInVersion 
		    {
			    get
			    {			
				    return lastPlugInVersion;				
			    }
		    }

		    /// <summary>
		    /// The board getters return UIntVar children, read the same way as the string ones
		    /// above.
		    /// </summary>
		    UIntVar IInformationT.DigCircuitBoardPartNumber 
		    {
			    get
			    {			
				    return digCircuitBoardPartNumber;				
			    }
		    }

		    UIntVar IInformationT.DigCircuitBoardFcc 
		    {
			    get
			    {			
				    return digCircuitBoardFcc;				
			    }
		    }

		    UIntVar IInformationT.PowerCircuitBoardPartNumber 
		    {
			    get
			    {			
				    return powerCircuitBoardPartNumber;				
			    }
		    }

		    UIntVar IInformationT.PowerCircuitBoardFcc 
		    {
			    get
			    {			
				    return powerCircuitBoardFcc;				
			    }
		    }

		    UIntVar IInformationT.EncoderCircuitBoardPartNumber 
		    {
			    get
			    {			
				    return encoderCircuitBoardPartNumber;				
			    }
		    }		    
		    #endregion
		}	

			}
		}
	}
}
