/*
 * Builds a fixed tree of configuration variables: an Interface node that groups eight sub-nodes,
 * and a TraceConfiguration node that holds channels, a trigger, a display mode, timing values and
 * a delay. Each node's name constructor creates its children, adds them to its members and keeps
 * them in typed fields. Each copy constructor lets the base copy and then reads those fields back
 * from Members by name. DoInit attaches expressions that derive ScreenTime from Timebase and
 * TimePerSample from ScreenTime, and that convert the delay between device and display units
 * through TimePerSample. Callers reach nodes through explicitly implemented interfaces whose
 * GetVar returns the concrete node.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseVarsT
        : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMXBaseVarsT
    {
		#region TypeControllerT
        /// <summary>
        /// Gets the sub node TypeController
        /// </summary>
        public partial class TypeControllerT
            : GenBaseComplexVar, ITypeControllerT
        {
			#region InterfaceT
            /// <summary>
            /// Gets the sub node Interface
            /// </summary>
            public partial class InterfaceT
                : GenBaseComplexVar, IInterfaceT
            {
                /// <summary>
                /// Typed shortcuts to children that are also held in Members; they are filled
                /// either by the Add assignments in the name constructor or by SetFields in the
                /// copy constructors.
                /// </summary>
                private SetpointSelectionT setpointSelection;
                private DigitalT digital;
                private AnalogT analog;
                private SynchronisationT synchronisation;
                private CanOpenT canOpen;
                private ProfibusT profibus;
                private DeviceNetT deviceNet;
                private FactorsT factors;

                /// <summary>
                /// Creates a new instance of InterfaceT.
                /// </summary>
                /// <param name="name">Name</param>
                /// <param name="varFactory">The var factory.</param>
                public InterfaceT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    #region variables

                    // Each child is assigned to its field and registered in one expression, so the
                    // field and the member are the same object. The name given here is the key
                    // SetFields later looks up, so renaming one without the other breaks copies.
                    Add(setpointSelection = new SetpointSelectionT("SetpointSelection", varFactory));
                    Add(digital = new DigitalT("Digital", varFactory));
                    Add(analog = new AnalogT("Analog", varFactory));
                    Add(synchronisation = new SynchronisationT("Synchronisation", varFactory));
                    Add(canOpen = new CanOpenT("CanOpen", varFactory));
                    Add(profibus = new ProfibusT("Profibus", varFactory));
                    Add(deviceNet = new DeviceNetT("DeviceNet", varFactory));
                    Add(factors = new FactorsT("Factors", varFactory));

                    #endregion variables

                    #region defaults

                    // Set only after all eight children have been added, at the end of
                    // construction.
                    Fixed = true;

                    #endregion defaults
                }

                /// <summary>
                /// Creates a clone of InterfaceT.
                /// </summary>
                /// <param name="source">The source.</param>
                public InterfaceT(InterfaceT source)
                    : base(source)
                {
                    // The base constructor does not assign this class's private fields, so without
                    // this call every typed field of a copy would stay null.
                    SetFields();
                }

                /// <summary>
                /// Creates a clone of InterfaceT.
                /// </summary>
                /// <param name="source">The source.</param>
                /// <param name="beginInit">If the cloned object should call BeginInit after initialization</param>
                /// <param name="excludeExpressions">If expressions should be cleared after cloning.</param>
                protected InterfaceT(InterfaceT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Same re-binding as the public copy constructor, used when the copy also
                    // takes the beginInit and excludeExpressions options.
                    SetFields();
                }

                /// <summary>
                /// Each cast must match the type added under that name in the name constructor; a
                /// different type under the same key would make the cast throw
                /// InvalidCastException.
                /// </summary>
                private void SetFields()
                {
                    //init fields
                    setpointSelection = (SetpointSelectionT)(Members["SetpointSelection"]);
                    digital = (DigitalT)(Members["Digital"]);
                    analog = (AnalogT)(Members["Analog"]);
                    synchronisation = (SynchronisationT)(Members["Synchronisation"]);
                    canOpen = (CanOpenT)(Members["CanOpen"]);
                    profibus = (ProfibusT)(Members["Profibus"]);
                    deviceNet = (DeviceNetT)(Members["DeviceNet"]);
                    factors = (FactorsT)(Members["Factors"]);
                }

                #region IInterfaceT

                /// <summary>
                /// Explicit implementations: these properties are only reachable through an
                /// IInterfaceT reference, and each returns the cached field typed as its interface.
                /// </summary>
                ISetpointSelectionT IInterfaceT.SetpointSelection
                {
                    get { return setpointSelection; }
                }
                IDigitalT IInterfaceT.Digital
                {
                    get { return digital; }
                }
                IAnalogT IInterfaceT.Analog
                {
                    get { return analog; }
                }
                ISynchronisationT IInterfaceT.Synchronisation
                {
                    get { return synchronisation; }
                }
                ICanOpenT IInterfaceT.CanOpen
                {
                    get { return canOpen; }
                }
                IProfibusT IInterfaceT.Profibus
                {
                    get { return profibus; }
                }
                IDeviceNetT IInterfaceT.DeviceNet
                {
                    get { return deviceNet; }
                }
                IFactorsT IInterfaceT.Factors
                {
                    get { return factors; }
                }

                /// <summary>
                /// Gives code that holds only the interface a way back to the concrete node and its
                /// base-class members.
                /// </summary>
                InterfaceT IInterfaceT.GetVar()
                {
                    return this;
                }

                #endregion IInterfaceT
            }
			#endregion InterfaceT

            #region ITypeController

            /// <summary>
            /// Each property hands out the matching field of this node, typed as its interface, and
            /// is visible only through ITypeControllerT.
            /// </summary>
            IJogModeT ITypeControllerT.JogMode
            {
                get { return jogMode; }
            }
            IPositionTableT ITypeControllerT.PositionTable
            {
                get { return positionTable; }
            }
            IClosedLoopSettingsT ITypeControllerT.ClosedLoopSettings
            {
                get { return closedLoopSettings; }
            }
            IMessagesT ITypeControllerT.Messages
            {
                get { return messages; }
            }
            ITraceConfigurationT ITypeControllerT.TraceConfiguration
            {
                get { return traceConfiguration; }
            }

            /// <summary>
            /// Returns this same instance, so any change made through the result applies to the
            /// node behind the interface.
            /// </summary>
            TypeControllerT ITypeControllerT.GetVar()
            {
                return this;
            }

            #endregion ITypeController

			#region TraceConfigurationT
            /// <summary>
            /// Gets the sub node TraceConfiguration
            /// </summary>
            public class TraceConfigurationT
                : GenBaseComplexVar, ITraceConfigurationT
            {
				#region ChannelsT
                /// <summary>
                /// Gets the sub node Channels
                /// </summary>
                public class ChannelsT
                    : GenBaseArrayVar, IChannelsT
                {
					#region ChannelT
                    /// <summary>
                    /// Gets the sub node Channel
                    /// </summary>
                    public class ChannelT
                        : GenBaseComplexVar, IChannelT
                    {
                        /// <summary>
                        /// Creates a new instance of ChannelT.
                        /// </summary>
                        /// <param name="name">Name</param>
                        /// <param name="varFactory">The var factory.</param>
                        public ChannelT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // One trace channel made of a signal type and an integer mask.
                            DefaultSaveData = true;

                            #region variables

                            // SignalType is built with the factory, while SignalMask is a plain
                            // IntVar that needs none.
                            Add(signalType = new TypeTraceSignalT("SignalType", varFactory));
                            Add(signalMask = new IntVar("SignalMask"));

                            #endregion variables

                            #region defaults

                            // Only SignalMask gets DefaultSaveData set here; SignalType keeps
                            // whatever its own constructor sets.
                            signalMask.DefaultSaveData = true;
                            Fixed = true;

                            #endregion defaults
                        }

                        /// <summary>
                        /// Creates a clone of ChannelT.
                        /// </summary>
                        /// <param name="source">The source.</param>
                        public ChannelT(ChannelT source)
                            : base(source)
                        {
                            // Rebinds signalType and signalMask to the members of the copy;
                            // otherwise both fields stay null after cloning.
                            SetFields();
                        }

                        /// <summary>
                        /// Creates a clone of ChannelT.
                        /// </summary>
                        /// <param name="source">The source.</param>
                        /// <param name="beginInit">If the cloned object should call BeginInit after initialization</param>
                        /// <param name="excludeExpressions">If expressions should be cleared after cloning.</param>
                        protected ChannelT(ChannelT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // Same rebinding for the copy path that carries the beginInit and
                            // excludeExpressions options.
                            SetFields();
                        }

                        #region override methods

                        /// <summary>
                        /// Method to initialize CalcTargets and Expressions copied from another instance.
                        /// </summary>
                        /// <param name="calcFactory">The CalculatorFactory</param>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // Only forwards to the base; unlike DelayT and TraceConfigurationT, a
                            // channel attaches no expressions of its own.
                            base.DoInit(calcFactory);
                        }

                        #endregion override methods

                        #region private methods

                        /// <summary>
                        /// Keys must equal the names used in the name constructor, "SignalType" and
                        /// "SignalMask".
                        /// </summary>
                        private void SetFields()
                        {
                            //init fields
                            signalType = (TypeTraceSignalT)(Members["SignalType"]);
                            signalMask = (IntVar)(Members["SignalMask"]);
                        }

                        #endregion private methods

                        #region IChannelT

                        /// <summary>
                        /// Declared after the constructors that assign them; in C# field order
                        /// within the class does not affect this.
                        /// </summary>
                        private TypeTraceSignalT signalType;
                        private IntVar signalMask;

                        /// <summary>
                        /// SignalType and SignalMask are returned as concrete types, not
                        /// interfaces, so callers get full access to the variables.
                        /// </summary>
                        TypeTraceSignalT IChannelT.SignalType
                        {
                            get { return signalType; }
                        }
                        IntVar IChannelT.SignalMask
                        {
                            get { return signalMask; }
                        }

                        /// <summary>
                        /// Lets interface users reach the concrete ChannelT.
                        /// </summary>
                        ChannelT IChannelT.GetVar()
                        {
                            return this;
                        }

                        #endregion IChannelT
                    }

					#endregion ChannelT

                    /// <summary>
                    /// Creates a new instance of ChannelsT.
                    /// </summary>
                    /// <param name="name">Name</param>
                    /// <param name="varFactory">The var factory.</param>
                    public ChannelsT(string name, VariantFactory varFactory)
                        : base(name, new ChannelT("Channel", varFactory))
                    {
                        // The ChannelT named "Channel" passed to the base is the array's template
                        // member, kept apart from the two real channels added below.
                        DefaultSaveData = true;

                        #region variables

                        // BeginInit is called on the template only; the two channels added below
                        // are not passed to BeginInit here.
                        TemplateMember.BeginInit();

                        // The array starts with exactly two channels, named Channel0 and Channel1,
                        // so GetCount gives 2 for a freshly built array.
                        Add(new ChannelT("Channel0", varFactory));
                        Add(new ChannelT("Channel1", varFactory));

                        #endregion variables
                    }

                    /// <summary>
                    /// Creates a clone of ChannelsT.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public ChannelsT(ChannelsT source)
                        : base(source)
                    {
                    }

                    /// <summary>
                    /// Creates a clone of ChannelsT.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    /// <param name="beginInit">If the cloned object should call BeginInit after initialization</param>
                    /// <param name="excludeExpressions">If expressions should be cleared after cloning.</param>
                    protected ChannelsT(ChannelsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {

                    }

                    #region IChannelsT

                    /// <summary>
                    /// Looks up by position, not by name: index 0 is Channel0 and index 1 is
                    /// Channel1 in a fresh array, and the member is cast to IChannelT.
                    /// </summary>
                    IChannelT IChannelsT.this[int i]
                    {
                        get { return (IChannelT)(this.Members[i]); }
                    }

                    /// <summary>
                    /// Reports the member count from the base array, which the indexer's valid
                    /// range 0 to Count-1 depends on.
                    /// </summary>
                    int IChannelsT.GetCount()
                    {
                        return this.Count;
                    }

                    /// <summary>
                    /// Returns the concrete array so callers can use its base-class operations.
                    /// </summary>
                    ChannelsT IChannelsT.GetVar()
                    {
                        return this;
                    }

                    #endregion IChannelsT

                    #region IChannelT

                    /// <summary>
                    /// Access to a trace channel.
                    /// </summary>
                    public interface IChannelT
                    {
                        /// <summary>
                        /// The interface exposes the concrete variable types, matching ChannelT's
                        /// explicit implementations.
                        /// </summary>
                        TypeTraceSignalT SignalType { get; }
                        IntVar SignalMask { get; }
                        ChannelT GetVar();
                    }

                    #endregion IChannelT
                }

				#endregion ChannelsT
				#region TriggerT
                /// <summary>
                /// Gets the sub node Trigger
                /// </summary>
                public class TriggerT
                    : GenBaseComplexVar, ITriggerT
                {
                    /// <summary>
                    /// Creates a new instance of TriggerT.
                    /// </summary>
                    /// <param name="name">Name</param>
                    /// <param name="varFactory">The var factory.</param>
                    public TriggerT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // The trigger holds a signal type and mask, a mode, an edge, a threshold
                        // and an integer configuration word.
                        DefaultSaveData = true;

                        #region variables

                        Add(signalType = new TypeTraceSignalT("SignalType", varFactory));
                        // The local i lets one new IntVar be stored in the field and added as a
                        // member; it is reused for Configuration below, after the first object has
                        // already been added.
                        IntVar i;
                        signalMask = i = new IntVar("SignalMask");
                        Add(i);
                        Add(mode = new TypeTraceTriggerModeT("Mode", varFactory));
                        Add(edge = new TypeTraceTriggerEdgeT("Edge", varFactory));
                        Add(threshold = new TypeTriggerThresholdT("Threshold", varFactory));
                        // Same pattern as SignalMask: configuration and the added member are one
                        // object.
                        configuration = i = new IntVar("Configuration");
                        Add(i);

                        #endregion variables

                        #region defaults

                        // Of the six members, only the two plain IntVars get DefaultSaveData set
                        // here; the factory-built types keep their own setting.
                        configuration.DefaultSaveData = true;
                        signalMask.DefaultSaveData = true;
                        Fixed = true;

                        #endregion defaults
                    }

                    /// <summary>
                    /// Creates a clone of TriggerT.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public TriggerT(TriggerT source)
                        : base(source)
                    {
                        // Rebinds all six fields to the copied members; the keys must match the
                        // names used in the name constructor.
                        SetFields();
                    }

                    /// <summary>
                    /// Creates a clone of TriggerT.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    /// <param name="beginInit">If the cloned object should call BeginInit after initialization</param>
                    /// <param name="excludeExpressions">If expressions should be cleared after cloning.</param>
                    protected TriggerT(TriggerT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Method to initialize CalcTargets and Expressions copied from another instance.
                    /// </summary>
                    /// <param name="calcFactory">The CalculatorFactory</param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Each cast matches the type added under that name: two IntVars and four
                    /// factory-built types.
                    /// </summary>
                    private void SetFields()
                    {
                        //init fields
                        signalType = (TypeTraceSignalT)(Members["SignalType"]);
                        signalMask = (IntVar)(Members["SignalMask"]);
                        mode = (TypeTraceTriggerModeT)(Members["Mode"]);
                        edge = (TypeTraceTriggerEdgeT)(Members["Edge"]);
                        threshold = (TypeTriggerThresholdT)(Members["Threshold"]);
                        configuration = (IntVar)(Members["Configuration"]);
                    }

                    #region ITrigger

                    /// <summary>
                    /// Fields without an access modifier are private by default in C#, like the
                    /// explicitly private fields of the other nodes.
                    /// </summary>
                    TypeTraceSignalT signalType;
                    IntVar signalMask;
                    TypeTraceTriggerModeT mode;
                    TypeTraceTriggerEdgeT edge;
                    TypeTriggerThresholdT threshold;
                    IntVar configuration;

                    /// <summary>
                    /// Each property returns its field through the ITriggerT interface only.
                    /// </summary>
                    TypeTraceSignalT ITriggerT.SignalType
                    {
                        get { return signalType; }
                    }
                    IntVar ITriggerT.SignalMask
                    {
                        get { return signalMask; }
                    }
                    TypeTraceTriggerModeT ITriggerT.Mode
                    {
                        get { return mode; }
                    }
                    TypeTraceTriggerEdgeT ITriggerT.Edge
                    {
                        get { return edge; }
                    }
                    /// <summary>
                    /// Unlike the other trigger members, Threshold is exposed through its interface
                    /// type rather than its concrete class.
                    /// </summary>
                    ITypeTriggerThresholdT ITriggerT.Threshold
                    {
                        get { return threshold; }
                    }
                    IntVar ITriggerT.Configuration
                    {
                        get { return configuration; }
                    }

                    /// <summary>
                    /// Returns this trigger as its concrete type.
                    /// </summary>
                    TriggerT ITriggerT.GetVar()
                    {
                        return this;
                    }

                    #endregion ITrigger
                }

				#endregion TriggerT
				#region DisplayModeT
                /// <summary>
                /// Gets the sub node DisplayMode
                /// </summary>
                public class DisplayModeT
                    : GenBaseComplexVar, IDisplayModeT
                {
                    /// <summary>
                    /// Creates a new instance of DisplayModeT.
                    /// </summary>
                    /// <param name="name">Name</param>
                    /// <param name="varFactory">The var factory.</param>
                    public DisplayModeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // The display mode holds only two members, a target and an override mode,
                        // both built with the factory.
                        DefaultSaveData = true;

                        #region variables

                        // Both children are factory-built types whose own constructors decide
                        // their save defaults.
                        Add(target = new TypeTraceTargetT("Target", varFactory));
                        Add(overrideMode = new TypeTraceOverrideModeT("OverrideMode", varFactory));

                        #endregion variables

                        #region defaults

                        // Set after both children are in place, as in every node of this tree.
                        Fixed = true;

                        #endregion defaults
                    }

                    /// <summary>
                    /// Creates a clone of DisplayModeT.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public DisplayModeT(DisplayModeT source)
                        : base(source)
                    {
                        // Rebinds target and overrideMode to the members of the copy.
                        SetFields();
                    }

                    /// <summary>
                    /// Creates a clone of DisplayModeT.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    /// <param name="beginInit">If the cloned object should call BeginInit after initialization</param>
                    /// <param name="excludeExpressions">If expressions should be cleared after cloning.</param>
                    protected DisplayModeT(DisplayModeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Keys "Target" and "OverrideMode" must match the names in the name
                    /// constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        //init fields
                        target = (TypeTraceTargetT)(Members["Target"]);
                        overrideMode = (TypeTraceOverrideModeT)(Members["OverrideMode"]);
                    }

                    #region IDisplayMode

                    /// <summary>
                    /// Private by default; only the IDisplayModeT properties below expose them.
                    /// </summary>
                    TypeTraceTargetT target;
                    TypeTraceOverrideModeT overrideMode;

                    /// <summary>
                    /// Both members are returned as concrete types through the interface.
                    /// </summary>
                    TypeTraceTargetT IDisplayModeT.Target
                    {
                        get { return target; }
                    }
                    TypeTraceOverrideModeT IDisplayModeT.OverrideMode
                    {
                        get { return overrideMode; }
                    }

                    /// <summary>
                    /// Returns this node as its concrete DisplayModeT.
                    /// </summary>
                    DisplayModeT IDisplayModeT.GetVar()
                    {
                        return this;
                    }

                    #endregion IDisplayMode
                }

				#endregion DisplayModeT
				#region DelayT
                /// <summary>
                /// Gets the sub node Delay
                /// </summary>
                public class DelayT
                    : GenBaseComplexVar, IDelayT
                {
                    /// <summary>
                    /// Creates a new instance of DelayT.
                    /// </summary>
                    /// <param name="name">Name</param>
                    /// <param name="varFactory">The var factory.</param>
                    public DelayT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // The delay is stored twice: as an integer device value and as a double
                        // display value, linked by expressions in DoInit.
                        DefaultSaveData = true;

                        #region variables

                        // DeviceValue is an integer count and DisplayValue a floating-point value;
                        // DoInit converts between them.
                        Add(deviceValue = new IntVar("DeviceValue"));
                        Add(displayValue = new DoubleVar("DisplayValue"));

                        #endregion variables

                        #region defaults

                        // Both values get DefaultSaveData set, so whichever one is edited has its
                        // counterpart saved as well.
                        displayValue.DefaultSaveData = true;
                        deviceValue.DefaultSaveData = true;
                        Fixed = true;

                        #endregion defaults
                    }

                    /// <summary>
                    /// Creates a clone of DelayT.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public DelayT(DelayT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Creates a clone of DelayT.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    /// <param name="beginInit">If the cloned object should call BeginInit after initialization</param>
                    /// <param name="excludeExpressions">If expressions should be cleared after cloning.</param>
                    protected DelayT(DelayT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Method to initialize CalcTargets and Expressions copied from another instance.
                    /// </summary>
                    /// <param name="calcFactory">The CalculatorFactory</param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // The base runs first; the expressions and validator below are then added
                        // on top of whatever it sets up.
                        base.DoInit(calcFactory);

                        // TimePerSample is a sibling of Delay in TraceConfigurationT, two levels
                        // above DisplayValue. With the default Timebase of 100, TimePerSample is
                        // 0.02, so a DeviceValue of 50 gives a DisplayValue of 50 * 0.02 = 1.0.
                        displayValue.AddExpression("ToDouble({DeviceValue}) * {parent.parent.TimePerSample}", calcFactory);
                        // Limits DisplayValue divided by TimePerSample to the range -254 to 254.
                        // With TimePerSample 0.02 this allows display values from -5.08 to 5.08.
                        // The third argument is an expression that negates
                        // Cmmx.Configuration.DeactivateValidator.
                        displayValue.AddValidator(new Validator("({DisplayValue} / {parent.parent.TimePerSample}) >= -254 & " +
                            "({DisplayValue}/{parent.parent.TimePerSample}) <= 254", "LimitTraceDelayMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));

                        // The reverse of the DisplayValue expression: a DisplayValue of 1.0 over a
                        // TimePerSample of 0.02 gives a DeviceValue of 50, so the two values refer
                        // to each other through TimePerSample.
                        deviceValue.AddExpression("{DisplayValue} / {parent.parent.TimePerSample}", calcFactory);
                    }

                    /// <summary>
                    /// Rebinds the two delay fields; the casts must match IntVar and DoubleVar as
                    /// added in the name constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        //init fields
                        deviceValue = (IntVar)(Members["DeviceValue"]);
                        displayValue = (DoubleVar)(Members["DisplayValue"]);
                    }

                    #region IDelayT

                    /// <summary>
                    /// The expressions in DoInit use these fields, so they must be bound before
                    /// DoInit runs on a copy.
                    /// </summary>
                    private IntVar deviceValue;
                    private DoubleVar displayValue;

                    /// <summary>
                    /// Both values are returned as concrete variable types through IDelayT.
                    /// </summary>
                    IntVar IDelayT.DeviceValue
                    {
                        get { return deviceValue; }
                    }
                    DoubleVar IDelayT.DisplayValue
                    {
                        get { return displayValue; }
                    }

                    /// <summary>
                    /// Returns this node as its concrete DelayT.
                    /// </summary>
                    DelayT IDelayT.GetVar()
                    {
                        return this;
                    }

                    #endregion IDelayT
                }

				#endregion DelayT

                /// <summary>
                /// Creates a new instance of TraceConfigurationT.
                /// </summary>
                /// <param name="name">Name</param>
                /// <param name="varFactory">The var factory.</param>
                public TraceConfigurationT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // The root of the trace settings; its children reference each other through
                    // the expressions added in DoInit.
                    DefaultSaveData = true;

                    #region variables

                    // The children are added in this order: TraceActive, Channels, Trigger,
                    // DisplayMode, Timebase, ScreenTime, TimePerSample, Delay.
                    Add(traceActive = new BoolVar("TraceActive"));
                    Add(channels = new ChannelsT("Channels", varFactory));
                    Add(trigger = new TriggerT("Trigger", varFactory));
                    Add(displayMode = new DisplayModeT("DisplayMode", varFactory));
                    // Timebase is the integer input that ScreenTime, and through it TimePerSample
                    // and the delay conversion, are derived from.
                    Add(timebase = new IntVar("Timebase"));

                    DoubleVar d;
                    // The local d lets the same DoubleVar be stored in its field and added as a
                    // member; it is reused for TimePerSample.
                    screenTime = d = new DoubleVar("ScreenTime");
                    Add(d);
                    timePerSample = d = new DoubleVar("TimePerSample");
                    Add(d);

                    // Delay is added as a direct child, which places its expressions two levels
                    // below TimePerSample, where they read it.
                    Add(delay = new DelayT("Delay", varFactory));

                    #endregion variables

                    #region defaults

                    // TraceActive, Timebase, ScreenTime and TimePerSample get DefaultSaveData set
                    // here; the complex children set their own.
                    traceActive.DefaultSaveData = true;
                    // TraceActive is the only variable in this file given a SaveMode, set here to
                    // Target.
                    traceActive.SaveMode = Variable.SaveModes.Target;
                    timebase.DefaultSaveData = true;
                    // The default is given as the string "100". Through DoInit it yields a
                    // ScreenTime of 100 * 0.051 = 5.1 and a TimePerSample of 5.1 / 255 = 0.02.
                    timebase.SetValue("100");
                    screenTime.DefaultSaveData = true;
                    timePerSample.DefaultSaveData = true;
                    // Set last, after all eight children and their defaults are in place.
                    Fixed = true;

                    #endregion defaults
                }

                /// <summary>
                /// Creates a clone of TraceConfigurationT.
                /// </summary>
                /// <param name="source">The source.</param>
                public TraceConfigurationT(TraceConfigurationT source)
                    : base(source)
                {
                    // Rebinds all eight fields so that the DoInit expressions and the interface
                    // properties use the copy's members.
                    SetFields();
                }

                /// <summary>
                /// Creates a clone of TraceConfigurationT.
                /// </summary>
                /// <param name="source">The source.</param>
                /// <param name="beginInit">If the cloned object should call BeginInit after initialization</param>
                /// <param name="excludeExpressions">If expressions should be cleared after cloning.</param>
                protected TraceConfigurationT(TraceConfigurationT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Method to initialize CalcTargets and Expressions copied from another instance.
                /// </summary>
                /// <param name="calcFactory">The CalculatorFactory</param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // The base runs first, then the two derived timing expressions are added.
                    base.DoInit(calcFactory);

                    // ScreenTime follows Timebase linearly: a Timebase of 200 gives 200 * 0.051 =
                    // 10.2.
                    screenTime.AddExpression("ToDouble({Timebase}) * 0.051", calcFactory);
                    // TimePerSample divides the screen time over 255 samples: 10.2 / 255 = 0.04.
                    // The Delay expressions read this value, so it links the timebase to the delay
                    // conversion.
                    timePerSample.AddExpression("{ScreenTime} / 255", calcFactory);
                }

                /// <summary>
                /// The keys must match the eight names used in the name constructor, and each cast
                /// must match the type added there.
                /// </summary>
                private void SetFields()
                {
                    //init fields
                    traceActive = (BoolVar)(Members["TraceActive"]);
                    channels = (ChannelsT)(Members["Channels"]);
                    trigger = (TriggerT)(Members["Trigger"]);
                    displayMode = (DisplayModeT)(Members["DisplayMode"]);
                    timebase = (IntVar)(Members["Timebase"]);
                    screenTime = (DoubleVar)(Members["ScreenTime"]);
                    timePerSample = (DoubleVar)(Members["TimePerSample"]);
                    delay = (DelayT)(Members["Delay"]);
                }

                #region ITraceConfigurationT

                /// <summary>
                /// These fields are set either by the Add assignments in the name constructor or by
                /// SetFields in the copy constructors.
                /// </summary>
                private BoolVar traceActive;
                private ChannelsT channels;
                private TriggerT trigger;
                private DisplayModeT displayMode;
                private IntVar timebase;
                private DoubleVar screenTime;
                private DoubleVar timePerSample;
                private DelayT delay;

                /// <summary>
                /// Simple variables are returned as concrete types, while complex children are
                /// returned through their interfaces.
                /// </summary>
                BoolVar ITraceConfigurationT.TraceActive
                {
                    get { return traceActive; }
                }
                /// <summary>
                /// Channels is exposed as IChannelsT, which gives indexed access, a count and
                /// enumeration.
                /// </summary>
                IChannelsT ITraceConfigurationT.Channels
                {
                    get { return channels; }
                }
                ITriggerT ITraceConfigurationT.Trigger
                {
                    get { return trigger; }
                }

                IDisplayModeT ITraceConfigurationT.DisplayMode
                {
                    get { return displayMode; }
                }
                IntVar ITraceConfigurationT.Timebase
                {
                    get { return timebase; }
                }
                DoubleVar ITraceConfigurationT.ScreenTime
                {
                    get { return screenTime; }
                }
                DoubleVar ITraceConfigurationT.TimePerSample
                {
                    get { return timePerSample; }
                }

                IDelayT ITraceConfigurationT.Delay
                {
                    get { return delay; }
                }

                /// <summary>
                /// Returns this node as its concrete TraceConfigurationT.
                /// </summary>
                TraceConfigurationT ITraceConfigurationT.GetVar()
                {
                    return this;
                }

                #endregion ITraceConfigurationT

                #region interfaces

                /// <summary>
                /// Access to the trace channels.
                /// </summary>
                public interface IChannelsT : System.Collections.IEnumerable
                {
                    /// <summary>
                    /// Indexed by position; ChannelsT casts the member at that index to IChannelT.
                    /// </summary>
                    ChannelsT.IChannelT this[int index] { get; }
                    /// <summary>
                    /// A method rather than a property; ChannelsT returns its base Count.
                    /// </summary>
                    int GetCount();
                    ChannelsT GetVar();
                }

                /// <summary>
                /// Access to the trace delay.
                /// </summary>
                public interface IDelayT
                {
                    /// <summary>
                    /// Both values are linked by DelayT's expressions through TimePerSample.
                    /// </summary>
                    IntVar DeviceValue { get; }
                    DoubleVar DisplayValue { get; }
                    DelayT GetVar();
                }

                /// <summary>
                /// Access to the trace display mode.
                /// </summary>
                public interface IDisplayModeT
                {
                    /// <summary>
                    /// Both members of the display mode are exposed as concrete types.
                    /// </summary>
                    TypeTraceTargetT Target { get; }
                    TypeTraceOverrideModeT OverrideMode { get; }
                    DisplayModeT GetVar();
                }

                /// <summary>
                /// Access to the trace trigger.
                /// </summary>
                public interface ITriggerT
                {
                    /// <summary>
                    /// Members are in the same order as they are added in TriggerT's name
                    /// constructor.
                    /// </summary>
                    TypeTraceSignalT SignalType { get; }
                    IntVar SignalMask { get; }
                    TypeTraceTriggerModeT Mode { get; }
                    TypeTraceTriggerEdgeT Edge { get; }
                    /// <summary>
                    /// The only member of this interface that is typed as an interface rather than
                    /// a concrete class.
                    /// </summary>
                    ITypeTriggerThresholdT Threshold { get; }
                    IntVar Configuration { get; }
                    TriggerT GetVar();
                }

                #endregion interfaces
            }

			#endregion TraceConfigurationT
        }
		#endregion TypeControllerT
    }
}
