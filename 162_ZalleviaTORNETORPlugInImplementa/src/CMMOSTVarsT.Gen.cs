/*
 * Defines typed, nested views over a tree of named editor variables for a drive controller's error
 * groups and fieldbus settings, built on the EditorSDK complex and array variable bases. The
 * complete classes here follow one pattern. The name-based constructor creates each child under a
 * string name, registers it with Add, marks what is saved by default and then sets Fixed. The copy
 * constructors let the base carry the members over and call SetFields, which looks every child up
 * again in Members by the same string and recasts it. ItemT's DoInit attaches computed expressions
 * and validators through a CalculatorFactory, and callers reach children only through explicit
 * interface properties whose GetVar returns the concrete object.
 */
#pragma warning disable

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    using System.Collections;
    using System.Collections.Generic;
    using Zallevia.EditorSDK.Data;

    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ICMMOSTVarsT
    {
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ICmmoBaseT
        {
            public partial class DataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.IDataT
            {
                public partial class ControllerT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.IControllerT
                {
                    public partial class ErrorManagementT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IErrorManagementT
                    {
                        /// <summary>
                        /// Read-only, indexable view of the error group collection that also
                        /// extends the non-generic IEnumerable. Callers get items as IItemT and use
                        /// GetVar when they need the concrete array variable.
                        /// </summary>
                        public interface IErrorGroupsT
                            : IEnumerable
                        {
                            /// <summary>
                            /// Yields the element at the given position through its IItemT view, so
                            /// a caller reads that entry's child variables without casting to
                            /// ItemT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT this[int index] {get; }
                            /// <summary>
                            /// Exposed as a method rather than a property, so callers that walk the
                            /// collection by index pair it with the indexer above.
                            /// </summary>
                            int GetCount ();
                            /// <summary>
                            /// Returns the object that implements this interface, which gives
                            /// access to the GenBaseArrayVar members that the interface does not
                            /// list.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT GetVar ();
                        }

                        public partial class ErrorGroupsT : Zallevia.EditorSDK.Data.GenBaseArrayVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.IErrorGroupsT
                        {
                            /// <summary>
                            /// View of one error group entry with fifteen child variables, matching
                            /// the fifteen children ItemT registers in its constructor. Several of
                            /// them are tied together by the expressions and validators set up in
                            /// ItemT.DoInit.
                            /// </summary>
                            public interface IItemT 
                            {
                                Zallevia.EditorSDK.Data.IntVar FaultNumber {get;}
                                /// <summary>
                                /// Filled by an expression in DoInit that calls GetFaultNumberHex
                                /// on FaultNumber, so it follows FaultNumber rather than being
                                /// entered on its own.
                                /// </summary>
                                Zallevia.EditorSDK.Data.StringVar FaultNumberHex {get;}
                                Zallevia.EditorSDK.Data.StringVar FaultMessage {get;}
                                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.IMinFirmwareVersionT MinFirmwareVersion {get;}
                                /// <summary>
                                /// Read by both the OutputStageAllowed expression and the
                                /// OutputStage validator, so changing it can change a computed flag
                                /// and the outcome of a check on a sibling.
                                /// </summary>
                                Zallevia.EditorSDK.Data.IntVar ErrorReactionSum {get;}
                                Zallevia.EditorSDK.Data.IntVar DefaultMotionEnd {get;}
                                /// <summary>
                                /// Passed together with OutputStage into ConvertToErrorReaction
                                /// inside the OutputStage validator.
                                /// </summary>
                                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.MotionEndOptionsT MotionEnd {get;}
                                Zallevia.EditorSDK.Data.BoolVar OutputStage {get;}
                                /// <summary>
                                /// Computed in DoInit as OutputStageActive of ErrorReactionSum.
                                /// </summary>
                                Zallevia.EditorSDK.Data.BoolVar OutputStageAllowed {get;}
                                /// <summary>
                                /// Checked by three validators in DoInit. Each one forbids one
                                /// specific value (0, 1 or 2) when the matching ErrorAllowed,
                                /// WarningAllowed or IgnoreAllowed flag is false.
                                /// </summary>
                                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ErrorTypesT ErrorType {get;}
                                Zallevia.EditorSDK.Data.BoolVar DiagnosisSave {get;}
                                Zallevia.EditorSDK.Data.BoolVar DiagnosisSaveAllowed {get;}
                                /// <summary>
                                /// Together with WarningAllowed and IgnoreAllowed below, these
                                /// flags are inputs to the gating expressions of the ErrorType
                                /// validators and are not themselves validated here.
                                /// </summary>
                                Zallevia.EditorSDK.Data.BoolVar ErrorAllowed {get;}
                                Zallevia.EditorSDK.Data.BoolVar WarningAllowed {get;}
                                Zallevia.EditorSDK.Data.BoolVar IgnoreAllowed {get;}

                                /// <summary>
                                /// Returns the concrete ItemT, for callers that need the
                                /// GenBaseComplexVar API behind this view.
                                /// </summary>
                                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT GetVar ();
                            }

                            public partial class ItemT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT
                            {
                                /// <summary>
                                /// Two-part version view with integer Major and Minor children.
                                /// </summary>
                                public interface IMinFirmwareVersionT
                                {
                                    Zallevia.EditorSDK.Data.IntVar Major {get;}
                                    Zallevia.EditorSDK.Data.IntVar Minor {get;}

                                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.MinFirmwareVersionT GetVar ();
                                }

                                /// <summary>
                                /// Complex variable holding only two IntVar children and adding no
                                /// expressions or validators of its own.
                                /// </summary>
                                public class MinFirmwareVersionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.IMinFirmwareVersionT
                                {
                                    /// <summary>
                                    /// Typed cache of the "Major" child in Members. A new instance
                                    /// from the name constructor sets it directly; a copied
                                    /// instance sets it in SetFields, otherwise it would stay null.
                                    /// </summary>
                                    private Zallevia.EditorSDK.Data.IntVar major;
                                    private Zallevia.EditorSDK.Data.IntVar minor;

                                    /// <summary>
                                    /// Builds a fresh instance: the name goes to the base, then
                                    /// both children are created, registered, marked as saved by
                                    /// default, and the container is fixed.
                                    /// </summary>
                                    public MinFirmwareVersionT (string name, Zallevia.EditorSDK.Data.VariantFactory  varFactory)
                                        : base (name)
                                    {

                                        // Marks this container itself as saved by default; each
                                        // child gets its own flag further down.
                                        this.DefaultSaveData = true;

                                        // One local of the child type is reused so each new child
                                        // can be stored in its field and handed to Add in the same
                                        // statement.
                                        Zallevia.EditorSDK.Data.IntVar _tmp1;

                                        // The string "Major" is the key that SetFields reads back
                                        // from Members, so renaming it here without changing
                                        // SetFields would break every copied instance.
                                        this.major = _tmp1 = new Zallevia.EditorSDK.Data.IntVar ("Major");
                                        this.Add (_tmp1);

                                        this.minor = _tmp1 = new Zallevia.EditorSDK.Data.IntVar ("Minor");
                                        this.Add (_tmp1);

                                        // Both children are flagged only after both are
                                        // registered; the flags are set per child and are not
                                        // taken from the container.
                                        this.major.DefaultSaveData = true;
                                        this.minor.DefaultSaveData = true;

                                        // Set only after every child is added. The copy
                                        // constructors add nothing and rely on base(source) to
                                        // bring the members over.
                                        this.Fixed = true;

                                    }

                                    /// <summary>
                                    /// Copy constructor. The base builds the member set from
                                    /// source; SetFields then points the private fields at this
                                    /// instance's members, since a new object starts with those
                                    /// fields null.
                                    /// </summary>
                                    public MinFirmwareVersionT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.MinFirmwareVersionT source)
                                        : base (source)
                                    {
                                        this.SetFields ();
                                    }

                                    /// <summary>
                                    /// Same as the public copy constructor, but it forwards
                                    /// beginInit and excludeExpressions to the base, whose handling
                                    /// of both flags decides what gets copied and initialised.
                                    /// </summary>
                                    protected MinFirmwareVersionT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.MinFirmwareVersionT source, bool beginInit, bool excludeExpressions)
                                        : base (source, beginInit, excludeExpressions)
                                    {
                                        this.SetFields ();
                                    }

                                    /// <summary>
                                    /// Adds nothing beyond base initialisation, because neither
                                    /// version part has a derived value or a validator.
                                    /// </summary>
                                    protected override void DoInit (Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                                    {
                                        base.DoInit (calcFactory);
                                    }

                                    /// <summary>
                                    /// Rebinds the field cache by name after a copy. The explicit
                                    /// casts throw InvalidCastException if a member under these
                                    /// keys has another type.
                                    /// </summary>
                                    private void SetFields ()
                                    {
                                        this.major = (IntVar) this.Members ["Major"];
                                        this.minor = (IntVar) this.Members ["Minor"];
                                    }

                                    /// <summary>
                                    /// Explicit interface implementations, so Major and Minor are
                                    /// reachable only through IMinFirmwareVersionT and only with a
                                    /// getter.
                                    /// </summary>
                                    Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.IMinFirmwareVersionT.Major {get { return this.major;}}
                                    Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.IMinFirmwareVersionT.Minor {get { return this.minor;}}

                                    /// <summary>
                                    /// Returns this same instance, typed as the concrete class.
                                    /// </summary>
                                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.MinFirmwareVersionT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.IMinFirmwareVersionT.GetVar ()
                                    {
                                        return this;
                                    }
                                }

                                /// <summary>
                                /// Builds a new entry by creating fifteen named children in a fixed
                                /// order and registering each one. The nested MinFirmwareVersion,
                                /// MotionEnd and ErrorType receive varFactory; the scalar children
                                /// are constructed directly.
                                /// </summary>
                                public ItemT (string name, Zallevia.EditorSDK.Data.VariantFactory  varFactory)
                                    : base (name)
                                {

                                    this.DefaultSaveData = true;

                                    // Three locals, one per scalar type, are each reused for every
                                    // child of that type, so a typo in which field gets a temp
                                    // would bind the wrong variable.
                                    Zallevia.EditorSDK.Data.IntVar _tmp1;
                                    Zallevia.EditorSDK.Data.StringVar _tmp2;
                                    Zallevia.EditorSDK.Data.BoolVar _tmp3;

                                    this.faultNumber = _tmp1 = new Zallevia.EditorSDK.Data.IntVar ("FaultNumber");
                                    this.Add (_tmp1);

                                    this.faultNumberHex = _tmp2 = new Zallevia.EditorSDK.Data.StringVar ("FaultNumberHex");
                                    this.Add (_tmp2);

                                    this.faultMessage = _tmp2 = new Zallevia.EditorSDK.Data.StringVar ("FaultMessage");
                                    this.Add (_tmp2);

                                    // The nested version object runs its own constructor, which
                                    // registers Major and Minor and sets their save flags before
                                    // it is added here.
                                    this.Add (this.minFirmwareVersion = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.MinFirmwareVersionT ("MinFirmwareVersion", varFactory));

                                    this.errorReactionSum = _tmp1 = new Zallevia.EditorSDK.Data.IntVar ("ErrorReactionSum");
                                    this.Add (_tmp1);

                                    this.defaultMotionEnd = _tmp1 = new Zallevia.EditorSDK.Data.IntVar ("DefaultMotionEnd");
                                    this.Add (_tmp1);

                                    // MotionEndOptionsT is declared on the outer CMMOSTVarsT, so
                                    // this entry uses a type shared at the top level rather than
                                    // one nested under ErrorGroupsT.
                                    this.Add (this.motionEnd = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.MotionEndOptionsT ("MotionEnd", varFactory));

                                    this.outputStage = _tmp3 = new Zallevia.EditorSDK.Data.BoolVar ("OutputStage");
                                    this.Add (_tmp3);

                                    this.outputStageAllowed = _tmp3 = new Zallevia.EditorSDK.Data.BoolVar ("OutputStageAllowed");
                                    this.Add (_tmp3);

                                    // ErrorTypesT also comes from CMMOSTVarsT. It is the variable
                                    // that the three value validators in DoInit attach to.
                                    this.Add (this.errorType = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ErrorTypesT ("ErrorType", varFactory));

                                    this.diagnosisSave = _tmp3 = new Zallevia.EditorSDK.Data.BoolVar ("DiagnosisSave");
                                    this.Add (_tmp3);

                                    this.diagnosisSaveAllowed = _tmp3 = new Zallevia.EditorSDK.Data.BoolVar ("DiagnosisSaveAllowed");
                                    this.Add (_tmp3);

                                    this.errorAllowed = _tmp3 = new Zallevia.EditorSDK.Data.BoolVar ("ErrorAllowed");
                                    this.Add (_tmp3);

                                    this.warningAllowed = _tmp3 = new Zallevia.EditorSDK.Data.BoolVar ("WarningAllowed");
                                    this.Add (_tmp3);

                                    this.ignoreAllowed = _tmp3 = new Zallevia.EditorSDK.Data.BoolVar ("IgnoreAllowed");
                                    this.Add (_tmp3);

                                    // These twelve lines cover every scalar child.
                                    // MinFirmwareVersion sets its own children's flags, and
                                    // MotionEnd and ErrorType receive no flag here, so any default
                                    // saving for them comes from their own types.
                                    this.diagnosisSave.DefaultSaveData = true;
                                    this.defaultMotionEnd.DefaultSaveData = true;
                                    this.errorAllowed.DefaultSaveData = true;
                                    this.diagnosisSaveAllowed.DefaultSaveData = true;
                                    this.ignoreAllowed.DefaultSaveData = true;
                                    this.errorReactionSum.DefaultSaveData = true;
                                    this.faultNumber.DefaultSaveData = true;
                                    this.faultNumberHex.DefaultSaveData = true;
                                    this.outputStageAllowed.DefaultSaveData = true;
                                    this.warningAllowed.DefaultSaveData = true;
                                    this.faultMessage.DefaultSaveData = true;
                                    this.outputStage.DefaultSaveData = true;

                                    // Fixed is set last, after all fifteen children are registered
                                    // and flagged.
                                    this.Fixed = true;

                                }

                                /// <summary>
                                /// Copy constructor. The base copies the members, and SetFields
                                /// re-caches all fifteen, including the nested complex ones, from
                                /// this instance's Members.
                                /// </summary>
                                public ItemT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT source)
                                    : base (source)
                                {
                                    this.SetFields ();
                                }

                                /// <summary>
                                /// Protected copy variant that passes the beginInit and
                                /// excludeExpressions flags through to the base unchanged before
                                /// rebinding fields.
                                /// </summary>
                                protected ItemT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT source, bool beginInit, bool excludeExpressions)
                                    : base (source, beginInit, excludeExpressions)
                                {
                                    this.SetFields ();
                                }

                                /// <summary>
                                /// Runs base initialisation first and then wires the derived values
                                /// and checks. References in braces name variables by path: {this}
                                /// is the variable the rule is attached to, and {parent.…} reaches
                                /// a sibling in this entry.
                                /// </summary>
                                protected override void DoInit (Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                                {
                                    base.DoInit (calcFactory);

                                    // Ties FaultNumberHex to FaultNumber, so the hex text is
                                    // recomputed through the calculator function rather than
                                    // stored independently.
                                    this.faultNumberHex.AddExpression ("GetFaultNumberHex({FaultNumber})", calcFactory);
                                    // OutputStageAllowed is a function of ErrorReactionSum alone;
                                    // nothing in this class sets it directly.
                                    this.outputStageAllowed.AddExpression ("OutputStageActive({parent.ErrorReactionSum})", calcFactory);
                                    // The third argument is true only when DeactivateValidator is
                                    // false and ErrorAllowed is false. For example, with both
                                    // false the gate is true, and an ErrorType of 0 makes the test
                                    // "{this} != 0" false. With ErrorAllowed true the gate is
                                    // false whatever the value.
                                    this.errorType.AddValidator (new Validator ("{this} != 0", "ErrorProvider_ValidErrorDefinition", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & !{parent.ErrorAllowed} ", true, calcFactory));
                                    // Same shape as the line above, pairing value 1 with
                                    // WarningAllowed. With WarningAllowed false and validators
                                    // active, an ErrorType of 1 makes the test false.
                                    this.errorType.AddValidator (new Validator ("{this} != 1", "ErrorProvider_ValidErrorDefinition", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & !{parent.WarningAllowed} ", true, calcFactory));
                                    // Pairs value 2 with IgnoreAllowed in the same way. Values
                                    // other than 0, 1 and 2 pass all three tests regardless of the
                                    // flags.
                                    this.errorType.AddValidator (new Validator ("{this} != 2", "ErrorProvider_ValidErrorDefinition", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & !{parent.IgnoreAllowed} ", true, calcFactory));
                                    // Reading | as bitwise OR on the integer ErrorReactionSum, the
                                    // test holds only when every bit of the converted reaction is
                                    // already in the sum. For a sum of 10 (binary 1010), a
                                    // converted value of 2 gives 2|10 = 10 and passes, while 4
                                    // gives 4|10 = 14 and fails. Only the DeactivateValidator flag
                                    // gates this rule.
                                    this.outputStage.AddValidator (new Validator ("(ConvertToErrorReaction({parent.MotionEnd}, {this}) | {parent.ErrorReactionSum}) == {parent.ErrorReactionSum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator}", true, calcFactory));
                                }

                                /// <summary>
                                /// Restores all fifteen typed references by their registered names.
                                /// It must list every child the constructor adds, or the matching
                                /// interface property returns null on copies.
                                /// </summary>
                                private void SetFields ()
                                {
                                    this.faultNumber = (IntVar) this.Members ["FaultNumber"];
                                    this.faultNumberHex = (StringVar) this.Members ["FaultNumberHex"];
                                    this.faultMessage = (StringVar) this.Members ["FaultMessage"];
                                    this.minFirmwareVersion = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.MinFirmwareVersionT) this.Members ["MinFirmwareVersion"];
                                    this.errorReactionSum = (IntVar) this.Members ["ErrorReactionSum"];
                                    this.defaultMotionEnd = (IntVar) this.Members ["DefaultMotionEnd"];
                                    this.motionEnd = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.MotionEndOptionsT) this.Members ["MotionEnd"];
                                    this.outputStage = (BoolVar) this.Members ["OutputStage"];
                                    this.outputStageAllowed = (BoolVar) this.Members ["OutputStageAllowed"];
                                    this.errorType = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ErrorTypesT) this.Members ["ErrorType"];
                                    this.diagnosisSave = (BoolVar) this.Members ["DiagnosisSave"];
                                    this.diagnosisSaveAllowed = (BoolVar) this.Members ["DiagnosisSaveAllowed"];
                                    this.errorAllowed = (BoolVar) this.Members ["ErrorAllowed"];
                                    this.warningAllowed = (BoolVar) this.Members ["WarningAllowed"];
                                    this.ignoreAllowed = (BoolVar) this.Members ["IgnoreAllowed"];
                                }

                                /// <summary>
                                /// Each explicit property returns the cached field, so its result
                                /// is only as current as the last constructor or SetFields call.
                                /// </summary>
                                Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.FaultNumber {get { return this.faultNumber;}}
                                Zallevia.EditorSDK.Data.StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.FaultNumberHex {get { return this.faultNumberHex;}}
                                Zallevia.EditorSDK.Data.StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.FaultMessage {get { return this.faultMessage;}}
                                /// <summary>
                                /// Exposes the concrete version child through its interface,
                                /// keeping callers off MinFirmwareVersionT's constructors.
                                /// </summary>
                                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT.IMinFirmwareVersionT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.MinFirmwareVersion {get { return this.minFirmwareVersion;}}
                                Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.ErrorReactionSum {get { return this.errorReactionSum;}}
                                Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.DefaultMotionEnd {get { return this.defaultMotionEnd;}}
                                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.MotionEndOptionsT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.MotionEnd {get { return this.motionEnd;}}
                                Zallevia.EditorSDK.Data.BoolVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.OutputStage {get { return this.outputStage;}}
                                Zallevia.EditorSDK.Data.BoolVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.OutputStageAllowed {get { return this.outputStageAllowed;}}
                                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ErrorTypesT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.ErrorType {get { return this.errorType;}}
                                Zallevia.EditorSDK.Data.BoolVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.DiagnosisSave {get { return this.diagnosisSave;}}
                                Zallevia.EditorSDK.Data.BoolVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.DiagnosisSaveAllowed {get { return this.diagnosisSaveAllowed;}}
                                Zallevia.EditorSDK.Data.BoolVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.ErrorAllowed {get { return this.errorAllowed;}}
                                Zallevia.EditorSDK.Data.BoolVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.WarningAllowed {get { return this.warningAllowed;}}
                                Zallevia.EditorSDK.Data.BoolVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.IgnoreAllowed {get { return this.ignoreAllowed;}}

                                /// <summary>
                                /// Returns this entry as ItemT for code that needs the full
                                /// variable API.
                                /// </summary>
                                Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.ItemT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT.GetVar ()
                                {
                                    return this;
                                }
                            }
                        }
                    }

                    public partial class FieldbusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT
                    {
                        /// <summary>
                        /// Complex variable with two integer children, Baudrate and Address, and no
                        /// expressions or validators.
                        /// </summary>
                        public class ProfibusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfibusT
                        {
                            private Zallevia.EditorSDK.Data.IntVar baudrate;
                            private Zallevia.EditorSDK.Data.IntVar address;

                            /// <summary>
                            /// Registers Baudrate and then Address, flags both as saved by default
                            /// and fixes the container. The flag order differs from the Add order,
                            /// which has no effect since each call touches one child.
                            /// </summary>
                            public ProfibusT (string name, Zallevia.EditorSDK.Data.VariantFactory  varFactory)
                                : base (name)
                            {

                                this.DefaultSaveData = true;

                                Zallevia.EditorSDK.Data.IntVar _tmp1;

                                // "Baudrate" is also the lookup key in SetFields, so the two
                                // strings must stay identical.
                                this.baudrate = _tmp1 = new Zallevia.EditorSDK.Data.IntVar ("Baudrate");
                                this.Add (_tmp1);

                                this.address = _tmp1 = new Zallevia.EditorSDK.Data.IntVar ("Address");
                                this.Add (_tmp1);

                                this.address.DefaultSaveData = true;
                                this.baudrate.DefaultSaveData = true;

                                this.Fixed = true;

                            }

                            /// <summary>
                            /// Copy constructor; the fields are rebound by SetFields because the
                            /// base copy does not assign this class's private fields.
                            /// </summary>
                            public ProfibusT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfibusT source)
                                : base (source)
                            {
                                this.SetFields ();
                            }

                            /// <summary>
                            /// Protected copy variant forwarding beginInit and excludeExpressions
                            /// to the base before rebinding fields.
                            /// </summary>
                            protected ProfibusT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfibusT source, bool beginInit, bool excludeExpressions)
                                : base (source, beginInit, excludeExpressions)
                            {
                                this.SetFields ();
                            }

                            /// <summary>
                            /// Only delegates to the base, because no Profibus value is derived or
                            /// validated here.
                            /// </summary>
                            protected override void DoInit (Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                            {
                                base.DoInit (calcFactory);
                            }

                            /// <summary>
                            /// Recovers both typed fields from Members by name after a copy; a
                            /// member of another type makes the cast throw.
                            /// </summary>
                            private void SetFields ()
                            {
                                this.baudrate = (IntVar) this.Members ["Baudrate"];
                                this.address = (IntVar) this.Members ["Address"];
                            }

                            /// <summary>
                            /// Read-only explicit accessors; both return the cached IntVar
                            /// children, not copies.
                            /// </summary>
                            Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfibusT.Baudrate {get { return this.baudrate;}}
                            Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfibusT.Address {get { return this.address;}}

                            /// <summary>
                            /// Returns this instance as the concrete ProfibusT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfibusT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfibusT.GetVar ()
                            {
                                return this;
                            }
                        }

                        public partial class FactorsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT
                        {
                            /// <summary>
                            /// Typed caches of the two complex children; in copies they come from
                            /// SetFields rather than the constructor.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.NormedT normed;
                            private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.ProjectT project;

                            /// <summary>
                            /// Adds the Normed and Project sub-objects, each built with varFactory,
                            /// then fixes the container. No child-level save flags are set here;
                            /// each sub-object handles its own.
                            /// </summary>
                            public FactorsT (string name, Zallevia.EditorSDK.Data.VariantFactory  varFactory)
                                : base (name)
                            {

                                this.DefaultSaveData = true;

                                this.Add (this.normed = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.NormedT ("Normed", varFactory));
                                this.Add (this.project = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.ProjectT ("Project", varFactory));

                                this.Fixed = true;

                            }

                            /// <summary>
                            /// Copy constructor relying on base(source) for members, then SetFields
                            /// for the two typed references.
                            /// </summary>
                            public FactorsT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT source)
                                : base (source)
                            {
                                this.SetFields ();
                            }

                            /// <summary>
                            /// Protected copy variant passing beginInit and excludeExpressions on
                            /// to the base.
                            /// </summary>
                            protected FactorsT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT source, bool beginInit, bool excludeExpressions)
                                : base (source, beginInit, excludeExpressions)
                            {
                                this.SetFields ();
                            }

                            /// <summary>
                            /// Looks up "Normed" and "Project" in Members, the same keys used when
                            /// they were added in the constructor.
                            /// </summary>
                            private void SetFields ()
                            {
                                this.normed = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.NormedT) this.Members ["Normed"];
                                this.project = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.ProjectT) this.Members ["Project"];
                            }

                            /// <summary>
                            /// Both accessors hand out the children through their interfaces,
                            /// INormedT and IProjectT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT.Normed {get { return this.normed;}}
                            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT.Project {get { return this.project;}}

                            /// <summary>
                            /// Returns this instance as the concrete FactorsT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT.GetVar ()
                            {
                                return this;
                            }

                            public partial class NormedT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT
                            {
                                /// <summary>
                                /// Typed caches of NormedT's four exponent children, all held as
                                /// StringVar rather than a numeric variable type.
                                /// </summary>
                                private Zallevia.EditorSDK.Data.StringVar exponentPosition;
                                private Zallevia.EditorSDK.Data.StringVar exponentVelocity;
                                private Zallevia.EditorSDK.Data.StringVar exponentAcceleration;
                                private Zallevia.EditorSDK.Data.StringVar exponentSmoothing;
                            }

                        }

                        /// <summary>
                        /// Typed caches of FieldbusT's five complex children, one per section added
                        /// in the constructor.
                        /// </summary>
                        private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FhppSettingsT fhppSettings;
                        private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.CanOpenT canOpen;
                        private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfibusT profibus;
                        private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfiNetT profiNet;
                        private Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT factors;

                        /// <summary>
                        /// Adds five sub-objects in a fixed order, each built from varFactory,
                        /// marks only this container as saved by default and then fixes it. The
                        /// children's save flags are left to their own constructors.
                        /// </summary>
                        public FieldbusT (string name, Zallevia.EditorSDK.Data.VariantFactory  varFactory)
                            : base (name)
                        {

                            this.DefaultSaveData = true;

                            // Each string passed here must match the key used in SetFields, for
                            // example "FhppSettings" and "CanOpen".
                            this.Add (this.fhppSettings = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FhppSettingsT ("FhppSettings", varFactory));
                            this.Add (this.canOpen = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.CanOpenT ("CanOpen", varFactory));
                            this.Add (this.profibus = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfibusT ("Profibus", varFactory));
                            this.Add (this.profiNet = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfiNetT ("ProfiNet", varFactory));
                            this.Add (this.factors = new Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT ("Factors", varFactory));

                            // Fixed is set after all five sections are registered.
                            this.Fixed = true;

                        }

                        /// <summary>
                        /// Copy constructor; after the base copy, SetFields restores the five typed
                        /// references from this instance's members.
                        /// </summary>
                        public FieldbusT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT source)
                            : base (source)
                        {
                            this.SetFields ();
                        }

                        /// <summary>
                        /// Protected copy variant forwarding beginInit and excludeExpressions to
                        /// the base before rebinding fields.
                        /// </summary>
                        protected FieldbusT (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT source, bool beginInit, bool excludeExpressions)
                            : base (source, beginInit, excludeExpressions)
                        {
                            this.SetFields ();
                        }

                        /// <summary>
                        /// Rebinds each section by its registered name; a mismatch between a key
                        /// here and in the constructor leaves that section null, or makes the cast
                        /// throw.
                        /// </summary>
                        private void SetFields ()
                        {
                            this.fhppSettings = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FhppSettingsT) this.Members ["FhppSettings"];
                            this.canOpen = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.CanOpenT) this.Members ["CanOpen"];
                            this.profibus = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfibusT) this.Members ["Profibus"];
                            this.profiNet = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfiNetT) this.Members ["ProfiNet"];
                            this.factors = (Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT) this.Members ["Factors"];
                        }

                        /// <summary>
                        /// Explicit interface accessors returning each cached section through its
                        /// own interface type.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.FhppSettings {get { return this.fhppSettings;}}
                        Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.CanOpen {get { return this.canOpen;}}
                        Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfibusT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.Profibus {get { return this.profibus;}}
                        Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.ProfiNet {get { return this.profiNet;}}
                        Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.Factors {get { return this.factors;}}

                        /// <summary>
                        /// Returns this instance as the concrete FieldbusT.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.GetVar ()
                        {
                            return this;
                        }
                    }
                }
            }
        }
    }
}
#pragma warning restore
