/*
 * Defines a drive's runtime limit variables as nested complex variables. Most of them hold a
 * "Minimum" and a "Maximum" child. The current limits also hold a "Trace" pair, and the feed
 * constant groups two such pairs. A naming constructor adds each child by name, writes default
 * bounds as text and sets Fixed last. Copy constructors bind no fields through their base call, so
 * they re-read them from Members under the same names. Callers reach the bounds through explicit
 * interface implementations, whose GetVar returns the concrete object. The following-set maximum
 * is bound in DoInit to an expression over the record table count.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.Cmmo;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	//===========================================================================
	// Var Basisklasse
	//===========================================================================
	public partial class CMMOSTVarsT:DrivesVarsT,ICMMOSTVarsT
	{
        //==========================================================================
        // CmmoBase Definition
        public partial class CmmoBaseT:GenBaseComplexVar,ICmmoBaseT                      // CmmoBase Start *****************
	    {

			//==========================================================================
            // Runtime Definition
            public partial class RuntimeT:GenBaseComplexVar,IRuntimeT                      // Runtime Start =====================
	        {

                #region Limits Definition
				//*********************************************************
				// Limits Definition
				public partial class LimitsT:GenBaseComplexVar,ILimitsT                      // Limits Start ------------------------------------
			    {

                    //==========================================================================
                    // Masse (Limits ..First Data) Definition
                    public partial class MassT:GenBaseComplexVar,IMassT                      // Masse Start ..............
                    {

                        /// <summary>
                        /// Explicit interface implementation: the lower bound can be read only
                        /// through an IMassT reference, never directly on a MassT-typed variable.
                        /// </summary>
                        TypeMassT IMassT.Minimum
                        {
                            get
                            {
                                return minimum;
                            }
                        }

                        /// <summary>
                        /// Same as Minimum: visible only through IMassT and backed by the maximum
                        /// field.
                        /// </summary>
                        TypeMassT IMassT.Maximum
                        {
                            get
                            {
                                return maximum;
                            }
                        }

                        /// <summary>
                        /// Returns this instance typed as MassT, so code that holds only the IMassT
                        /// view gets the concrete variable back without a cast.
                        /// </summary>
                        MassT IMassT.GetVar()
                        {
                            return (this);
                        }
                    }
                    //...............

                    //==========================================================================
                    // Temperatur (Limits ..First Data) Definition
                    public class TemperatureT:GenBaseComplexVar,ITemperatureT                      // Temperatur Start ..............
                    {

                        /// <summary>
                        /// Fields that hold the two registered children, so the getters need no
                        /// name lookup. The naming constructor and SetFields are the only places
                        /// that assign them.
                        /// </summary>
                        TypeTemperatureT minimum;
                        TypeTemperatureT maximum;

                        /// <summary>
                        /// Builds a fresh pair. The defaults span -2147483647 to 2147483647
                        /// (2147483647 being Int32.MaxValue), so this range is symmetric around
                        /// zero.
                        /// </summary>
                        public TemperatureT(string name,VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            // Each assignment inside Add stores the same child in the field and in
                            // Members. That is why SetFields can later recover it by the name
                            // "Minimum".
                            Add(minimum = new TypeTemperatureT("Minimum",varFactory));
                            Add(maximum = new TypeTemperatureT("Maximum",varFactory));

                            ((SimpleVar) maximum).SetValue("2147483647.0");
                            ((SimpleVar) minimum).SetValue("-2147483647.0");
                            // Set only after both children are added and their default values are
                            // written.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor. The base constructor cannot assign this class's
                        /// private fields, so SetFields fills them from Members. Without it both
                        /// getters would return null on the copy.
                        /// </summary>
                        public TemperatureT(TemperatureT source):base(source)
                        {
                            SetFields();
                        }

						/// <summary>
						/// Copy variant with two extra flags, which are only forwarded to the base.
						/// The fields are rebound the same way as in the public copy constructor.
						/// </summary>
						protected TemperatureT(TemperatureT source,bool beginInit,bool excludeExpressions)
                            : base(source,beginInit,excludeExpressions)
						{
                            SetFields();
					    }

                        /// <summary>
                        /// Adds nothing to the base initialisation. No bound here is tied to an
                        /// expression, unlike the following-set maximum.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Looks the children up under the exact names used in the naming
                        /// constructor and casts them back to TypeTemperatureT. Renaming a child in
                        /// one place but not the other breaks this lookup.
                        /// </summary>
                        void SetFields()
                        {
                            minimum = (TypeTemperatureT) Members["Minimum"];
                            maximum = (TypeTemperatureT) Members["Maximum"];
                        }

                        /// <summary>
                        /// Returns the field bound either by the naming constructor or by SetFields
                        /// after a copy.
                        /// </summary>
                        TypeTemperatureT ITemperatureT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeTemperatureT ITemperatureT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Gives interface holders the concrete TemperatureT, the same way the
                        /// other limit classes do.
                        /// </summary>
                        TemperatureT ITemperatureT.GetVar()
                        {
                            return (this);
                        }
                    }
                    //...............

                    //==========================================================================
                    // Leistungs Regler Anpassung (Limits ..First Data) Definition
                    public class GainT:GenBaseComplexVar,IGainT                      // Leistungs Regler Anpassung Start ..............
                    {
                        /// <summary>
                        /// Gain bound pair. TypeGainT is also used by VelocityControlGainT, but
                        /// with different defaults.
                        /// </summary>
                        TypeGainT minimum;
                        TypeGainT maximum;

                        /// <summary>
                        /// Default range is 0.1 to 64.0, a narrow positive span. The temperature
                        /// and current limits instead use the symmetric ±2147483647 span.
                        /// </summary>
                        public GainT(string name,VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeGainT("Minimum",varFactory));
                            Add(maximum = new TypeGainT("Maximum",varFactory));

                            ((SimpleVar) maximum).SetValue("64.0");
                            ((SimpleVar) minimum).SetValue("0.1");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: the base call does not set the fields, so SetFields
                        /// rebinds them by name.
                        /// </summary>
                        public GainT(GainT source):base(source)
                        {
                            SetFields();
                        }

						/// <summary>
						/// Forwards both flags unchanged to the base, then rebinds the fields.
						/// </summary>
						protected GainT(GainT source,bool beginInit,bool excludeExpressions)
                            : base(source,beginInit,excludeExpressions)
						{
                            SetFields();
					    }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Keys must match the names given to the TypeGainT children in the naming
                        /// constructor.
                        /// </summary>
                        void SetFields()
                        {
                            minimum = (TypeGainT) Members["Minimum"];
                            maximum = (TypeGainT) Members["Maximum"];
                        }

                        /// <summary>
                        /// Interface-only access to the lower gain bound.
                        /// </summary>
                        TypeGainT IGainT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeGainT IGainT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Returns the concrete GainT for callers that hold only IGainT.
                        /// </summary>
                        GainT IGainT.GetVar()
                        {
                            return (this);
                        }
                    }
                    //...............

                    //==========================================================================
                    // Warnings & Errrors (Limits ..First Data) Definition
                    public class WarningErrorT:GenBaseComplexVar,IWarningErrorT                      // Warnings & Errrors Start ..............
                    {

                        /// <summary>
                        /// Warning and error bounds, both typed as TypeErrorT.
                        /// </summary>
                        TypeErrorT minimum;
                        TypeErrorT maximum;

                        /// <summary>
                        /// Only the maximum gets a default, 65535 (the largest unsigned 16-bit
                        /// value). The minimum keeps whatever value a new TypeErrorT starts with.
                        /// </summary>
                        public WarningErrorT(string name,VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeErrorT("Minimum",varFactory));
                            Add(maximum = new TypeErrorT("Maximum",varFactory));

                            ((SimpleVar) maximum).SetValue("65535");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor. Because no minimum default is written here, a copy
                        /// carries only what the base transfers from the source.
                        /// </summary>
                        public WarningErrorT(WarningErrorT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Same rebinding as the public copy constructor; the flags are passed
                        /// through untouched.
                        /// </summary>
                        protected WarningErrorT(WarningErrorT source,bool beginInit,bool excludeExpressions)
                            : base(source,beginInit,excludeExpressions)
						{
                            SetFields();
					    }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Rebinds both fields from Members under the keys used in the naming
                        /// constructor.
                        /// </summary>
                        void SetFields()
                        {
                            minimum = (TypeErrorT) Members["Minimum"];
                            maximum = (TypeErrorT) Members["Maximum"];
                        }

                        /// <summary>
                        /// Explicit implementation; a WarningErrorT-typed reference cannot read
                        /// Minimum without going through IWarningErrorT.
                        /// </summary>
                        TypeErrorT IWarningErrorT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeErrorT IWarningErrorT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Returns the concrete WarningErrorT for callers holding only the
                        /// interface.
                        /// </summary>
                        WarningErrorT IWarningErrorT.GetVar()
                        {
                            return (this);
                        }
                    }
                    //...............

                    //==========================================================================
                    // Current (Limits ..First Data) Definition
                    public class CurrentT:GenBaseComplexVar,ICurrentT                      // Current Start ..............
                    {

                        /// <summary>
                        /// Outer current limits, with the same ±2147483647 defaults as temperature.
                        /// </summary>
                        TypeCurrentT minimum;
                        TypeCurrentT maximum;
                        /// <summary>
                        /// Nested pair of its own, registered as a third child of this variable.
                        /// </summary>
                        TraceT trace;

                        /// <summary>
                        /// Registers three children, "Minimum", "Maximum" and "Trace", in that
                        /// order. Only the outer pair gets its defaults written here; the trace
                        /// pair sets its own in its constructor.
                        /// </summary>
                        public CurrentT(string name,VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeCurrentT("Minimum",varFactory));
                            Add(maximum = new TypeCurrentT("Maximum",varFactory));
                            // The "Trace" key is what SetFields casts back to TraceT.
                            Add(trace = new TraceT("Trace",varFactory));

                            ((SimpleVar) maximum).SetValue("2147483647.0");
                            ((SimpleVar) minimum).SetValue("-2147483647.0");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor. All three fields, including trace, must be rebound for
                        /// the copy.
                        /// </summary>
                        public CurrentT(CurrentT source):base(source)
                        {
                            SetFields();
                        }

						/// <summary>
						/// Forwards the flags and rebinds the same three fields.
						/// </summary>
						protected CurrentT(CurrentT source,bool beginInit,bool excludeExpressions)
                            : base(source,beginInit,excludeExpressions)
						{
                            SetFields();
					    }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Must rebind all three children. Leaving out trace would make the Trace
                        /// getter return null on every copy.
                        /// </summary>
                        void SetFields()
                        {
                            minimum = (TypeCurrentT) Members["Minimum"];
                            maximum = (TypeCurrentT) Members["Maximum"];
                            trace = (TraceT) Members["Trace"];
                        }

                        /// <summary>
                        /// Interface-only access to the outer lower current bound.
                        /// </summary>
                        TypeCurrentT ICurrentT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeCurrentT ICurrentT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Exposed as the nested ITraceT, so callers see only its bounds and
                        /// GetVar.
                        /// </summary>
                        ITraceT ICurrentT.Trace
                        {
                            get { return trace; }
                        }

                        /// <summary>
                        /// Returns the concrete CurrentT for interface holders.
                        /// </summary>
                        CurrentT ICurrentT.GetVar()
                        {
                            return (this);
                        }

						//==========================================================================
                        // Definition Trace (Limits ..First Data ..Current Data.LimitsCurrent Data ..... Definition
                        public class TraceT:GenBaseComplexVar,ITraceT                      // Definition Trace (Limits ..First Data ..Current Data.LimitsCurrent Data ..... Start ..............
                        {

                            /// <summary>
                            /// The trace's own bound fields. They are separate objects from the
                            /// outer current pair.
                            /// </summary>
                            TypeCurrentT minimum;
                            TypeCurrentT maximum;

                            /// <summary>
                            /// Same ±2147483647 defaults as the enclosing current limits. The two
                            /// pairs are distinct child variables, so a change to one does not
                            /// alter the other.
                            /// </summary>
                            public TraceT(string name,VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                Add(minimum = new TypeCurrentT("Minimum",varFactory));
                                Add(maximum = new TypeCurrentT("Maximum",varFactory));

                                ((SimpleVar) maximum).SetValue("2147483647.0");
                                ((SimpleVar) minimum).SetValue("-2147483647.0");
                                // Set after both children and their defaults are in place, as in
                                // the enclosing class.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor: the base does not assign these private fields, so
                            /// SetFields rebinds them.
                            /// </summary>
                            public TraceT(TraceT source):base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Same as the public copy constructor, with both flags passed straight
                            /// through.
                            /// </summary>
                            protected TraceT(TraceT source,bool beginInit,bool excludeExpressions)
                                : base(source,beginInit,excludeExpressions)
                            {
                                SetFields();
                            }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Keys match the names used when the two TypeCurrentT children were
                            /// created above.
                            /// </summary>
                            void SetFields()
                            {
                                minimum = (TypeCurrentT) Members["Minimum"];
                                maximum = (TypeCurrentT) Members["Maximum"];
                            }

                            /// <summary>
                            /// Reachable only through ITraceT, which is what CurrentT's Trace
                            /// property hands out.
                            /// </summary>
                            TypeCurrentT ITraceT.Minimum
                            {
                                get { return minimum; }
                            }

                            TypeCurrentT ITraceT.Maximum
                            {
                                get { return maximum; }
                            }

                            /// <summary>
                            /// Returns the concrete TraceT to callers that hold only ITraceT.
                            /// </summary>
                            TraceT ITraceT.GetVar()
                            {
                                return (this);
                            }
                        }
						//...............

                        public interface ITraceT
                        {
                            /// <summary>
                            /// Contract behind CurrentT's Trace property. Because it is nested in
                            /// CurrentT, outside code must qualify its name with CurrentT.
                            /// </summary>
                            TypeCurrentT Minimum { get; }
                            TypeCurrentT Maximum { get; }
                            TraceT GetVar();
                        }
                    }
                    //...............

                    //==========================================================================
                    // Folgesatz (Limits ..First Data) Definition
                    public class FollowingSetT:GenBaseComplexVar,IFollowingSetT                      // Folgesatz Start ..............
                    {

                        /// <summary>
                        /// Following-set bounds. The maximum is the one bound in this code that is
                        /// driven by an expression.
                        /// </summary>
                        TypeFollowingSetT minimum;
                        TypeFollowingSetT maximum;

                        /// <summary>
                        /// Only the minimum gets a fixed default, 1. No maximum is written here
                        /// because DoInit binds it to an expression.
                        /// </summary>
                        public FollowingSetT(string name,VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeFollowingSetT("Minimum",varFactory));
                            Add(maximum = new TypeFollowingSetT("Maximum",varFactory));

                            ((SimpleVar) minimum).SetValue("1");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: rebinds the fields by name. The maximum's expression
                        /// is attached in DoInit, not here.
                        /// </summary>
                        public FollowingSetT(FollowingSetT source):base(source)
                        {
                            SetFields();
                        }

						/// <summary>
						/// Forwards both flags unchanged. Any effect of excludeExpressions on the
						/// maximum's expression depends on the base class.
						/// </summary>
						protected FollowingSetT(FollowingSetT source,bool beginInit,bool excludeExpressions)
                            : base(source,beginInit,excludeExpressions)
						{
                            SetFields();
					    }

                        /// <summary>
                        /// Runs the base initialisation first, then attaches the expression, so the
                        /// base setup is complete before the maximum is bound.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // The expression refers to the record table's Count, so the upper
                            // bound follows the number of records. For example, a table of 8
                            // records gives an allowed range of 1 to 8.
                            maximum.AddExpression("{CmmoBase.Data.Controller.RecordTable.Count}", calcFactory);
                        }

                        /// <summary>
                        /// Only rebinds fields; attaching the expression is left to DoInit.
                        /// </summary>
                        void SetFields()
                        {
                            minimum = (TypeFollowingSetT) Members["Minimum"];
                            maximum = (TypeFollowingSetT) Members["Maximum"];
                        }

                        /// <summary>
                        /// Interface-only access to the fixed lower bound of 1.
                        /// </summary>
                        TypeFollowingSetT IFollowingSetT.Minimum
                        {
                            get { return minimum; }
                        }

                        /// <summary>
                        /// Returns the child whose value DoInit ties to the record count.
                        /// </summary>
                        TypeFollowingSetT IFollowingSetT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Returns the concrete FollowingSetT for interface holders.
                        /// </summary>
                        FollowingSetT IFollowingSetT.GetVar()
                        {
                            return (this);
                        }
                    }
                    //...............

                    //==========================================================================
                    // Geschwindigkeitsreglereinstellung (Limits ..First Data) Definition
                    public class VelocityControlGainT:GenBaseComplexVar,IVelocityControlGainT                      // Geschwindigkeitsreglereinstellung Start ..............
                    {

                        /// <summary>
                        /// Uses TypeGainT like GainT, but with a much wider default range.
                        /// </summary>
                        TypeGainT minimum;
                        TypeGainT maximum;

                        /// <summary>
                        /// Defaults span ±2147483647 rather than GainT's 0.1 to 64.0, even though
                        /// both use the same child type.
                        /// </summary>
                        public VelocityControlGainT(string name,VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeGainT("Minimum",varFactory));
                            Add(maximum = new TypeGainT("Maximum",varFactory));

                            ((SimpleVar) maximum).SetValue("2147483647.0");
                            ((SimpleVar) minimum).SetValue("-2147483647.0");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: SetFields restores the fields, which the base call
                        /// leaves unset.
                        /// </summary>
                        public VelocityControlGainT(VelocityControlGainT source):base(source)
                        {
                            SetFields();
                        }

						/// <summary>
						/// Flags are forwarded unchanged; the fields are rebound afterwards.
						/// </summary>
						protected VelocityControlGainT(VelocityControlGainT source,bool beginInit,bool excludeExpressions)
                            : base(source,beginInit,excludeExpressions)
						{
                            SetFields();
					    }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Casts to TypeGainT, matching the child type created in the naming
                        /// constructor.
                        /// </summary>
                        void SetFields()
                        {
                            minimum = (TypeGainT) Members["Minimum"];
                            maximum = (TypeGainT) Members["Maximum"];
                        }

                        /// <summary>
                        /// Interface-only access to the lower velocity gain bound.
                        /// </summary>
                        TypeGainT IVelocityControlGainT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeGainT IVelocityControlGainT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Returns the concrete VelocityControlGainT to interface holders.
                        /// </summary>
                        VelocityControlGainT IVelocityControlGainT.GetVar()
                        {
                            return (this);
                        }
                    }
                    //...............

                    //==========================================================================
                    // Verbindungszeitüberschreitung (Limits ..First Data) Definition
                    public class ConnectionTimeoutT:GenBaseComplexVar,IConnectionTimeoutT                      // Verbindungszeitüberschreitung Start ..............
                    {

                        /// <summary>
                        /// Connection timeout bounds.
                        /// </summary>
                        TypeConnectionTimeoutT minimum;
                        TypeConnectionTimeoutT maximum;

                        /// <summary>
                        /// Only the maximum gets a default, 5. The minimum keeps the starting value
                        /// of its type.
                        /// </summary>
                        public ConnectionTimeoutT(string name,VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeConnectionTimeoutT("Minimum",varFactory));
                            Add(maximum = new TypeConnectionTimeoutT("Maximum",varFactory));

                            ((SimpleVar) maximum).SetValue("5");
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: rebinds the fields by name after the base call.
                        /// </summary>
                        public ConnectionTimeoutT(ConnectionTimeoutT source):base(source)
                        {
                            SetFields();
                        }

						/// <summary>
						/// Passes both flags to the base and rebinds as usual.
						/// </summary>
						protected ConnectionTimeoutT(ConnectionTimeoutT source,bool beginInit,bool excludeExpressions)
                            : base(source,beginInit,excludeExpressions)
						{
                            SetFields();
					    }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Keys must match the names of the two TypeConnectionTimeoutT children.
                        /// </summary>
                        void SetFields()
                        {
                            minimum = (TypeConnectionTimeoutT) Members["Minimum"];
                            maximum = (TypeConnectionTimeoutT) Members["Maximum"];
                        }

                        /// <summary>
                        /// Interface-only access to the lower timeout bound.
                        /// </summary>
                        TypeConnectionTimeoutT IConnectionTimeoutT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeConnectionTimeoutT IConnectionTimeoutT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Returns the concrete ConnectionTimeoutT for interface holders.
                        /// </summary>
                        ConnectionTimeoutT IConnectionTimeoutT.GetVar()
                        {
                            return (this);
                        }
                    }
					//...............
                 
					//==========================================================================
                    // Feedkonstanten (Limits ..First Data) Definition
                    public partial class FeedConstantT:GenBaseComplexVar,IFeedConstantT                      // Feedkonstanten Start ..............
                    {

                        //==========================================================================
                        // Technische Definition (Limits ..First Data ..Feedkonstanten Data) Definition
                        public class TechnicalT:GenBaseComplexVar,ITechnicalT                      // Technische Definition (Limits ..First Data ..Feedkonstanten Data) Start ..............
                        {

                            /// <summary>
                            /// Technical feed constant bounds.
                            /// </summary>
                            TypeFeedConstantT minimum;
                            TypeFeedConstantT maximum;

                            /// <summary>
                            /// Default range is ±2147483647, written minimum first. That order is
                            /// the reverse of the other classes here, but each child is assigned
                            /// its own value.
                            /// </summary>
                            public TechnicalT(string name,VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                Add(minimum = new TypeFeedConstantT("Minimum",varFactory));
                                Add(maximum = new TypeFeedConstantT("Maximum",varFactory));

                                ((SimpleVar) minimum).SetValue("-2147483647.0");
                                ((SimpleVar) maximum).SetValue("2147483647.0");
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor: the base call leaves these fields unset, so
                            /// SetFields binds them.
                            /// </summary>
                            public TechnicalT(TechnicalT source):base(source)
                            {
                                SetFields();
                            }

							/// <summary>
							/// Forwards the two flags and rebinds both fields.
							/// </summary>
							protected TechnicalT(TechnicalT source,bool beginInit,bool excludeExpressions)
                                : base(source,beginInit,excludeExpressions)
							{
                                SetFields();
						    }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Looks up the keys created in the naming constructor and casts them
                            /// to TypeFeedConstantT.
                            /// </summary>
                            void SetFields()
                            {
                                minimum = (TypeFeedConstantT) Members["Minimum"];
                                maximum = (TypeFeedConstantT) Members["Maximum"];
                            }

                            /// <summary>
                            /// Interface-only access, through ITechnicalT as handed out by
                            /// FeedConstantT.Technical.
                            /// </summary>
                            TypeFeedConstantT ITechnicalT.Minimum
                            {
                                get { return minimum; }
                            }

                            TypeFeedConstantT ITechnicalT.Maximum
                            {
                                get { return maximum; }
                            }

                            /// <summary>
                            /// Returns the concrete TechnicalT to interface holders.
                            /// </summary>
                            TechnicalT ITechnicalT.GetVar()
                            {
                                return (this);
                            }
                        }
						//...............

                        //==========================================================================
                        // Messung Definition (Limits ..First Data ..Feedkonstanten Data) Definition
                        public partial class MeasuredT:GenBaseComplexVar,IMeasuredT                      // Messung Definition (Limits ..First Data ..Feedkonstanten Data) Start ..............
                        {

                            /// <summary>
                            /// Measured feed constant bounds, of the same type as the technical
                            /// ones.
                            /// </summary>
                            TypeFeedConstantT minimum;
                            TypeFeedConstantT maximum;

                            /// <summary>
                            /// Unlike Technical, no defaults are written. Both bounds keep the
                            /// starting value of a new TypeFeedConstantT.
                            /// </summary>
                            public MeasuredT(string name,VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                Add(minimum = new TypeFeedConstantT("Minimum",varFactory));
                                Add(maximum = new TypeFeedConstantT("Maximum",varFactory));

                                // Fixed is set once both children are added, as in the other
                                // constructors.
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor: calls SetFields to rebind the fields after the
                            /// base call.
                            /// </summary>
                            public MeasuredT(MeasuredT source):base(source)
                            {
                                SetFields();
                            }

							/// <summary>
							/// Forwards the flags and rebinds the fields, matching the sibling
							/// classes.
							/// </summary>
							protected MeasuredT(MeasuredT source,bool beginInit,bool excludeExpressions)
                                : base(source,beginInit,excludeExpressions)
							{
                                SetFields();
						    }
                        }

						//...............
                        private TechnicalT technical;
                        /// <summary>
                        /// This composite holds the two feed constant sub-limits and has no Minimum
                        /// or Maximum of its own.
                        /// </summary>
                        private MeasuredT measured;

                        /// <summary>
                        /// Registers "Technical" and then "Measured" as child variables. SetFields
                        /// relies on these same keys.
                        /// </summary>
                        public FeedConstantT(string name,VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(technical = new TechnicalT("Technical",varFactory));
                            Add(measured = new MeasuredT("Measured",varFactory));
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: both sub-limit fields are rebound from Members, since
                        /// the base call does not set them.
                        /// </summary>
                        public FeedConstantT(FeedConstantT source):base(source)
                        {
                            SetFields();
                        }

						/// <summary>
						/// Forwards both flags to the base, then rebinds the two sub-limits.
						/// </summary>
						protected FeedConstantT(FeedConstantT source,bool beginInit,bool excludeExpressions)
                            : base(source,beginInit,excludeExpressions)
						{
                            SetFields();
					    }

                        /// <summary>
                        /// Casts back to the nested classes. A child stored under one of these keys
                        /// with another type would fail the cast.
                        /// </summary>
                        void SetFields()
                        {
                            technical = (TechnicalT) Members["Technical"];
                            measured = (MeasuredT) Members["Measured"];
                        }

                        /// <summary>
                        /// Exposes the sub-limits only through their interfaces, so callers reach
                        /// their bounds through those interfaces.
                        /// </summary>
                        ITechnicalT IFeedConstantT.Technical
                        {
                            get { return technical; }
                        }

                        IMeasuredT IFeedConstantT.Measured
                        {
                            get { return measured; }
                        }

                        /// <summary>
                        /// Returns the concrete FeedConstantT for callers holding IFeedConstantT.
                        /// </summary>
                        FeedConstantT IFeedConstantT.GetVar()
                        {
                            return (this);
                        }
                    }
                    //...............
                    #endregion

                    // Limits Definition
                    // ---------------------------------------------------------
                }
				//...............
		    }
            //...............
        }
        // CmmoBase Definition
        // *************************************************************************
    
    }

}
