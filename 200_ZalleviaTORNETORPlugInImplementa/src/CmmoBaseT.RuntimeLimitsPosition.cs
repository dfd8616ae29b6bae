/*
 * Builds a fixed tree of position range nodes under PositionT, each holding a Minimum and a
 * Maximum child of type TypePositionT. Every nested node type creates its two children through a
 * VariantFactory, adds them to itself and then locks itself with Fixed, while its copy
 * constructors leave copying to the base class and then call SetFields so the private fields point
 * at the copy's own children. DoInit runs base initialization first and then attaches expression
 * strings so some child values follow other nodes: most ranges follow Technical, and Trace follows
 * Messages. The two project zero point nodes instead start with a literal Maximum of 1000.0.
 * PositionT hands its stored child nodes out through explicit IPositionT members, and each GetVar
 * here returns the node itself in its concrete type.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.IO;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    /// <summary>
    /// class EXCMVarsT
    /// contains the variables of the plug in
    /// </summary>
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT, IPlugInVars
    {

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {

                public partial class LimitsT : GenBaseComplexVar, ILimitsT
                {

                    public partial class PositionT : GenBaseComplexVar, IPositionT
                    {

                        /// <summary>
                        /// Explicit IPositionT implementation: the negative X software limit node
                        /// can be reached by this name only through an IPositionT reference, not
                        /// through a variable typed as PositionT. The getter returns the stored
                        /// field as it is, with no lookup, creation or null check.
                        /// </summary>
                        ISoftwareLimitNegativeXT IPositionT.SoftwareLimitNegativeX
                        {
                            get
                            {
                                return this.softwareLimitNegativeX;
                            }
                        }

                        /// <summary>
                        /// Same explicit pattern for the positive X software limit; callers holding
                        /// a PositionT must cast to IPositionT to use it, and they get the stored
                        /// field back unchanged.
                        /// </summary>
                        ISoftwareLimitPositiveXT IPositionT.SoftwareLimitPositiveX
                        {
                            get
                            {
                                return this.softwareLimitPositiveX;
                            }
                        }

                        /// <summary>
                        /// Returns the stored negative Y software limit node through IPositionT;
                        /// like the X limits it is read from a field, not looked up by name in
                        /// Members on each call.
                        /// </summary>
                        ISoftwareLimitNegativeYT IPositionT.SoftwareLimitNegativeY
                        {
                            get
                            {
                                return this.softwareLimitNegativeY;
                            }
                        }

                        /// <summary>
                        /// Positive Y counterpart of the property above; the four software limit
                        /// properties are independent, so replacing one field does not affect the
                        /// other three.
                        /// </summary>
                        ISoftwareLimitPositiveYT IPositionT.SoftwareLimitPositiveY
                        {
                            get
                            {
                                return this.softwareLimitPositiveY;
                            }
                        }

                        /// <summary>
                        /// Exposes the absolute X node through the interface; the getter has no
                        /// side effects and can be called any number of times.
                        /// </summary>
                        IAbsoluteXT IPositionT.AbsoluteX
                        {
                            get
                            {
                                return this.absoluteX;
                            }
                        }

                        /// <summary>
                        /// Relative X node, returned directly from its field through IPositionT.
                        /// </summary>
                        IRelativeXT IPositionT.RelativeX
                        {
                            get
                            {
                                return this.relativeX;
                            }
                        }

                        /// <summary>
                        /// Absolute Y node, the Y counterpart of AbsoluteX, handed out through the
                        /// interface in the same way.
                        /// </summary>
                        IAbsoluteYT IPositionT.AbsoluteY
                        {
                            get
                            {
                                return this.absoluteY;
                            }
                        }

                        /// <summary>
                        /// Relative Y node, returned from its field with no check or conversion
                        /// beyond the implicit conversion to the interface type.
                        /// </summary>
                        IRelativeYT IPositionT.RelativeY
                        {
                            get
                            {
                                return this.relativeY;
                            }
                        }

                        /// <summary>
                        /// Workspace X node exposed only through IPositionT; the value comes
                        /// straight from the field.
                        /// </summary>
                        IWorkspaceXT IPositionT.WorkspaceX
                        {
                            get
                            {
                                return this.workspaceX;
                            }
                        }

                        /// <summary>
                        /// Workspace Y node, paired with WorkspaceX and read the same way.
                        /// </summary>
                        IWorkspaceYT IPositionT.WorkspaceY
                        {
                            get
                            {
                                return this.workspaceY;
                            }
                        }

                        /// <summary>
                        /// Returns the manual move increment node through the interface; unlike the
                        /// axis pairs it has a single X/Y independent entry.
                        /// </summary>
                        IIncrementManualMoveT IPositionT.IncrementManualMove
                        {
                            get
                            {
                                return this.incrementManualMove;
                            }
                        }

                        /// <summary>
                        /// Returns the stored project zero point X node; ProjectZeroPointXT below
                        /// gives its Maximum a starting value of 1000.0 when built through its
                        /// first constructor.
                        /// </summary>
                        IProjectZeroPointXT IPositionT.ProjectZeroPointX
                        {
                            get
                            {
                                return this.projectZeroPointX;
                            }
                        }

                        /// <summary>
                        /// Returns the stored project zero point Y node, whose first constructor
                        /// likewise starts Maximum at 1000.0.
                        /// </summary>
                        IProjectZeroPointYT IPositionT.ProjectZeroPointY
                        {
                            get
                            {
                                return this.projectZeroPointY;
                            }
                        }

                        /// <summary>
                        /// Returns this same instance typed as the concrete PositionT, so code
                        /// holding only an IPositionT can reach class members the interface does
                        /// not expose without writing a cast; no copy is made.
                        /// </summary>
                        PositionT IPositionT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveYT
                        /// </summary>
                        public class SoftwareLimitPositiveYT : GenBaseComplexVar, ISoftwareLimitPositiveYT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node SoftwareLimitPositiveY
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public SoftwareLimitPositiveYT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // First constructor for a fresh node: it builds both children
                                // itself, whereas the copy constructors leave child creation to
                                // the base class. DefaultSaveData is switched on before any child
                                // exists.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // The name passed here, "Minimum", is the same key SetFields reads
                                // from Members when a copy is made, so renaming one string without
                                // the other breaks copying of this node.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Maximum is added after Minimum, and Fixed is set only once both
                                // Add calls have run, so the node is locked with its full pair of
                                // children already in place.
                                this.Add(maximum);
                            
                            
                                // SoftwareLimitPositiveY is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public SoftwareLimitPositiveYT(SoftwareLimitPositiveYT source) :
                                base(source)
                            {
                                // On a new instance the private fields start as null and the base
                                // copy constructor does not assign them; SetFields fills them from
                                // this copy's own Members, so the getters and DoInit act on the
                                // copy's children rather than on those of source.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected SoftwareLimitPositiveYT(SoftwareLimitPositiveYT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Same rebinding for the protected copy path; beginInit and
                                // excludeExpressions are passed to the base unchanged and are not
                                // read by this class.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Do the initialization -- add new expressions
                            /// </summary>
                            /// <param name="calcFactory">Use this factory object to create new calculators</param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Base initialization runs before the expressions are attached.
                                // DoInit needs minimum and maximum already set, by the first
                                // constructor or by SetFields, or AddExpression throws
                                // NullReferenceException. Afterwards Maximum follows the Technical
                                // maximum named in its expression and Minimum the Technical
                                // minimum: if those evaluate to 800 and -800, this limit reads
                                // -800 to 800.
                                base.DoInit(calcFactory);

                                // Maximum
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                // Minimum
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                        
                            /// <summary>
                            /// Fill the member variables for the childnodes
                            /// </summary>
                            private void SetFields()
                            {
                                // Looks the child up by the name the first constructor gave it;
                                // the cast throws InvalidCastException if the member stored under
                                // that name is not a TypePositionT.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                // Maximum is rebound separately from Minimum; both fields must be
                                // set before any interface getter or DoInit touches a copy.
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            #region ISoftwareLimitPositiveYT Members

                            /// <summary>
                            /// Explicit interface member returning the cached Minimum child; on a
                            /// copy it gives that copy's child because SetFields rebinds the field.
                            /// </summary>
                            TypePositionT ISoftwareLimitPositiveYT.Minimum
                            {
                                get { return this.minimum; }
                            }
                            /// <summary>
                            /// Returns the cached Maximum child, the one whose value DoInit ties to
                            /// the Technical maximum.
                            /// </summary>
                            TypePositionT ISoftwareLimitPositiveYT.Maximum
                            {
                                get { return this.maximum; }
                            }

                            /// <summary>
                            /// Hands back the concrete SoftwareLimitPositiveYT from its interface
                            /// by returning the instance itself.
                            /// </summary>
                            SoftwareLimitPositiveYT ISoftwareLimitPositiveYT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        } // SoftwareLimitPositiveY

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeYT
                        /// </summary>
                        public class SoftwareLimitNegativeYT : GenBaseComplexVar, ISoftwareLimitNegativeYT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node SoftwareLimitNegativeY
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public SoftwareLimitNegativeYT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // Builds the negative Y limit with the same two children and the
                                // same order of steps as the positive Y limit; the two classes
                                // share no state, each owning its own Minimum and Maximum.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // "Minimum" here must match the key in this class's SetFields; the
                                // positive and negative limits each use their own copy of these
                                // strings.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Maximum is added second; nothing sets a literal value on either
                                // child here, so both start from the TypePositionT defaults until
                                // DoInit attaches expressions.
                                this.Add(maximum);
                            
                            
                                // SoftwareLimitNegativeY is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public SoftwareLimitNegativeYT(SoftwareLimitNegativeYT source) :
                                base(source)
                            {
                                // Rebinds the fields after the base copy; without this call the
                                // Minimum and Maximum getters on the copy would return null.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected SoftwareLimitNegativeYT(SoftwareLimitNegativeYT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Protected copy path used with the extra base flags; the
                                // rebinding step is the same as in the public copy constructor.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Do the initialization -- add new expressions
                            /// </summary>
                            /// <param name="calcFactory">Use this factory object to create new calculators</param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Attaches the same Technical expressions as the other software
                                // limits, so the negative and positive Y limits start from one
                                // shared technical range: with a Technical range of -300 to 300,
                                // both nodes read -300 to 300 once evaluated.
                                base.DoInit(calcFactory);

                            
                                // Maximum
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                // Minimum
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                        
                            /// <summary>
                            /// Fill the member variables for the childnodes
                            /// </summary>
                            private void SetFields()
                            {
                                // Reads Minimum back by name from this instance's Members, cast to
                                // TypePositionT.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                // Reads Maximum back the same way; if the base copy stored these
                                // children under other names, the lookup here fails.
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            #region ISoftwareLimitNegativeYT Members

                            /// <summary>
                            /// Interface access to the negative Y Minimum child, served from the
                            /// field set by the constructor or SetFields.
                            /// </summary>
                            TypePositionT ISoftwareLimitNegativeYT.Minimum
                            {
                                get { return this.minimum; }
                            }
                            /// <summary>
                            /// Interface access to the negative Y Maximum child.
                            /// </summary>
                            TypePositionT ISoftwareLimitNegativeYT.Maximum
                            {
                                get { return this.maximum; }
                            }

                            /// <summary>
                            /// Returns this instance typed as SoftwareLimitNegativeYT.
                            /// </summary>
                            SoftwareLimitNegativeYT ISoftwareLimitNegativeYT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        } // SoftwareLimitNegativeY

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveXT
                        /// </summary>
                        public class SoftwareLimitPositiveXT : GenBaseComplexVar, ISoftwareLimitPositiveXT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node SoftwareLimitPositiveX
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public SoftwareLimitPositiveXT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // Positive X limit node, built the same way as the Y limits:
                                // DefaultSaveData on, two TypePositionT children from the shared
                                // factory, then Fixed.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // varFactory is used only here and for Maximum; the copy
                                // constructors never see a factory, since the base copies the
                                // existing children instead.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Second child; the node ends its constructor with exactly these
                                // two members before it is fixed.
                                this.Add(maximum);
                            
                            
                                // SoftwareLimitPositiveX is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public SoftwareLimitPositiveXT(SoftwareLimitPositiveXT source) :
                                base(source)
                            {
                                // Public copy constructor; the base copy is finished before
                                // SetFields runs, so the Members it reads already hold the copied
                                // children.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected SoftwareLimitPositiveXT(SoftwareLimitPositiveXT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Same as the public copy constructor except for the flags passed
                                // to the base.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Do the initialization -- add new expressions
                            /// </summary>
                            /// <param name="calcFactory">Use this factory object to create new calculators</param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Ties both X positive bounds to the Technical range; e.g. a
                                // Technical Minimum of 0 and Maximum of 1200 give this limit 0 to
                                // 1200 once the expressions are evaluated.
                                base.DoInit(calcFactory);

                            
                                // Maximum
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                // Minimum
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                        
                            /// <summary>
                            /// Fill the member variables for the childnodes
                            /// </summary>
                            private void SetFields()
                            {
                                // Same lookup key as the constructor's "Minimum"; a failed cast
                                // here means the copied member has another type.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                // Same lookup for "Maximum"; after this line both fields refer to
                                // children of this instance.
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            #region ISoftwareLimitPositiveXT Members

                            /// <summary>
                            /// Returns the Minimum child of the positive X limit through its
                            /// interface.
                            /// </summary>
                            TypePositionT ISoftwareLimitPositiveXT.Minimum
                            {
                                get { return this.minimum; }
                            }
                            /// <summary>
                            /// Returns the Maximum child of the positive X limit through its
                            /// interface.
                            /// </summary>
                            TypePositionT ISoftwareLimitPositiveXT.Maximum
                            {
                                get { return this.maximum; }
                            }

                            /// <summary>
                            /// Concrete-type access to this positive X limit node, returning the
                            /// instance itself.
                            /// </summary>
                            SoftwareLimitPositiveXT ISoftwareLimitPositiveXT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        } // SoftwareLimitPositiveX

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeXT
                        /// </summary>
                        public class SoftwareLimitNegativeXT : GenBaseComplexVar, ISoftwareLimitNegativeXT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node SoftwareLimitNegativeX
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public SoftwareLimitNegativeXT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // Negative X limit node, built the same way as the other software
                                // limits; after construction the node has exactly two children and
                                // is fixed.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // Creates and adds Minimum under the name SetFields relies on.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Creates and adds Maximum; no default value is set on it here,
                                // unlike the project zero point nodes.
                                this.Add(maximum);
                            
                            
                                // SoftwareLimitNegativeX is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public SoftwareLimitNegativeXT(SoftwareLimitNegativeXT source) :
                                base(source)
                            {
                                // SetFields must come after the base copy; calling it before the
                                // members exist would leave nothing to look up.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected SoftwareLimitNegativeXT(SoftwareLimitNegativeXT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Protected copy path; rebinding works the same whatever the flags
                                // are, since SetFields reads only Members.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Do the initialization -- add new expressions
                            /// </summary>
                            /// <param name="calcFactory">Use this factory object to create new calculators</param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Uses the same Technical expressions as the positive X limit, so
                                // both X limits start from one technical range and differ only if
                                // their values are later changed.
                                base.DoInit(calcFactory);

                            
                                // Maximum
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                // Minimum
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                        
                            /// <summary>
                            /// Fill the member variables for the childnodes
                            /// </summary>
                            private void SetFields()
                            {
                                // Rebinds Minimum for a copy by name and cast.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                // Rebinds Maximum for a copy by name and cast.
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            #region ISoftwareLimitNegativeXT Members

                            /// <summary>
                            /// Interface getter for the negative X Minimum child.
                            /// </summary>
                            TypePositionT ISoftwareLimitNegativeXT.Minimum
                            {
                                get { return this.minimum; }
                            }
                            /// <summary>
                            /// Interface getter for the negative X Maximum child.
                            /// </summary>
                            TypePositionT ISoftwareLimitNegativeXT.Maximum
                            {
                                get { return this.maximum; }
                            }

                            /// <summary>
                            /// Returns this node in its concrete type.
                            /// </summary>
                            SoftwareLimitNegativeXT ISoftwareLimitNegativeXT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        } // SoftwareLimitNegativeX

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.FollowingErrorT
                        /// </summary>
                        public class FollowingErrorT : GenBaseComplexVar, IFollowingErrorT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node FollowingError
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public FollowingErrorT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // Following error range node; it is built like the software
                                // limits, with two TypePositionT children and Fixed set at the
                                // end.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // Minimum child, created through the shared factory and named for
                                // the SetFields lookup.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Maximum child, added after Minimum.
                                this.Add(maximum);
                            
                            
                                // FollowingError is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public FollowingErrorT(FollowingErrorT source) :
                                base(source)
                            {
                                // Rebinds the cached children of the copy so the getters do not
                                // return null.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected FollowingErrorT(FollowingErrorT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Protected copy path with the same rebinding.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Do the initialization -- add new expressions
                            /// </summary>
                            /// <param name="calcFactory">Use this factory object to create new calculators</param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Binds both bounds to the Technical range exactly like the
                                // software limits; with Technical values of -5 and 5 this node
                                // reads -5 to 5. Maximum is attached before Minimum; each
                                // expression names only its own Technical counterpart.
                                base.DoInit(calcFactory);

                            
                                // Maximum
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                // Minimum
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }
                        
                            /// <summary>
                            /// Fill the member variables for the childnodes
                            /// </summary>
                            private void SetFields()
                            {
                                // Name lookup and cast for Minimum.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                // Name lookup and cast for Maximum.
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            #region IFollowingErrorT Members

                            /// <summary>
                            /// Interface access to the following error Minimum child.
                            /// </summary>
                            TypePositionT IFollowingErrorT.Minimum
                            {
                                get { return this.minimum; }
                            }
                            /// <summary>
                            /// Interface access to the following error Maximum child.
                            /// </summary>
                            TypePositionT IFollowingErrorT.Maximum
                            {
                                get { return this.maximum; }
                            }

                            /// <summary>
                            /// Returns this FollowingErrorT instance.
                            /// </summary>
                            FollowingErrorT IFollowingErrorT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        } // FollowingError

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.AxisZeroPointT
                        /// </summary>
                        public class AxisZeroPointT : GenBaseComplexVar, IAxisZeroPointT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node AxisZeroPoint
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public AxisZeroPointT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // Axis zero point range node, built with the same two children and
                                // the same lock-after-add order as its siblings.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // Minimum child; its name is the key used again in SetFields.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Maximum child; Fixed is set after this, with both children
                                // present.
                                this.Add(maximum);
                            
                            
                                // AxisZeroPoint is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public AxisZeroPointT(AxisZeroPointT source) :
                                base(source)
                            {
                                // Public copy constructor; SetFields points the fields at the
                                // copied members.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected AxisZeroPointT(AxisZeroPointT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Protected copy constructor; forwards the flags and rebinds the
                                // fields the same way.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Do the initialization -- add new expressions
                            /// </summary>
                            /// <param name="calcFactory">Use this factory object to create new calculators</param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Same Technical bindings as the software limits, but Minimum is
                                // attached before Maximum here. The two expressions are
                                // independent, each reading only its own Technical counterpart, so
                                // the result does not depend on that order.
                                base.DoInit(calcFactory);

                            
                                // Minimum
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                                // Maximum
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }
                        
                            /// <summary>
                            /// Fill the member variables for the childnodes
                            /// </summary>
                            private void SetFields()
                            {
                                // Rebinds Minimum from Members.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                // Rebinds Maximum from Members.
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            #region IAxisZeroPointT Members

                            /// <summary>
                            /// Interface getter for the axis zero point Minimum.
                            /// </summary>
                            TypePositionT IAxisZeroPointT.Minimum
                            {
                                get { return this.minimum; }
                            }
                            /// <summary>
                            /// Interface getter for the axis zero point Maximum.
                            /// </summary>
                            TypePositionT IAxisZeroPointT.Maximum
                            {
                                get { return this.maximum; }
                            }

                            /// <summary>
                            /// Returns this AxisZeroPointT instance.
                            /// </summary>
                            AxisZeroPointT IAxisZeroPointT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        } // AxisZeroPoint

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.TraceT
                        /// </summary>
                        public class TraceT : GenBaseComplexVar, ITraceT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node Trace
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public TraceT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // Trace range node; its constructor matches the siblings, and what
                                // sets it apart is the expressions attached in DoInit.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // Minimum child, which DoInit later binds to a negated value
                                // rather than to a minimum.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Maximum child, added second before the node is fixed.
                                this.Add(maximum);
                            
                            
                                // Trace is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public TraceT(TraceT source) :
                                base(source)
                            {
                                // Rebinds the fields after the base copy so DoInit and the getters
                                // have children to work on.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected TraceT(TraceT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Protected copy path with the same rebinding step.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Do the initialization -- add new expressions
                            /// </summary>
                            /// <param name="calcFactory">Use this factory object to create new calculators</param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Maximum is bound to Messages.Maximum and Minimum to the same
                                // value negated by the leading minus sign, so the range is
                                // symmetric around zero: if Messages.Maximum evaluates to 250,
                                // Trace spans -250 to 250. Messages.Minimum is not used, so
                                // changing it does not move this range.
                                base.DoInit(calcFactory);

                            
                                // Maximum
                                maximum.AddExpression("{parent.parent.Messages.Maximum}", calcFactory);
                                // Minimum
                                minimum.AddExpression("-{parent.parent.Messages.Maximum}", calcFactory);
                            }
                        
                            /// <summary>
                            /// Fill the member variables for the childnodes
                            /// </summary>
                            private void SetFields()
                            {
                                // Rebinds Minimum, the child carrying the negated expression.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                // Rebinds Maximum, the child carrying the Messages expression.
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            #region ITraceT Members

                            /// <summary>
                            /// Interface getter for the Trace Minimum, which DoInit derives as the
                            /// negative of the Messages maximum.
                            /// </summary>
                            TypePositionT ITraceT.Minimum
                            {
                                get { return this.minimum; }
                            }
                            /// <summary>
                            /// Interface getter for the Trace Maximum.
                            /// </summary>
                            TypePositionT ITraceT.Maximum
                            {
                                get { return this.maximum; }
                            }

                            /// <summary>
                            /// Returns this TraceT instance.
                            /// </summary>
                            TraceT ITraceT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        } // Trace

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointYT
                        /// </summary>
                        public class ProjectZeroPointYT : GenBaseComplexVar, IProjectZeroPointYT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node ProjectZeroPointY
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public ProjectZeroPointYT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // Project zero point Y node; unlike the range nodes above, it gets
                                // a literal starting value instead of an expression.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // Minimum child; no value is set on it here, so it keeps the
                                // TypePositionT default.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Maximum child, added before its value is set.
                                this.Add(maximum);
                            
                                // Maximum starts at 1000.0, given as text, after it has been added
                                // and before the node is fixed; with Minimum at its default, a
                                // fresh node's range runs from that default up to 1000.0.
                                maximum.SetValue("1000.0", null);
                            
                                // ProjectZeroPointY is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public ProjectZeroPointYT(ProjectZeroPointYT source) :
                                base(source)
                            {
                                // Public copy constructor; values come from the base copy, and
                                // SetFields only rebinds the fields to them.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected ProjectZeroPointYT(ProjectZeroPointYT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Protected copy path with the same rebinding.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Do the initialization -- add new expressions
                            /// </summary>
                            /// <param name="calcFactory">Use this factory object to create new calculators</param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Only base initialization runs and no expression is attached, so
                                // the Maximum of 1000.0 set by the first constructor stays a
                                // stored value instead of following another node.
                                base.DoInit(calcFactory);
                            }
                        
                            /// <summary>
                            /// Fill the member variables for the childnodes
                            /// </summary>
                            private void SetFields()
                            {
                                // Rebinds Minimum by name.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                // Rebinds Maximum by name.
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }
                        
                            #region IProjectZeroPointYT Members

                            /// <summary>
                            /// Interface getter for the project zero point Y Minimum.
                            /// </summary>
                            TypePositionT IProjectZeroPointYT.Minimum
                            {
                                get { return this.minimum; }
                            }
                            /// <summary>
                            /// Interface getter for the project zero point Y Maximum, which starts
                            /// at 1000.0 on a fresh node.
                            /// </summary>
                            TypePositionT IProjectZeroPointYT.Maximum
                            {
                                get { return this.maximum; }
                            }

                            /// <summary>
                            /// Returns this ProjectZeroPointYT instance.
                            /// </summary>
                            ProjectZeroPointYT IProjectZeroPointYT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        } // ProjectZeroPointY

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.MessagesT
                        /// </summary>
                        public class MessagesT : GenBaseComplexVar, IMessagesT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node Messages
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public MessagesT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // Messages range node; construction matches the siblings, while
                                // DoInit binds only one of its two children.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // Minimum child; DoInit attaches no expression to it, so it keeps
                                // whatever value it holds.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Maximum child, the one DoInit binds to Technical.
                                this.Add(maximum);
                            
                            
                                // Messages is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public MessagesT(MessagesT source) :
                                base(source)
                            {
                                // Public copy constructor; SetFields rebinds both fields,
                                // including Minimum, which has no expression.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected MessagesT(MessagesT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Protected copy path with the same rebinding.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Do the initialization -- add new expressions
                            /// </summary>
                            /// <param name="calcFactory">Use this factory object to create new calculators</param>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Only Maximum gets an expression, following Technical.Maximum;
                                // Minimum is left without one. TraceT reads its bounds from a
                                // Messages.Maximum path, so when both relative paths resolve
                                // within the same parent, a Technical.Maximum of 400 reaches Trace
                                // as -400 to 400 through this node.
                                base.DoInit(calcFactory);

                            
                                // Maximum
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }
                        
                            /// <summary>
                            /// Fill the member variables for the childnodes
                            /// </summary>
                            private void SetFields()
                            {
                                // Rebinds Minimum by name and cast.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                // Rebinds Maximum by name and cast.
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            #region IMessagesT Members

                            /// <summary>
                            /// Interface getter for the Messages Minimum, which has no expression
                            /// of its own.
                            /// </summary>
                            TypePositionT IMessagesT.Minimum
                            {
                                get { return this.minimum; }
                            }
                            /// <summary>
                            /// Interface getter for the Messages Maximum, which follows the
                            /// Technical maximum.
                            /// </summary>
                            TypePositionT IMessagesT.Maximum
                            {
                                get { return this.maximum; }
                            }

                            /// <summary>
                            /// Returns this MessagesT instance.
                            /// </summary>
                            MessagesT IMessagesT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        } // Messages

                        /// <summary>
                        /// class CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointXT
                        /// </summary>
                        public partial class ProjectZeroPointXT : GenBaseComplexVar, IProjectZeroPointXT
                        {
                            /// <summary>
                            /// member variable for the childnode 'Minimum'
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// member variable for the childnode 'Maximum'
                            /// </summary>
                            private TypePositionT maximum;

                            /// <summary>
                            /// Create the node ProjectZeroPointX
                            /// </summary>
                            /// <param name="name">Name of the node</param>
                            /// <param name="varFactory">Factory for the childnodes</param>
                            public ProjectZeroPointXT(string name, VariantFactory varFactory) :
                                base(name)
                            {
                                // Project zero point X node, the X counterpart of
                                // ProjectZeroPointYT, built with the same two children and the
                                // same literal Maximum.
                                this.DefaultSaveData = true;
                                // create the childnode 'Minimum'
                                minimum = new TypePositionT("Minimum", varFactory);
                                // Minimum child, left at the TypePositionT default.
                                this.Add(minimum);
                            
                                // create the childnode 'Maximum'
                                maximum = new TypePositionT("Maximum", varFactory);
                                // Maximum child, added before its value is set.
                                this.Add(maximum);
                            
                                // Maximum starts at 1000.0, the same starting value as the Y
                                // project zero point, set after Add and before the node is fixed.
                                maximum.SetValue("1000.0", null);
                            
                                // ProjectZeroPointX is fixed (user can't add or remove childnotes)
                                this.Fixed = true;
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            public ProjectZeroPointXT(ProjectZeroPointXT source) :
                                base(source)
                            {
                                // Calls SetFields only after the base copy has finished, the same
                                // order as the sibling node types.
                                SetFields();
                            }
                        
                            /// <summary>
                            /// Copy constructor
                            /// </summary>
                            /// <param name="source">Source node</param>
                            protected ProjectZeroPointXT(ProjectZeroPointXT source,
                                bool beginInit,
                                bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                            {
                                // Protected copy path; forwards beginInit and excludeExpressions
                                // to the base and then calls SetFields, as the public copy
                                // constructor does.
                                SetFields();
                            }
                        } // ProjectZeroPointX
                    }
                }
            }
        }
    }
}
