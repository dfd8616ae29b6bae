/*
 * Builds and tracks a named set of configuration variables that extends DrivesVarsT and implements
 * ICMAXVarsT. The name-and-factory constructor creates 23 child variables and puts them in List.
 * OnVariableAdded, OnVariableRemoved and OnClearComplete keep one typed field per child in step
 * with the collection by matching each variable's Name. The explicit ICMAXVarsT properties return
 * those fields, so each returns null until a variable with the matching name has passed through
 * OnVariableAdded. The nested types define building blocks: LimitDoubleT holds a Minimum and a
 * Maximum double, and the IntVar subclasses each carry a fixed list of enumeration entries, an
 * enum-typed Value wrapper and a validator that DoInit adds.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        /// <summary>
        /// Each of these 23 fields is assigned only in OnVariableAdded, from a child whose Name
        /// matches one case label. OnVariableRemoved and OnClearComplete set them back to null, so
        /// code that reads them must allow for null.
        /// </summary>
        private InterfaceT _interface;
        private PasswordT password;
        private OutputT output;
        private ImagesT images;
        private RuntimeT runtime;
        private CMAXT cMAX;
        private TraceT trace;
        private TraceConfigXMinT traceConfigXMin;
        private TraceConfigXMaxT traceConfigXMax;
        private TraceConfigYMinT traceConfigYMin;
        private TraceConfigYMaxT traceConfigYMax;
        private TraceConfigAbsoluteXMinT traceConfigAbsoluteXMin;
        private TraceConfigAbsoluteXMaxT traceConfigAbsoluteXMax;
        private TraceConfigRelativeXDiffT traceConfigRelativeXDiff;
        private TraceConfigAbsoluteYMinT traceConfigAbsoluteYMin;
        private TraceConfigAbsoluteYMaxT traceConfigAbsoluteYMax;
        private TraceConfigRelativeYDiffT traceConfigRelativeYDiff;
        private TraceConfigXPrecisionT traceConfigXPrecision;
        private TraceConfigYPrecisionT traceConfigYPrecision;
        private TraceConfigXFormatVarT traceConfigXFormatVar;
        private TraceConfigYFormatVarT traceConfigYFormatVar;
        private TraceConfigXUnitStringVarT traceConfigXUnitStringVar;
        private TraceConfigYUnitStringVarT traceConfigYUnitStringVar;

        /// <summary>
        /// The string given to each child here is its Name, and it must equal the matching case
        /// label in OnVariableAdded and OnVariableRemoved character for character. Otherwise the
        /// child still sits in List but its typed field and interface property stay null.
        /// </summary>
        public CMAXVarsT(string name, VariantFactory varFactory) : base(name, varFactory)
        {
            // The 23 Add calls create one new child per field, each built from the same
            // varFactory. Their order here is the order the children take in List.
            List.Add(new InterfaceT("Interface", varFactory));
            List.Add(new PasswordT("Password", varFactory));
            List.Add(new OutputT("Output", varFactory));
            List.Add(new ImagesT("Images", varFactory));
            List.Add(new RuntimeT("Runtime", varFactory));
            List.Add(new CMAXT("CMAX", varFactory));
            List.Add(new TraceT("Trace", varFactory));
            // The Trace_Config_* names pair with the TraceConfig* fields below by dropping the
            // underscores. For example, "Trace_Config_XMin" is routed to traceConfigXMin.
            List.Add(new TraceConfigXMinT("Trace_Config_XMin", varFactory));
            List.Add(new TraceConfigXMaxT("Trace_Config_XMax", varFactory));
            List.Add(new TraceConfigYMinT("Trace_Config_YMin", varFactory));
            List.Add(new TraceConfigYMaxT("Trace_Config_YMax", varFactory));
            List.Add(new TraceConfigAbsoluteXMinT("Trace_Config_AbsoluteXMin", varFactory));
            List.Add(new TraceConfigAbsoluteXMaxT("Trace_Config_AbsoluteXMax", varFactory));
            List.Add(new TraceConfigRelativeXDiffT("Trace_Config_RelativeXDiff", varFactory));
            List.Add(new TraceConfigAbsoluteYMinT("Trace_Config_AbsoluteYMin", varFactory));
            List.Add(new TraceConfigAbsoluteYMaxT("Trace_Config_AbsoluteYMax", varFactory));
            List.Add(new TraceConfigRelativeYDiffT("Trace_Config_RelativeYDiff", varFactory));
            List.Add(new TraceConfigXPrecisionT("Trace_Config_XPrecision", varFactory));
            List.Add(new TraceConfigYPrecisionT("Trace_Config_YPrecision", varFactory));
            List.Add(new TraceConfigXFormatVarT("Trace_Config_XFormatVar", varFactory));
            List.Add(new TraceConfigYFormatVarT("Trace_Config_YFormatVar", varFactory));
            List.Add(new TraceConfigXUnitStringVarT("Trace_Config_XUnitStringVar", varFactory));
            List.Add(new TraceConfigYUnitStringVarT("Trace_Config_YUnitStringVar", varFactory));
        }

        /// <summary>
        /// Adds no variables of its own and sets no field directly. The typed fields get values
        /// only through OnVariableAdded, so any name that hook never sees leaves its property
        /// returning null.
        /// </summary>
        public CMAXVarsT(VariableCollection vars) : base(vars)
        {
            // nothing to do
        }

        /// <summary>
        /// This and the properties below are explicit interface implementations, so they can be
        /// reached only through an ICMAXVarsT reference and not through a CMAXVarsT variable. Each
        /// returns the field as it stands, null included.
        /// </summary>
        IInterfaceT ICMAXVarsT.Interface
        {
            get { return _interface; }
        }

        IPasswordT ICMAXVarsT.Password
        {
            get { return password; }
        }

        IOutputT ICMAXVarsT.Output
        {
            get { return output; }
        }

        IImagesT ICMAXVarsT.Images
        {
            get { return images; }
        }

        IRuntimeT ICMAXVarsT.Runtime
        {
            get { return runtime; }
        }

        /// <summary>
        /// Returns the child named "CMAX", not this collection. GetVariables returns the collection
        /// itself.
        /// </summary>
        ICMAXT ICMAXVarsT.CMAX
        {
            get { return cMAX; }
        }

        ITraceT ICMAXVarsT.Trace
        {
            get { return trace; }
        }

        /// <summary>
        /// From here on, the interface properties return the concrete TraceConfig* classes instead
        /// of interface types. Callers therefore get the full class surface of each trace
        /// configuration variable.
        /// </summary>
        TraceConfigXMinT ICMAXVarsT.TraceConfigXMin
        {
            get { return traceConfigXMin; }
        }

        TraceConfigXMaxT ICMAXVarsT.TraceConfigXMax
        {
            get { return traceConfigXMax; }
        }

        TraceConfigYMinT ICMAXVarsT.TraceConfigYMin
        {
            get { return traceConfigYMin; }
        }

        TraceConfigYMaxT ICMAXVarsT.TraceConfigYMax
        {
            get { return traceConfigYMax; }
        }

        TraceConfigAbsoluteXMinT ICMAXVarsT.TraceConfigAbsoluteXMin
        {
            get { return traceConfigAbsoluteXMin; }
        }

        TraceConfigAbsoluteXMaxT ICMAXVarsT.TraceConfigAbsoluteXMax
        {
            get { return traceConfigAbsoluteXMax; }
        }

        TraceConfigRelativeXDiffT ICMAXVarsT.TraceConfigRelativeXDiff
        {
            get { return traceConfigRelativeXDiff; }
        }

        TraceConfigAbsoluteYMinT ICMAXVarsT.TraceConfigAbsoluteYMin
        {
            get { return traceConfigAbsoluteYMin; }
        }

        TraceConfigAbsoluteYMaxT ICMAXVarsT.TraceConfigAbsoluteYMax
        {
            get { return traceConfigAbsoluteYMax; }
        }

        TraceConfigRelativeYDiffT ICMAXVarsT.TraceConfigRelativeYDiff
        {
            get { return traceConfigRelativeYDiff; }
        }

        TraceConfigXPrecisionT ICMAXVarsT.TraceConfigXPrecision
        {
            get { return traceConfigXPrecision; }
        }

        TraceConfigYPrecisionT ICMAXVarsT.TraceConfigYPrecision
        {
            get { return traceConfigYPrecision; }
        }

        TraceConfigXFormatVarT ICMAXVarsT.TraceConfigXFormatVar
        {
            get { return traceConfigXFormatVar; }
        }

        TraceConfigYFormatVarT ICMAXVarsT.TraceConfigYFormatVar
        {
            get { return traceConfigYFormatVar; }
        }

        TraceConfigXUnitStringVarT ICMAXVarsT.TraceConfigXUnitStringVar
        {
            get { return traceConfigXUnitStringVar; }
        }

        TraceConfigYUnitStringVarT ICMAXVarsT.TraceConfigYUnitStringVar
        {
            get { return traceConfigYUnitStringVar; }
        }

        /// <summary>
        /// Runs base.OnVariableAdded first and then binds the new variable to its field by an
        /// exact, case-sensitive Name match. A name with no case label is ignored, so the variable
        /// stays only in the collection. A known name on a variable of another type makes the cast
        /// throw InvalidCastException. If two variables with the same name are added, the field
        /// ends up holding the later one. For example, adding a TraceT named "Trace" sets trace,
        /// while adding one named "trace" leaves trace unchanged.
        /// </summary>
        protected override void OnVariableAdded(Variable var, int index)
        {
            base.OnVariableAdded(var, index);
            switch (var.Name)
            {
                case "Interface":
                    // The cast relies on the Name alone to pick the type, which is why the names
                    // used in the first constructor must line up with these labels.
                    _interface = (InterfaceT)var;
                    break;
                case "Password":
                    password = (PasswordT)var;
                    break;
                case "Output":
                    output = (OutputT)var;
                    break;
                case "Images":
                    images = (ImagesT)var;
                    break;
                case "Runtime":
                    runtime = (RuntimeT)var;
                    break;
                case "CMAX":
                    cMAX = (CMAXT)var;
                    break;
                case "Trace":
                    trace = (TraceT)var;
                    break;
                case "Trace_Config_XMin":
                    traceConfigXMin = (TraceConfigXMinT)var;
                    break;
                case "Trace_Config_XMax":
                    traceConfigXMax = (TraceConfigXMaxT)var;
                    break;
                case "Trace_Config_YMin":
                    traceConfigYMin = (TraceConfigYMinT)var;
                    break;
                case "Trace_Config_YMax":
                    traceConfigYMax = (TraceConfigYMaxT)var;
                    break;
                case "Trace_Config_AbsoluteXMin":
                    traceConfigAbsoluteXMin = (TraceConfigAbsoluteXMinT)var;
                    break;
                case "Trace_Config_AbsoluteXMax":
                    traceConfigAbsoluteXMax = (TraceConfigAbsoluteXMaxT)var;
                    break;
                case "Trace_Config_RelativeXDiff":
                    traceConfigRelativeXDiff = (TraceConfigRelativeXDiffT)var;
                    break;
                case "Trace_Config_AbsoluteYMin":
                    traceConfigAbsoluteYMin = (TraceConfigAbsoluteYMinT)var;
                    break;
                case "Trace_Config_AbsoluteYMax":
                    traceConfigAbsoluteYMax = (TraceConfigAbsoluteYMaxT)var;
                    break;
                case "Trace_Config_RelativeYDiff":
                    traceConfigRelativeYDiff = (TraceConfigRelativeYDiffT)var;
                    break;
                case "Trace_Config_XPrecision":
                    traceConfigXPrecision = (TraceConfigXPrecisionT)var;
                    break;
                case "Trace_Config_YPrecision":
                    traceConfigYPrecision = (TraceConfigYPrecisionT)var;
                    break;
                case "Trace_Config_XFormatVar":
                    traceConfigXFormatVar = (TraceConfigXFormatVarT)var;
                    break;
                case "Trace_Config_YFormatVar":
                    traceConfigYFormatVar = (TraceConfigYFormatVarT)var;
                    break;
                case "Trace_Config_XUnitStringVar":
                    traceConfigXUnitStringVar = (TraceConfigXUnitStringVarT)var;
                    break;
                case "Trace_Config_YUnitStringVar":
                    traceConfigYUnitStringVar = (TraceConfigYUnitStringVarT)var;
                    break;
            }
        }

        /// <summary>
        /// Clears a field by Name only and never checks that the removed instance is the one the
        /// field holds. For example, if two variables named "Trace" were added, removing either one
        /// sets trace to null, even though the other may still be in the collection. Unknown names
        /// leave every field unchanged.
        /// </summary>
        protected override void OnVariableRemoved(Variable var, int index) 
        {
            base.OnVariableRemoved(var, index);
            switch (var.Name)
            {
                case "Interface":
                    _interface = null;
                    break;
                case "Password":
                    password = null;
                    break;
                case "Output":
                    output = null;
                    break;
                case "Images":
                    images = null;
                    break;
                case "Runtime":
                    runtime = null;
                    break;
                case "CMAX":
                    cMAX = null;
                    break;
                case "Trace":
                    trace = null;
                    break;
                case "Trace_Config_XMin":
                    traceConfigXMin = null;
                    break;
                case "Trace_Config_XMax":
                    traceConfigXMax = null;
                    break;
                case "Trace_Config_YMin":
                    traceConfigYMin = null;
                    break;
                case "Trace_Config_YMax":
                    traceConfigYMax = null;
                    break;
                case "Trace_Config_AbsoluteXMin":
                    traceConfigAbsoluteXMin = null;
                    break;
                case "Trace_Config_AbsoluteXMax":
                    traceConfigAbsoluteXMax = null;
                    break;
                case "Trace_Config_RelativeXDiff":
                    traceConfigRelativeXDiff = null;
                    break;
                case "Trace_Config_AbsoluteYMin":
                    traceConfigAbsoluteYMin = null;
                    break;
                case "Trace_Config_AbsoluteYMax":
                    traceConfigAbsoluteYMax = null;
                    break;
                case "Trace_Config_RelativeYDiff":
                    traceConfigRelativeYDiff = null;
                    break;
                case "Trace_Config_XPrecision":
                    traceConfigXPrecision = null;
                    break;
                case "Trace_Config_YPrecision":
                    traceConfigYPrecision = null;
                    break;
                case "Trace_Config_XFormatVar":
                    traceConfigXFormatVar = null;
                    break;
                case "Trace_Config_YFormatVar":
                    traceConfigYFormatVar = null;
                    break;
                case "Trace_Config_XUnitStringVar":
                    traceConfigXUnitStringVar = null;
                    break;
                case "Trace_Config_YUnitStringVar":
                    traceConfigYUnitStringVar = null;
                    break;
            }
        }

        /// <summary>
        /// After the base class finishes clearing, all 23 fields are set to null in one pass, so no
        /// property still returns a variable that has left the collection. Each field added to this
        /// class needs a line here as well as cases in both switches.
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            _interface = null;
            password = null;
            output = null;
            images = null;
            runtime = null;
            cMAX = null;
            trace = null;
            traceConfigXMin = null;
            traceConfigXMax = null;
            traceConfigYMin = null;
            traceConfigYMax = null;
            traceConfigAbsoluteXMin = null;
            traceConfigAbsoluteXMax = null;
            traceConfigRelativeXDiff = null;
            traceConfigAbsoluteYMin = null;
            traceConfigAbsoluteYMax = null;
            traceConfigRelativeYDiff = null;
            traceConfigXPrecision = null;
            traceConfigYPrecision = null;
            traceConfigXFormatVar = null;
            traceConfigYFormatVar = null;
            traceConfigXUnitStringVar = null;
            traceConfigYUnitStringVar = null;
        }

        /// <summary>
        /// Hands back this object as the concrete CMAXVarsT, so a caller holding only the interface
        /// can reach members the interface does not expose.
        /// </summary>
        CMAXVarsT ICMAXVarsT.GetVariables()
        {
            return this;
        }

        /// <summary>
        /// A complex variable with exactly two DoubleVar members, "Minimum" and "Maximum". It keeps
        /// direct references to both so the ILimitDoubleT properties skip the name lookup.
        /// </summary>
        public class LimitDoubleT : GenBaseComplexVar, ILimitDoubleT
        {
            private DoubleVar minimum;
            private DoubleVar maximum;

            public LimitDoubleT(string name, VariantFactory varFactory) : base(name)
            {
                #region ctor

                // Turned on for the complex variable itself here, and for each member a few lines
                // below.
                DefaultSaveData = true;

                // Each member is stored in its field and added in the same expression, so the
                // field and the Members entry are the same object. The names "Minimum" and
                // "Maximum" must match the keys that SetFields looks up.
                Add(minimum = new DoubleVar("Minimum"));
                Add(maximum = new DoubleVar("Maximum"));
                maximum.DefaultSaveData = true;
                // Defaults are written as strings, which sets a starting range from -500000000 to
                // 500000000. The code does not check that Minimum stays below Maximum, neither
                // here nor anywhere else in this class.
                maximum.SetValue("500000000", null);
                minimum.DefaultSaveData = true;
                minimum.SetValue("-500000000", null);

                #endregion

                // Set only after both members are added and given their defaults, so those Add
                // calls run before the flag is on.
                Fixed = true;
            }

            /// <summary>
            /// The base constructor copies the source's members into this object. SetFields then
            /// points the two fields at this object's own Members entries, so the copy never shares
            /// the source's DoubleVar instances through its fields.
            /// </summary>
            public LimitDoubleT(LimitDoubleT source)
                : base(source)
            {
                #region copy

                SetFields();

                #endregion
            }

            /// <summary>
            /// Same rebinding as the public copy constructor. The two flags are passed unchanged to
            /// the base class, and this class does not read them.
            /// </summary>
            protected LimitDoubleT(LimitDoubleT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                #region copy protected

                SetFields();

                #endregion
            }

            /// <summary>
            /// Adds nothing beyond the base initialisation. Unlike the enum types below,
            /// LimitDoubleT registers no validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                #region Init

                #endregion
            }

            /// <summary>
            /// Looks up both members by name in Members. A cast throws if either entry is not a
            /// DoubleVar, and the result depends on Members' indexer if a name is missing. Copy
            /// constructors must call this, because fields are not copied by the base constructor.
            /// </summary>
            private void SetFields()
            {
                minimum = (DoubleVar)Members["Minimum"];
                maximum = (DoubleVar)Members["Maximum"];
            }

            /// <summary>
            /// Returns the cached field, which after construction or copying refers to the object
            /// stored under "Minimum" in Members.
            /// </summary>
            DoubleVar ILimitDoubleT.Minimum
            {
                get { return minimum; }
            }

            DoubleVar ILimitDoubleT.Maximum
            {
                get { return maximum; }
            }

            /// <summary>
            /// Returns this instance as the concrete LimitDoubleT for callers that hold only
            /// ILimitDoubleT.
            /// </summary>
            LimitDoubleT ILimitDoubleT.GetVar()
            {
                return this;
            }

        }

	    /// <summary>
	    /// An IntVar restricted to three SystemOfUnitsEnum entries, each shown under the label
	    /// given here. No starting value is set, so it keeps whatever IntVar starts with.
	    /// </summary>
	    public class TypeSystemOfUnitsT : IntVar
        {
            public TypeSystemOfUnitsT(string name, VariantFactory varFactory) : base(name)
            {
                #region ctor

                DefaultSaveData = true;

                // The list is filled completely in a local variable and assigned to EnumEntries
                // only once. Each label is paired with the enum member's integer value, so the
                // stored value is that integer and not the label text.
                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Unkown", (int)(SystemOfUnitsEnum.Unknown));
                enumEntries.Add("Metric", (int)(SystemOfUnitsEnum.Metric));
                enumEntries.Add("Imperial", (int)(SystemOfUnitsEnum.Imperial));
                EnumEntries = enumEntries;

                #endregion
            }

            /// <summary>
            /// Adds nothing to the base copy. The enumeration entries and any validator come from
            /// whatever the base copy carries over.
            /// </summary>
            public TypeSystemOfUnitsT(TypeSystemOfUnitsT source)
                : base(source)
            {
                #region copy

                #endregion
            }

            protected TypeSystemOfUnitsT(TypeSystemOfUnitsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                #region copy protected

                #endregion
            }

            /// <summary>
            /// The validator is built with the calcFactory passed in, so it exists only after
            /// DoInit has run and not straight after construction. It is created with the
            /// expression "IsEnumValue({this})" and the message key "InvalidSelection".
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                #region Init
                AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                #endregion
            }

            /// <summary>
            /// Hides the int-typed base Value with an enum-typed one. Both directions are plain
            /// casts, and a C# cast from int to an enum never checks range, so a stored 7 would
            /// come back as (SystemOfUnitsEnum)7 even if no member has that value.
            /// </summary>
            public new SystemOfUnitsEnum Value
            {
                get { return (SystemOfUnitsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            /// <summary>
            /// Reads and writes base.Value directly as an int, with no enum cast, for callers that
            /// need the raw number.
            /// </summary>
            public new int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        
	    /// <summary>
	    /// Same pattern as TypeSystemOfUnitsT, with five SystemOfUnitsTableEnum entries and no
	    /// explicit starting value.
	    /// </summary>
	    public class TypeSystemOfUnitsTableT : IntVar
        {
            public TypeSystemOfUnitsTableT(string name, VariantFactory varFactory) : base(name)
            {
                #region ctor

                DefaultSaveData = true;

                // The five labels are stored with the integers of their matching
                // SystemOfUnitsTableEnum members, in the order listed.
                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Unkown", (int)(SystemOfUnitsTableEnum.Unknown));
                enumEntries.Add("LinearMetric", (int)(SystemOfUnitsTableEnum.LinearMetric));
                enumEntries.Add("LinearImperial", (int)(SystemOfUnitsTableEnum.LinearImperial));
                enumEntries.Add("RotationMetric", (int)(SystemOfUnitsTableEnum.RotationMetric));
                enumEntries.Add("RotationImperial", (int)(SystemOfUnitsTableEnum.RotationImperial));
                EnumEntries = enumEntries;

                #endregion
            }

            public TypeSystemOfUnitsTableT(TypeSystemOfUnitsTableT source)
                : base(source)
            {
                #region copy

                #endregion
            }

            protected TypeSystemOfUnitsTableT(TypeSystemOfUnitsTableT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                #region copy protected

                #endregion
            }

            /// <summary>
            /// Adds the same IsEnumValue validator as the other enum types, again only once DoInit
            /// runs with a calculator factory.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                #region Init
                AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                #endregion
            }

            /// <summary>
            /// The cast to SystemOfUnitsTableEnum is unchecked, as in TypeSystemOfUnitsT.Value, so
            /// any stored int passes through unchanged.
            /// </summary>
            public new SystemOfUnitsTableEnum Value
            {
                get { return (SystemOfUnitsTableEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        
	    /// <summary>
	    /// Holds one of four SystemOfMeasurementDecimalPlacesEnum entries and sets no starting
	    /// value.
	    /// </summary>
	    public class TypeSystemOfMeasurementDecimalPlacesT : IntVar
        {
            public TypeSystemOfMeasurementDecimalPlacesT(string name, VariantFactory varFactory) : base(name)
            {
                #region ctor

                DefaultSaveData = true;

                var enumEntries = new ParaEnum(false);
                // The labels start with a digit and the enum members end with one. For example,
                // the label "2DecimalPlaces" stores the integer of DecimalPlaces2.
                enumEntries.Add("0DecimalPlaces", (int)(SystemOfMeasurementDecimalPlacesEnum.DecimalPlaces0));
                enumEntries.Add("1DecimalPlaces", (int)(SystemOfMeasurementDecimalPlacesEnum.DecimalPlaces1));
                enumEntries.Add("2DecimalPlaces", (int)(SystemOfMeasurementDecimalPlacesEnum.DecimalPlaces2));
                enumEntries.Add("3DecimalPlaces", (int)(SystemOfMeasurementDecimalPlacesEnum.DecimalPlaces3));
                EnumEntries = enumEntries;

                #endregion
            }

            public TypeSystemOfMeasurementDecimalPlacesT(TypeSystemOfMeasurementDecimalPlacesT source)
                : base(source)
            {
                #region copy

                #endregion
            }

            protected TypeSystemOfMeasurementDecimalPlacesT(TypeSystemOfMeasurementDecimalPlacesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                #region copy protected

                #endregion
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                #region Init
                AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                #endregion
            }

            /// <summary>
            /// The enum-typed view of the stored int. Setting it writes the member's integer into
            /// base.Value.
            /// </summary>
            public new SystemOfMeasurementDecimalPlacesEnum Value
            {
                get { return (SystemOfMeasurementDecimalPlacesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        
	    /// <summary>
	    /// An IntVar over three SystemOfMeasurementUnitPositionEnum entries, and the first enum
	    /// type here to set a starting value.
	    /// </summary>
	    public class TypeSystemOfMeasurementUnitPositionT : IntVar
        {
            public TypeSystemOfMeasurementUnitPositionT(string name, VariantFactory varFactory) : base(name)
            {
                #region ctor

                DefaultSaveData = true;

                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Millimeter", (int)(SystemOfMeasurementUnitPositionEnum.Millimeter));
                enumEntries.Add("Inch", (int)(SystemOfMeasurementUnitPositionEnum.Inch));
                enumEntries.Add("Degree", (int)(SystemOfMeasurementUnitPositionEnum.Degree));
                EnumEntries = enumEntries;
                // The starting value is set as the string "10", and only after EnumEntries is
                // assigned. Which entry this selects depends on the enum's integer values, which
                // are not given in this class.
                SetValue("10", null);

                #endregion
            }

            public TypeSystemOfMeasurementUnitPositionT(TypeSystemOfMeasurementUnitPositionT source)
                : base(source)
            {
                #region copy

                #endregion
            }

            protected TypeSystemOfMeasurementUnitPositionT(TypeSystemOfMeasurementUnitPositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                #region copy protected

                #endregion
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                #region Init
                AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                #endregion
            }

            /// <summary>
            /// Reads back whatever integer SetValue or later writes stored, cast to
            /// SystemOfMeasurementUnitPositionEnum without a range check.
            /// </summary>
            public new SystemOfMeasurementUnitPositionEnum Value
            {
                get { return (SystemOfMeasurementUnitPositionEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        
	    /// <summary>
	    /// Same shape as the position type, but with only two entries, Millimeter and Degree, from
	    /// SystemOfMeasurementUnitLengthEnum.
	    /// </summary>
	    public class TypeSystemOfMeasurementUnitLengthT : IntVar
        {
            public TypeSystemOfMeasurementUnitLengthT(string name, VariantFactory varFactory) : base(name)
            {
                #region ctor

                DefaultSaveData = true;

                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Millimeter", (int)(SystemOfMeasurementUnitLengthEnum.Millimeter));
                enumEntries.Add("Degree", (int)(SystemOfMeasurementUnitLengthEnum.Degree));
                EnumEntries = enumEntries;
                // The same string "10" used for the position type is set here, but it is read
                // against SystemOfMeasurementUnitLengthEnum, so the entry it matches depends on
                // that enum's own values.
                SetValue("10", null);

                #endregion
            }

            public TypeSystemOfMeasurementUnitLengthT(TypeSystemOfMeasurementUnitLengthT source)
                : base(source)
            {
                #region copy

                #endregion
            }

            protected TypeSystemOfMeasurementUnitLengthT(TypeSystemOfMeasurementUnitLengthT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                #region copy protected

                #endregion
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                #region Init
                // Adds the same IsEnumValue validator, so a starting value that matches no entry
                // would be caught only by this check once DoInit has run.
                AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                #endregion
            }

            public new SystemOfMeasurementUnitLengthEnum Value
            {
                get { return (SystemOfMeasurementUnitLengthEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        
	    /// <summary>
	    /// Lists five SystemOfMeasurementUnitForceEnum entries. Newtonmeter and PoundForceFoot
	    /// share the list with the plain force units.
	    /// </summary>
	    public class TypeSystemOfMeasurementUnitForceT : IntVar
        {
            public TypeSystemOfMeasurementUnitForceT(string name, VariantFactory varFactory) : base(name)
            {
                #region ctor

                DefaultSaveData = true;

                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Newton", (int)(SystemOfMeasurementUnitForceEnum.Newton));
                enumEntries.Add("Kilonewton", (int)(SystemOfMeasurementUnitForceEnum.Kilonewton));
                enumEntries.Add("PoundForce", (int)(SystemOfMeasurementUnitForceEnum.PoundForce));
                enumEntries.Add("Newtonmeter", (int)(SystemOfMeasurementUnitForceEnum.Newtonmeter));
                enumEntries.Add("PoundForceFoot", (int)(SystemOfMeasurementUnitForceEnum.PoundForceFoot));
                EnumEntries = enumEntries;
                // The starting value is the string "20", set after the entries are assigned. It
                // must equal the integer of one listed member to pass the validator added in
                // DoInit.
                SetValue("20", null);

                #endregion
            }

            public TypeSystemOfMeasurementUnitForceT(TypeSystemOfMeasurementUnitForceT source)
                : base(source)
            {
                #region copy

                #endregion
            }

            protected TypeSystemOfMeasurementUnitForceT(TypeSystemOfMeasurementUnitForceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                #region copy protected

                #endregion
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                #region Init
                AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                #endregion
            }

            /// <summary>
            /// The enum-typed view of the stored integer. The cast does not confirm that the value
            /// is one of the five entries.
            /// </summary>
            public new SystemOfMeasurementUnitForceEnum Value
            {
                get { return (SystemOfMeasurementUnitForceEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        
	    /// <summary>
	    /// Lists four SystemOfMeasurementUnitPressureEnum entries and sets a starting value in its
	    /// constructor.
	    /// </summary>
	    public class TypeSystemOfMeasurementUnitPressureT : IntVar
        {
            public TypeSystemOfMeasurementUnitPressureT(string name, VariantFactory varFactory) : base(name)
            {
                #region ctor

                DefaultSaveData = true;

                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Bar", (int)(SystemOfMeasurementUnitPressureEnum.Bar));
                enumEntries.Add("Millibar", (int)(SystemOfMeasurementUnitPressureEnum.Millibar));
                enumEntries.Add("Pascal", (int)(SystemOfMeasurementUnitPressureEnum.Pascal));
                enumEntries.Add("PoundPerInchSquared", (int)(SystemOfMeasurementUnitPressureEnum.PoundPerInchSquared));
                EnumEntries = enumEntries;
                // The starting value is the string "30". As with the other unit types, it is
                // stored as an int, and it is read as an enum only through Value.
                SetValue("30", null);

                #endregion
            }

            public TypeSystemOfMeasurementUnitPressureT(TypeSystemOfMeasurementUnitPressureT source)
                : base(source)
            {
                #region copy

                #endregion
            }

            protected TypeSystemOfMeasurementUnitPressureT(TypeSystemOfMeasurementUnitPressureT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                #region copy protected

                #endregion
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                #region Init
                // The same enum check as the sibling types, registered during DoInit with the
                // factory passed in.
                AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                #endregion
            }

            public new SystemOfMeasurementUnitPressureEnum Value
            {
                get { return (SystemOfMeasurementUnitPressureEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        
	    /// <summary>
	    /// Lists five SystemOfMeasurementUnitMassEnum entries. One label starts with digits while
	    /// its enum member starts with an underscore.
	    /// </summary>
	    public class TypeSystemOfMeasurementUnitMassT : IntVar
        {
            public TypeSystemOfMeasurementUnitMassT(string name, VariantFactory varFactory) : base(name)
            {
                #region ctor

                DefaultSaveData = true;

                var enumEntries = new ParaEnum(false);
                enumEntries.Add("Kilogram", (int)(SystemOfMeasurementUnitMassEnum.Kilogram));
                enumEntries.Add("Pound", (int)(SystemOfMeasurementUnitMassEnum.Pound));
                enumEntries.Add("KilogramCentimeterSquared", (int)(SystemOfMeasurementUnitMassEnum.KilogramCentimeterSquared));
                // The label text and the enum member name differ here:
                // "10ToThePowerOfMinus2PoundForceFootSquared" is paired with
                // _10_To_The_Power_Of_Minus2_PoundForceFootSquared, so code that looks entries up
                // by label must use the string, not the member name.
                enumEntries.Add("10ToThePowerOfMinus2PoundForceFootSquared", (int)(SystemOfMeasurementUnitMassEnum._10_To_The_Power_Of_Minus2_PoundForceFootSquared));
                enumEntries.Add("PoundInchSquared", (int)(SystemOfMeasurementUnitMassEnum.PoundInchSquared));
                EnumEntries = enumEntries;
                // The starting value is the string "40", following the 10, 20, 30 pattern of the
                // position, force and pressure types, and it is set after EnumEntries is assigned.
                SetValue("40", null);

                #endregion
            }

            public TypeSystemOfMeasurementUnitMassT(TypeSystemOfMeasurementUnitMassT source)
                : base(source)
            {
                #region copy

                #endregion
            }

            protected TypeSystemOfMeasurementUnitMassT(TypeSystemOfMeasurementUnitMassT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                #region copy protected

                #endregion
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                #region Init
                // Registers the enum check for this type. Like every DoInit here, it calls
                // base.DoInit first, so base validators come before this one.
                AddValidator(new Validator("IsEnumValue({this})", "InvalidSelection", null, true, calcFactory));
                #endregion
            }

            /// <summary>
            /// Casts the stored int to SystemOfMeasurementUnitMassEnum without checking range.
            /// IntValue just below gives the same number without the cast.
            /// </summary>
            public new SystemOfMeasurementUnitMassEnum Value
            {
                get { return (SystemOfMeasurementUnitMassEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public new int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
        
	}

}
