using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.VarsContainer;
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.Serialization;
using Zallevia.TORNETOR.PlugInImplementation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.EditorSDK;
using System.Xml.XPath;
using Zallevia.ClosedLoopSimulation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    // *
    // * Main container class for CmmoSt Implementation project.
    // * External programs may not instantiate any members of this class (except in application specific PlugIns)!
    // *
    public partial class CMMOSTVarsT
    {

        // <summary>
        // Represents the different modes of how closed loop coefficients were retrieved.
        // </summary>
        public class ClosedLoopDataModesT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CMMOSTVarsT::ClosedLoopDataModesT"/> class.
            /// </summary>
            /// <param name="name">The name of the variant</param>
            /// <param name="varFactory">An instance to <see cref="VariantFactory"/> to create this variant.</param>
            public ClosedLoopDataModesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
            {

                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // Values 0 to 5 are consecutive. Each stored number selects one of the modes
                // listed here.
                enumType.Add("Enum_ClosedLoopDataModes_Default", 0);
                enumType.Add("Enum_ClosedLoopDataModes_Calculated", 1);
                enumType.Add("Enum_ClosedLoopDataModes_NotSupported", 2);
                enumType.Add("Enum_ClosedLoopDataModes_Optimized", 3);
                enumType.Add("Enum_ClosedLoopDataModes_Uploaded", 4);
                enumType.Add("Enum_ClosedLoopDataModes_InvalidValues", 5);
                this.EnumEntries = enumType;

            }

            /// <summary>
            /// CopyConstructor
            /// </summary>      
            /// <param name="source">Source object of the copy</param>
            public ClosedLoopDataModesT(ClosedLoopDataModesT source) : base(source)
            {
            }
                
            /// <summary>
            /// Copy-Constructor for AppVars
            /// </summary>    
            /// <param name="source">The source object</param>
            /// <param name="beginInit">Call BeginInit in the copy constructor</param>
            /// <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected ClosedLoopDataModesT(ClosedLoopDataModesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            
            /// <summary>
            /// Gets or sets the value.
            /// </summary>
            /// <value>The value.</value>
            public ClosedLoopDataModesEnum Value
            {
                get
                {
                    // The cast never checks the number. An int that is not a defined member comes
                    // back as an unnamed enum value rather than throwing.
                    return (ClosedLoopDataModesEnum)(base.Value);
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// This gives raw integer access to the same stored value, with no enum conversion. The
            /// setter accepts any int, including numbers that are not in the list above.
            /// </summary>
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
        } // class ClosedLoopDataModesT

        // <summary>
        // Represents the different control profiles.
        // </summary>
        public class ControlProfilesT : IntVar
        {
            public ControlProfilesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // The profiles start at 1. There is no 0 entry.
                enumType.Add("Enum_ControlProfiles_ValveType", 1);
                enumType.Add("Enum_ControlProfiles_BCD", 2);
                this.EnumEntries = enumType;
                // The preset is applied after EnumEntries is assigned, and the string "2" must
                // match one of the values added above. Here that is BCD.
                this.SetValue("2", null);
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public ControlProfilesT(ControlProfilesT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for source
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected ControlProfilesT(ControlProfilesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public ControlProfilesEnum Value
            {
                get
                {
                    // As in the other types, the cast passes through any stored int unchecked,
                    // even one outside 1 and 2.
                    return (ControlProfilesEnum)(base.Value);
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
        } // Class ControlProfilesT

        // <summary>
        // Represents the different control interfaces.
        // </summary>
        public class ControlInterfacesT : IntVar
        {
            public ControlInterfacesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                enumType.Add("Enum_ControlInterfaces_IoLink", 0);
                enumType.Add("Enum_ControlInterfaces_Iport", 1);
                enumType.Add("Enum_ControlInterfaces_Modbus", 2);
                enumType.Add("Enum_ControlInterfaces_DigitalIo", 3);
                this.EnumEntries = enumType;
                // Presets the interface to "3", which is DigitalIo. It is set after the entries so
                // the value is one of the listed choices.
                this.SetValue("3", null);
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public ControlInterfacesT(ControlInterfacesT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for source
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected ControlInterfacesT(ControlInterfacesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public ControlInterfacesEnum Value
            {
                get
                {
                    return (ControlInterfacesEnum)(base.Value);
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
        } // Class ControlInterfacesT


        // <summary>
        // Represents the digital output mappings.
        // </summary>
        public class DigitalOutputMappingT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CMMOSTVarsT::DigitalOutputMappingT"/> class.
            /// </summary>
            /// <param name="name">The name of the variant</param>
            /// <param name="varFactory">An instance to <see cref="VariantFactory"/> to create this variant.</param>
            public DigitalOutputMappingT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // The mappings run 0 to 20 with no gaps, and 0 means inactive. A new mapping would
                // take 21.
                enumType.Add("Enum_DigitalOutputMapping_Inactive", 0);
                enumType.Add("Enum_DigitalOutputMapping_MotionCompleteActualValue", 1);
                enumType.Add("Enum_DigitalOutputMapping_MotionCompleteSetpoint", 2);
                enumType.Add("Enum_DigitalOutputMapping_HomingActive", 3);
                enumType.Add("Enum_DigitalOutputMapping_HomingPositionValid", 4);
                enumType.Add("Enum_DigitalOutputMapping_AxisInMotion", 5);
                enumType.Add("Enum_DigitalOutputMapping_ConstantSpeedReached", 6);
                enumType.Add("Enum_DigitalOutputMapping_CollectError", 7);
                enumType.Add("Enum_DigitalOutputMapping_FollowingError", 8);
                enumType.Add("Enum_DigitalOutputMapping_OvervoltageLoad", 9);
                enumType.Add("Enum_DigitalOutputMapping_UndervoltageLoad", 10);
                enumType.Add("Enum_DigitalOutputMapping_I2TError", 11);
                enumType.Add("Enum_DigitalOutputMapping_PositionComparator", 12);
                enumType.Add("Enum_DigitalOutputMapping_VelocityComparator", 13);
                enumType.Add("Enum_DigitalOutputMapping_ForceComparator", 14);
                enumType.Add("Enum_DigitalOutputMapping_TimeComparator", 15);
                enumType.Add("Enum_DigitalOutputMapping_ForceLimitReached", 16);
                enumType.Add("Enum_DigitalOutputMapping_OutputHigh", 17);
                enumType.Add("Enum_DigitalOutputMapping_OutputLow", 18);
                enumType.Add("Enum_DigitalOutputMapping_I2TWarning", 19);
                enumType.Add("Enum_DigitalOutputMapping_Velocity0Warning", 20);
                this.EnumEntries = enumType;
            }

            /// <summary>
            /// CopyConstructor
            /// </summary>      
            /// <param name="source">Source object of the copy</param>
            public DigitalOutputMappingT(DigitalOutputMappingT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy-Constructor for AppVars
            /// </summary>    
            /// <param name="source">The source object</param>
            /// <param name="beginInit">Call BeginInit in the copy constructor</param>
            /// <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected DigitalOutputMappingT(DigitalOutputMappingT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value.
            /// </summary>
            /// <value>The value.</value>
            public DigitalOutputMappingEnum Value
            {
                get
                {
                    return (DigitalOutputMappingEnum)(base.Value);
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

        } // class DigitalOutputMappingT

        // <summary>
        // Represents the different error types (error, warning, ignore).
        // </summary>
        public class ErrorTypesT : IntVar
        {
            public ErrorTypesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // The numbers run 0 to 2, with Error first at 0.
                enumType.Add("Enum_ErrorTypes_Error", 0);
                enumType.Add("Enum_ErrorTypes_Warning", 1);
                enumType.Add("Enum_ErrorTypes_Ignore", 2);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public ErrorTypesT(ErrorTypesT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected ErrorTypesT(ErrorTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public ErrorTypesEnum Value
            {
                get
                {
                    return (ErrorTypesEnum)(base.Value);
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
        } // Class ErrorTypesT

        // <summary>
        // Represents the motion end options.
        // </summary>
        public class MotionEndOptionsT : IntVar
        {
            public MotionEndOptionsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // Each option is a distinct single bit (1, 2, 4, 8). A new option should take the
                // next free power of two, 16.
                enumType.Add("Enum_MotionEndOptions_NoRamp", 1);
                enumType.Add("Enum_MotionEndOptions_QSBrakeRamp", 2);
                enumType.Add("Enum_MotionEndOptions_BrakeRamp", 4);
                enumType.Add("Enum_MotionEndOptions_PositioningEnd", 8);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public MotionEndOptionsT(MotionEndOptionsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected MotionEndOptionsT(MotionEndOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public MotionEndOptionsEnum Value
            {
                get
                {
                    return (MotionEndOptionsEnum)(base.Value);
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
        } // Class MotionEndOptionsT

        // <summary>
        // Represents the error reactions.
        // </summary>
        public class ErrorReactionsT : IntVar
        {
            public ErrorReactionsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // The seven reactions are the single bits 1 through 64. The next reaction would be
                // 128.
                enumType.Add("Enum_ErrorReactions_A", 1);
                enumType.Add("Enum_ErrorReactions_B", 2);
                enumType.Add("Enum_ErrorReactions_C", 4);
                enumType.Add("Enum_ErrorReactions_D", 8);
                enumType.Add("Enum_ErrorReactions_E", 16);
                enumType.Add("Enum_ErrorReactions_F", 32);
                enumType.Add("Enum_ErrorReactions_G", 64);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public ErrorReactionsT(ErrorReactionsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected ErrorReactionsT(ErrorReactionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public ErrorReactionsEnum Value
            {
                get
                {
                    return (ErrorReactionsEnum)(base.Value);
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
        } // Class ErrorReactionsT

        // <summary>
        // Represents the different homing method directions.
        // </summary>
        public class HomingMethodDirectionsT : IntVar
        {
            public HomingMethodDirectionsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // Only two directions exist: 0 is negative and 1 is positive.
                enumType.Add("Enum_HomingMethodDirections_Negative", 0);
                enumType.Add("Enum_HomingMethodDirections_Positive", 1);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public HomingMethodDirectionsT(HomingMethodDirectionsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected HomingMethodDirectionsT(HomingMethodDirectionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public HomingMethodDirectionsEnum Value
            {
                get
                {
                    return (HomingMethodDirectionsEnum)(base.Value);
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
        } // Class HomingMethodDirectionsT

        // <summary>
        // Represents the different homing method targets.
        // </summary>
        public class HomingMethodTargetsT : IntVar
        {
            public HomingMethodTargetsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // Entries are added in display order, not value order. The numbers (0, 7, 5, 1, 6,
                // 2, 3, 4) are what get stored, so reordering these lines changes only the list
                // order, never a stored value.
                enumType.Add("Enum_HomingMethodTargets_Block", 0);
                enumType.Add("Enum_HomingMethodTargets_BlockWithCurrentLimit", 7);
                enumType.Add("Enum_HomingMethodTargets_LimitSwitchWithoutIndex", 5);
                enumType.Add("Enum_HomingMethodTargets_LimitSwitchIndex", 1);
                enumType.Add("Enum_HomingMethodTargets_HomingSwitchWithoutIndex", 6);
                enumType.Add("Enum_HomingMethodTargets_HomingSwitchIndex", 2);
                enumType.Add("Enum_HomingMethodTargets_CurrentPosition", 3);
                enumType.Add("Enum_HomingMethodTargets_CurrentPositionWithIndex", 4);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public HomingMethodTargetsT(HomingMethodTargetsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected HomingMethodTargetsT(HomingMethodTargetsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Hooks the firmware-dependent check for homing targets into initialisation. It is the
            /// only type in this file that adds a validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialisation runs first so the variable is fully set up before the
                // firmware validator is attached with the same calculator factory.
                base.DoInit(calcFactory);
                // Rejects the value 7 (BlockWithCurrentLimit) with the message key
                // "HomingMethodNotSupportedByFirmwareVersion". The third expression is the
                // condition under which the check applies, so 7 is refused only when
                // CmmoBase.Device.SupportsNewHomingMethods is false. If the target numbers are
                // ever renumbered, the literal 7 here must follow BlockWithCurrentLimit.
                this.AddValidator(new Validator("{this} != 7",
                    "HomingMethodNotSupportedByFirmwareVersion",
                    "!{CmmoBase.Device.SupportsNewHomingMethods}",
                    true, //true as we want the validator result to be true if the boolean expression has been calculated
                    calcFactory));
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public HomingMethodTargetsEnum Value
            {
                get
                {
                    return (HomingMethodTargetsEnum)(base.Value);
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
        } // Class HomingMethodTargetsT

        // <summary>
        // Represents the different axis options input types.
        // </summary>
        public class AxisOptionsInputTypesT : IntVar
        {

            public AxisOptionsInputTypesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // 0 means no input type. 1 to 3 choose among the two limit switches and the homing
                // switch.
                enumType.Add("Enum_AxisOptionsInputTypes_None", 0);
                enumType.Add("Enum_AxisOptionsInputTypes_LimitSwitchNegative", 1);
                enumType.Add("Enum_AxisOptionsInputTypes_LimitSwitchPositive", 2);
                enumType.Add("Enum_AxisOptionsInputTypes_HomingSwitch", 3);

                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public AxisOptionsInputTypesT(AxisOptionsInputTypesT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected AxisOptionsInputTypesT(AxisOptionsInputTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public AxisOptionsInputTypesEnum Value
            {
                get
                {
                    return (AxisOptionsInputTypesEnum)(base.Value);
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

        } // Class AxisOptionsInputTypesT

        // <summary>
        // Represents the different axis options input types special.
        // </summary>
        public class AxisOptionsInputTypesSpecialT : IntVar
        {

            public AxisOptionsInputTypesSpecialT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // 0 means none, 1 is open and 2 is closed. This is the reverse of the
                // closed-then-open order used in AxisOptionsInputSelectedTypeT.
                enumType.Add("Enum_AxisOptionsInputTypesSpecial_None", 0);
                enumType.Add("Enum_AxisOptionsInputTypesSpecial_Open", 1);
                enumType.Add("Enum_AxisOptionsInputTypesSpecial_Closed", 2);

                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public AxisOptionsInputTypesSpecialT(AxisOptionsInputTypesSpecialT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected AxisOptionsInputTypesSpecialT(AxisOptionsInputTypesSpecialT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public AxisOptionsInputTypesSpecialEnum Value
            {
                get
                {
                    return (AxisOptionsInputTypesSpecialEnum)(base.Value);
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

        } // Class AxisOptionsInputTypesSpecialT

        // <summary>
        // Represents the different axis options input selected types.
        // </summary>
        public class AxisOptionsInputSelectedTypeT : IntVar
        {

            public AxisOptionsInputSelectedTypeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // 0 means none. Each switch kind takes two values, closed then open. For example,
                // the negative limit switch is 1 closed and 2 open.
                enumType.Add("Enum_AxisOptionsInputSelectedType_None", 0);
                enumType.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchNegativeClosed", 1);
                enumType.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchNegativeOpen", 2);
                enumType.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchPositiveClosed", 3);
                enumType.Add("Enum_AxisOptionsInputSelectedType_LimitSwitchPositiveOpen", 4);
                enumType.Add("Enum_AxisOptionsInputSelectedType_HomingSwitchNegativeClosed", 5);
                enumType.Add("Enum_AxisOptionsInputSelectedType_HomingSwitchNegativeOpen", 6);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public AxisOptionsInputSelectedTypeT(AxisOptionsInputSelectedTypeT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected AxisOptionsInputSelectedTypeT(AxisOptionsInputSelectedTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public AxisOptionsInputSelectedTypeEnum Value
            {
                get
                {
                    return (AxisOptionsInputSelectedTypeEnum)(base.Value);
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

        } // class AxisOptionsInputSelectedTypeT


        // <summary>
        // Represents the different motor operation modes.
        // </summary>
        public class MotorOperationModesT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CMMOSTVarsT::MotorOperationModesT"/> class.
            /// </summary>
            /// <param name="name">The name of the variant</param>
            /// <param name="varFactory">An instance to <see cref="VariantFactory"/> to create this variant.</param>
            public MotorOperationModesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // There are two modes: 0 is Controlled and 1 is Operated.
                enumType.Add("Enum_MotorOperationModes_Controlled", 0);
                enumType.Add("Enum_MotorOperationModes_Operated", 1);
                this.EnumEntries = enumType;
            }

            /// <summary>
            /// CopyConstructor
            /// </summary>      
            /// <param name="source">Source object of the copy</param>
            public MotorOperationModesT(MotorOperationModesT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy-Constructor for AppVars
            /// </summary>    
            /// <param name="source">The source object</param>
            /// <param name="beginInit">Call BeginInit in the copy constructor</param>
            /// <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected MotorOperationModesT(MotorOperationModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value.
            /// </summary>
            /// <value>The value.</value>
            public MotorOperationModesEnum Value
            {
                get
                {
                    return (MotorOperationModesEnum)(base.Value);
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
        } // class MotorOperationModesT

        // <summary>
        // Represents the different linear measurements.
        // </summary>
        public class LinearMeasurementsT : IntVar
        {
            public LinearMeasurementsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // 0 is metric and 1 is inch.
                enumType.Add("Enum_LinearMeasurements_Metric", 0);
                enumType.Add("Enum_LinearMeasurements_Inch", 1);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public LinearMeasurementsT(LinearMeasurementsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected LinearMeasurementsT(LinearMeasurementsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public LinearMeasurementsEnum Value
            {
                get
                {
                    return (LinearMeasurementsEnum)(base.Value);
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

        } // class LinearMeasurementsT

        // <summary>
        // Represents the different record start conditions.
        // </summary>
        public class RecordStartConditionsT : IntVar
        {
            public RecordStartConditionsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // Delay (2) is listed before Interrupt (1) on purpose. The order of the lines sets
                // the list order, while the numbers stay as the stored values.
                enumType.Add("Enum_RecordStartConditions_Ignore", 0);
                enumType.Add("Enum_RecordStartConditions_Delay", 2);
                enumType.Add("Enum_RecordStartConditions_Interrupt", 1);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public RecordStartConditionsT(RecordStartConditionsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected RecordStartConditionsT(RecordStartConditionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public RecordStartConditionsEnum Value
            {
                get
                {
                    return (RecordStartConditionsEnum)(base.Value);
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
        } // class RecordStartConditionsT

        // <summary>
        // Represents the different record quick stop conditions.
        // </summary>
        public class RecordQuickStopOptionsT : IntVar
        {
            public RecordQuickStopOptionsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // 5 and 6 are 1 and 2 with 4 added (1 + 4 = 5, 2 + 4 = 6). The "QuickStopActive"
                // variants differ from the "SwitchOnDisabled" ones only by that bit.
                enumType.Add("Enum_RecordQuickStopOptions_Disable", 0);
                enumType.Add("Enum_RecordQuickStopOptions_SlowDownRamp_SwitchOnDisabled", 1);
                enumType.Add("Enum_RecordQuickStopOptions_QuickStopRamp_SwitchOnDisabled", 2);
                enumType.Add("Enum_RecordQuickStopOptions_SlowDownRamp_QuickStopActive", 5);
                enumType.Add("Enum_RecordQuickStopOptions_QuickStopRamp_QuickStopActive", 6);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public RecordQuickStopOptionsT(RecordQuickStopOptionsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected RecordQuickStopOptionsT(RecordQuickStopOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public RecordQuickStopOptionsEnum Value
            {
                get
                {
                    return (RecordQuickStopOptionsEnum)(base.Value);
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
        } // class RecordQuickStopOptionsT

        // <summary>
        // Represents the different record shutdown options.
        // </summary>
        public class RecordShutdownOptionsT : IntVar
        {
            public RecordShutdownOptionsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // 0 disables the option and 1 uses the slow-down ramp.
                enumType.Add("Enum_RecordShutdownOptions_Disable", 0);
                enumType.Add("Enum_RecordShutdownOptions_SlowDownRamp", 1);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public RecordShutdownOptionsT(RecordShutdownOptionsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected RecordShutdownOptionsT(RecordShutdownOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public RecordShutdownOptionsEnum Value
            {
                get
                {
                    return (RecordShutdownOptionsEnum)(base.Value);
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
        } // class RecordShutdownOptionsT


        // <summary>
        // Represents the different record disable operation options.
        // </summary>
        public class RecordDisableOperationOptionsT : IntVar
        {
            public RecordDisableOperationOptionsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // As with shutdown, 0 disables the option and 1 uses the slow-down ramp.
                enumType.Add("Enum_RecordDisableOperationOptions_Disable", 0);
                enumType.Add("Enum_RecordDisableOperationOptions_SlowDownRamp", 1);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public RecordDisableOperationOptionsT(RecordDisableOperationOptionsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected RecordDisableOperationOptionsT(RecordDisableOperationOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public RecordDisableOperationOptionsEnum Value
            {
                get
                {
                    return (RecordDisableOperationOptionsEnum)(base.Value);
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
        } // class RecordDisableOperationOptionsT

        // <summary>
        // Represents the different record halt behaviour options.
        // </summary>
        public class RecordHaltBehaviourOptionsT : IntVar
        {
            public RecordHaltBehaviourOptionsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // There is no entry for 0 and no preset here. The listed choices are only 1 and 2.
                enumType.Add("Enum_RecordHaltBehaviourOptions_SlowDownRamp", 1);
                enumType.Add("Enum_RecordHaltBehaviourOptions_QuickStopRamp", 2);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public RecordHaltBehaviourOptionsT(RecordHaltBehaviourOptionsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected RecordHaltBehaviourOptionsT(RecordHaltBehaviourOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public RecordHaltBehaviourOptionsEnum Value
            {
                get
                {
                    return (RecordHaltBehaviourOptionsEnum)(base.Value);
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
        } // class RecordHaltBehaviourOptionsT

        // <summary>
        // Represents the different record types.
        // </summary>
        public class RecordTypesT : IntVar
        {
            public RecordTypesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                // The values form groups. 16 to 18 are positioning, 32 and 40 are velocity, and 48
                // and 56 are force. Each "SLO" entry is its "SL" partner plus 8 (32 + 8 = 40, 48 +
                // 8 = 56), so keep that offset if entries are added.
                enumType.Add("Enum_RecordTypes_Inactive", 0);
                enumType.Add("Enum_RecordTypes_PosAbsolute", 16);
                enumType.Add("Enum_RecordTypes_PosRelativeN", 17);
                enumType.Add("Enum_RecordTypes_PosRelativeA", 18);
                enumType.Add("Enum_RecordTypes_VelocitySL", 32);
                enumType.Add("Enum_RecordTypes_VelocitySLO", 40);
                enumType.Add("Enum_RecordTypes_ForceSL", 48);
                enumType.Add("Enum_RecordTypes_ForceSLO", 56);
                this.EnumEntries = enumType;
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public RecordTypesT(RecordTypesT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected RecordTypesT(RecordTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            // <summary>
            // Gets or sets the value.
            // </summary>
            // <value>The value.</value>
            public RecordTypesEnum Value
            {
                get
                {
                    return (RecordTypesEnum)(base.Value);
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
        } // class RecordTypesT

        // <summary>
        // Represents the different rotative measurements.
        // </summary>
        public partial class RotativeMeasurementsT : IntVar
        {
            public RotativeMeasurementsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
                ParaEnum enumType = new ParaEnum(false);
                enumType.Add("Enum_RotativeMeasurements_Revolutions", 2);
                enumType.Add("Enum_RotativeMeasurements_Degree", 3);
                this.EnumEntries = enumType;
                // Presets the unit to "2", which is Revolutions. Note that this type has no 0
                // entry, so its listed values start at 2.
                this.SetValue("2", null);
            }

            // <summary>
            // CopyConstructor
            // </summary>      
            // <param name="source">Source object of the copy</param>
            public RotativeMeasurementsT(RotativeMeasurementsT source)
                : base(source)
            {
            }

            // <summary>
            // Copy-Constructor for AppVars
            // </summary>    
            // <param name="source">The source object</param>
            // <param name="beginInit">Call BeginInit in the copy constructor</param>
            // <param name="excludeExpressions">True, if all expressions should be excluded (for instance, for minimal configuration files)</param>
            protected RotativeMeasurementsT(RotativeMeasurementsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        } // class RotativeMeasurementsT

    } // class CMMOSTVarsT
}
