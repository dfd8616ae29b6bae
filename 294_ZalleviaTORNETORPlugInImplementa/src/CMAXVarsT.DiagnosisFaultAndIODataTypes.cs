namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    using Zallevia.Common.Parameter;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    /// <summary>
    /// Variable class with typed variables
    /// </summary>
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        #region Members defined in CMAXVarsT.xml

        /// <summary>
        /// Device specific faults that are handled in Diagnosis/DiagnosisEventFilter, Diagnosis/DiagnosisFaultFilter or Diagnosis/IODiagnosisFaultConfiguration
        /// </summary>
        public partial class TypeDiagnosisFaultFilterT : GenBaseComplexVar, ITypeDiagnosisFaultFilterT
        {
            /// <summary>
            /// Is called after all Variables are initialized
            /// </summary>
            /// <param name="calcFactory">To access another Variables the Variables has to be made known to the calculation by this object</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialisation runs before the expressions are added, so the
                // expressions are registered only after all variables exist.
                base.DoInit(calcFactory);
                // The display name is built from the fault number. For example, FaultNumber 7
                // gives "DeviceError.7".
                name.AddExpression("Format(\"DeviceError.{0}\", {FaultNumber})", calcFactory);
                // This derives Status from the packed DiagnosisFaultFilter word three levels up,
                // masked at this entry's Bit. DiagnosisT.DoInit writes the word from these Status
                // values, so Bit must equal the list index of the entry. For example, with the
                // filter at 0x24 and Bit 5, 0x24 & 0x20 is nonzero, so Status is true.
                status.AddExpression("{parent.parent.parent.DiagnosisFaultFilter} & (0x1 << parent.Bit)", calcFactory);
            }

            /// <summary>
            /// Set all fields
            /// </summary>
            private void SetFields()
            {
                // The clone constructors reach this without running the member-creating
                // constructor. The fields are therefore re-bound by name, and these keys and types
                // must match the names the members were created with.
                this.faultNumber = (IntVar)this.Members["FaultNumber"];
                this.bit = (IntVar)this.Members["Bit"];
                this.name = (StringVar)this.Members["Name"];
                this.status = (BoolVar)this.Members["Status"];
            }

            #region Some sub variables implement the interface

            /// <summary>
            /// Fault number
            /// </summary>
            IntVar ITypeDiagnosisFaultFilterT.FaultNumber
            {
                get
                {
                    return this.faultNumber;
                }
            }

            /// <summary>
            /// Bit
            /// </summary>
            IntVar ITypeDiagnosisFaultFilterT.Bit
            {
                get
                {
                    return this.bit;
                }
            }

            /// <summary>
            /// Name
            /// </summary>
            StringVar ITypeDiagnosisFaultFilterT.Name
            {
                get
                {
                    return this.name;
                }
            }

            /// <summary>
            /// Status
            /// </summary>
            BoolVar ITypeDiagnosisFaultFilterT.Status
            {
                get
                {
                    return this.status;
                }
            }

            /// <summary>
            /// Convenient implementation
            /// </summary>
            /// <returns>Return variable itself</returns>
            TypeDiagnosisFaultFilterT ITypeDiagnosisFaultFilterT.GetVar()
            {
                return this;
            }
            #endregion
        }

        /// <summary>
        /// Device specific faults that are handled in Diagnosis/DiagnosisEventFilter, Diagnosis/DiagnosisFaultFilter or Diagnosis/IODiagnosisFaultConfiguration
        /// </summary>
        public class TypeDiagnosisFaultConfigurationT : GenBaseComplexVar, ITypeDiagnosisFaultConfigurationT
        {
            /// <summary>
            /// Fault number
            /// </summary>
            private IntVar faultNumber;

            /// <summary>
            /// Bit
            /// </summary>
            private IntVar bit;

            /// <summary>
            /// Name
            /// </summary>
            private StringVar name;

            /// <summary>
            /// Is warning
            /// </summary>
            private BoolVar isWarning;

            /// <summary>
            /// Initializes a new instance of the TypeDiagnosisFaultConfigurationT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypeDiagnosisFaultConfigurationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                // The members are added before Fixed is set at the end of the constructor. A new
                // member belongs above that line.
                this.Add(this.faultNumber = new IntVar("FaultNumber"));
                this.Add(this.bit = new IntVar("Bit"));
                this.Add(this.name = new StringVar("Name"));
                this.Add(this.isWarning = new BoolVar("IsWarning"));
                // Each scalar member is flagged for saving one by one, next to the flag on the
                // composite itself.
                this.isWarning.DefaultSaveData = true;
                this.bit.DefaultSaveData = true;
                this.name.DefaultSaveData = true;
                this.faultNumber.DefaultSaveData = true;
                Fixed = true;
            }

            /// <summary>
            /// Initializes a new instance of the TypeDiagnosisFaultConfigurationT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypeDiagnosisFaultConfigurationT(TypeDiagnosisFaultConfigurationT source)
                :
                    base(source)
            {
                this.SetFields();
            }

            /// <summary>
            /// Initializes a new instance of the TypeDiagnosisFaultConfigurationT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypeDiagnosisFaultConfigurationT(TypeDiagnosisFaultConfigurationT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }

            /// <summary>
            /// Is called after all Variables are initialized
            /// </summary>
            /// <param name="calcFactory">To access another Variables the Variables has to be made known to the calculation by this object</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialisation runs first, and the expressions are registered
                // afterwards.
                base.DoInit(calcFactory);
                // This reads the warning flag back out of the packed DiagnosisFaultConfiguration
                // word three levels up, at the entry's Bit. It is the reverse of the expressions
                // in DiagnosisT.DoInit, which pack this flag into the word. Bit must equal the
                // shift used for this entry's index there, or the flag and the word disagree.
                this.isWarning.AddExpression("{parent.parent.parent.DiagnosisFaultConfiguration} & (0x1 << parent.Bit)", calcFactory);
                // The display name is built from the fault number. For example, FaultNumber 12
                // gives "DeviceError.12".
                this.name.AddExpression("Format(\"DeviceError.{0}\", {FaultNumber})", calcFactory);
            }

            /// <summary>
            /// Set all fields
            /// </summary>
            private void SetFields()
            {
                // The clone constructors re-bind the fields from the cloned Members. The keys must
                // match the names given in the public constructor, and a type mismatch makes the
                // cast throw.
                this.faultNumber = (IntVar)this.Members["FaultNumber"];
                this.bit = (IntVar)this.Members["Bit"];
                this.name = (StringVar)this.Members["Name"];
                this.isWarning = (BoolVar)this.Members["IsWarning"];
            }

            #region Some sub variables implement the interface

            /// <summary>
            /// Fault number
            /// </summary>
            IntVar ITypeDiagnosisFaultConfigurationT.FaultNumber
            {
                get
                {
                    return this.faultNumber;
                }
            }

            /// <summary>
            /// Bit
            /// </summary>
            IntVar ITypeDiagnosisFaultConfigurationT.Bit
            {
                get
                {
                    return this.bit;
                }
            }

            /// <summary>
            /// Name
            /// </summary>
            StringVar ITypeDiagnosisFaultConfigurationT.Name
            {
                get
                {
                    return this.name;
                }
            }

            /// <summary>
            /// Is warning
            /// </summary>
            BoolVar ITypeDiagnosisFaultConfigurationT.IsWarning
            {
                get
                {
                    return this.isWarning;
                }
            }

            /// <summary>
            /// Convenient implementation
            /// </summary>
            /// <returns>Return variable itself</returns>
            TypeDiagnosisFaultConfigurationT ITypeDiagnosisFaultConfigurationT.GetVar()
            {
                return this;
            }
            #endregion
        }

        /// <summary>
        /// Status halt
        /// </summary>
        public class TypeStatusHaltT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the TypeStatusHaltT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypeStatusHaltT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                // Each option pairs a text key with the integer that is stored. Value converts
                // this integer with a plain cast, so a stored number outside these entries passes
                // through unchecked.
                ParaEnum paraEnum = new ParaEnum(false);
                paraEnum.Add("Options.IOData.StatusHalt.NotSupported", 0);
                paraEnum.Add("Options.IOData.StatusHalt.Allowed", 1);
                this.EnumEntries = paraEnum;
            }

            /// <summary>
            /// Initializes a new instance of the TypeStatusHaltT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypeStatusHaltT(TypeStatusHaltT source)
                :
                    base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the TypeStatusHaltT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypeStatusHaltT(TypeStatusHaltT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value as enumeration
            /// </summary>
            public StatusHaltEnum Value
            {
                get
                {
                    // This is a plain cast, so an integer that has no enum member is returned as
                    // an unnamed enum value and no exception is raised.
                    return (StatusHaltEnum)base.Value;
                }

                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// Gets or sets the value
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
        }

        /// <summary>
        /// Secondary actual value
        /// </summary>
        public class TypeSecondaryActualValueT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the TypeSecondaryActualValueT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypeSecondaryActualValueT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum paraEnum = new ParaEnum(false);
                paraEnum.Add("Options.IOData.SecondaryActualValue.OperatingMode", 0);
                paraEnum.Add("Options.IOData.SecondaryActualValue.FaultNumber", 1);
                paraEnum.Add("Options.IOData.SecondaryActualValue.FaultWarning", 2);
                this.EnumEntries = paraEnum;
            }

            /// <summary>
            /// Initializes a new instance of the TypeSecondaryActualValueT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypeSecondaryActualValueT(TypeSecondaryActualValueT source)
                :
                    base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the TypeSecondaryActualValueT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypeSecondaryActualValueT(TypeSecondaryActualValueT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value as enumeration
            /// </summary>
            public SecondaryActualValueEnum Value
            {
                get
                {
                    // This is a plain cast, so a stored integer other than 0, 1 or 2 yields an
                    // unnamed SecondaryActualValueEnum value.
                    return (SecondaryActualValueEnum)base.Value;
                }

                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// Gets or sets the value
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
        }

        /// <summary>
        /// Primary actual value
        /// </summary>
        public class TypePrimaryActualValueT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the TypePrimaryActualValueT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypePrimaryActualValueT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum paraEnum = new ParaEnum(false);
                paraEnum.Add("Options.IOData.PrimaryActualValue.Position", 0);
                paraEnum.Add("Options.IOData.PrimaryActualValue.Force", 1);
                // Value 3 is added before value 2. Code that converts between the enum and the int
                // must rely on the numeric values, never on the position of an entry in this list.
                paraEnum.Add("Options.IOData.PrimaryActualValue.NewForcePosition", 3);
                paraEnum.Add("Options.IOData.PrimaryActualValue.OldForcePosition", 2);
                this.EnumEntries = paraEnum;
            }

            /// <summary>
            /// Initializes a new instance of the TypePrimaryActualValueT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypePrimaryActualValueT(TypePrimaryActualValueT source)
                :
                    base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the TypePrimaryActualValueT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypePrimaryActualValueT(TypePrimaryActualValueT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value as enumeration
            /// </summary>
            public PrimaryActualValueEnum Value
            {
                get
                {
                    // This is a plain cast, so it relies on the numeric values 0 to 3, not on the
                    // order in which the entries were added.
                    return (PrimaryActualValueEnum)base.Value;
                }

                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// Gets or sets the value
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
        }

        /// <summary>
        /// Brake activation
        /// </summary>
        public class TypeBrakeActivationT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the TypeBrakeActivationT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypeBrakeActivationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum paraEnum = new ParaEnum(false);
                paraEnum.Add("Options.IOData.BrakeActivation.Reset", 0);
                paraEnum.Add("Options.IOData.BrakeActivation.Set", 1);
                this.EnumEntries = paraEnum;
            }

            /// <summary>
            /// Initializes a new instance of the TypeBrakeActivationT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypeBrakeActivationT(TypeBrakeActivationT source)
                :
                    base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the TypeBrakeActivationT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypeBrakeActivationT(TypeBrakeActivationT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value as enumeration
            /// </summary>
            public BrakeActivationEnum Value
            {
                get
                {
                    return (BrakeActivationEnum)base.Value;
                }

                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// Gets or sets the value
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
        }

        /// <summary>
        /// Primary setpoint value
        /// </summary>
        public class TypePrimaryNominalValuePositionT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the TypePrimaryNominalValuePositionT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypePrimaryNominalValuePositionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum paraEnum = new ParaEnum(false);
                paraEnum.Add("Options.IOData.PrimaryNominalValue.Position", 0);
                paraEnum.Add("Options.IOData.PrimaryNominalValue.TwoForcePosition", 1);
                this.EnumEntries = paraEnum;
            }

            /// <summary>
            /// Initializes a new instance of the TypePrimaryNominalValuePositionT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypePrimaryNominalValuePositionT(TypePrimaryNominalValuePositionT source)
                :
                    base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the TypePrimaryNominalValuePositionT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypePrimaryNominalValuePositionT(TypePrimaryNominalValuePositionT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value as enumeration
            /// </summary>
            public PrimaryNominalValuePositionEnum Value
            {
                get
                {
                    return (PrimaryNominalValuePositionEnum)base.Value;
                }

                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// Gets or sets the value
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
        }

        /// <summary>
        /// Primary nominal force value
        /// </summary>
        public class TypePrimaryNominalValueForceT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the TypePrimaryNominalValueForceT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypePrimaryNominalValueForceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum paraEnum = new ParaEnum(false);
                paraEnum.Add("Options.IOData.PrimaryNominalValue.Force", 0);
                paraEnum.Add("Options.IOData.PrimaryNominalValue.TwoForcePosition", 1);
                this.EnumEntries = paraEnum;
            }

            /// <summary>
            /// Initializes a new instance of the TypePrimaryNominalValueForceT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypePrimaryNominalValueForceT(TypePrimaryNominalValueForceT source)
                :
                    base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the TypePrimaryNominalValueForceT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypePrimaryNominalValueForceT(TypePrimaryNominalValueForceT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value as enumeration
            /// </summary>
            public PrimaryNominalValueForceEnum Value
            {
                get
                {
                    return (PrimaryNominalValueForceEnum)base.Value;
                }

                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// Gets or sets the value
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
        }

        /// <summary>
        /// Secondary nominal value
        /// </summary>
        public class TypeSecondaryNominalValueForceT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the TypeSecondaryNominalValueForceT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypeSecondaryNominalValueForceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum paraEnum = new ParaEnum(false);
                paraEnum.Add("Options.IOData.SecondaryNominalValue.ForceRamp", 0);
                paraEnum.Add("Options.IOData.SecondaryNominalValue.WorkpieceMass", 1);
                this.EnumEntries = paraEnum;
            }

            /// <summary>
            /// Initializes a new instance of the TypeSecondaryNominalValueForceT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypeSecondaryNominalValueForceT(TypeSecondaryNominalValueForceT source)
                :
                    base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the TypeSecondaryNominalValueForceT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypeSecondaryNominalValueForceT(TypeSecondaryNominalValueForceT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value as enumeration
            /// </summary>
            public SecondaryNominalValueForceEnum Value
            {
                get
                {
                    return (SecondaryNominalValueForceEnum)base.Value;
                }

                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// Gets or sets the value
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
        }

        /// <summary>
        /// Secondary nominal value
        /// </summary>
        public class TypeSecondaryNominalValuePositionT : IntVar
        {
            /// <summary>
            /// Initializes a new instance of the TypeSecondaryNominalValuePositionT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypeSecondaryNominalValuePositionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum paraEnum = new ParaEnum(false);
                paraEnum.Add("Options.IOData.SecondaryNominalValue.Velocity", 0);
                paraEnum.Add("Options.IOData.SecondaryNominalValue.WorkpieceMass", 1);
                this.EnumEntries = paraEnum;
            }

            /// <summary>
            /// Initializes a new instance of the TypeSecondaryNominalValuePositionT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypeSecondaryNominalValuePositionT(TypeSecondaryNominalValuePositionT source)
                :
                    base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the TypeSecondaryNominalValuePositionT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypeSecondaryNominalValuePositionT(TypeSecondaryNominalValuePositionT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Gets or sets the value as enumeration
            /// </summary>
            public SecondaryNominalValuePositionEnum Value
            {
                get
                {
                    return (SecondaryNominalValuePositionEnum)base.Value;
                }

                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// Gets or sets the value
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
        }

        /// <summary>
        /// Option values to be transmitted in the application object 22, but not to be set in the device
        /// </summary>
        public partial class TypeOptionsDataT : GenBaseComplexVar, ITypeOptionsDataT
        {
            /// <summary>
            /// Diagnosis
            /// </summary>
            private DiagnosisT diagnosis;

            /// <summary>
            /// I/O contents
            /// </summary>
            private IODataT iOData;

            /// <summary>
            /// Initializes a new instance of the TypeOptionsDataT class.
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <param name="varFactory">Factory to create member variables</param>
            public TypeOptionsDataT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                // Both children receive the same factory, so nested members are created
                // consistently.
                this.Add(this.diagnosis = new DiagnosisT("Diagnosis", varFactory));
                this.Add(this.iOData = new IODataT("IOData", varFactory));
                Fixed = true;
            }

            /// <summary>
            /// Initializes a new instance of the TypeOptionsDataT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            public TypeOptionsDataT(TypeOptionsDataT source)
                :
                    base(source)
            {
                this.SetFields();
            }

            /// <summary>
            /// Initializes a new instance of the TypeOptionsDataT class using memberwise clone.
            /// </summary>
            /// <param name="source">Source to clone from</param>
            /// <param name="beginInit">Specifies whether BeginInit is called</param>
            /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
            protected TypeOptionsDataT(TypeOptionsDataT source, bool beginInit, bool excludeExpressions)
                :
                    base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }

            /// <summary>
            /// Set all fields
            /// </summary>
            private void SetFields()
            {
                // The clone constructors re-bind these fields from the cloned members by name. The
                // keys must match "Diagnosis" and "IOData" as they are added in the constructor.
                this.diagnosis = (DiagnosisT)this.Members["Diagnosis"];
                this.iOData = (IODataT)this.Members["IOData"];
            }

            #region Some sub variables implement the interface

            /// <summary>
            /// Diagnosis
            /// </summary>
            IDiagnosisT ITypeOptionsDataT.Diagnosis
            {
                get
                {
                    return this.diagnosis;
                }
            }

            /// <summary>
            /// I/O contents
            /// </summary>
            IIODataT ITypeOptionsDataT.IOData
            {
                get
                {
                    return this.iOData;
                }
            }

            /// <summary>
            /// Convenient implementation
            /// </summary>
            /// <returns>Return variable itself</returns>
            TypeOptionsDataT ITypeOptionsDataT.GetVar()
            {
                return this;
            }
            #endregion

            /// <summary>
            /// Diagnosis
            /// </summary>
            public partial class DiagnosisT : GenBaseComplexVar, IDiagnosisT
            {
                /// <summary>
                /// Diagnosis event filter
                /// </summary>
                private UIntVar diagnosisEventFilter;

                /// <summary>
                /// DiagnosisEvent filter list
                /// </summary>
                private DiagnosisEventFilterListT diagnosisEventFilterList;

                /// <summary>
                /// Diagnosis fault filter
                /// </summary>
                private UIntVar diagnosisFaultFilter;

                /// <summary>
                /// Diagnosis fault filter list
                /// </summary>
                private DiagnosisFaultFilterListT diagnosisFaultFilterList;

                /// <summary>
                /// Diagnosis fault configuration
                /// </summary>
                private UIntVar diagnosisFaultConfiguration;

                /// <summary>
                /// DiagnosisFault configuration with to pher fault number and a fault name
                /// </summary>
                private DiagnosisFaultConfigurationListT diagnosisFaultConfigurationList;

                /// <summary>
                /// Messages
                /// </summary>
                private MessagesT messages;

                /// <summary>
                /// Initializes a new instance of the DiagnosisT class.
                /// </summary>
                /// <param name="name">Variable name</param>
                /// <param name="varFactory">Factory to create member variables</param>
                public DiagnosisT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    this.Add(this.diagnosisEventFilter = new UIntVar("DiagnosisEventFilter"));
                    this.Add(this.diagnosisEventFilterList = new DiagnosisEventFilterListT("DiagnosisEventFilterList", varFactory));
                    this.Add(this.diagnosisFaultFilter = new UIntVar("DiagnosisFaultFilter"));
                    this.Add(this.diagnosisFaultFilterList = new DiagnosisFaultFilterListT("DiagnosisFaultFilterList", varFactory));
                    this.Add(this.diagnosisFaultConfiguration = new UIntVar("DiagnosisFaultConfiguration"));
                    this.Add(this.diagnosisFaultConfigurationList = new DiagnosisFaultConfigurationListT("DiagnosisFaultConfigurationList", varFactory));
                    this.Add(this.messages = new MessagesT("Messages", varFactory));
                    // Only the three packed words are flagged here. The lists and Messages are
                    // added without setting the flag in this constructor.
                    this.diagnosisEventFilter.DefaultSaveData = true;
                    this.diagnosisFaultFilter.DefaultSaveData = true;
                    this.diagnosisFaultConfiguration.DefaultSaveData = true;
                    Fixed = true;
                }

                /// <summary>
                /// Initializes a new instance of the DiagnosisT class using memberwise clone.
                /// </summary>
                /// <param name="source">Source to clone from</param>
                public DiagnosisT(DiagnosisT source)
                    :
                        base(source)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Initializes a new instance of the DiagnosisT class using memberwise clone.
                /// </summary>
                /// <param name="source">Source to clone from</param>
                /// <param name="beginInit">Specifies whether BeginInit is called</param>
                /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
                protected DiagnosisT(DiagnosisT source, bool beginInit, bool excludeExpressions)
                    :
                        base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }

                /// <summary>
                /// Is called after all Variables are initialized
                /// </summary>
                /// <param name="calcFactory">To access another Variables the Variables has to be made known to the calculation by this object</param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // The base initialisation runs first. The expressions below reference the
                    // child lists by index, so those lists must hold at least as many entries as
                    // the highest index used.
                    base.DoInit(calcFactory);
                    // Each expression clears one bit of the filter and ORs in the Status of one
                    // list entry, so entry n drives bit n. For example, with the filter at 0x05
                    // and entry 1 set: (0x05 & 0xFD) | (1 << 1) = 0x07. These masks are 8 bits
                    // wide, so a result keeps only bits 0 to 7. Only entries 0 to 3 of the event
                    // list are wired here.
                    this.diagnosisEventFilter.AddExpression("(this & 0xFE) | ToInt({parent.DiagnosisEventFilterList[0].Status}) ", calcFactory);
                    this.diagnosisEventFilter.AddExpression("(this & 0xFD) | (ToInt({parent.DiagnosisEventFilterList[1].Status}) << 1)", calcFactory);
                    this.diagnosisEventFilter.AddExpression("(this & 0xFB) | (ToInt({parent.DiagnosisEventFilterList[2].Status}) << 2)", calcFactory);
                    this.diagnosisEventFilter.AddExpression("(this & 0xF7) | (ToInt({parent.DiagnosisEventFilterList[3].Status}) << 3)", calcFactory);
                    // Fault filter entries 0 to 6 map to bits 0 to 6 in the same way. Bit 7 is
                    // cleared by every mask and never set. A new entry needs both a new expression
                    // here and a matching Bit value in the entry.
                    this.diagnosisFaultFilter.AddExpression("(this & 0xFE) | ToInt({parent.DiagnosisFaultFilterList[0].Status}) ", calcFactory);
                    this.diagnosisFaultFilter.AddExpression("(this & 0xFD) | (ToInt({parent.DiagnosisFaultFilterList[1].Status}) << 1)", calcFactory);
                    this.diagnosisFaultFilter.AddExpression("(this & 0xFB) | (ToInt({parent.DiagnosisFaultFilterList[2].Status}) << 2)", calcFactory);
                    this.diagnosisFaultFilter.AddExpression("(this & 0xF7) | (ToInt({parent.DiagnosisFaultFilterList[3].Status}) << 3)", calcFactory);
                    this.diagnosisFaultFilter.AddExpression("(this & 0xEF) | (ToInt({parent.DiagnosisFaultFilterList[4].Status}) << 4)", calcFactory);
                    this.diagnosisFaultFilter.AddExpression("(this & 0xDF) | (ToInt({parent.DiagnosisFaultFilterList[5].Status}) << 5)", calcFactory);
                    this.diagnosisFaultFilter.AddExpression("(this & 0xBF) | (ToInt({parent.DiagnosisFaultFilterList[6].Status}) << 6)", calcFactory);
                    // The bit positions here do not follow the list index. Entries 0 and 1 map to
                    // bits 0 and 1, and entries 2 to 7 map to bits 4 to 9, so bits 2 and 3 are
                    // cleared and never set. For example, entry 2 with IsWarning true on 0x003
                    // gives (0x003 & 0xFEF) | (1 << 4) = 0x013. The masks are 12 bits wide, so
                    // bits above 11 drop out.
                    this.diagnosisFaultConfiguration.AddExpression("(this & 0xFFE) | ToInt({parent.DiagnosisFaultConfigurationList[0].IsWarning}) ", calcFactory);
                    this.diagnosisFaultConfiguration.AddExpression("(this & 0xFFD) | (ToInt({parent.DiagnosisFaultConfigurationList[1].IsWarning}) << 1)", calcFactory);
                    // The shift used here is 4, not 2. The entry's own IsWarning expression reads
                    // back through its Bit member, so that entry's Bit must be 4 for the value to
                    // round-trip.
                    this.diagnosisFaultConfiguration.AddExpression("(this & 0xFEF) | (ToInt({parent.DiagnosisFaultConfigurationList[2].IsWarning}) << 4)", calcFactory);
                    this.diagnosisFaultConfiguration.AddExpression("(this & 0xFDF) | (ToInt({parent.DiagnosisFaultConfigurationList[3].IsWarning}) << 5)", calcFactory);
                    this.diagnosisFaultConfiguration.AddExpression("(this & 0xFBF) | (ToInt({parent.DiagnosisFaultConfigurationList[4].IsWarning}) << 6)", calcFactory);
                    this.diagnosisFaultConfiguration.AddExpression("(this & 0xF7F) | (ToInt({parent.DiagnosisFaultConfigurationList[5].IsWarning}) << 7)", calcFactory);
                    this.diagnosisFaultConfiguration.AddExpression("(this & 0xEFF) | (ToInt({parent.DiagnosisFaultConfigurationList[6].IsWarning}) << 8)", calcFactory);
                    this.diagnosisFaultConfiguration.AddExpression("(this & 0xDFF) | (ToInt({parent.DiagnosisFaultConfigurationList[7].IsWarning}) << 9)", calcFactory);
                }

                /// <summary>
                /// Set all fields
                /// </summary>
                private void SetFields()
                {
                    // The clone constructors re-bind these fields from the cloned members by name.
                    // The keys and casts must stay in step with the Add calls in the constructor.
                    this.diagnosisEventFilter = (UIntVar)this.Members["DiagnosisEventFilter"];
                    this.diagnosisEventFilterList = (DiagnosisEventFilterListT)this.Members["DiagnosisEventFilterList"];
                    this.diagnosisFaultFilter = (UIntVar)this.Members["DiagnosisFaultFilter"];
                    this.diagnosisFaultFilterList = (DiagnosisFaultFilterListT)this.Members["DiagnosisFaultFilterList"];
                    this.diagnosisFaultConfiguration = (UIntVar)this.Members["DiagnosisFaultConfiguration"];
                    this.diagnosisFaultConfigurationList = (DiagnosisFaultConfigurationListT)this.Members["DiagnosisFaultConfigurationList"];
                    this.messages = (MessagesT)this.Members["Messages"];
                }

                #region Some sub variables implement the interface

                /// <summary>
                /// Diagnosis event filter
                /// </summary>
                UIntVar IDiagnosisT.DiagnosisEventFilter
                {
                    get
                    {
                        return this.diagnosisEventFilter;
                    }
                }

                /// <summary>
                /// DiagnosisEvent filter list
                /// </summary>
                IDiagnosisEventFilterListT IDiagnosisT.DiagnosisEventFilterList
                {
                    get
                    {
                        return this.diagnosisEventFilterList;
                    }
                }

                /// <summary>
                /// Diagnosis fault filter
                /// </summary>
                UIntVar IDiagnosisT.DiagnosisFaultFilter
                {
                    get
                    {
                        return this.diagnosisFaultFilter;
                    }
                }

                /// <summary>
                /// Diagnosis fault filter list
                /// </summary>
                IDiagnosisFaultFilterListT IDiagnosisT.DiagnosisFaultFilterList
                {
                    get
                    {
                        return this.diagnosisFaultFilterList;
                    }
                }

                /// <summary>
                /// Diagnosis fault configuration
                /// </summary>
                UIntVar IDiagnosisT.DiagnosisFaultConfiguration
                {
                    get
                    {
                        return this.diagnosisFaultConfiguration;
                    }
                }

                /// <summary>
                /// DiagnosisFault configuration with to pher fault number and a fault name
                /// </summary>
                IDiagnosisFaultConfigurationListT IDiagnosisT.DiagnosisFaultConfigurationList
                {
                    get
                    {
                        return this.diagnosisFaultConfigurationList;
                    }
                }

                /// <summary>
                /// Messages
                /// </summary>
                IMessagesT IDiagnosisT.Messages
                {
                    get
                    {
                        return this.messages;
                    }
                }

                /// <summary>
                /// Convenient implementation
                /// </summary>
                /// <returns>Return variable itself</returns>
                DiagnosisT IDiagnosisT.GetVar()
                {
                    return this;
                }
                #endregion

                /// <summary>
                /// Messages
                /// </summary>
                public partial class MessagesT : GenBaseComplexVar, IMessagesT
                {
                    /// <summary>
                    /// Message E50
                    /// </summary>
                    private E50T e50;

                    /// <summary>
                    /// Initializes a new instance of the MessagesT class.
                    /// </summary>
                    /// <param name="name">Variable name</param>
                    /// <param name="varFactory">Factory to create member variables</param>
                    public MessagesT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // E50 is the only message member. The interface exposes it through
                        // IMessagesT.E50.
                        this.Add(this.e50 = new E50T("E50", varFactory));
                        Fixed = true;
                    }

                    /// <summary>
                    /// Initializes a new instance of the MessagesT class using memberwise clone.
                    /// </summary>
                    /// <param name="source">Source to clone from</param>
                    public MessagesT(MessagesT source)
                        :
                            base(source)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Initializes a new instance of the MessagesT class using memberwise clone.
                    /// </summary>
                    /// <param name="source">Source to clone from</param>
                    /// <param name="beginInit">Specifies whether BeginInit is called</param>
                    /// <param name="excludeExpressions">Specifies whether Expressions should be ignored</param>
                    protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions)
                        :
                            base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Set all fields
                    /// </summary>
                    private void SetFields()
                    {
                        // The clone constructors re-bind this field from the cloned members by the
                        // name given in the constructor.
                        this.e50 = (E50T)this.Members["E50"];
                    }

                    #region Some sub variables implement the interface

                    /// <summary>
                    /// Message E50
                    /// </summary>
                    IE50T IMessagesT.E50
                    {
                        get
                        {
                            return this.e50;
                        }
                    }

                    /// <summary>
                    /// Convenient implementation
                    /// </summary>
                    /// <returns>Return variable itself</returns>
                    MessagesT IMessagesT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
            }
        }
        #endregion
    }
}
