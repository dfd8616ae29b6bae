using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    public static partial class Constants
    {
        /// <summary>
        /// The enumerations of the parameter library. Their values are those of the variables' enumerations
        /// (CMMPASVarsT), so a value read from a variable is cast to them.
        /// </summary>
        public static class Enums
        {
            public enum AxisHomingDestination
            {
                LimitSwitch = 0,
                Block = 1,
                ActualPosition = 2,
                LimitSwitchWithZeroPulse = 3,
                BlockWithZeroPulse = 4,
                ZeroPulse = 5,
                ReferenceSwitch = 6,
            }

            public enum AxisHomingExtras
            {
                SearchEnd = 0,
                Normal = 1,
            }

            public enum MasterType
            {
                Virtual = 0,
                Physical = 1,
                Master0 = 2,
            }

            // The values are chosen here: no file names them.
            public enum RotatingAxisMode
            {
                Inactive = 0,
                Active = 1,
                Shortest = 2,
                Positive = 3,
                Negative = 4,
                PositionSet = 5,
            }

            public enum UserDefinedMotorEncoder
            {
                Resolver = 0,
                Analog = 1,
                Digital = 2,
                SerialInterfaceEndat21 = 3,
                SerialInterfaceEndat22 = 4,
                SerialInterfaceHiperface = 5,
                // the value is chosen here (the variable's invalid entry): no file names it
                Undefined = 6,
            }

            public enum EncoderPowerSupply
            {
                Entry5V = 0,
                Entry12V = 1,
            }

            public enum TemperatureMonitoringType
            {
                Inactive = 0,
                DigitalX6 = 1,
                AnalogueX2AX2B = 2,
            }

            public enum TemperatureMonitoringDigitalSensorType
            {
                Open = 0,
                Closed = 1,
            }

            public enum TemperatureMonitoringAnalogueSensorType
            {
                KTY81822xx = 0,
                KTY81821xx = 1,
                KTY831xx = 2,
                KTY841xx = 3,
                UserDefined2Values = 4,
            }
        }

        /// <summary>
        /// The types of the parameter library: handles of the variables by their full names, read and written through a
        /// service provider's global variables.
        /// </summary>
        public static class Types
        {
            public class BaseType
            {
                private readonly BaseType parent;
                private readonly string name;

                public BaseType(BaseType parent, string name)
                {
                    this.parent = parent;
                    this.name = name;
                }

                public BaseType Parent
                {
                    get { return parent; }
                }

                public string Name
                {
                    get { return name; }
                }

                /// <summary>The full name of the variable (path from the root variable).</summary>
                public string Fullname
                {
                    get { return parent != null ? parent.Fullname + "." + name : name; }
                }

                public bool IsValid(IEditorServiceProvider serviceProvider)
                {
                    return IsValid(serviceProvider.GlobalVariables);
                }

                public bool IsValid(VariableCollection variableCollection)
                {
                    return variableCollection[Fullname].Valid;
                }

                public override string ToString()
                {
                    return Fullname;
                }
            }

            public class ComplexType : BaseType
            {
                public ComplexType(BaseType parent, string name) : base(parent, name) { }

                public ComplexVar GetVariable(IEditorServiceProvider serviceProvider)
                {
                    return (ComplexVar)serviceProvider.GlobalVariables[Fullname];
                }
            }

            public class SimpleType : BaseType
            {
                public SimpleType(BaseType parent, string name) : base(parent, name) { }

                public SimpleVar GetVariable(IEditorServiceProvider serviceProvider)
                {
                    return (SimpleVar)serviceProvider.GlobalVariables[Fullname];
                }
            }

            public class SimpleTypeBool : SimpleType
            {
                public SimpleTypeBool(BaseType parent, string name) : base(parent, name) { }

                public bool GetValue(IEditorServiceProvider serviceProvider)
                {
                    return serviceProvider.GlobalVariables[Fullname].Value.BoolValue;
                }

                public void SetValue(IEditorServiceProvider serviceProvider, bool value)
                {
                    serviceProvider.GlobalVariables[Fullname].Value = value;
                }
            }

            public class SimpleTypeInt : SimpleType
            {
                public SimpleTypeInt(BaseType parent, string name) : base(parent, name) { }

                public int GetValue(IEditorServiceProvider serviceProvider)
                {
                    return serviceProvider.GlobalVariables[Fullname].Value.IntValue;
                }

                public void SetValue(IEditorServiceProvider serviceProvider, int value)
                {
                    serviceProvider.GlobalVariables[Fullname].Value = value;
                }
            }

            public class SimpleTypeDouble : SimpleType
            {
                public SimpleTypeDouble(BaseType parent, string name) : base(parent, name) { }

                public double GetValue(IEditorServiceProvider serviceProvider)
                {
                    return serviceProvider.GlobalVariables[Fullname].Value.DoubleValue;
                }

                public void SetValue(IEditorServiceProvider serviceProvider, double value)
                {
                    serviceProvider.GlobalVariables[Fullname].Value = value;
                }
            }

            public class SimpleTypeString : SimpleType
            {
                public SimpleTypeString(BaseType parent, string name) : base(parent, name) { }

                public string GetValue(IEditorServiceProvider serviceProvider)
                {
                    return serviceProvider.GlobalVariables[Fullname].Value.StringValue;
                }

                public void SetValue(IEditorServiceProvider serviceProvider, string value)
                {
                    serviceProvider.GlobalVariables[Fullname].Value = value;
                }
            }

            /// <summary>A variable of an enumeration of the library (its value the enumeration's value).</summary>
            public class SimpleTypeEnum<TEnum> : SimpleType where TEnum : struct
            {
                public SimpleTypeEnum(BaseType parent, string name) : base(parent, name) { }

                public TEnum GetValue(IEditorServiceProvider serviceProvider)
                {
                    return (TEnum)Enum.ToObject(typeof(TEnum), serviceProvider.GlobalVariables[Fullname].Value.IntValue);
                }

                public void SetValue(IEditorServiceProvider serviceProvider, TEnum value)
                {
                    serviceProvider.GlobalVariables[Fullname].Value = Convert.ToInt32(value);
                }
            }

            /// <summary>A value shown in its display unit (member DisplayValue).</summary>
            public class TypeDisplayValue : ComplexType
            {
                public readonly SimpleTypeDouble DisplayValue;

                public TypeDisplayValue(BaseType parent, string name) : base(parent, name)
                {
                    DisplayValue = new SimpleTypeDouble(this, "DisplayValue");
                }
            }

            /// <summary>A user-defined motor: its parameters.</summary>
            public class TypeUserDefinedMotor : ComplexType
            {
                public readonly TypeUserDefinedMotorParameters Parameters;

                public TypeUserDefinedMotor(BaseType parent, string name) : base(parent, name)
                {
                    Parameters = new TypeUserDefinedMotorParameters(this, "Parameters");
                }

                /// <summary>Takes the values of another user-defined motor.</summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeUserDefinedMotor source)
                {
                    serviceProvider.GlobalVariables[Fullname].GetValueFrom(serviceProvider.GlobalVariables[source.Fullname]);
                }
            }

            public class TypeUserDefinedMotorParameters : ComplexType
            {
                public readonly SimpleTypeString MotorName;
                public readonly SimpleTypeBool Brake;
                public readonly SimpleTypeInt NominalVoltage;
                public readonly TypeDisplayValue RotorMomentOfInertia;
                public readonly TypeDisplayValue MotorInductance;
                public readonly TypeDisplayValue MotorResistance;
                public readonly TypeDisplayValue TorqueConstant;
                public readonly TypeDisplayValue SpeedLimit;
                public readonly TypeDisplayValue RatedCurrentTemp;
                public readonly TypeDisplayValue MaximumCurrent;
                public readonly TypeDisplayValue MaximumTorque;
                public readonly SimpleTypeInt PolePairs;
                public readonly SimpleTypeEnum<Enums.UserDefinedMotorEncoder> EncoderType;
                public readonly SimpleTypeInt EncoderLineCount;
                public readonly SimpleTypeEnum<Enums.EncoderPowerSupply> EncoderPowerSupply;
                public readonly SimpleTypeBool EncoderOptionABTrackOrZ0Track;
                public readonly SimpleTypeBool EncoderOptionZeroTrackOrReferencePulse;
                public readonly SimpleTypeBool EncoderOptionHallSignalOrZ1Track;
                public readonly SimpleTypeBool EncoderOptionYaskawaInterface;
                public readonly SimpleTypeString Input;
                public readonly SimpleTypeEnum<Enums.TemperatureMonitoringType> TemperatureMonitoringType;
                public readonly SimpleTypeEnum<Enums.TemperatureMonitoringDigitalSensorType> TemperatureMonitoringDigitalSensorType;
                public readonly SimpleTypeEnum<Enums.TemperatureMonitoringAnalogueSensorType> TemperatureMonitoringAnalogueSensorType;
                public readonly SimpleTypeBool TemperatureMonitoringAnalogueWarningActive;
                public readonly TypeDisplayValue TemperatureMonitoringAnalogueWarningValue;
                public readonly TypeDisplayValue TemperatureMonitoringAnalogueOverTemperatureValue;
                public readonly SimpleTypeBool TemperatureMonitoringAnalogueShortCircuitMonitoringActive;
                public readonly TypeDisplayValue TemperatureMonitoringAnalogueShortCircuitMonitoringValue;
                public readonly SimpleTypeBool TemperatureMonitoringAnalogueWireBreakageMonitoringActive;
                public readonly TypeDisplayValue TemperatureMonitoringAnalogueWireBreakageMonitoringValue;
                public readonly TypeDisplayValue TemperatureMonitoringAnalogueResistance25;
                public readonly TypeDisplayValue TemperatureMonitoringAnalogueResistance100;

                public TypeUserDefinedMotorParameters(BaseType parent, string name) : base(parent, name)
                {
                    MotorName = new SimpleTypeString(this, "MotorName");
                    Brake = new SimpleTypeBool(this, "Brake");
                    NominalVoltage = new SimpleTypeInt(this, "NominalVoltage");
                    RotorMomentOfInertia = new TypeDisplayValue(this, "RotorMomentOfInertia");
                    MotorInductance = new TypeDisplayValue(this, "MotorInductance");
                    MotorResistance = new TypeDisplayValue(this, "MotorResistance");
                    TorqueConstant = new TypeDisplayValue(this, "TorqueConstant");
                    SpeedLimit = new TypeDisplayValue(this, "SpeedLimit");
                    RatedCurrentTemp = new TypeDisplayValue(this, "RatedCurrentTemp");
                    MaximumCurrent = new TypeDisplayValue(this, "MaximumCurrent");
                    MaximumTorque = new TypeDisplayValue(this, "MaximumTorque");
                    PolePairs = new SimpleTypeInt(this, "PolePairs");
                    EncoderType = new SimpleTypeEnum<Enums.UserDefinedMotorEncoder>(this, "EncoderType");
                    EncoderLineCount = new SimpleTypeInt(this, "EncoderLineCount");
                    EncoderPowerSupply = new SimpleTypeEnum<Enums.EncoderPowerSupply>(this, "EncoderPowerSupply");
                    EncoderOptionABTrackOrZ0Track = new SimpleTypeBool(this, "EncoderOptionABTrackOrZ0Track");
                    EncoderOptionZeroTrackOrReferencePulse = new SimpleTypeBool(this, "EncoderOptionZeroTrackOrReferencePulse");
                    EncoderOptionHallSignalOrZ1Track = new SimpleTypeBool(this, "EncoderOptionHallSignalOrZ1Track");
                    EncoderOptionYaskawaInterface = new SimpleTypeBool(this, "EncoderOptionYaskawaInterface");
                    Input = new SimpleTypeString(this, "Input");
                    TemperatureMonitoringType = new SimpleTypeEnum<Enums.TemperatureMonitoringType>(this, "TemperatureMonitoringType");
                    TemperatureMonitoringDigitalSensorType = new SimpleTypeEnum<Enums.TemperatureMonitoringDigitalSensorType>(this, "TemperatureMonitoringDigitalSensorType");
                    TemperatureMonitoringAnalogueSensorType = new SimpleTypeEnum<Enums.TemperatureMonitoringAnalogueSensorType>(this, "TemperatureMonitoringAnalogueSensorType");
                    TemperatureMonitoringAnalogueWarningActive = new SimpleTypeBool(this, "TemperatureMonitoringAnalogueWarningActive");
                    TemperatureMonitoringAnalogueWarningValue = new TypeDisplayValue(this, "TemperatureMonitoringAnalogueWarningValue");
                    TemperatureMonitoringAnalogueOverTemperatureValue = new TypeDisplayValue(this, "TemperatureMonitoringAnalogueOverTemperatureValue");
                    TemperatureMonitoringAnalogueShortCircuitMonitoringActive = new SimpleTypeBool(this, "TemperatureMonitoringAnalogueShortCircuitMonitoringActive");
                    TemperatureMonitoringAnalogueShortCircuitMonitoringValue = new TypeDisplayValue(this, "TemperatureMonitoringAnalogueShortCircuitMonitoringValue");
                    TemperatureMonitoringAnalogueWireBreakageMonitoringActive = new SimpleTypeBool(this, "TemperatureMonitoringAnalogueWireBreakageMonitoringActive");
                    TemperatureMonitoringAnalogueWireBreakageMonitoringValue = new TypeDisplayValue(this, "TemperatureMonitoringAnalogueWireBreakageMonitoringValue");
                    TemperatureMonitoringAnalogueResistance25 = new TypeDisplayValue(this, "TemperatureMonitoringAnalogueResistance25");
                    TemperatureMonitoringAnalogueResistance100 = new TypeDisplayValue(this, "TemperatureMonitoringAnalogueResistance100");
                }
            }
        }

        /// <summary>The parameter paths of the library (the variables of CMMPASVarsT by their full names).</summary>
        public static class Params
        {
            public static readonly InnerTypeRuntime Runtime = new InnerTypeRuntime(null, "Runtime");
            public static readonly InnerTypeCmmpAs CmmpAs = new InnerTypeCmmpAs(null, "CmmpAs");
            public static readonly InnerTypeCamMotionPlanData CamMotionPlanData = new InnerTypeCamMotionPlanData(null, "CamMotionPlanData");

            public class InnerTypeRuntime : Types.ComplexType
            {
                public readonly InnerTypePlugin Plugin;

                public InnerTypeRuntime(Types.BaseType parent, string name) : base(parent, name)
                {
                    Plugin = new InnerTypePlugin(this, "Plugin");
                }

                public class InnerTypePlugin : Types.ComplexType
                {
                    public readonly InnerTypeConfiguration Configuration;

                    public InnerTypePlugin(Types.BaseType parent, string name) : base(parent, name)
                    {
                        Configuration = new InnerTypeConfiguration(this, "Configuration");
                    }

                    public class InnerTypeConfiguration : Types.ComplexType
                    {
                        public readonly Types.TypeUserDefinedMotor UserDefinedMotor;
                        public readonly InnerTypeSystemOfMeasurement SystemOfMeasurement;

                        public InnerTypeConfiguration(Types.BaseType parent, string name) : base(parent, name)
                        {
                            UserDefinedMotor = new Types.TypeUserDefinedMotor(this, "UserDefinedMotor");
                            SystemOfMeasurement = new InnerTypeSystemOfMeasurement(this, "SystemOfMeasurement");
                        }

                        public class InnerTypeSystemOfMeasurement : Types.ComplexType
                        {
                            public readonly Types.SimpleTypeInt UserDefinedMotorTorqueIndex;
                            public readonly Types.SimpleTypeInt UserDefinedMotorSpeedIndex;
                            public readonly Types.SimpleTypeInt UserDefinedMotorRotorMomentOfInertiaIndex;

                            public InnerTypeSystemOfMeasurement(Types.BaseType parent, string name) : base(parent, name)
                            {
                                UserDefinedMotorTorqueIndex = new Types.SimpleTypeInt(this, "UserDefinedMotorTorqueIndex");
                                UserDefinedMotorSpeedIndex = new Types.SimpleTypeInt(this, "UserDefinedMotorSpeedIndex");
                                UserDefinedMotorRotorMomentOfInertiaIndex = new Types.SimpleTypeInt(this, "UserDefinedMotorRotorMomentOfInertiaIndex");
                            }
                        }
                    }
                }
            }

            public class InnerTypeCmmpAs : Types.ComplexType
            {
                public readonly InnerTypeConfiguration Configuration;
                public readonly InnerTypeMotor Motor;
                public readonly InnerTypeController Controller;
                public readonly InnerTypeAxis Axis;
                public readonly InnerTypeApplicationData ApplicationData;

                public InnerTypeCmmpAs(Types.BaseType parent, string name) : base(parent, name)
                {
                    Configuration = new InnerTypeConfiguration(this, "Configuration");
                    Motor = new InnerTypeMotor(this, "Motor");
                    Controller = new InnerTypeController(this, "Controller");
                    Axis = new InnerTypeAxis(this, "Axis");
                    ApplicationData = new InnerTypeApplicationData(this, "ApplicationData");
                }

                public class InnerTypeConfiguration : Types.ComplexType
                {
                    public readonly Types.TypeUserDefinedMotor UserDefinedMotor;
                    public readonly Types.SimpleTypeBool BrakeInstalled;

                    public InnerTypeConfiguration(Types.BaseType parent, string name) : base(parent, name)
                    {
                        UserDefinedMotor = new Types.TypeUserDefinedMotor(this, "UserDefinedMotor");
                        BrakeInstalled = new Types.SimpleTypeBool(this, "BrakeInstalled");
                    }
                }

                public class InnerTypeMotor : Types.ComplexType
                {
                    public readonly InnerTypeCurrent Current;
                    public readonly InnerTypeData Data;

                    public InnerTypeMotor(Types.BaseType parent, string name) : base(parent, name)
                    {
                        Current = new InnerTypeCurrent(this, "Current");
                        Data = new InnerTypeData(this, "Data");
                    }

                    public class InnerTypeCurrent : Types.ComplexType
                    {
                        public readonly Types.TypeDisplayValue MaximumCurrent;
                        public readonly Types.TypeDisplayValue RatedCurrent;

                        public InnerTypeCurrent(Types.BaseType parent, string name) : base(parent, name)
                        {
                            MaximumCurrent = new Types.TypeDisplayValue(this, "MaximumCurrent");
                            RatedCurrent = new Types.TypeDisplayValue(this, "RatedCurrent");
                        }
                    }

                    public class InnerTypeData : Types.ComplexType
                    {
                        public readonly Types.TypeDisplayValue TorqueConstant;
                        public readonly Types.SimpleTypeInt PolePairs;

                        public InnerTypeData(Types.BaseType parent, string name) : base(parent, name)
                        {
                            TorqueConstant = new Types.TypeDisplayValue(this, "TorqueConstant");
                            PolePairs = new Types.SimpleTypeInt(this, "PolePairs");
                        }
                    }
                }

                public class InnerTypeController : Types.ComplexType
                {
                    public readonly InnerTypeIOConfiguration IOConfiguration;
                    public readonly InnerTypeDirectMode DirectMode;

                    public InnerTypeController(Types.BaseType parent, string name) : base(parent, name)
                    {
                        IOConfiguration = new InnerTypeIOConfiguration(this, "IOConfiguration");
                        DirectMode = new InnerTypeDirectMode(this, "DirectMode");
                    }

                    public class InnerTypeIOConfiguration : Types.ComplexType
                    {
                        public readonly InnerTypeDigitalInputs DigitalInputs;

                        public InnerTypeIOConfiguration(Types.BaseType parent, string name) : base(parent, name)
                        {
                            DigitalInputs = new InnerTypeDigitalInputs(this, "DigitalInputs");
                        }

                        public class InnerTypeDigitalInputs : Types.ComplexType
                        {
                            public readonly InnerTypeJogMode JogMode;

                            public InnerTypeDigitalInputs(Types.BaseType parent, string name) : base(parent, name)
                            {
                                JogMode = new InnerTypeJogMode(this, "JogMode");
                            }

                            public class InnerTypeJogMode : Types.ComplexType
                            {
                                public readonly Types.SimpleTypeInt Positive;
                                public readonly Types.SimpleTypeInt Negative;

                                public InnerTypeJogMode(Types.BaseType parent, string name) : base(parent, name)
                                {
                                    Positive = new Types.SimpleTypeInt(this, "Positive");
                                    Negative = new Types.SimpleTypeInt(this, "Negative");
                                }
                            }
                        }
                    }

                    public class InnerTypeDirectMode : Types.ComplexType
                    {
                        public readonly InnerTypePosition Position;
                        public readonly InnerTypeTorque Torque;

                        public InnerTypeDirectMode(Types.BaseType parent, string name) : base(parent, name)
                        {
                            Position = new InnerTypePosition(this, "Position");
                            Torque = new InnerTypeTorque(this, "Torque");
                        }

                        public class InnerTypePosition : Types.ComplexType
                        {
                            public readonly Types.TypeDisplayValue Velocity;
                            public readonly Types.TypeDisplayValue Acceleration;
                            public readonly Types.TypeDisplayValue Deceleration;
                            public readonly Types.TypeDisplayValue Smoothing;

                            public InnerTypePosition(Types.BaseType parent, string name) : base(parent, name)
                            {
                                Velocity = new Types.TypeDisplayValue(this, "Velocity");
                                Acceleration = new Types.TypeDisplayValue(this, "Acceleration");
                                Deceleration = new Types.TypeDisplayValue(this, "Deceleration");
                                Smoothing = new Types.TypeDisplayValue(this, "Smoothing");
                            }
                        }

                        public class InnerTypeTorque : Types.ComplexType
                        {
                            public readonly Types.TypeDisplayValue TargetWindow;
                            public readonly Types.TypeDisplayValue QuietTime;

                            public InnerTypeTorque(Types.BaseType parent, string name) : base(parent, name)
                            {
                                TargetWindow = new Types.TypeDisplayValue(this, "TargetWindow");
                                QuietTime = new Types.TypeDisplayValue(this, "QuietTime");
                            }
                        }
                    }
                }

                public class InnerTypeAxis : Types.ComplexType
                {
                    public readonly InnerTypeHoming Homing;

                    public InnerTypeAxis(Types.BaseType parent, string name) : base(parent, name)
                    {
                        Homing = new InnerTypeHoming(this, "Homing");
                    }

                    public class InnerTypeHoming : Types.ComplexType
                    {
                        public readonly InnerTypeMethod Method;

                        public InnerTypeHoming(Types.BaseType parent, string name) : base(parent, name)
                        {
                            Method = new InnerTypeMethod(this, "Method");
                        }

                        public class InnerTypeMethod : Types.ComplexType
                        {
                            public readonly Types.SimpleTypeEnum<Enums.AxisHomingDestination> Destination;
                            public readonly Types.SimpleTypeBool ZeroPulse;

                            public InnerTypeMethod(Types.BaseType parent, string name) : base(parent, name)
                            {
                                Destination = new Types.SimpleTypeEnum<Enums.AxisHomingDestination>(this, "Destination");
                                ZeroPulse = new Types.SimpleTypeBool(this, "ZeroPulse");
                            }
                        }
                    }
                }

                public class InnerTypeApplicationData : Types.ComplexType
                {
                    public readonly InnerTypeMessages Messages;

                    public InnerTypeApplicationData(Types.BaseType parent, string name) : base(parent, name)
                    {
                        Messages = new InnerTypeMessages(this, "Messages");
                    }

                    public class InnerTypeMessages : Types.ComplexType
                    {
                        public readonly InnerTypeMotorVelocity MotorVelocity;
                        public readonly InnerTypeDriveIsMoving DriveIsMoving;

                        public InnerTypeMessages(Types.BaseType parent, string name) : base(parent, name)
                        {
                            MotorVelocity = new InnerTypeMotorVelocity(this, "MotorVelocity");
                            DriveIsMoving = new InnerTypeDriveIsMoving(this, "DriveIsMoving");
                        }

                        public class InnerTypeMotorVelocity : Types.ComplexType
                        {
                            public readonly Types.TypeDisplayValue ResponseDelay;
                            public readonly Types.TypeDisplayValue MessageWindow;

                            public InnerTypeMotorVelocity(Types.BaseType parent, string name) : base(parent, name)
                            {
                                ResponseDelay = new Types.TypeDisplayValue(this, "ResponseDelay");
                                MessageWindow = new Types.TypeDisplayValue(this, "MessageWindow");
                            }
                        }

                        public class InnerTypeDriveIsMoving : Types.ComplexType
                        {
                            public readonly Types.TypeDisplayValue TargetWindow;
                            public readonly Types.TypeDisplayValue QuietTime;

                            public InnerTypeDriveIsMoving(Types.BaseType parent, string name) : base(parent, name)
                            {
                                TargetWindow = new Types.TypeDisplayValue(this, "TargetWindow");
                                QuietTime = new Types.TypeDisplayValue(this, "QuietTime");
                            }
                        }
                    }
                }
            }

            public class InnerTypeCamMotionPlanData : Types.ComplexType
            {
                public readonly InnerTypeMasterSettings MasterSettings;

                public InnerTypeCamMotionPlanData(Types.BaseType parent, string name) : base(parent, name)
                {
                    MasterSettings = new InnerTypeMasterSettings(this, "MasterSettings");
                }

                public class InnerTypeMasterSettings : Types.ComplexType
                {
                    public readonly Types.SimpleTypeEnum<Enums.MasterType> Type;
                    public readonly Types.SimpleTypeEnum<Enums.RotatingAxisMode> RotatingAxisMode;

                    public InnerTypeMasterSettings(Types.BaseType parent, string name) : base(parent, name)
                    {
                        Type = new Types.SimpleTypeEnum<Enums.MasterType>(this, "Type");
                        RotatingAxisMode = new Types.SimpleTypeEnum<Enums.RotatingAxisMode>(this, "RotatingAxisMode");
                    }
                }
            }
        }
    }
}
