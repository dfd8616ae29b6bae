/*
 * Declares the position-limit variables under the runtime limits tree. Each nested class is a
 * complex variable with exactly two TypePositionT members, registered under the keys "Minimum" and
 * "Maximum", and keeps private fields pointing at them. The name constructor creates and adds both
 * members, seeds some with literal values, and then sets Fixed. The copy constructors let the base
 * copy the members, then rebind the fields by key through SetFields. DoInit either leaves the
 * bounds alone or attaches expressions that tie both bounds to the Technical limits.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT
    {
        public partial class CmmoBaseT :
            GenBaseComplexVar,
            ICmmoBaseT
        {
            /// <summary>
            /// Identifies all runtime values.
            /// </summary>
            public partial class RuntimeT :
                GenBaseComplexVar,
                IRuntimeT
            {
                /// <summary>
                /// Identifies all limits.
                /// </summary>
                public partial class LimitsT :
                    GenBaseComplexVar,
                    ILimitsT
                {
                    /// <summary>
                    /// Position limits.
                    /// </summary>
                    public partial class PositionT :
                        GenBaseComplexVar,
                        IPositionT
                    {
                        
                        /// <summary>
                        /// Absolute position limits (x) (for information only, can't be written),
                        /// </summary>
                        public class AbsoluteXT :
                            GenBaseComplexVar,
                            IAbsoluteXT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public AbsoluteXT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // Every name constructor in this group runs the same sequence: set
                                // the save-data default, add both bounds, then set Fixed. The save
                                // flag is set here, before any member exists.
                                this.DefaultSaveData = true;
                                // The field is assigned inside the Add argument, so the private
                                // field and the registered member are one object. The getters and
                                // DoInit therefore act on exactly what Members holds. The key
                                // "Minimum" must match the lookup in SetFields.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // No literal value is seeded for either bound in this class. Its
                                // values come only from the expressions that DoInit attaches.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Fixed is set only after both Add calls have run, so the two
                                // members are already in the collection when it changes.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public AbsoluteXT(AbsoluteXT source)
                                : base(source)
                            {
                                // The base copy constructor runs first, and these private fields
                                // are not assigned anywhere else on this path. Without this call,
                                // minimum and maximum stay null in the copy, and the explicit
                                // interface getters would hand out null.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected AbsoluteXT(
                                AbsoluteXT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // This protected variant rebinds in the same way whatever the
                                // beginInit and excludeExpressions flags are. The fields always
                                // track the copied members, not the source's.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // The base initialisation runs before either expression is
                                // attached. Keep it first when adding more steps.
                                base.DoInit(calcFactory);
                                // The expression reaches Technical.Minimum through parent.parent.
                                // What it resolves to therefore depends on where this variable
                                // sits in the tree, and on the Technical member keeping the key
                                // Minimum.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                                // Each bound gets its own AddExpression call with the same
                                // calcFactory. Maximum pairs with Technical.Maximum, mirroring the
                                // line above.
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }

                            /// <summary>
                            /// Shared by both copy constructors. It looks the members up by key and
                            /// casts them. A member of another type under either key makes the cast
                            /// throw InvalidCastException, and a null entry leaves the field null.
                            /// </summary>
                            private void SetFields()
                            {
                                // These keys must stay identical to the names given in the name
                                // constructor. Otherwise the copy would not find the members it is
                                // meant to rebind.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT IAbsoluteXT.Minimum { get { return minimum; } }
                            
                            /// <inheritdoc />
                            TypePositionT IAbsoluteXT.Maximum { get { return maximum; } }
                            
                            /// <inheritdoc />
                            AbsoluteXT IAbsoluteXT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The limits of the axis zero point position in the user unit (for information only, can't be written).
                        /// </summary>
                        public class AxisZeroPointT :
                            GenBaseComplexVar,
                            IAxisZeroPointT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public AxisZeroPointT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // Same construction order as AbsoluteXT: the save default first,
                                // then both bounds, then Fixed.
                                this.DefaultSaveData = true;
                                // Binding the field and registering the member in one expression
                                // keeps them the same object. The "Minimum" key is the one
                                // SetFields reads back in copies.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // Like AbsoluteXT, this class seeds no literal value. Both bounds
                                // get their values only through the expressions set in DoInit.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Fixed comes last, after both members are added.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public AxisZeroPointT(AxisZeroPointT source)
                                : base(source)
                            {
                                // Rebinds the fields to this copy's own members. Without it, the
                                // fields stay null, because the base copy constructor does not
                                // assign them.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected AxisZeroPointT(
                                AxisZeroPointT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The protected copy path needs the same rebinding, since the base
                                // call with beginInit and excludeExpressions also leaves these
                                // private fields unassigned.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // The base initialisation runs before the bounds get their
                                // expressions.
                                base.DoInit(calcFactory);
                                // Here Maximum is bound before Minimum, the reverse of the order
                                // in AbsoluteXT. Each call targets a different bound and its own
                                // Technical member.
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                // Minimum is tied to Technical.Minimum through the same
                                // parent.parent path, so moving this variable in the tree changes
                                // what the expression reaches.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }

                            /// <summary>
                            /// Rebinds by key after copying. The casts expect TypePositionT under
                            /// both keys, exactly as the name constructor added them.
                            /// </summary>
                            private void SetFields()
                            {
                                // The same "Minimum" and "Maximum" keys used at construction. A
                                // mismatch would leave the copy's fields detached from its
                                // members.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT IAxisZeroPointT.Minimum { get { return minimum; } }

                            /// <inheritdoc />
                            TypePositionT IAxisZeroPointT.Maximum { get { return maximum; } }

                            /// <inheritdoc />
                            AxisZeroPointT IAxisZeroPointT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The minimum software limit position in the user unit (can be written)
                        /// </summary>
                        public class SoftwareLimitNegativeYT :
                            GenBaseComplexVar,
                            ISoftwareLimitNegativeYT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public SoftwareLimitNegativeYT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // The same save-default, add, add, Fixed sequence as the classes
                                // above.
                                this.DefaultSaveData = true;
                                // The field assignment inside Add makes minimum and
                                // Members["Minimum"] one object, which is what the interface
                                // getter relies on.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // No literal value is seeded here. The values come from the
                                // Technical expressions attached in DoInit.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Fixed is set once both bounds are in the collection.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public SoftwareLimitNegativeYT(SoftwareLimitNegativeYT source)
                                : base(source)
                            {
                                // Without SetFields the copy's minimum and maximum fields would
                                // remain null, since only the base members are copied on this
                                // path.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected SoftwareLimitNegativeYT(
                                SoftwareLimitNegativeYT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The protected copy path ends with the same rebinding. Whatever
                                // the two flags select in the base, the fields are re-read from
                                // this instance's Members.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Base initialisation first, then the two expressions.
                                base.DoInit(calcFactory);
                                // Maximum is attached before Minimum here, as in AxisZeroPointT.
                                // Both calls use the same calcFactory passed into DoInit.
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                                // Ties Minimum to Technical.Minimum. This class gets the same pair
                                // of Technical expressions as AbsoluteXT, AxisZeroPointT,
                                // MessagesT, AbsoluteYT and RelativeYT.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                            }

                            /// <summary>
                            /// Rebinds both fields from Members by key. It is called only from the
                            /// two copy constructors; the name constructor sets the fields
                            /// directly.
                            /// </summary>
                            private void SetFields()
                            {
                                // The key lookup and cast assume the members were copied under the
                                // same names and type as at construction.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT ISoftwareLimitNegativeYT.Minimum { get { return minimum; } }

                            /// <inheritdoc />
                            TypePositionT ISoftwareLimitNegativeYT.Maximum { get { return maximum; } }

                            /// <inheritdoc />
                            SoftwareLimitNegativeYT ISoftwareLimitNegativeYT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The absolute position of the project zero point for the y axis in the user unit (for information only, can't be set)
                        /// </summary>
                        public class ProjectZeroPointYT :
                            GenBaseComplexVar,
                            IProjectZeroPointYT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public ProjectZeroPointYT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // This class's name constructor adds two SetValue steps between
                                // the Add calls and Fixed.
                                this.DefaultSaveData = true;
                                // The field is bound and the member registered in one step, so the
                                // SetValue calls below change the object that Members holds.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // Maximum is added under the key SetFields reads back in copies.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Seeds Minimum from the string "-2000.0", with null as the second
                                // argument. DoInit attaches no expression here, so this seed is
                                // the bound's value unless something sets it later.
                                minimum.SetValue("-2000.0", null);
                                // Seeds Maximum at "2000.0". Together with Minimum this gives a
                                // symmetric range of width 4000.0 around zero.
                                maximum.SetValue("2000.0", null);
                                // Fixed is set after both bounds are added and seeded.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public ProjectZeroPointYT(ProjectZeroPointYT source)
                                : base(source)
                            {
                                // Rebinds the fields to the copy's members. The seeded values
                                // travel with the members only as far as the base copy constructor
                                // copies them.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected ProjectZeroPointYT(
                                ProjectZeroPointYT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // Same rebinding on the protected path, independent of beginInit
                                // and excludeExpressions.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Only the base initialisation runs. Unlike the Technical-bound
                                // classes, no expression is attached, so the constructor seeds
                                // stay in effect.
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Used by both copy constructors to point the fields at this
                            /// instance's members by key.
                            /// </summary>
                            private void SetFields()
                            {
                                // Casts assume TypePositionT under both keys. Another type there
                                // throws InvalidCastException at copy time.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT IProjectZeroPointYT.Minimum { get { return minimum; } }

                            /// <inheritdoc />
                            TypePositionT IProjectZeroPointYT.Maximum { get { return maximum; } }

                            /// <inheritdoc />
                            ProjectZeroPointYT IProjectZeroPointYT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The x axis wizard minimum workspace limit position in the user unit (can be written)
                        /// </summary>
                        public class WorkspaceXWizardT :
                            GenBaseComplexVar,
                            IWorkspaceXWizardT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public WorkspaceXWizardT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // The same construction sequence, with two seed values set before
                                // Fixed.
                                this.DefaultSaveData = true;
                                // Minimum is registered and bound in one step so the SetValue
                                // below acts on the stored member.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // Maximum is registered under the key that SetFields expects.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Maximum is seeded first here, at "1500.0".
                                maximum.SetValue("1500.0", null);
                                // Minimum is seeded at "90.0", giving a range of 1500.0 − 90.0 =
                                // 1410.0. The order of the two SetValue calls is the reverse of
                                // ProjectZeroPointYT.
                                minimum.SetValue("90.0", null);
                                // Fixed is set last, after both seeds.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public WorkspaceXWizardT(WorkspaceXWizardT source)
                                : base(source)
                            {
                                // The copy's fields stay null without this call, because the base
                                // copy path does not assign them.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected WorkspaceXWizardT(
                                WorkspaceXWizardT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The protected copy path rebinds the same way.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // No expression is attached, so 90.0 and 1500.0 from the
                                // constructor remain the bounds' values after initialisation
                                // unless set elsewhere.
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Re-reads both bounds from Members by key for copied instances.
                            /// </summary>
                            private void SetFields()
                            {
                                // The key must match "Minimum" as added in the name constructor.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT IWorkspaceXWizardT.Minimum { get { return minimum; } }

                            /// <inheritdoc />
                            TypePositionT IWorkspaceXWizardT.Maximum { get { return maximum; } }

                            /// <inheritdoc />
                            WorkspaceXWizardT IWorkspaceXWizardT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The absolute position of the project zero point for the x axis in the user unit (for information only, can't be set)
                        /// </summary>
                        public class ProjectZeroPointXT :
                            GenBaseComplexVar,
                            IProjectZeroPointXT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public ProjectZeroPointXT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // The same construction steps as ProjectZeroPointYT, including its
                                // seeds.
                                this.DefaultSaveData = true;
                                // The SetValue below changes this same member object, because the
                                // field and the registered member are one reference.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // Maximum is registered under the key read back by SetFields.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Seeds Minimum at "-2000.0", the same value as the Y counterpart.
                                minimum.SetValue("-2000.0", null);
                                // Seeds Maximum at "2000.0", so the X and Y project zero point
                                // ranges are both −2000.0 to 2000.0 at construction.
                                maximum.SetValue("2000.0", null);
                                // Fixed is set once both bounds exist and are seeded.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public ProjectZeroPointXT(ProjectZeroPointXT source)
                                : base(source)
                            {
                                // Rebinds the fields so the getters return this copy's members
                                // rather than null.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected ProjectZeroPointXT(
                                ProjectZeroPointXT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The protected copy path needs the same rebinding after the base
                                // call.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Base initialisation only. With no expression, the seeds stay as
                                // the bounds' values.
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Rebinds both fields by key in copied instances.
                            /// </summary>
                            private void SetFields()
                            {
                                // A wrong type under this key makes the cast throw; a missing key
                                // depends on how Members handles lookups.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT IProjectZeroPointXT.Minimum { get { return minimum; } }

                            /// <inheritdoc />
                            TypePositionT IProjectZeroPointXT.Maximum { get { return maximum; } }

                            /// <inheritdoc />
                            ProjectZeroPointXT IProjectZeroPointXT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The absolute limits of the message thresholds for the following error in the user unit (for information only, can't be written)
                        /// </summary>
                        public class MessagesT :
                            GenBaseComplexVar,
                            IMessagesT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public MessagesT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // The usual sequence: save default, two Add calls, then Fixed.
                                this.DefaultSaveData = true;
                                // Minimum is registered under the key that SetFields and the
                                // interface getter rely on.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // No seed is given. Both bounds take their values from the
                                // expressions attached in DoInit.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Fixed is set after both bounds are added.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public MessagesT(MessagesT source)
                                : base(source)
                            {
                                // The fields must be rebound here, since the base copy does not
                                // set these private references.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected MessagesT(
                                MessagesT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The protected copy path rebinds in the same way, whatever the
                                // two flags are.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // The base initialisation runs before the expressions are
                                // attached, in the same order as the other expression-bound
                                // classes.
                                base.DoInit(calcFactory);
                                // Both bounds follow the technical limits.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                                // This takes the same parent.parent path as the Minimum line
                                // above, so both bounds depend on the variable's place in the
                                // tree.
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }

                            /// <summary>
                            /// Called from both copy constructors to reconnect the fields to this
                            /// instance's members.
                            /// </summary>
                            private void SetFields()
                            {
                                // The lookup keys match the names used when the members were
                                // added.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT IMessagesT.Minimum { get { return minimum; } }

                            /// <inheritdoc />
                            TypePositionT IMessagesT.Maximum { get { return maximum; } }

                            /// <inheritdoc />
                            MessagesT IMessagesT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The absolute limits of the user unit for y axis (for information only, can't be written)
                        /// </summary>
                        public class AbsoluteYT :
                            GenBaseComplexVar,
                            IAbsoluteYT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public AbsoluteYT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // Same construction order as AbsoluteXT.
                                this.DefaultSaveData = true;
                                // The field and the registered member are the same object after
                                // this line.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // No literal seed. The values come from the Technical expressions
                                // attached in DoInit.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Fixed is set last.
                                this.Fixed = true;
                            }
                            
                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public AbsoluteYT(AbsoluteYT source)
                                : base(source)
                            {
                                // Without SetFields the copy's fields stay null and the interface
                                // getters would return null.
                                SetFields();
                            }
                            
                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected AbsoluteYT(
                                AbsoluteYT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The protected copy path rebinds as well.
                                SetFields();
                            }
                            
                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Base first, then the two Technical expressions.
                                base.DoInit(calcFactory);
                                // Ties Minimum to Technical.Minimum. It is the same path text as
                                // AbsoluteXT, so both resolve relative to their own position in
                                // the tree.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                                // Ties Maximum to Technical.Maximum.
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }
                            
                            /// <summary>
                            /// Rebinds by key in copies; the casts expect TypePositionT.
                            /// </summary>
                            private void SetFields()
                            {
                                // The key must match the name used in the constructor.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT IAbsoluteYT.Minimum { get { return minimum; } }
                            
                            /// <inheritdoc />
                            TypePositionT IAbsoluteYT.Maximum { get { return maximum; } }
                            
                            /// <inheritdoc />
                            AbsoluteYT IAbsoluteYT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The relative limits of the user unit for y axis (for information only, can't be written)
                        /// </summary>
                        public class RelativeYT :
                            GenBaseComplexVar,
                            IRelativeYT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public RelativeYT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // Same construction sequence as AbsoluteYT.
                                this.DefaultSaveData = true;
                                // Minimum is bound and registered in one step.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // No seed is given; the values come from DoInit.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Fixed is set after both members are in place.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public RelativeYT(RelativeYT source)
                                : base(source)
                            {
                                // Rebinds the copy's fields, which the base copy leaves
                                // unassigned.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected RelativeYT(
                                RelativeYT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The same rebinding on the protected path.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Base initialisation, then the expressions.
                                base.DoInit(calcFactory);
                                // Although this variable is described as relative, its Minimum
                                // uses the same Technical.Minimum expression as the absolute
                                // classes.
                                minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
                                // Maximum follows Technical.Maximum through the same path.
                                maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
                            }

                            /// <summary>
                            /// Re-reads both fields from Members by key for copied instances.
                            /// </summary>
                            private void SetFields()
                            {
                                // The cast assumes the member under "Minimum" is a TypePositionT.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT IRelativeYT.Minimum { get { return minimum; } }

                            /// <inheritdoc />
                            TypePositionT IRelativeYT.Maximum { get { return maximum; } }

                            /// <inheritdoc />
                            RelativeYT IRelativeYT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The technical limits of the user unit (for information only, can't be written)
                        /// </summary>
                        public class TechnicalT :
                            GenBaseComplexVar,
                            ITechnicalT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public TechnicalT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // Same construction sequence, with the widest seeds in this group.
                                this.DefaultSaveData = true;
                                // Minimum is bound and registered together, so the SetValue below
                                // acts on the stored member.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // Maximum is registered under its key.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Seeds Minimum at "-2147483647.0". When the expressions in the
                                // other classes reach an instance of this class with its seeds
                                // untouched, their Minimum reads this value.
                                minimum.SetValue("-2147483647.0", null);
                                // Seeds Maximum at "2147483647.0", the mirror of Minimum. The
                                // seeded range is symmetric about zero.
                                maximum.SetValue("2147483647.0", null);
                                // Fixed is set after seeding.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public TechnicalT(TechnicalT source)
                                : base(source)
                            {
                                // Rebinds the fields for the copy. Without it, the getters on a
                                // copied TechnicalT return null.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected TechnicalT(
                                TechnicalT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The protected copy path rebinds the same way.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // Only the base initialisation runs. This class attaches no
                                // expression, so it never refers to Technical itself and keeps its
                                // seeds.
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Reconnects both fields by key after copying.
                            /// </summary>
                            private void SetFields()
                            {
                                // The lookup keys match the names that the other classes'
                                // expressions also use.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT ITechnicalT.Minimum { get { return minimum; } }

                            /// <inheritdoc />
                            TypePositionT ITechnicalT.Maximum { get { return maximum; } }

                            /// <inheritdoc />
                            TechnicalT ITechnicalT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The y axis wizard minimum workspace limit position in the user unit (can be written)
                        /// </summary>
                        public class WorkspaceYWizardT :
                            GenBaseComplexVar,
                            IWorkspaceYWizardT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;

                            /// <inheritdoc cref="GenBaseComplexVar(string)" />
                            public WorkspaceYWizardT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // Same construction sequence as WorkspaceXWizardT, with different
                                // seeds.
                                this.DefaultSaveData = true;
                                // Minimum is bound and registered together.
                                this.Add(minimum = new TypePositionT("Minimum", varFactory));
                                // Maximum is registered under the key that SetFields reads.
                                this.Add(maximum = new TypePositionT("Maximum", varFactory));
                                // Seeds Minimum at "110.0", set before Maximum here, unlike the X
                                // wizard class.
                                minimum.SetValue("110.0", null);
                                // Seeds Maximum at "1000.0", a range of 1000.0 − 110.0 = 890.0,
                                // narrower than the X wizard's 1410.0.
                                maximum.SetValue("1000.0", null);
                                // Fixed is set after both seeds.
                                this.Fixed = true;
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar)" />
                            public WorkspaceYWizardT(WorkspaceYWizardT source)
                                : base(source)
                            {
                                // Rebinds the copy's fields so the getters do not return null.
                                SetFields();
                            }

                            /// <inheritdoc cref="GenBaseComplexVar(GenBaseComplexVar,bool,bool)" />
                            protected WorkspaceYWizardT(
                                WorkspaceYWizardT source,
                                bool beginInit,
                                bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                // The same rebinding on the protected path.
                                SetFields();
                            }

                            /// <inheritdoc cref="SimpleVar.DoInit" />
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                // No expression is attached, so 110.0 and 1000.0 remain the values
                                // after initialisation unless set elsewhere.
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Re-reads both bounds from Members by key for copied instances.
                            /// </summary>
                            private void SetFields()
                            {
                                // A wrong type under this key would throw on the cast during
                                // copying.
                                minimum = (TypePositionT)this.Members["Minimum"];
                                maximum = (TypePositionT)this.Members["Maximum"];
                            }

                            /// <inheritdoc />
                            TypePositionT IWorkspaceYWizardT.Minimum { get { return minimum; } }

                            /// <inheritdoc />
                            TypePositionT IWorkspaceYWizardT.Maximum { get { return maximum; } }

                            /// <inheritdoc />
                            WorkspaceYWizardT IWorkspaceYWizardT.GetVar() { return this; }
                        }

                        /// <summary>
                        /// The limits of the following error in  the user unit (for information only, can't be written).
                        /// </summary>
                        public partial class FollowingErrorT :
                            GenBaseComplexVar,
                            IFollowingErrorT
                        {
                            /// <summary>
                            /// minimum absolute position in user units
                            /// </summary>
                            private TypePositionT minimum;

                            /// <summary>
                            /// maximum absolute position in user units
                            /// </summary>
                            private TypePositionT maximum;
                        }
                    }
                }
            }
        }
    }
}
