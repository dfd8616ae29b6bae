using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {
        /// <summary>
        /// The name strings given to the children must match the cases in OnVariableAdded.
        /// Otherwise the typed fields stay null.
        /// </summary>
        public CMXRC2VarsT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            // Adding a child raises OnVariableAdded, which stores it in the matching typed field.
            List.Add(new CmxrT("Cmxr", varFactory));
            List.Add(new DirectoriesT("Directories", varFactory));
            List.Add(new InterfaceSettingsT("InterfaceSettings", varFactory));
            List.Add(new SmbSettingsT("SmbSettings", varFactory));
            List.Add(new RuntimeT("Runtime", varFactory));
        }

        /// <summary>
        /// This constructor never sets the typed fields itself. They are set only when
        /// OnVariableAdded sees a child with a matching name.
        /// </summary>
        public CMXRC2VarsT(VariableCollection vars)
            : base(vars)
        {
        }

        #region ICMXRC2VarsT Members

        /// <summary>
        /// Returns null if no child named "Cmxr" is present or it has been removed.
        /// </summary>
        ICmxrT ICMXRC2VarsT.Cmxr
        {
            get { return cmxr; }
        }

        IDirectoriesT ICMXRC2VarsT.Directories
        {
            get { return directories; }
        }

        IInterfaceSettingsT ICMXRC2VarsT.InterfaceSettings
        {
            get { return interfaceSettings; }
        }

        ISmbSettingsT ICMXRC2VarsT.SmbSettings
        {
            get { return smbSettings; }
        }

        IRuntimeT ICMXRC2VarsT.Runtime
        {
            get { return runtime; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Binds children by name. A child with a known name but another type makes the cast throw
        /// InvalidCastException. Unknown names are ignored.
        /// </summary>
        protected override void OnVariableAdded(Variable var, int index)
        {
            // The base handler runs first, so the collection is updated before the field is set.
            base.OnVariableAdded(var, index);

            switch (var.Name)
            {
                case "Cmxr":
                    cmxr = (CmxrT)var;
                    break;
                case "Directories":
                    directories = (DirectoriesT)var;
                    break;
                case "InterfaceSettings":
                    interfaceSettings = (InterfaceSettingsT)var;
                    break;
                case "SmbSettings":
                    smbSettings = (SmbSettingsT)var;
                    break;
                case "Runtime":
                    runtime = (RuntimeT)var;
                    break;
            }
        }

        /// <summary>
        /// Clears only the field whose name matches. Removing an unknown name leaves every field as
        /// it is.
        /// </summary>
        protected override void OnVariableRemoved(Variable var, int index)
        {
            base.OnVariableRemoved(var, index);

            switch (var.Name)
            {
                case "Cmxr":
                    cmxr = null;
                    break;
                case "Directories":
                    directories = null;
                    break;
                case "InterfaceSettings":
                    interfaceSettings = null;
                    break;
                case "SmbSettings":
                    smbSettings = null;
                    break;
                case "Runtime":
                    runtime = null;
                    break;
            }
        }

        /// <summary>
        /// A full clear raises no per-item removal here, so every typed field is reset together.
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();

            cmxr = null;
            directories = null;
            interfaceSettings = null;
            smbSettings = null;
            runtime = null;
        }

        #endregion

        #region Private Variables



        private CmxrT cmxr;


        private DirectoriesT directories;


        private InterfaceSettingsT interfaceSettings;


        private SmbSettingsT smbSettings;


        private RuntimeT runtime;

        #endregion

        /// <summary>
        /// Returns this same instance, not a copy.
        /// </summary>
        CMXRC2VarsT ICMXRC2VarsT.GetVariables()
        {
            return this;
        }

        #region Nested Types

#if false // older copies of enums that CMXRC2VarsT.AnalogAxisEncoderEnumsAndInterfaces.cs/.LanguageCardKinematicEnumsAndInterfaces.cs hold with the member names the callers use
        public enum OperatingModeEnum : int
        {
            Operating_OperatingMode_Io = 1
        }

        public enum ControllerTypeEnum : int
        {
            CMMS_AS = 1,
            CMMS_ST = 2
        }

        public enum ControllerVariantEnum : int
        {
            Unknown = 0,
            CP250 = 81453,
            CP252 = 86696
        }

        public enum CANBaudrateEnum : int
        {
            Baudrate125 = 125,
            Baudrate250 = 250,
            Baudrate500 = 500,
            Baudrate1000 = 1000
        }
#endif

        /// <summary>
        /// The stored int may be any value in the list, including 0, which OperatingModeEnum does
        /// not name. Use IntValue when the raw number matters.
        /// </summary>
        public class TypeOperatingModeT : IntVar
        {
            public TypeOperatingModeT(string name, VariantFactory varFactory)
                : 
                base(name)
            {
                DefaultSaveData = true;

                {
                    // The argument false is passed as given. The name strings are the display and
                    // persistence keys.
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("OperatingMode_Profibus", 0);
                        _enum.Add("OperatingMode_Io", 1);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeOperatingModeT(TypeOperatingModeT source)
                :
                base(source)
            {
            }

            protected TypeOperatingModeT(TypeOperatingModeT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// The cast never checks the value. An int with no matching member comes back as an
            /// unnamed enum value.
            /// </summary>
            public OperatingModeEnum Value
            {
                get
                {
                    return (OperatingModeEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// The list offers 0 as "CMMP-AS", but ControllerTypeEnum has no member for 0.
        /// </summary>
        public class TypeControllerTypeT : IntVar
        {
            public TypeControllerTypeT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        // The display names use hyphens, while the enum members use underscores.
                        // Only the numbers tie the two together.
                        _enum.Add("CMMP-AS", 0);
                        _enum.Add("CMMS-AS", 1);
                        _enum.Add("CMMS-ST", 2);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeControllerTypeT(TypeControllerTypeT source)
                :
                base(source)
            {
            }

            protected TypeControllerTypeT(TypeControllerTypeT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public ControllerTypeEnum Value
            {
                get
                {
                    return (ControllerTypeEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// The large numbers are fixed identifiers. They must stay equal to the
        /// ControllerVariantEnum members.
        /// </summary>
        public class TypeControllerVariantT : IntVar
        {
            public TypeControllerVariantT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Unknown", 0);
                        _enum.Add("CP250", 81453);
                        _enum.Add("CP252", 86696);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeControllerVariantT(TypeControllerVariantT source)
                :
                base(source)
            {
            }

            protected TypeControllerVariantT(TypeControllerVariantT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public ControllerVariantEnum Value
            {
                get
                {
                    return (ControllerVariantEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeCANBaudrateT : IntVar
        {
            public TypeCANBaudrateT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Baudrate125", 125);
                        _enum.Add("Baudrate250", 250);
                        _enum.Add("Baudrate500", 500);
                        _enum.Add("Baudrate1000", 1000);
                    }
                    EnumEntries = _enum;
                }

                // The default is given in hex: 0x03E8 = 1000, which selects Baudrate1000.
                SetValue("0x03E8");
            }

            public TypeCANBaudrateT(TypeCANBaudrateT source)
                :
                base(source)
            {
            }

            protected TypeCANBaudrateT(TypeCANBaudrateT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public CANBaudrateEnum Value
            {
                get
                {
                    return (CANBaudrateEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Holds one Min/Max/Value triple. The validator added in DoInit keeps Value inside the
        /// closed range [Min, Max].
        /// </summary>
        public class TypeHandlingLimitsEntryT : GenBaseComplexVar, ITypeHandlingLimitsEntryT
        {
            private DoubleVar min;
            private DoubleVar max;
            private DoubleVar value;

            public TypeHandlingLimitsEntryT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    // The member names "Min", "Max" and "Value" are looked up by SetFields and
                    // used in the validator expression. All three must stay in step.
                    min = new DoubleVar("Min");
                    Add(min);
                    max = new DoubleVar("Max");
                    Add(max);
                    value = new DoubleVar("Value");
                    Add(value);
                }

                {
                    value.DefaultSaveData = true;
                    max.DefaultSaveData = true;
                    min.DefaultSaveData = true;
                }
                // Set after all members are added. Members are never added after this point.
                Fixed = true;
            }

            /// <summary>
            /// The base copy rebuilds the members. SetFields then rebinds the private fields to the
            /// copies instead of the source's members.
            /// </summary>
            public TypeHandlingLimitsEntryT(TypeHandlingLimitsEntryT source)
                :
                base(source)
            {
                SetFields();
            }

            protected TypeHandlingLimitsEntryT(TypeHandlingLimitsEntryT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// The validator is added here, not in the constructor, because it needs the calculator
            /// factory.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                {
                    // Both bounds are inclusive. With Min 0 and Max 100, a Value of 100 passes and
                    // 100.1 fails with ValidationMessage_IncorrectValue.
                    this.value.AddValidator(new Validator("{this} >= {Min} & {this} <= {Max}",
                                                          "ValidationMessage_IncorrectValue", null, true, calcFactory));
                }
            }

            /// <summary>
            /// Casts by name. A missing member or a member of another type throws.
            /// </summary>
            private void SetFields()
            {
                {
                    min = (DoubleVar)Members["Min"];
                    max = (DoubleVar)Members["Max"];
                    value = (DoubleVar)Members["Value"];
                }
            }

            #region ITypeHandlingLimitsEntryT Members

            DoubleVar ITypeHandlingLimitsEntryT.Min
            {
                get
                {
                    return min;
                }
            }

            DoubleVar ITypeHandlingLimitsEntryT.Max
            {
                get
                {
                    return max;
                }
            }

            DoubleVar ITypeHandlingLimitsEntryT.Value
            {
                get
                {
                    return value;
                }
            }

            TypeHandlingLimitsEntryT ITypeHandlingLimitsEntryT.GetVar()
            {
                return this;
            }

            #endregion
        }

        /// <summary>
        /// Groups three limit entries and a unit string. Each entry validates its own Value against
        /// its own Min and Max.
        /// </summary>
        public class TypeHandlingLimitsT : GenBaseComplexVar, ITypeHandlingLimitsT
        {
            private TypeHandlingLimitsEntryT _default;
            private TypeHandlingLimitsEntryT repositioning;
            private TypeHandlingLimitsEntryT jogging;
            private StringVar unit;

            public TypeHandlingLimitsT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    // The entry names must match the keys read back in SetFields.
                    _default = new TypeHandlingLimitsEntryT("Default", varFactory);
                    Add(_default);
                    repositioning = new TypeHandlingLimitsEntryT("Repositioning", varFactory);
                    Add(repositioning);
                    jogging = new TypeHandlingLimitsEntryT("Jogging", varFactory);
                    Add(jogging);
                    unit = new StringVar("Unit");
                    Add(unit);
                }

                {
                    unit.DefaultSaveData = true;
                }
                // Set after every child is added.
                Fixed = true;
            }

            /// <summary>
            /// Without SetFields, a copy's fields would stay null, because the copy constructors do
            /// not run the member-building code.
            /// </summary>
            public TypeHandlingLimitsT(TypeHandlingLimitsT source)
                :
                base(source)
            {
                SetFields();
            }

            protected TypeHandlingLimitsT(TypeHandlingLimitsT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            private void SetFields()
            {
                {
                    _default = (TypeHandlingLimitsEntryT)Members["Default"];
                    repositioning = (TypeHandlingLimitsEntryT)Members["Repositioning"];
                    jogging = (TypeHandlingLimitsEntryT)Members["Jogging"];
                    unit = (StringVar)Members["Unit"];
                }
            }

            #region ITypeHandlingLimitsT Members

            ITypeHandlingLimitsEntryT ITypeHandlingLimitsT.Default
            {
                get
                {
                    return _default;
                }
            }

            ITypeHandlingLimitsEntryT ITypeHandlingLimitsT.Repositioning
            {
                get
                {
                    return repositioning;
                }
            }

            ITypeHandlingLimitsEntryT ITypeHandlingLimitsT.Jogging
            {
                get
                {
                    return jogging;
                }
            }

            StringVar ITypeHandlingLimitsT.Unit
            {
                get
                {
                    return unit;
                }
            }

            TypeHandlingLimitsT ITypeHandlingLimitsT.GetVar()
            {
                return this;
            }

            #endregion
        }

        #endregion

        #region CMXR Options

#if false // older copies of enums that CMXRC2VarsT.AnalogAxisEncoderEnumsAndInterfaces.cs/.LanguageCardKinematicEnumsAndInterfaces.cs hold with the member names the callers use
        /// <summary>
        /// There is no member for 0. "None" is -1, and the cards run from 1 to 14.
        /// </summary>
        public enum OptionCardTypeEnum : int
        {
            Configuration_OptionCard_None = -1,
            Configuration_OptionCard_D_8E8A_NP_2 = 1,
            Configuration_OptionCard_D_16E = 2,
            Configuration_OptionCard_D_14A_2 = 3,
            Configuration_OptionCard_D_6E8A_PN_2 = 4,
            /// <summary>
            /// This name lacks the Configuration_OptionCard_ prefix used in the list entry. Only
            /// the number 5 must match.
            /// </summary>
            F_PB_S_V0 = 5,
            Configuration_OptionCard_A_4E4A_V = 6,
            Configuration_OptionCard_A_4E4A_A = 7,
            Configuration_OptionCard_A_4E_V = 8,
            Configuration_OptionCard_A_4A_V = 9,
            Configuration_OptionCard_C_2G2 = 10,
            Configuration_OptionCard_C_2G1 = 11,
            Configuration_OptionCard_E_4E_T_P1 = 12,
            Configuration_OptionCard_E_6E_T_P2 = 13,
            F_PB_V0 = 14
        }

        public enum ControllerInterfaceEnum : int
        {
            Configuration_ControlInterface_StandAlone = 0,
            Configuration_ControlInterface_IO = 1,
            Configuration_ControlInterface_IOProfibus = 2,
            Configuration_ControlInterface_Profibus = 3,
            Configuration_ControlInterface_Codesys = 4
        }

        public enum NameListEntryTypeEnum : int
        {
            Input = 0,
            Output = 1,
            InputFixed = 2,
            OutputFixed = 3
        }

        public enum AnalogEntryTypeEnum : int
        {
            Analog_Input = 0,
            Analog_Output = 1
        }

        public enum AnalogModeVoltageEnum : int
        {
            Analog_ModeVoltage_0to10 = 0,
            Analog_ModeVoltage_PlusMinus10 = 1
        }

        /// <summary>
        /// The numbers 20 and 22 are stored as they stand, not as 0 and 1. They must equal the
        /// values in TypeAnalogModeCurrentT.
        /// </summary>
        public enum AnalogModeCurrentEnum : int
        {
            Analog_ModeCurrent_0to20 = 20,
            Analog_ModeCurrent_4to20 = 22
        }

        public enum ProfibusInterfaceEnum : int
        {
            Profibus_InterfaceType_12Bytes = 0,
            Profibus_InterfaceType_32Bytes = 1,
            Profibus_InterfaceType_64Bytes = 2
        }

        public enum EncoderTypeEnum : int
        {
            Encoder_Type_24V = 0,
            Encoder_Type_RS422 = 1
        }

        /// <summary>
        /// Numbering starts at 1. The value 0 has no member.
        /// </summary>
        public enum EncoderEvaluationEnum : int
        {
            Encoder_Evaluation_Once = 1,
            Encoder_Evaluation_Twice = 2,
            Encoder_Evaluation_FourTimes = 3,
            Encoder_Evaluation_UnsignedCounter = 4,
            Encoder_Evaluation_SignedCounter = 5
        }

        public enum LatchEdgeEnum : int
        {
            Encoder_Latch_Deactivated = 0,
            Encoder_Latch_Raising = 1,
            Encoder_Latch_Falling = 2
        }

        /// <summary>
        /// Only the empty marker -1 is named. Other selections must be read and written through
        /// IntValue.
        /// </summary>
        public enum ProjectNamesEnum : int
        {
            ProjectNameEmpty = -1
        }

        public enum ProgramNamesEnum : int
        {
            ProgramNameEmpty = -1
        }
#endif

        /// <summary>
        /// The values skip 0. Storing 0 gives an unnamed OptionCardTypeEnum value.
        /// </summary>
        public class TypeOptionCardTypeT : IntVar
        {
            public TypeOptionCardTypeT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Configuration_OptionCard_None", -1);
                        _enum.Add("Configuration_OptionCard_D_8E8A_NP_2", 1);
                        _enum.Add("Configuration_OptionCard_D-16E", 2);
                        _enum.Add("Configuration_OptionCard_D-14A-2", 3);
                        _enum.Add("Configuration_OptionCard_D-6E8A-PN-2", 4);
                        _enum.Add("Configuration_OptionCard_F-PB-S-V0", 5);
                        _enum.Add("Configuration_OptionCard_A-4E4A-V", 6);
                        _enum.Add("Configuration_OptionCard_A-4E4A-A", 7);
                        _enum.Add("Configuration_OptionCard_A-4E-V", 8);
                        _enum.Add("Configuration_OptionCard_A-4A-V", 9);
                        _enum.Add("Configuration_OptionCard_C-2G2", 10);
                        _enum.Add("Configuration_OptionCard_C-2G1", 11);
                        _enum.Add("Configuration_OptionCard_E-4E-T-P1", 12);
                        _enum.Add("Configuration_OptionCard_E-6E-T-P2", 13);
                        _enum.Add("Configuration_OptionCard_F-PB-V0", 14);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeOptionCardTypeT(TypeOptionCardTypeT source)
                :
                base(source)
            {
            }

            protected TypeOptionCardTypeT(TypeOptionCardTypeT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public OptionCardTypeEnum Value
            {
                get
                {
                    return (OptionCardTypeEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeControllerInterfaceT : IntVar
        {
            public TypeControllerInterfaceT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Configuration_ControlInterface_StandAlone", 0);
                        _enum.Add("Configuration_ControlInterface_IO", 1);
                        _enum.Add("Configuration_ControlInterface_IOProfibus", 2);
                        _enum.Add("Configuration_ControlInterface_Profibus", 3);
                        _enum.Add("Configuration_ControlInterface_Codesys", 4);
                    }
                    EnumEntries = _enum;
                }

                // The default 4 selects Configuration_ControlInterface_Codesys.
                SetValue("4");
            }

            public TypeControllerInterfaceT(TypeControllerInterfaceT source)
                :
                base(source)
            {
            }

            protected TypeControllerInterfaceT(TypeControllerInterfaceT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public ControllerInterfaceEnum Value
            {
                get
                {
                    return (ControllerInterfaceEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeNameListEntryTypeT : IntVar
        {
            public TypeNameListEntryTypeT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Input", 0);
                        _enum.Add("Output", 1);
                        _enum.Add("InputFixed", 2);
                        _enum.Add("OutputFixed", 3);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeNameListEntryTypeT(TypeNameListEntryTypeT source)
                :
                base(source)
            {
            }

            protected TypeNameListEntryTypeT(TypeNameListEntryTypeT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public NameListEntryTypeEnum Value
            {
                get
                {
                    return (NameListEntryTypeEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeAnalogEntryTypeT : IntVar
        {
            public TypeAnalogEntryTypeT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Analog_Input", 0);
                        _enum.Add("Analog_Output", 1);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeAnalogEntryTypeT(TypeAnalogEntryTypeT source)
                :
                base(source)
            {
            }

            protected TypeAnalogEntryTypeT(TypeAnalogEntryTypeT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public AnalogEntryTypeEnum Value
            {
                get
                {
                    return (AnalogEntryTypeEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeAnalogModeVoltageT : IntVar
        {
            public TypeAnalogModeVoltageT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Analog_ModeVoltage_0to10", 0);
                        _enum.Add("Analog_ModeVoltage_PlusMinus10", 1);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeAnalogModeVoltageT(TypeAnalogModeVoltageT source)
                :
                base(source)
            {
            }

            protected TypeAnalogModeVoltageT(TypeAnalogModeVoltageT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public AnalogModeVoltageEnum Value
            {
                get
                {
                    return (AnalogModeVoltageEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeAnalogModeCurrentT : IntVar
        {
            public TypeAnalogModeCurrentT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Analog_ModeCurrent_0to20", 20);
                        _enum.Add("Analog_ModeCurrent_4to20", 22);
                    }
                    EnumEntries = _enum;
                }

                // The default 20 selects Analog_ModeCurrent_0to20.
                SetValue("20");
            }

            public TypeAnalogModeCurrentT(TypeAnalogModeCurrentT source)
                :
                base(source)
            {
            }

            protected TypeAnalogModeCurrentT(TypeAnalogModeCurrentT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public AnalogModeCurrentEnum Value
            {
                get
                {
                    return (AnalogModeCurrentEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeProfibusInterfaceT : IntVar
        {
            public TypeProfibusInterfaceT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Profibus_InterfaceType_12Bytes", 0);
                        _enum.Add("Profibus_InterfaceType_32Bytes", 1);
                        _enum.Add("Profibus_InterfaceType_64Bytes", 2);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeProfibusInterfaceT(TypeProfibusInterfaceT source)
                :
                base(source)
            {
            }

            protected TypeProfibusInterfaceT(TypeProfibusInterfaceT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public ProfibusInterfaceEnum Value
            {
                get
                {
                    return (ProfibusInterfaceEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeEncoderTypeT : IntVar
        {
            public TypeEncoderTypeT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Encoder_Type_24V", 0);
                        _enum.Add("Encoder_Type_RS422", 1);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeEncoderTypeT(TypeEncoderTypeT source)
                :
                base(source)
            {
            }

            protected TypeEncoderTypeT(TypeEncoderTypeT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public EncoderTypeEnum Value
            {
                get
                {
                    return (EncoderTypeEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeEncoderEvaluationT : IntVar
        {
            public TypeEncoderEvaluationT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Encoder_Evaluation_Once", 1);
                        _enum.Add("Encoder_Evaluation_Twice", 2);
                        _enum.Add("Encoder_Evaluation_FourTimes", 3);
                        _enum.Add("Encoder_Evaluation_UnsignedCounter", 4);
                        _enum.Add("Encoder_Evaluation_SignedCounter", 5);
                    }
                    EnumEntries = _enum;
                }

                // The default 1 selects Encoder_Evaluation_Once. The list has no 0 entry.
                SetValue("1");
            }

            public TypeEncoderEvaluationT(TypeEncoderEvaluationT source)
                :
                base(source)
            {
            }

            protected TypeEncoderEvaluationT(TypeEncoderEvaluationT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public EncoderEvaluationEnum Value
            {
                get
                {
                    return (EncoderEvaluationEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeLatchEdgeT : IntVar
        {
            public TypeLatchEdgeT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("Encoder_Latch_Deactivated", 0);
                        _enum.Add("Encoder_Latch_Raising", 1);
                        _enum.Add("Encoder_Latch_Falling", 2);
                    }
                    EnumEntries = _enum;
                }
            }

            public TypeLatchEdgeT(TypeLatchEdgeT source)
                :
                base(source)
            {
            }

            protected TypeLatchEdgeT(TypeLatchEdgeT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public LatchEdgeEnum Value
            {
                get
                {
                    return (LatchEdgeEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeProjectNamesT : IntVar
        {
            public TypeProjectNamesT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("ProjectNameEmpty", -1);
                    }
                    EnumEntries = _enum;
                }

                // The default -1 means no project is selected (ProjectNameEmpty).
                SetValue("-1");
            }

            public TypeProjectNamesT(TypeProjectNamesT source)
                :
                base(source)
            {
            }

            protected TypeProjectNamesT(TypeProjectNamesT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            public ProjectNamesEnum Value
            {
                get
                {
                    return (ProjectNamesEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        public class TypeProgramNamesT : IntVar
        {
            public TypeProgramNamesT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;

                {
                    var _enum = new Common.Parameter.ParaEnum(false);
                    {
                        _enum.Add("ProgramNameEmpty", -1);
                    }
                    EnumEntries = _enum;
                }

                // The default -1 means no program is selected (ProgramNameEmpty).
                SetValue("-1");
            }

            public TypeProgramNamesT(TypeProgramNamesT source)
                :
                base(source)
            {
            }

            protected TypeProgramNamesT(TypeProgramNamesT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Any value other than -1 comes back as an unnamed ProgramNamesEnum value. Use
            /// IntValue to read it.
            /// </summary>
            public ProgramNamesEnum Value
            {
                get
                {
                    return (ProgramNamesEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        #endregion
    }
}
