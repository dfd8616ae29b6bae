#if (!Withoutdocu)

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	using Zallevia.TORNETOR.PlugInBase.Drives;
	using Zallevia.EditorSDK.Data;

    #region CLASS CMMOSTVarsT
    /// <summary>Variable tree of the CMMO-ST plug-in.</summary>
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        #region CLASS CmmoBaseT
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {

            #region CLASS DeviceT

            /// <summary>The device root variable.</summary>
            public partial class DeviceT : GenBaseComplexVar, IDeviceT
            { 

				#region CLASS SystemOfMeasurementsT
				/// <summary>
				/// System of measurements.
				/// </summary>
				public partial class SystemOfMeasurementsT : GenBaseComplexVar, ISystemOfMeasurementsT
				{
					#region CONSTRUCTORS

					/// <summary>
					/// Copy constructor.
					/// </summary>
					/// <param name="source">Source object.</param>
					/// <param name="beginInit">True, if BeginInit shall be called. </param>
					/// <param name="excludeExpressions">True, if the expressions shall be excluded.</param>
					protected SystemOfMeasurementsT(SystemOfMeasurementsT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					#endregion

					#region PROPERTIES

					IntVar ISystemOfMeasurementsT.Index
					{
						get { return this.index; }
					}

					IntVar ISystemOfMeasurementsT.FixedIndex
					{
						get { return this.fixedIndex; }
					}

					IntVar ISystemOfMeasurementsT.Accuracy
					{
						get { return this.accuracy; }
					}

					#endregion

					#region METHODS

					/// <summary>
					/// Initializes the Expressions.
					/// </summary>
					/// <param name="calcFactory">Factory for parsing and creating calculations.</param>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);

						this.fixedIndex.AddExpression("{Index} * ToInt(Index >= 0)", calcFactory);
					}

					/// <summary>
					/// Assigns the member fields from the member list.
					/// </summary>
					private void SetFields()
					{
						this.index = (IntVar)(object)this.Members["Index"];
						this.fixedIndex = (IntVar)(object)this.Members["FixedIndex"];
						this.accuracy = (IntVar)(object)this.Members["Accuracy"];
					}

					SystemOfMeasurementsT ISystemOfMeasurementsT.GetVar()
					{
						return this;
					}

					#endregion
				}
				#endregion

				#region CLASS StatusT
				/// <summary>
				/// Device status.
				/// </summary>
				public partial class StatusT : GenBaseComplexVar, IStatusT
				{
					#region FIELDS

					private BoolVar enable;
					private BoolVar stop;
					private BoolVar ready;
					private BoolVar mC;
					private BoolVar error;
					private BoolVar warning;
					private BoolVar homingValid;
					private BoolVar recordSequenceActive;
					private BoolVar brakeActivated;
					private BoolVar limitSwitchNegative;
					private BoolVar limitSwitchPositive;
					private BoolVar homingSwitch;
					private BoolVar passwordProtected;
					private BoolVar errorManagementChanged;
					private BoolVar storeSuccessful;
					private IOBusT iOBus;

					#endregion

					#region CONSTRUCTORS

					/// <summary>
					/// Initializes a new instance of the <see cref="StatusT"/> class. 
					/// </summary>
					/// <param name="name">Name of the variable.</param>
					/// <param name="varFactory">Variable factory.</param>
					public StatusT(string name, VariantFactory varFactory)
						: base(name)
					{
						this.DefaultSaveData = true;
						this.SaveMode = Variable.SaveModes.Never;

						this.Add(enable = new BoolVar("Enable"));
						this.Add(stop = new BoolVar("Stop"));
						this.Add(ready = new BoolVar("Ready"));
						this.Add(mC = new BoolVar("MC"));
						this.Add(error = new BoolVar("Error"));
						this.Add(warning = new BoolVar("Warning"));
						this.Add(homingValid = new BoolVar("HomingValid"));
						this.Add(recordSequenceActive = new BoolVar("RecordSequenceActive"));
						this.Add(brakeActivated = new BoolVar("BrakeActivated"));
						this.Add(limitSwitchNegative = new BoolVar("LimitSwitchNegative"));
						this.Add(limitSwitchPositive = new BoolVar("LimitSwitchPositive"));
						this.Add(homingSwitch = new BoolVar("HomingSwitch"));
						this.Add(passwordProtected = new BoolVar("PasswordProtected"));
						this.Add(errorManagementChanged = new BoolVar("ErrorManagementChanged"));
						this.Add(storeSuccessful = new BoolVar("StoreSuccessful"));
						this.Add(iOBus = new IOBusT("IOBus", varFactory));

						this.stop.DefaultSaveData = true;
						this.errorManagementChanged.DefaultSaveData = true;
						this.brakeActivated.DefaultSaveData = true;
						this.passwordProtected.DefaultSaveData = true;
						this.warning.DefaultSaveData = true;
						this.ready.DefaultSaveData = true;

						this.homingSwitch.DefaultSaveData = true;
						this.limitSwitchNegative.DefaultSaveData = true;
						this.mC.DefaultSaveData = true;
						this.limitSwitchPositive.DefaultSaveData = true;
						this.enable.DefaultSaveData = true; 
						this.recordSequenceActive.DefaultSaveData = true;
						this.homingValid.DefaultSaveData = true;
						this.error.DefaultSaveData = true;
						this.storeSuccessful.DefaultSaveData = true;

						this.Fixed = true;
					}

					/// <summary>
					/// Initializes a new instance of the <see cref="StatusT"/> class. 
					/// Copy constructor.
					/// </summary>
					/// <param name="source">Source object.</param>
					public StatusT(StatusT source)
						: base(source)
					{
						this.SetFields();
					}

					/// <summary>
					/// Initializes a new instance of the <see cref="StatusT"/> class. 
					/// </summary>
					/// <param name="source">Source object.</param>
					/// <param name="beginInit">True, if BeginInit shall be called.</param>
					/// <param name="excludeExpressions">True, if the expressions shall be excluded.</param>
					protected StatusT(StatusT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}

					#endregion

					#region PROPERTIES

					BoolVar IStatusT.Enable
					{
						get { return this.enable; }
					}

					BoolVar IStatusT.Stop
					{
						get { return this.stop; }
					}

					BoolVar IStatusT.Ready
					{
						get { return this.ready; }
					}

					BoolVar IStatusT.MC
					{
						get { return this.mC; }
					}

					BoolVar IStatusT.Error
					{
						get { return this.error; }
					}

					BoolVar IStatusT.Warning
					{
						get { return this.warning; }
					}

					BoolVar IStatusT.HomingValid
					{
						get { return this.homingValid; }
					}

					BoolVar IStatusT.RecordSequenceActive
					{
						get { return this.recordSequenceActive; }
					}

					BoolVar IStatusT.BrakeActivated
					{
						get { return this.brakeActivated; }
					}

					BoolVar IStatusT.LimitSwitchNegative
					{
						get { return this.limitSwitchNegative; }
					}

					BoolVar IStatusT.LimitSwitchPositive
					{
						get { return this.limitSwitchPositive; }
					}

					BoolVar IStatusT.HomingSwitch
					{
						get { return this.homingSwitch; }
					}

					BoolVar IStatusT.PasswordProtected
					{
						get { return this.passwordProtected; }
					}

					BoolVar IStatusT.ErrorManagementChanged
					{
						get { return this.errorManagementChanged; }
					}

					BoolVar IStatusT.StoreSuccessful
					{
						get { return this.storeSuccessful; }
					}

					IIOBusT IStatusT.IOBus
					{
						get { return this.iOBus; }
					}

					#endregion

					#region METHODS

					/// <summary>
					/// Initializes the Expressions.
					/// </summary>
					/// <param name="calcFactory">Factory for parsing and creating calculations.</param>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);

					}

					/// <summary>
					/// Assigns the member fields from the member list.
					/// </summary>
					private void SetFields()
					{
						this.enable = (BoolVar)(object)this.Members["Enable"];
						this.stop = (BoolVar)(object)this.Members["Stop"];
						this.ready = (BoolVar)(object)this.Members["Ready"];
						this.mC = (BoolVar)(object)this.Members["MC"];
						this.error = (BoolVar)(object)this.Members["Error"];
						this.warning = (BoolVar)(object)this.Members["Warning"];
						this.homingValid = (BoolVar)(object)this.Members["HomingValid"];
						this.recordSequenceActive = (BoolVar)(object)this.Members["RecordSequenceActive"];
						this.brakeActivated = (BoolVar)(object)this.Members["BrakeActivated"];
						this.limitSwitchNegative = (BoolVar)(object)this.Members["LimitSwitchNegative"];
						this.limitSwitchPositive = (BoolVar)(object)this.Members["LimitSwitchPositive"];
						this.homingSwitch = (BoolVar)(object)this.Members["HomingSwitch"];
						this.passwordProtected = (BoolVar)(object)this.Members["PasswordProtected"];
						this.errorManagementChanged = (BoolVar)(object)this.Members["ErrorManagementChanged"];
						this.storeSuccessful = (BoolVar)(object)this.Members["StoreSuccessful"];
						this.iOBus = (IOBusT)(object)this.Members["IOBus"];
					}

					StatusT IStatusT.GetVar()
					{
						return this;
					}

					#endregion

					#region CLASS IOBusT
					/// <summary>
					/// I/O-Bus.
					/// </summary>
					public partial class IOBusT : GenBaseComplexVar, IIOBusT
					{
						#region FIELDS

						private InputsT inputs;
						private OutputsT outputs;

						#endregion

						#region CONSTRUCTORS

						/// <summary>
						/// Initializes a new instance of the <see cref="IOBusT"/> class. 
						/// </summary>
						/// <param name="name">Name of the variable.</param>
						/// <param name="varFactory">Variable factory.</param>
						public IOBusT(string name, VariantFactory varFactory)
							: base(name)
						{
							this.DefaultSaveData = true;
							
							this.Add(inputs = new InputsT("Inputs", varFactory));
							this.Add(outputs = new OutputsT("Outputs", varFactory));
							
							this.Fixed = true;
						}

						/// <summary>
						/// Initializes a new instance of the <see cref="IOBusT"/> class. 
						/// Copy constructor.
						/// </summary>
						/// <param name="source">Source object.</param>
						public IOBusT(IOBusT source)
							: base(source)
						{
							this.SetFields();
						}

						/// <summary>
						/// Initializes a new instance of the <see cref="IOBusT"/> class. 
						/// </summary>
						/// <param name="source">Source object.</param>
						/// <param name="beginInit">True, if BeginInit shall be called.</param>
						/// <param name="excludeExpressions">True, if the expressions shall be excluded.</param>
						protected IOBusT(IOBusT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}

						#endregion

						#region PROPERTIES

						IInputsT IIOBusT.Inputs
						{
							get { return this.inputs; }
						}

						IOutputsT IIOBusT.Outputs
						{
							get { return this.outputs; }
						}

						#endregion

						#region METHODS

						/// <summary>
						/// Assigns the member fields from the member list.
						/// </summary>
						private void SetFields()
						{
							this.inputs = (InputsT)(object)this.Members["Inputs"];
							this.outputs = (OutputsT)(object)this.Members["Outputs"];
						}

						IOBusT IIOBusT.GetVar()
						{
							return this;
						}

						#endregion

						#region CLASS InputsT
						/// <summary>
						/// I/O-Bus inputs.
						/// </summary>
						public partial class InputsT : GenBaseComplexVar, IInputsT
						{
							#region FIELDS

							private BoolVar positionNumber1;
							private BoolVar positionNumber2;
							private BoolVar positionNumber3;
							private BoolVar positionNumber4;
							private BoolVar jogPositive;
							private BoolVar positionNumber5;
							private BoolVar jogNegative;
							private BoolVar start;
							private BoolVar teach;
							private BoolVar positionNumber6;
							private BoolVar stopover;
							private BoolVar stop;
							private BoolVar positionNumber7;
							private BoolVar mode;
							private BoolVar homing;
							private BoolVar brakeControl;
							private BoolVar controlEnable;
							private BoolVar reset;
							private BoolVar referenceInput;
							private BoolVar openBrakeDeleteDistance;
							private BoolVar flyingMeasure;
							private BoolVar switchInput1;
							private BoolVar switchInput2;
							private BoolVar stoInput1;
							private BoolVar stoInput2;

							#endregion

							#region CONSTRUCTORS

							/// <summary>
							/// Initializes a new instance of the <see cref="InputsT"/> class. 
							/// </summary>
							/// <param name="name">Name of the variable.</param>
							/// <param name="varFactory">Variable factory.</param>
							public InputsT(string name, VariantFactory varFactory)
								: base(name)
							{
								this.DefaultSaveData = true;

								this.Add(positionNumber1 = new BoolVar("PositionNumber1"));
								this.Add(positionNumber2 = new BoolVar("PositionNumber2"));
								this.Add(positionNumber3 = new BoolVar("PositionNumber3"));
								this.Add(positionNumber4 = new BoolVar("PositionNumber4"));
								this.Add(jogPositive = new BoolVar("JogPositive"));
								this.Add(positionNumber5 = new BoolVar("PositionNumber5"));
								this.Add(jogNegative = new BoolVar("JogNegative"));
								this.Add(start = new BoolVar("Start"));
								this.Add(teach = new BoolVar("Teach"));
								this.Add(positionNumber6 = new BoolVar("PositionNumber6"));
								this.Add(stopover = new BoolVar("Stopover"));
								this.Add(stop = new BoolVar("Stop"));
								this.Add(positionNumber7 = new BoolVar("PositionNumber7"));
								this.Add(mode = new BoolVar("Mode"));
								this.Add(homing = new BoolVar("Homing"));
								this.Add(brakeControl = new BoolVar("BrakeControl"));
								this.Add(controlEnable = new BoolVar("ControlEnable"));
								this.Add(reset = new BoolVar("Reset"));
								this.Add(referenceInput = new BoolVar("ReferenceInput"));
								this.Add(openBrakeDeleteDistance = new BoolVar("OpenBrakeDeleteDistance"));
								this.Add(flyingMeasure = new BoolVar("FlyingMeasure"));
								this.Add(switchInput1 = new BoolVar("SwitchInput1"));
								this.Add(switchInput2 = new BoolVar("SwitchInput2"));
								this.Add(stoInput1 = new BoolVar("StoInput1"));
								this.Add(stoInput2 = new BoolVar("StoInput2"));
								
								this.positionNumber1.DefaultSaveData = true;
								this.start.DefaultSaveData = true;
								this.brakeControl.DefaultSaveData = true;
								this.referenceInput.DefaultSaveData = true;
								this.jogNegative.DefaultSaveData = true;
								this.switchInput2.DefaultSaveData = true;
								this.controlEnable.DefaultSaveData = true;
								this.positionNumber2.DefaultSaveData = true;
								this.jogPositive.DefaultSaveData = true;
								this.stoInput1.DefaultSaveData = true;
								this.positionNumber3.DefaultSaveData = true;
								this.reset.DefaultSaveData = true;
								this.openBrakeDeleteDistance.DefaultSaveData = true;
								this.teach.DefaultSaveData = true;
								this.homing.DefaultSaveData = true;
								this.positionNumber7.DefaultSaveData = true;
								this.positionNumber4.DefaultSaveData = true;
								this.stopover.DefaultSaveData = true;
								this.switchInput1.DefaultSaveData = true;
								this.stop.DefaultSaveData = true;
								this.positionNumber6.DefaultSaveData = true;
								this.mode.DefaultSaveData = true;
								this.positionNumber5.DefaultSaveData = true;
								this.stoInput2.DefaultSaveData = true;
								this.flyingMeasure.DefaultSaveData = true;
								
								this.Fixed = true;
							}

							/// <summary>
							/// Initializes a new instance of the <see cref="InputsT"/> class. 
							/// Copy constructor.
							/// </summary>
							/// <param name="source">Source object.</param>
							public InputsT(InputsT source)
								: base(source)
							{
								this.SetFields();
							}

							/// <summary>
							/// Initializes a new instance of the <see cref="InputsT"/> class. 
							/// </summary>
							/// <param name="source">Source object.</param>
							/// <param name="beginInit">True, if BeginInit shall be called.</param>
							/// <param name="excludeExpressions">True, if the expressions shall be excluded.</param>
							protected InputsT(InputsT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions)
							{
								this.SetFields();
							}

							#endregion

							#region PROPERTIES

							BoolVar IInputsT.PositionNumber1
							{
								get { return this.positionNumber1; }
							}

							BoolVar IInputsT.PositionNumber2
							{
								get { return this.positionNumber2; }
							}

							BoolVar IInputsT.PositionNumber3
							{
								get { return this.positionNumber3; }
							}

							BoolVar IInputsT.PositionNumber4
							{
								get { return this.positionNumber4; }
							}

							BoolVar IInputsT.JogPositive
							{
								get { return this.jogPositive; }
							}

							BoolVar IInputsT.PositionNumber5
							{
								get { return this.positionNumber5; }
							}

							BoolVar IInputsT.JogNegative
							{
								get { return this.jogNegative; }
							}

							BoolVar IInputsT.Start
							{
								get { return this.start; }
							}

							BoolVar IInputsT.Teach
							{
								get { return this.teach; }
							}

							BoolVar IInputsT.PositionNumber6
							{
								get { return this.positionNumber6; }
							}

							BoolVar IInputsT.Stopover
							{
								get { return this.stopover; }
							}

							BoolVar IInputsT.Stop
							{
								get { return this.stop; }
							}

							BoolVar IInputsT.PositionNumber7
							{
								get { return this.positionNumber7; }
							}

							#endregion

							#region METHODS

							/// <summary>
							/// Initializes the Expressions.
							/// </summary>
							/// <param name="calcFactory">Factory for parsing and creating calculations.</param>
							protected override void DoInit(CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);

							}

							/// <summary>
							/// Assigns the member fields from the member list.
							/// </summary>
							private void SetFields()
							{
								this.positionNumber1 = (BoolVar)(object)this.Members["PositionNumber1"];
								this.positionNumber2 = (BoolVar)(object)this.Members["PositionNumber2"];
								this.positionNumber3 = (BoolVar)(object)this.Members["PositionNumber3"];
								this.positionNumber4 = (BoolVar)(object)this.Members["PositionNumber4"];
								this.jogPositive = (BoolVar)(object)this.Members["JogPositive"];
								this.positionNumber5 = (BoolVar)(object)this.Members["PositionNumber5"];
								this.jogNegative = (BoolVar)(object)this.Members["JogNegative"];
								this.start = (BoolVar)(object)this.Members["Start"];
								this.teach = (BoolVar)(object)this.Members["Teach"];
								this.positionNumber6 = (BoolVar)(object)this.Members["PositionNumber6"];
								this.stopover = (BoolVar)(object)this.Members["Stopover"];
								this.stop = (BoolVar)(object)this.Members["Stop"];
								this.positionNumber7 = (BoolVar)(object)this.Members["PositionNumber7"];
								this.mode = (BoolVar)(object)this.Members["Mode"];
								this.homing = (BoolVar)(object)this.Members["Homing"];
								this.brakeControl = (BoolVar)(object)this.Members["BrakeControl"];
								this.controlEnable = (BoolVar)(object)this.Members["ControlEnable"];
								this.reset = (BoolVar)(object)this.Members["Reset"];
								this.referenceInput = (BoolVar)(object)this.Members["ReferenceInput"];
								this.openBrakeDeleteDistance = (BoolVar)(object)this.Members["OpenBrakeDeleteDistance"];
								this.flyingMeasure = (BoolVar)(object)this.Members["FlyingMeasure"];
								this.switchInput1 = (BoolVar)(object)this.Members["SwitchInput1"];
								this.switchInput2 = (BoolVar)(object)this.Members["SwitchInput2"];
								this.stoInput1 = (BoolVar)(object)this.Members["StoInput1"];
								this.stoInput2 = (BoolVar)(object)this.Members["StoInput2"];
							}
							#endregion

						}
						#endregion
					}
					#endregion
				}
				#endregion
			}

            #endregion

        }

        #endregion

    }
    #endregion
        
}
#endif
