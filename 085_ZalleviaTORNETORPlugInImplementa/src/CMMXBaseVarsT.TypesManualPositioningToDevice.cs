/*
 * Defines composite variables for a drive: a manual-positioning record, a manual-data record and a
 * device record that groups live readings, their visibility flags, configuration values and nested
 * sub-records. Each composite builds its children in its name-based constructor. It registers each
 * child under a string name through Add and keeps a typed field for it. The copy constructors let
 * the base class copy the members and then call SetFields, which looks each child up by that same
 * name and casts it back into its field. Callers reach the children only through the explicit
 * interface properties, and GetVar hands back the concrete object.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {
        /// <summary>
        /// Groups the parameters of one manual positioning move. The record itself and its Index
        /// child are marked for default saving, and the other seven children get no save setting in
        /// this constructor.
        /// </summary>
        public class TypeManualPositioningT : GenBaseComplexVar, ITypeManualPositioningT
        {
            /// <summary>
            /// Each child is created and stored in its field in one expression, so the field and
            /// the entry in Members refer to the same object. The string passed to each child's
            /// constructor is the key that SetFields later uses to find it again.
            /// </summary>
            public TypeManualPositioningT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;

                this.Add(index = new IntVar("Index"));
                this.Add(position = new TypePositionFieldbusT("Position", varFactory));
                this.Add(velocity = new TypeVelocityFieldbusT("Velocity", varFactory));
                this.Add(mode = new TypePositioningModeT("Mode", varFactory));
                // Acceleration and Deceleration share one type and are told apart only by their
                // names, so swapping the two strings here or in SetFields silently swaps the
                // values after a copy.
                this.Add(acceleration = new TypeAccelerationFieldbusT("Acceleration", varFactory));
                this.Add(deceleration = new TypeAccelerationFieldbusT("Deceleration", varFactory));
                this.Add(jerk = new TypeJerkT("Jerk", varFactory));
                this.Add(startDelay = new TypeStartDelayT("StartDelay", varFactory));

                index.DefaultSaveData = true;

                // Marked only after all eight children have been added.
                this.Fixed = true;
            }

            /// <summary>
            /// Copy constructor: the base copies the member set, and the typed fields stay null
            /// until SetFields rebinds them from the copied Members.
            /// </summary>
            public TypeManualPositioningT(TypeManualPositioningT source)
                : base(source)
            {
                SetFields();
            }

            /// <summary>
            /// Works like the public copy but forwards beginInit and excludeExpressions to the
            /// base, which decides how the copy is made; this class only rebinds its fields
            /// afterwards.
            /// </summary>
            protected TypeManualPositioningT(TypeManualPositioningT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// Rebinds each typed field by name. Each key and cast must match the name and type
            /// used in the name-based constructor, or copying breaks; a type mismatch throws
            /// InvalidCastException.
            /// </summary>
            private void SetFields()
            {
                this.index = (IntVar)Members["Index"];
                this.position = (TypePositionFieldbusT)Members["Position"];
                this.velocity = (TypeVelocityFieldbusT)Members["Velocity"];
                this.mode = (TypePositioningModeT)Members["Mode"];
                this.acceleration = (TypeAccelerationFieldbusT)Members["Acceleration"];
                this.deceleration = (TypeAccelerationFieldbusT)Members["Deceleration"];
                this.jerk = (TypeJerkT)Members["Jerk"];
                this.startDelay = (TypeStartDelayT)Members["StartDelay"];
            }

            /// <summary>
            /// Typed references to children owned by Members; they are set either at creation or by
            /// SetFields and are not reassigned anywhere else in this class.
            /// </summary>
            private IntVar index;
            private TypePositionFieldbusT position;
            private TypeVelocityFieldbusT velocity;
            private TypePositioningModeT mode;
            private TypeAccelerationFieldbusT acceleration;
            private TypeAccelerationFieldbusT deceleration;
            private TypeJerkT jerk;
            private TypeStartDelayT startDelay;

            /// <summary>
            /// Explicit interface implementations, so these children are reachable only when the
            /// object is used as ITypeManualPositioningT.
            /// </summary>
            IntVar ITypeManualPositioningT.Index { get { return index; } }
            TypePositionFieldbusT ITypeManualPositioningT.Position { get { return position; } }
            TypeVelocityFieldbusT ITypeManualPositioningT.Velocity { get { return velocity; } }
            TypePositioningModeT ITypeManualPositioningT.Mode { get { return mode; } }
            TypeAccelerationFieldbusT ITypeManualPositioningT.Acceleration { get { return acceleration; } }
            TypeAccelerationFieldbusT ITypeManualPositioningT.Deceleration { get { return deceleration; } }
            /// <summary>
            /// Unlike its neighbours, Jerk is exposed as the interface ITypeJerkT rather than as
            /// the concrete type of its field.
            /// </summary>
            ITypeJerkT ITypeManualPositioningT.Jerk { get { return jerk; } }
            TypeStartDelayT ITypeManualPositioningT.StartDelay { get { return startDelay; } }
            /// <summary>
            /// Returns this same instance typed as the concrete class, for callers that hold only
            /// the interface.
            /// </summary>
            TypeManualPositioningT ITypeManualPositioningT.GetVar() { return this; }
        }

        /// <summary>
        /// Holds a manual-data position and velocity pair. Only the record itself is marked for
        /// default saving here; the two children get no save setting in this constructor.
        /// </summary>
        public class TypeManualDataT : GenBaseComplexVar, ITypeManualDataT
        {
            public TypeManualDataT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;

                this.Add(position = new TypeManualDataPositionT("Position", varFactory));
                this.Add(velocity = new TypeManualDataVelocityT("Velocity", varFactory));

                this.Fixed = true;
            }

            /// <summary>
            /// Same copy pattern as above: the base copies the members, and SetFields then fills
            /// both typed fields.
            /// </summary>
            public TypeManualDataT(TypeManualDataT source)
                : base(source)
            {
                SetFields();
            }

            protected TypeManualDataT(TypeManualDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Both keys must match the names passed to Add in the name-based constructor.
            /// </summary>
            private void SetFields()
            {
                this.position = (TypeManualDataPositionT)Members["Position"];
                this.velocity = (TypeManualDataVelocityT)Members["Velocity"];
            }

            private TypeManualDataPositionT position;
            private TypeManualDataVelocityT velocity;

            /// <summary>
            /// Explicit implementations; the children are reachable only through ITypeManualDataT.
            /// </summary>
            TypeManualDataPositionT ITypeManualDataT.Position { get { return position; } }
            TypeManualDataVelocityT ITypeManualDataT.Velocity { get { return velocity; } }

            TypeManualDataT ITypeManualDataT.GetVar() { return this; }
        }

        public partial class TypeDeviceT : GenBaseComplexVar, ITypeDeviceT
        {
            /// <summary>
            /// Builds the device record from 31 children. Each live reading is added next to a
            /// BoolVar visibility flag. These are followed by the manual positioning, optimize, CAN
            /// factor group and motor and axis configuration records, three LongVar values, the
            /// trace status, the state and the option card record.
            /// </summary>
            public TypeDeviceT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                // SaveModes.All is applied to the record itself here and to the ten visibility
                // flags below, but not to the readings.
                this.SaveMode = SaveModes.All;

                this.Add(initialized = new BoolVar("Initialized"));
                this.Add(positionIndex = new IntVar("PositionIndex"));
                this.Add(positionIndexVisible = new BoolVar("PositionIndexVisible"));

                this.Add(actualMotorCurrent = new TypeCurrentUnlimitedT("ActualMotorCurrent", varFactory));
                this.Add(actualMotorCurrentVisible = new BoolVar("ActualMotorCurrentVisible"));

                this.Add(actualTemperature = new TypeTemperatureT("ActualTemperature", varFactory));
                this.Add(actualTemperatureVisible = new BoolVar("ActualTemperatureVisible"));

                this.Add(actualMeasuredPosition = new TypePositionBaseT("ActualMeasuredPosition", varFactory));
                this.Add(actualMeasuredPositionVisible = new BoolVar("ActualMeasuredPositionVisible"));

                this.Add(targetPosition = new TypePositionBaseT("TargetPosition", varFactory));
                this.Add(targetPositionVisible = new BoolVar("TargetPositionVisible"));

                this.Add(actualPosition = new TypePositionBaseT("ActualPosition", varFactory));
                this.Add(actualPositionVisible = new BoolVar("ActualPositionVisible"));

                this.Add(actualVelocity = new TypeVelocityBaseT("ActualVelocity", varFactory));
                this.Add(actualVelocityVisible = new BoolVar("ActualVelocityVisible"));

                this.Add(actualBusVoltage = new TypeVoltageT("ActualBusVoltage", varFactory));
                this.Add(actualBusVoltageVisible = new BoolVar("ActualBusVoltageVisible"));

                this.Add(actualI2tPowerStage = new TypeI2tBaseT("ActualI2tPowerStage", varFactory));
                this.Add(actualI2tPowerStageVisible = new BoolVar("ActualI2tPowerStageVisible"));

                this.Add(actualI2tMotor = new TypeI2tBaseT("ActualI2tMotor", varFactory));
                this.Add(actualI2tMotorVisible = new BoolVar("ActualI2tMotorVisible"));

                this.Add(manualPositioning = new TypeManualPositioningT("ManualPositioning", varFactory));

                this.Add(optimize = new OptimizeT("Optimize", varFactory));

                this.Add(factorGroupCan = new FactorGroupCanT("FactorGroupCan", varFactory));

                this.Add(motorAndAxisConfiguration = new MotorAndAxisConfigurationT("MotorAndAxisConfiguration", varFactory));
                this.Add(controllerConfiguration = new LongVar("ControllerConfiguration"));
                this.Add(canBusConfiguration = new LongVar("CanBusConfiguration"));
                this.Add(calibrationStatusCode = new LongVar("CalibrationStatusCode"));

                this.Add(traceStatus = new IntVar("TraceStatus"));

                this.Add(state = new StateT("State", varFactory));
                this.Add(eA88OptionCard = new EA88OptionCardT("EA88OptionCard", varFactory));

                // From here on the defaults are adjusted through the fields. The three LongVar
                // values, Initialized, PositionIndex and TraceStatus are only marked for default
                // saving. Every visibility flag additionally gets SaveModes.All.
                this.calibrationStatusCode.DefaultSaveData = true;
                actualVelocityVisible.DefaultSaveData = true;
                actualVelocityVisible.SaveMode = SaveModes.All;
                // The value is given as text for the variable to parse; eight of the ten
                // visibility flags start as true in this way.
                actualVelocityVisible.SetValue("true");
                this.controllerConfiguration.DefaultSaveData = true;
                this.canBusConfiguration.DefaultSaveData = true;
                // The two I2t flags get the same save settings as the other flags but no SetValue
                // call, so they start with the BoolVar default rather than true.
                this.actualI2tPowerStageVisible.DefaultSaveData = true;
                this.actualI2tPowerStageVisible.SaveMode = SaveModes.All;
                this.actualI2tMotorVisible.DefaultSaveData = true;
                this.actualI2tMotorVisible.SaveMode = SaveModes.All;

                this.initialized.DefaultSaveData = true;

                this.actualTemperatureVisible.DefaultSaveData = true;
                this.actualTemperatureVisible.SaveMode = SaveModes.All;
                this.actualTemperatureVisible.SetValue("true");

                this.positionIndexVisible.DefaultSaveData = true;
                this.positionIndexVisible.SaveMode = SaveModes.All;
                this.positionIndexVisible.SetValue("true");

                this.traceStatus.DefaultSaveData = true;

                this.actualMeasuredPositionVisible.DefaultSaveData = true;
                this.actualMeasuredPositionVisible.SaveMode = SaveModes.All;
                this.actualMeasuredPositionVisible.SetValue("true");

                this.positionIndex.DefaultSaveData = true;

                this.targetPositionVisible.DefaultSaveData = true;
                this.targetPositionVisible.SaveMode = SaveModes.All;
                this.targetPositionVisible.SetValue("true");

                this.actualPositionVisible.DefaultSaveData = true;
                this.actualPositionVisible.SaveMode = SaveModes.All;
                this.actualPositionVisible.SetValue("true");

                this.actualMotorCurrentVisible.DefaultSaveData = true;
                this.actualMotorCurrentVisible.SaveMode = SaveModes.All;
                this.actualMotorCurrentVisible.SetValue("true");

                this.actualBusVoltageVisible.DefaultSaveData = true;
                this.actualBusVoltageVisible.SaveMode = SaveModes.All;
                this.actualBusVoltageVisible.SetValue("true");

                // Set last, once all 31 children exist and their defaults have been adjusted.
                this.Fixed = true;
            }

            /// <summary>
            /// Copy constructor: the typed fields are null until SetFields looks every child up in
            /// the copied Members.
            /// </summary>
            public TypeDeviceT(TypeDeviceT source)
                : base(source)
            {
                SetFields();
            }

            /// <summary>
            /// Forwards beginInit and excludeExpressions to the base copy, then rebinds the fields
            /// in the same way as the public copy constructor.
            /// </summary>
            protected TypeDeviceT(TypeDeviceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// Mirrors the 31 Add calls one for one. When a child is added, renamed or retyped in
            /// the constructor, the matching key and cast here must change with it.
            /// </summary>
            private void SetFields()
            {
                this.initialized = (BoolVar)Members["Initialized"];
                this.positionIndex = (IntVar)Members["PositionIndex"];
                this.positionIndexVisible = (BoolVar)Members["PositionIndexVisible"];
                this.actualMotorCurrent = (TypeCurrentUnlimitedT)Members["ActualMotorCurrent"];
                this.actualMotorCurrentVisible = (BoolVar)Members["ActualMotorCurrentVisible"];
                this.actualTemperature = (TypeTemperatureT)Members["ActualTemperature"];
                this.actualTemperatureVisible = (BoolVar)Members["ActualTemperatureVisible"];
                this.actualMeasuredPosition = (TypePositionBaseT)Members["ActualMeasuredPosition"];
                this.actualMeasuredPositionVisible = (BoolVar)Members["ActualMeasuredPositionVisible"];
                this.targetPosition = (TypePositionBaseT)Members["TargetPosition"];
                this.targetPositionVisible = (BoolVar)Members["TargetPositionVisible"];
                this.actualPosition = (TypePositionBaseT)Members["ActualPosition"];
                this.actualPositionVisible = (BoolVar)Members["ActualPositionVisible"];
                this.actualVelocity = (TypeVelocityBaseT)Members["ActualVelocity"];
                this.actualVelocityVisible = (BoolVar)Members["ActualVelocityVisible"];
                this.actualBusVoltage = (TypeVoltageT)Members["ActualBusVoltage"];
                this.actualBusVoltageVisible = (BoolVar)Members["ActualBusVoltageVisible"];
                this.actualI2tPowerStage = (TypeI2tBaseT)Members["ActualI2tPowerStage"];
                this.actualI2tPowerStageVisible = (BoolVar)Members["ActualI2tPowerStageVisible"];
                this.actualI2tMotor = (TypeI2tBaseT)Members["ActualI2tMotor"];
                this.actualI2tMotorVisible = (BoolVar)Members["ActualI2tMotorVisible"];
                this.manualPositioning = (TypeManualPositioningT)Members["ManualPositioning"];
                this.optimize = (OptimizeT)Members["Optimize"];
                this.factorGroupCan = (FactorGroupCanT)Members["FactorGroupCan"];
                this.motorAndAxisConfiguration = (MotorAndAxisConfigurationT)Members["MotorAndAxisConfiguration"];
                this.controllerConfiguration = (LongVar)Members["ControllerConfiguration"];
                this.canBusConfiguration = (LongVar)Members["CanBusConfiguration"];
                this.calibrationStatusCode = (LongVar)Members["CalibrationStatusCode"];
                this.traceStatus = (IntVar)Members["TraceStatus"];
                this.state = (StateT)Members["State"];
                this.eA88OptionCard = (EA88OptionCardT)Members["EA88OptionCard"];
            }

            /// <summary>
            /// Fields follow the same order as the constructor, each reading followed by its
            /// visibility flag, and all of them point at objects held in Members.
            /// </summary>
            private BoolVar initialized;
            private IntVar positionIndex;
            private BoolVar positionIndexVisible;
            private TypeCurrentUnlimitedT actualMotorCurrent;
            private BoolVar actualMotorCurrentVisible;
            private TypeTemperatureT actualTemperature;
            private BoolVar actualTemperatureVisible;
            private TypePositionBaseT actualMeasuredPosition;
            private BoolVar actualMeasuredPositionVisible;
            private TypePositionBaseT targetPosition;
            private BoolVar targetPositionVisible;
            private TypePositionBaseT actualPosition;
            private BoolVar actualPositionVisible;
            private TypeVelocityBaseT actualVelocity;
            private BoolVar actualVelocityVisible;
            private TypeVoltageT actualBusVoltage;
            private BoolVar actualBusVoltageVisible;
            private TypeI2tBaseT actualI2tPowerStage;
            private BoolVar actualI2tPowerStageVisible;
            private TypeI2tBaseT actualI2tMotor;
            private BoolVar actualI2tMotorVisible;
            private TypeManualPositioningT manualPositioning;
            private OptimizeT optimize;
            private FactorGroupCanT factorGroupCan;
            private MotorAndAxisConfigurationT motorAndAxisConfiguration;
            private LongVar controllerConfiguration;
            private LongVar canBusConfiguration;
            private LongVar calibrationStatusCode;
            private IntVar traceStatus;
            private StateT state;
            private EA88OptionCardT eA88OptionCard;

            /// <summary>
            /// Explicit implementations of ITypeDeviceT; none of these children is reachable
            /// through the class type itself.
            /// </summary>
            BoolVar ITypeDeviceT.Initialized { get { return initialized; } }
            IntVar ITypeDeviceT.PositionIndex { get { return positionIndex; } }
            BoolVar ITypeDeviceT.PositionIndexVisible { get { return positionIndexVisible; } }
            TypeCurrentUnlimitedT ITypeDeviceT.ActualMotorCurrent { get { return actualMotorCurrent; } }
            BoolVar ITypeDeviceT.ActualMotorCurrentVisible { get { return actualMotorCurrentVisible; } }
            TypeTemperatureT ITypeDeviceT.ActualTemperature { get { return actualTemperature; } }
            BoolVar ITypeDeviceT.ActualTemperatureVisible { get { return actualTemperatureVisible; } }
            TypePositionBaseT ITypeDeviceT.ActualMeasuredPosition { get { return actualMeasuredPosition; } }
            BoolVar ITypeDeviceT.ActualMeasuredPositionVisible { get { return actualMeasuredPositionVisible; } }
            TypePositionBaseT ITypeDeviceT.TargetPosition { get { return targetPosition; } }
            BoolVar ITypeDeviceT.TargetPositionVisible { get { return targetPositionVisible; } }
            TypePositionBaseT ITypeDeviceT.ActualPosition { get { return actualPosition; } }
            BoolVar ITypeDeviceT.ActualPositionVisible { get { return actualPositionVisible; } }
            TypeVelocityBaseT ITypeDeviceT.ActualVelocity { get { return actualVelocity; } }
            BoolVar ITypeDeviceT.ActualVelocityVisible { get { return actualVelocityVisible; } }
            TypeVoltageT ITypeDeviceT.ActualBusVoltage { get { return actualBusVoltage; } }
            BoolVar ITypeDeviceT.ActualBusVoltageVisible { get { return actualBusVoltageVisible; } }
            TypeI2tBaseT ITypeDeviceT.ActualI2tPowerStage { get { return actualI2tPowerStage; } }
            BoolVar ITypeDeviceT.ActualI2tPowerStageVisible { get { return actualI2tPowerStageVisible; } }
            TypeI2tBaseT ITypeDeviceT.ActualI2tMotor { get { return actualI2tMotor; } }
            BoolVar ITypeDeviceT.ActualI2tMotorVisible { get { return actualI2tMotorVisible; } }
            /// <summary>
            /// Nested records are returned through their interfaces. Optimize, FactorGroupCan,
            /// MotorAndAxisConfiguration and State use interface names qualified with TypeDeviceT,
            /// while ManualPositioning and EA88OptionCard use unqualified ones.
            /// </summary>
            ITypeManualPositioningT ITypeDeviceT.ManualPositioning { get { return manualPositioning; } }
            TypeDeviceT.IOptimizeT ITypeDeviceT.Optimize { get { return optimize; } }
            TypeDeviceT.IFactorGroupCanT ITypeDeviceT.FactorGroupCan { get { return factorGroupCan; } }
            TypeDeviceT.IMotorAndAxisConfigurationT ITypeDeviceT.MotorAndAxisConfiguration { get { return motorAndAxisConfiguration; } }
            LongVar ITypeDeviceT.ControllerConfiguration { get { return controllerConfiguration; } }
            LongVar ITypeDeviceT.CanBusConfiguration { get { return canBusConfiguration; } }
            LongVar ITypeDeviceT.CalibrationStatusCode { get { return calibrationStatusCode; } }
            IntVar ITypeDeviceT.TraceStatus { get { return traceStatus; } }
            TypeDeviceT.IStateT ITypeDeviceT.State { get { return state; } }
            IEA88OptionCardT ITypeDeviceT.EA88OptionCard { get { return eA88OptionCard; } }

            /// <summary>
            /// Returns this same instance as TypeDeviceT for callers that hold only the interface.
            /// </summary>
            TypeDeviceT ITypeDeviceT.GetVar() { return this; }

            public partial class EA88OptionCardT : GenBaseComplexVar, IEA88OptionCardT
            {
                private IntVar digitalInputs;
                private IntVar digitalOutputs;
            }
        }
    }
}
