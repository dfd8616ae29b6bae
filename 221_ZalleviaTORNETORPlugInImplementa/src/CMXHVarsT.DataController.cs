/*
 * Builds part of a controller's configuration variable tree as nested composite and array
 * variables: a record table whose list starts with 31 records, a jog mode holding four limited
 * motion values, and an error management block with sorting, an error group array and a count.
 * Error group items hold fault data, a minimum firmware version and permission flags, and are tied
 * together by validators and computed expressions. Each type follows one pattern: the constructor
 * that takes a name creates the children, registers them with Add and keeps them in fields, while
 * the copy constructors let the base copy the members and then rebind the fields by name through
 * SetFields. Callers reach children only through explicitly implemented interfaces, whose GetVar
 * methods return the concrete instance.
 */
#region Using directives

using System.Collections.Generic;
using System.Windows.Forms;

using Zallevia.Common.Rtf;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Objects;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.FhppEditor.Data.Objects;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Service;
using Zallevia.CFS;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Objects.HomeMoveTab;
using Zallevia.TORNETOR.PlugInBase.Collections;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Data.Axes;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Objects;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Objects.ObjectsMainTab;
using Zallevia.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

using Zallevia.TORNETOR.PlugInImplementation.SytariaException;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.Upgrades;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.Upgrades.Upgrader;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	/// <summary />
	public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
	{
		/// <summary />
		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
		{
			/// <summary />
			public partial class DataT : GenBaseComplexVar, IDataT
			{
				/// <summary />
				public partial class ControllerT : GenBaseComplexVar, IControllerT
				{
					/// <summary />
					public partial class RecordTableT : GenBaseComplexVar, IRecordTableT
					{
                        /// <summary />
                        IRecordT IRecordTableT.Temp => temp;

                        /// <summary />
                        RecordTableT IRecordTableT.GetVar()
                        {
                            // Gives callers that only hold the interface the concrete
                            // RecordTableT, so they can reach members the interface does not
                            // expose.
                            return this;
                        }
                        #region ListT
                        /// <summary />
                        public class ListT : GenBaseArrayVar, IListT
                        {
                      		/// <summary />
							public ListT(string name, VariantFactory varFactory) : base(name, new RecordT("Item", varFactory)) {
								// Set before any items are added, so it is already in place on the
								// list when the records below are created.
								DefaultSaveData = true;
								// The template record passed to the base constructor is put into
								// BeginInit before the real items are added; it has the name
								// "Item" and is not one of the indexed entries.
								TemplateMember.BeginInit();
								// Adds 31 records named Item0 to Item30, so the number in each
								// name matches its index in Members; for example, index 12 holds
								// "Item12" and GetCount returns 31 right after construction.
								Add(new RecordT("Item0", varFactory));
								Add(new RecordT("Item1", varFactory));
								Add(new RecordT("Item2", varFactory));
								Add(new RecordT("Item3", varFactory));
								Add(new RecordT("Item4", varFactory));
								Add(new RecordT("Item5", varFactory));
								Add(new RecordT("Item6", varFactory));
								Add(new RecordT("Item7", varFactory));
								Add(new RecordT("Item8", varFactory));
								Add(new RecordT("Item9", varFactory));
								Add(new RecordT("Item10", varFactory));
								Add(new RecordT("Item11", varFactory));
								Add(new RecordT("Item12", varFactory));
								Add(new RecordT("Item13", varFactory));
								Add(new RecordT("Item14", varFactory));
								Add(new RecordT("Item15", varFactory));
								Add(new RecordT("Item16", varFactory));
								Add(new RecordT("Item17", varFactory));
								Add(new RecordT("Item18", varFactory));
								Add(new RecordT("Item19", varFactory));
								Add(new RecordT("Item20", varFactory));
								Add(new RecordT("Item21", varFactory));
								Add(new RecordT("Item22", varFactory));
								Add(new RecordT("Item23", varFactory));
								Add(new RecordT("Item24", varFactory));
								Add(new RecordT("Item25", varFactory));
								Add(new RecordT("Item26", varFactory));
								Add(new RecordT("Item27", varFactory));
								Add(new RecordT("Item28", varFactory));
								Add(new RecordT("Item29", varFactory));
								Add(new RecordT("Item30", varFactory));
							}

	                        /// <summary />
	                        public ListT(ListT source) : base(source) {}

	                        /// <summary />
	                        protected ListT(ListT source,
		                        bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {}

                            /// <summary>
                            /// Casts the member at position i to IRecordT; a member that does not
                            /// implement IRecordT would raise an InvalidCastException here, while
                            /// any bounds checking is left to the Members indexer.
                            /// </summary>
                            IRecordT IListT.this[int i] => (IRecordT)Members[i];

                            /// <summary>
                            /// Reports the number of array entries from the base Count, which does
                            /// not include the template record.
                            /// </summary>
                            int IListT.GetCount()
                            {
                                return Count;
                            }

                            /// <summary>
                            /// Returns the concrete list so interface users can reach the base
                            /// array operations.
                            /// </summary>
                            ListT IListT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary />
                        public interface IListT: System.Collections.IEnumerable
                        {
                            /// <summary />
                            IRecordT this[int index] { get; }
                            /// <summary />
                            int GetCount();

	                        /// <summary />
	                        ListT GetVar();
                        }
						#endregion
					}

					/// <summary />
					public class JogModeT : GenBaseComplexVar, IJogModeT
					{
                        /// <summary>
                        /// These four fields cache the child variables so the interface getters
                        /// avoid a lookup by name on each call.
                        /// </summary>
                        private TypeVelocityUserLimitedT crawlingVelocity;
                        private TypeTimeLimitedT crawlingTime;
                        private TypeVelocityUserLimitedT maximumVelocity;
                        private TypeAccelerationUserLimitedT acceleration;

                        /// <summary />
                        public JogModeT(string name, VariantFactory varFactory) : base(name) {
          					// The four children are added in a fixed order, and their names are
          					// the same strings that SetFields later uses as lookup keys.
          					DefaultSaveData = true;
          					Add(crawlingVelocity = new TypeVelocityUserLimitedT("CrawlingVelocity", varFactory));
          					Add(crawlingTime = new TypeTimeLimitedT("CrawlingTime", varFactory));
          					Add(maximumVelocity = new TypeVelocityUserLimitedT("MaximumVelocity", varFactory));
          					Add(acceleration = new TypeAccelerationUserLimitedT("Acceleration", varFactory));
          					// Fixed is set only after every child has been added.
          					Fixed = true;
						}

	                    /// <summary />
	                    public JogModeT(JogModeT source) : base(source) {
	                    	// The base copies the members but cannot fill this type's fields,
	                    	// which would otherwise stay null, so they are rebound to this
	                    	// instance's own Members entries.
	                    	SetFields();
	                    }

	                    /// <summary />
	                    protected JogModeT(JogModeT source,
		                    bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
		                    // Same rebinding as the public copy constructor; beginInit and
		                    // excludeExpressions are passed straight to the base and not read
		                    // here.
		                    SetFields();
	                    }

	                    /// <summary>
	                    /// The keys must match the names given in the first constructor exactly,
	                    /// and each cast must match the type created there, or rebinding fails for
	                    /// copied instances.
	                    /// </summary>
	                    private void SetFields() {
	                        crawlingVelocity = (TypeVelocityUserLimitedT)Members["CrawlingVelocity"];
	                        crawlingTime = (TypeTimeLimitedT)Members["CrawlingTime"];
	                        maximumVelocity = (TypeVelocityUserLimitedT)Members["MaximumVelocity"];
	                        acceleration = (TypeAccelerationUserLimitedT)Members["Acceleration"];
	                    }

                        /// <summary />
                        TypeVelocityUserLimitedT IJogModeT.CrawlingVelocity => crawlingVelocity;
                        /// <summary />
                        TypeTimeLimitedT IJogModeT.CrawlingTime => crawlingTime;
                        /// <summary />
                        TypeVelocityUserLimitedT IJogModeT.MaximumVelocity => maximumVelocity;
                        /// <summary />
                        TypeAccelerationUserLimitedT IJogModeT.Acceleration => acceleration;

                        /// <summary />
                        JogModeT IJogModeT.GetVar()
                        {
                            // Exposes the concrete JogModeT to code holding only IJogModeT.
                            return this;
                        }
                    }

					/// <summary />
					public partial class ErrorManagementT : GenBaseComplexVar, IErrorManagementT
					{
                        /// <summary>
                        /// Fields cache the three children so the explicit interface getters can
                        /// return them directly.
                        /// </summary>
                        private ErrorManagementSortingOptionsT sorting;
                        private ErrorGroupsT errorGroups;
                        private IntVar count;

                        /// <summary />
                        public ErrorManagementT(string name, VariantFactory varFactory) : base(name) {
                            DefaultSaveData = true;
                            Add(sorting = new ErrorManagementSortingOptionsT("Sorting", varFactory));
                            Add(errorGroups = new ErrorGroupsT("ErrorGroups", varFactory));
                            // Count is a separate IntVar; nothing in this class sets it from the
                            // number of entries in errorGroups.
                            Add(count = new IntVar("Count"));
                            // Count gets its own DefaultSaveData flag in addition to the one set
                            // on the container.
                            count.DefaultSaveData = true;
                            Fixed = true;
                        }

                        /// <summary />
                        public ErrorManagementT(ErrorManagementT source) : base(source) {
                            // Rebinds the cached fields to the copied members, since only the
                            // named constructor assigns them.
                            SetFields();
                        }

                        /// <summary />
                        protected ErrorManagementT(ErrorManagementT source,
                            bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            SetFields();
                        }

                        /// <summary />
                        protected override void DoInit(CalculatorFactory calcFactory) {
                            // Adds no validators or expressions at this level; the rules live in
                            // the error group items.
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Keys and types must stay in step with the names and types used in the
                        /// named constructor.
                        /// </summary>
                        private void SetFields() {
                            sorting = (ErrorManagementSortingOptionsT)Members["Sorting"];
                            errorGroups = (ErrorGroupsT)Members["ErrorGroups"];
                            count = (IntVar)Members["Count"];
                        }

                        /// <summary />
                        ErrorManagementSortingOptionsT IErrorManagementT.Sorting => sorting;
                        /// <summary />
                        IErrorGroupsT IErrorManagementT.ErrorGroups => errorGroups;
                        /// <summary />
                        IntVar IErrorManagementT.Count => count;
                        /// <summary />
                        ErrorManagementT IErrorManagementT.GetVar()
                        {
                            return this;
                        }
                        /// <summary />
                        public partial class ErrorGroupsT : GenBaseArrayVar, IErrorGroupsT
                        {
                            /// <summary />
                            public ErrorGroupsT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory)) {
                                // Unlike ListT, this array starts with no entries; only the
                                // template item exists until entries are added.
                                DefaultSaveData = true;
                                // The template item is put into BeginInit, as in ListT.
                                TemplateMember.BeginInit();
                            }

                            /// <summary />
                            public ErrorGroupsT(ErrorGroupsT source) : base(source) {}

                            /// <summary />
                            protected ErrorGroupsT(ErrorGroupsT source,
                                bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {}

                            /// <summary>
                            /// Casts the entry at index i to IItemT; an entry that does not
                            /// implement it would raise an InvalidCastException.
                            /// </summary>
                            IItemT IErrorGroupsT.this[int i] => (IItemT)Members[i];

                            int IErrorGroupsT.GetCount()
                            {
                                // Number of error group entries, independent of the Count IntVar
                                // held by ErrorManagementT.
                                return Count;
                            }

                            ErrorGroupsT IErrorGroupsT.GetVar()
                            {
                                return this;
                            }

                            /// <summary />
                            public partial class ItemT : GenBaseComplexVar, IItemT
                            {
                                /// <summary>
                                /// Fifteen cached children of one error group entry, each reached
                                /// by the IItemT getters without a lookup by name.
                                /// </summary>
                                private IntVar faultNumber;
                                private StringVar faultNumberHex;
                                private StringVar faultMessage;
                                private MinFirmwareVersionT minFirmwareVersion;
                                private IntVar errorReactionSum;
                                private IntVar defaultMotionEnd;
                                private MotionEndOptionsT motionEnd;
                                private BoolVar outputStage;
                                private BoolVar outputStageAllowed;
                                private ErrorTypesT errorType;
                                private BoolVar diagnosisSave;
                                private BoolVar diagnosisSaveAllowed;
                                private BoolVar errorAllowed;
                                private BoolVar warningAllowed;
                                private BoolVar ignoreAllowed;

                                /// <summary />
                                public ItemT(string name, VariantFactory varFactory) : base(name) {
                                    // The container gets DefaultSaveData before its children are
                                    // created and added.
                                    DefaultSaveData = true;
                                    Add(faultNumber = new IntVar("FaultNumber"));
                                    Add(faultNumberHex = new StringVar("FaultNumberHex"));
                                    Add(faultMessage = new StringVar("FaultMessage"));
                                    Add(minFirmwareVersion = new MinFirmwareVersionT("MinFirmwareVersion", varFactory));
                                    Add(errorReactionSum = new IntVar("ErrorReactionSum"));
                                    Add(defaultMotionEnd = new IntVar("DefaultMotionEnd"));
                                    Add(motionEnd = new MotionEndOptionsT("MotionEnd", varFactory));
                                    Add(outputStage = new BoolVar("OutputStage"));
                                    Add(outputStageAllowed = new BoolVar("OutputStageAllowed"));
                                    Add(errorType = new ErrorTypesT("ErrorType", varFactory));
                                    Add(diagnosisSave = new BoolVar("DiagnosisSave"));
                                    Add(diagnosisSaveAllowed = new BoolVar("DiagnosisSaveAllowed"));
                                    Add(errorAllowed = new BoolVar("ErrorAllowed"));
                                    Add(warningAllowed = new BoolVar("WarningAllowed"));
                                    Add(ignoreAllowed = new BoolVar("IgnoreAllowed"));
                                    // DefaultSaveData is set on twelve of the fifteen children;
                                    // MinFirmwareVersion, MotionEnd and ErrorType are not flagged
                                    // here, though MinFirmwareVersionT sets the flag on itself and
                                    // its children in its own constructor.
                                    diagnosisSaveAllowed.DefaultSaveData = true;
                                    defaultMotionEnd.DefaultSaveData = true;
                                    ignoreAllowed.DefaultSaveData = true;
                                    errorReactionSum.DefaultSaveData = true;
                                    faultMessage.DefaultSaveData = true;
                                    outputStage.DefaultSaveData = true;
                                    errorAllowed.DefaultSaveData = true;
                                    faultNumber.DefaultSaveData = true;
                                    diagnosisSave.DefaultSaveData = true;
                                    warningAllowed.DefaultSaveData = true;
                                    faultNumberHex.DefaultSaveData = true;
                                    outputStageAllowed.DefaultSaveData = true;
                                    // Fixed is set last, after all fifteen children and their
                                    // flags are in place.
                                    Fixed = true;
                                }

                                /// <summary />
                                public ItemT(ItemT source) : base(source) {
                                    // Restores the fifteen field references from the copied
                                    // members.
                                    SetFields();
                                }

                                /// <summary />
                                protected ItemT(ItemT source,
                                    bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                                    // Same field rebinding for the protected copy path, whose
                                    // flags go only to the base.
                                    SetFields();
                                }

                                /// <summary />
                                protected override void DoInit(CalculatorFactory calcFactory) {
                                    // Base initialization runs first, then this item attaches its
                                    // validators and expressions using the same calcFactory.
                                    base.DoInit(calcFactory);
                                    // OutputStage is valid when the bits produced by
                                    // ConvertToErrorReaction from MotionEnd and this flag already
                                    // lie within ErrorReactionSum, since OR-ing them in must leave
                                    // the sum unchanged; for example, a sum of 6 (binary 110) with
                                    // a result of 2 gives 6 and passes, while a result of 8 gives
                                    // 14 and fails. The third string negates the plugin-wide
                                    // DeactivateValidator flag.
                                    outputStage.AddValidator(new Validator("(ConvertToErrorReaction({parent.MotionEnd}, {this}) | {parent.ErrorReactionSum}) == {parent.ErrorReactionSum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator}", true, calcFactory));
                                    // The three ErrorType validators pair the values 0, 1 and 2
                                    // with ErrorAllowed, WarningAllowed and IgnoreAllowed. Each
                                    // rule rejects one value, and its third string combines the
                                    // negated DeactivateValidator flag with the matching flag,
                                    // also negated. All three share the message key
                                    // ErrorProvider_ValidErrorDefinition.
                                    errorType.AddValidator(new Validator("{this} != 0", "ErrorProvider_ValidErrorDefinition", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & !{parent.ErrorAllowed} ", true, calcFactory));
                                    // Same form as the previous rule, but it rejects the value 1
                                    // and its third string refers to WarningAllowed.
                                    errorType.AddValidator(new Validator("{this} != 1", "ErrorProvider_ValidErrorDefinition", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & !{parent.WarningAllowed} ", true, calcFactory));
                                    // Same form again, rejecting the value 2 and referring to
                                    // IgnoreAllowed in the third string.
                                    errorType.AddValidator(new Validator("{this} != 2", "ErrorProvider_ValidErrorDefinition", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & !{parent.IgnoreAllowed} ", true, calcFactory));
                                    // FaultNumberHex is computed from the sibling FaultNumber
                                    // ({parent} refers to this item), so it follows FaultNumber
                                    // rather than being entered on its own.
                                    faultNumberHex.AddExpression("GetFaultNumberHex({parent.FaultNumber})", calcFactory);
                                    // OutputStageAllowed is computed from ErrorReactionSum through
                                    // OutputStageActive, the same sum the OutputStage validator
                                    // checks against.
                                    outputStageAllowed.AddExpression("OutputStageActive({parent.ErrorReactionSum})", calcFactory);
                                }

                                /// <summary>
                                /// Each of the fifteen keys and casts must match what the named
                                /// constructor adds, because copies get their fields only through
                                /// this lookup.
                                /// </summary>
                                private void SetFields() {
                                    faultNumber = (IntVar)Members["FaultNumber"];
                                    faultNumberHex = (StringVar)Members["FaultNumberHex"];
                                    faultMessage = (StringVar)Members["FaultMessage"];
                                    minFirmwareVersion = (MinFirmwareVersionT)Members["MinFirmwareVersion"];
                                    errorReactionSum = (IntVar)Members["ErrorReactionSum"];
                                    defaultMotionEnd = (IntVar)Members["DefaultMotionEnd"];
                                    motionEnd = (MotionEndOptionsT)Members["MotionEnd"];
                                    outputStage = (BoolVar)Members["OutputStage"];
                                    outputStageAllowed = (BoolVar)Members["OutputStageAllowed"];
                                    errorType = (ErrorTypesT)Members["ErrorType"];
                                    diagnosisSave = (BoolVar)Members["DiagnosisSave"];
                                    diagnosisSaveAllowed = (BoolVar)Members["DiagnosisSaveAllowed"];
                                    errorAllowed = (BoolVar)Members["ErrorAllowed"];
                                    warningAllowed = (BoolVar)Members["WarningAllowed"];
                                    ignoreAllowed = (BoolVar)Members["IgnoreAllowed"];
                                }

                                /// <summary />
                                IntVar IItemT.FaultNumber => faultNumber;
                                /// <summary />
                                StringVar IItemT.FaultNumberHex => faultNumberHex;
                                /// <summary />
                                StringVar IItemT.FaultMessage => faultMessage;
                                /// <summary />
                                IMinFirmwareVersionT IItemT.MinFirmwareVersion => minFirmwareVersion;
                                /// <summary />
                                IntVar IItemT.ErrorReactionSum => errorReactionSum;
                                /// <summary />
                                IntVar IItemT.DefaultMotionEnd => defaultMotionEnd;
                                /// <summary />
                                MotionEndOptionsT IItemT.MotionEnd => motionEnd;
                                /// <summary />
                                BoolVar IItemT.OutputStage => outputStage;
                                /// <summary />
                                BoolVar IItemT.OutputStageAllowed => outputStageAllowed;
                                /// <summary />
                                ErrorTypesT IItemT.ErrorType => errorType;
                                /// <summary />
                                BoolVar IItemT.DiagnosisSave => diagnosisSave;
                                /// <summary />
                                BoolVar IItemT.DiagnosisSaveAllowed => diagnosisSaveAllowed;
                                /// <summary />
                                BoolVar IItemT.ErrorAllowed => errorAllowed;
                                /// <summary />
                                BoolVar IItemT.WarningAllowed => warningAllowed;
                                /// <summary />
                                BoolVar IItemT.IgnoreAllowed => ignoreAllowed;

                                /// <summary />
                                ItemT IItemT.GetVar()
                                {
                                    // Returns the concrete ItemT to holders of IItemT.
                                    return this;
                                }

                                /// <summary />
                                public partial class MinFirmwareVersionT : GenBaseComplexVar, IMinFirmwareVersionT
                                {
                                    /// <summary>
                                    /// Two integer children cache the major and minor parts of the
                                    /// minimum firmware version.
                                    /// </summary>
                                    private IntVar major;
                                    private IntVar minor;

                                    /// <summary />
                                    public MinFirmwareVersionT(string name, VariantFactory varFactory) : base(name) {
                                        // The version object and both of its children are given
                                        // DefaultSaveData, and Fixed is set after both are added.
                                        DefaultSaveData = true;
                                        Add(major = new IntVar("Major"));
                                        Add(minor = new IntVar("Minor"));
                                        minor.DefaultSaveData = true;
                                        major.DefaultSaveData = true;
                                        Fixed = true;
                                    }
                                }
                            }
                        }

                    }


				}
            }
        }
	}
}
