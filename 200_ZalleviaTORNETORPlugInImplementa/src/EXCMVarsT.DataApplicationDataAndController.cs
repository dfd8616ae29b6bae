/*
 * Builds a fixed tree of named configuration variables for one drive's controller data, with
 * nested record-table, jog-mode, message, closed-loop and error-management groups. Each group
 * class creates its children in its name-based constructor, registers them with Add, stores each
 * in a typed field, and sets Fixed last. Its copy constructors create no children themselves; they
 * rely on the base copy having filled Members, then SetFields rebinds the typed fields by the same
 * member names. Callers reach children only through the explicitly implemented interfaces, and
 * each interface's GetVar returns the concrete object for code that needs the class itself.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DataT : GenBaseComplexVar, IDataT
            {
                public partial class ApplicationDataT : GenBaseComplexVar, IApplicationDataT
                {

                    /// <summary>
                    /// Contract for a settings group that exposes a single Load value; no
                    /// implementing class appears in this file.
                    /// </summary>
                    public interface ISettingsT
                    {
                        TypeMassLimitedT Load { get; }

                        /// <summary>
                        /// Returns the concrete SettingsT behind this interface, for callers that
                        /// need more than the Load getter.
                        /// </summary>
                        SettingsT GetVar();
                    }

                    /// <summary>
                    /// Contract for a group of six boolean flags, one per optional function, plus a
                    /// GetVar back to the concrete UsedFunctionsT.
                    /// </summary>
                    public interface IUsedFunctionsT
                    {
                        BoolVar RecordSequence { get; }
                        BoolVar AsymmetricRampGenerator { get; }
                        BoolVar PositionComparator { get; }
                        BoolVar VelocityComparator { get; }
                        BoolVar TimeComparator { get; }
                        BoolVar ForceComparator { get; }

                        /// <summary>
                        /// Returns the concrete object, as every GetVar in this tree does, so
                        /// callers holding only the interface can reach class members.
                        /// </summary>
                        UsedFunctionsT GetVar();
                    }
                }

                public partial class ControllerT : GenBaseComplexVar, IControllerT
                {
                    /// <summary>
                    /// Each private field caches a child that is also held in Members under a fixed
                    /// name; the name constructor fills the field while adding the child, and
                    /// SetFields refills it after a copy.
                    /// </summary>
                    private RecordTableT recordTable;
                    /// <summary>
                    /// Explicit interface implementation, so this getter is reachable only through
                    /// IControllerT, not as a public member of ControllerT.
                    /// </summary>
                    IRecordTableT IControllerT.RecordTable { get { return recordTable; } }

                    private JogModeT jogMode;
                    IJogModeT IControllerT.JogMode { get { return jogMode; } }

                    private MessagesT messages;
                    IMessagesT IControllerT.Messages { get { return messages; } }

                    /// <summary>
                    /// The qualification selects the ClosedLoopT type declared directly in
                    /// EXCMVarsT, not a same-named type at a closer scope.
                    /// </summary>
                    private EXCMVarsT.ClosedLoopT closedLoop;
                    EXCMVarsT.IClosedLoopT IControllerT.ClosedLoop { get { return closedLoop; } }

                    private ErrorManagementT errorManagement;
                    IErrorManagementT IControllerT.ErrorManagement { get { return errorManagement; } }

                    /// <summary>
                    /// Returns this object, letting code that holds IControllerT reach the concrete
                    /// class.
                    /// </summary>
                    ControllerT IControllerT.GetVar()
                    { return this; }

                    /// <summary>
                    /// Builds the group from scratch: five child groups, each named and built with
                    /// the same variant factory passed down the tree.
                    /// </summary>
                    public ControllerT(string name, VariantFactory varFactory) : base(name)
                    {
                        // Applied to this group before its children are added; each child group
                        // sets the same flag on itself in its own constructor.
                        DefaultSaveData = true;
                        // The assignment inside Add both stores the child in the typed field and
                        // registers it with the base under the given name; these name strings must
                        // match the ones SetFields looks up.
                        Add(recordTable = new RecordTableT("RecordTable", varFactory));
                        Add(jogMode = new JogModeT("JogMode", varFactory));
                        Add(messages = new MessagesT("Messages", varFactory));
                        Add(closedLoop = new EXCMVarsT.ClosedLoopT("ClosedLoop", varFactory));
                        Add(errorManagement = new ErrorManagementT("ErrorManagement", varFactory));
                        // Set only after every child is added, so the group's member set is
                        // complete before it is marked fixed.
                        Fixed = true;
                    }


                    /// <summary>
                    /// Copy constructor: the base constructor does the copying, and SetFields then
                    /// points the typed fields at the copied members instead of leaving them null.
                    /// </summary>
                    public ControllerT(ControllerT source)
                        : base(source)
                    {
                        SetFields();
                    }


                    /// <summary>
                    /// Same as the public copy constructor, but passes the two flags straight to
                    /// the base copy.
                    /// </summary>
                    protected ControllerT(ControllerT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }


                    /// <summary>
                    /// Looks up each child by name and casts it to its concrete type; if a member
                    /// under one of these names has a different type, the cast throws
                    /// InvalidCastException.
                    /// </summary>
                    private void SetFields()
                    {
                        // For example, the child added as "RecordTable" in the name constructor is
                        // found again here and cast back to RecordTableT.
                        recordTable = (RecordTableT)Members["RecordTable"];
                        jogMode = (JogModeT)Members["JogMode"];
                        messages = (MessagesT)Members["Messages"];
                        closedLoop = (EXCMVarsT.ClosedLoopT)Members["ClosedLoop"];
                        errorManagement = (ErrorManagementT)Members["ErrorManagement"];
                    }


                    public partial class RecordTableT : GenBaseComplexVar, IRecordTableT
                    {
                        /// <summary>
                        /// The list holds the numbered records, while defaults and temp are two
                        /// more single records of the same RecordT type, kept as separate named
                        /// members.
                        /// </summary>
                        private ListT list;
                        IListT IRecordTableT.List { get { return list; } }

                        /// <summary>
                        /// Defaults and Temp share the RecordT type, so only the member name tells
                        /// them apart during lookup in SetFields.
                        /// </summary>
                        private RecordT defaults;
                        IRecordT IRecordTableT.Defaults { get { return defaults; } }

                        private RecordT temp;
                        IRecordT IRecordTableT.Temp { get { return temp; } }

                        RecordTableT IRecordTableT.GetVar()
                        { return this; }

                        /// <summary>
                        /// Creates the list first, then the two single records, each from the
                        /// shared variant factory, and marks the group fixed last.
                        /// </summary>
                        public RecordTableT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(list = new ListT("List", varFactory));
                            Add(defaults = new RecordT("Defaults", varFactory));
                            Add(temp = new RecordT("Temp", varFactory));
                            Fixed = true;
                        }


                        /// <summary>
                        /// Rebinds the three typed fields to the members copied by the base
                        /// constructor.
                        /// </summary>
                        public RecordTableT(RecordTableT source)
                            : base(source)
                        {
                            SetFields();
                        }


                        /// <summary>
                        /// Passes both flags to the base copy unchanged, then rebinds fields
                        /// exactly as the public copy constructor does.
                        /// </summary>
                        protected RecordTableT(RecordTableT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }


                        /// <summary>
                        /// Member names here must stay identical to those used in the name
                        /// constructor, or the copied object will not find its children.
                        /// </summary>
                        private void SetFields()
                        {
                            list = (ListT)Members["List"];
                            defaults = (RecordT)Members["Defaults"];
                            temp = (RecordT)Members["Temp"];
                        }


                        public partial class ListT : GenBaseArrayVar, IListT
                        {

                            /// <summary>
                            /// Reads position i in Members on every call and casts it to IRecordT,
                            /// so no typed field needs rebinding after a copy.
                            /// </summary>
                            IRecordT IListT.this[int i]
                            { get { return (IRecordT)Members[i]; } }

                            /// <summary>
                            /// Reports the base Count, which the constructor below builds up by
                            /// adding one record per Add call.
                            /// </summary>
                            int IListT.GetCount() { return Count; }

                            /// <summary>
                            /// Hands the base a template record named "Item", separate from the
                            /// listed records, then adds the fixed set of items.
                            /// </summary>
                            public ListT(string name, VariantFactory varFactory) : base(name, new RecordT("Item", varFactory))
                            {
                                DefaultSaveData = true;
                                // BeginInit is called on the template member only, before any
                                // listed item is added; the added items get no such call here.
                                TemplateMember.BeginInit();
                                // Thirty-one records follow, named Item0 through Item30; for
                                // example, when Members holds only these records, index 0 is
                                // Item0, index 30 is Item30 and GetCount returns 31.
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


                            /// <summary>
                            /// No SetFields call is needed because ListT keeps no typed fields; the
                            /// indexer always reads Members directly.
                            /// </summary>
                            public ListT(ListT source)
                                : base(source)
                            {
                            }


                            protected ListT(ListT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                            }
                        }
                    }

                    /// <summary>
                    /// Groups three message settings, each a complex variable holding a window
                    /// limit and a time delay.
                    /// </summary>
                    public class MessagesT : GenBaseComplexVar, IMessagesT
                    {
                        /// <summary>
                        /// Typed caches of the three message groups, refilled by SetFields after a
                        /// copy.
                        /// </summary>
                        private FollowingErrorT followingError;
                        IFollowingErrorT IMessagesT.FollowingError
                        { get { return followingError; } }

                        private StandstillwarningT standstillwarning;
                        IStandstillwarningT IMessagesT.Standstillwarning
                        { get { return standstillwarning; } }

                        private MotionCompleteT motionComplete;
                        IMotionCompleteT IMessagesT.MotionComplete
                        { get { return motionComplete; } }

                        MessagesT IMessagesT.GetVar()
                        { return this; }

                        /// <summary>
                        /// Adds the following-error, standstill-warning and motion-complete groups
                        /// in that order, then marks the group fixed.
                        /// </summary>
                        public MessagesT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(followingError = new FollowingErrorT("FollowingError", varFactory));
                            Add(standstillwarning = new StandstillwarningT("Standstillwarning", varFactory));
                            Add(motionComplete = new MotionCompleteT("MotionComplete", varFactory));
                            Fixed = true;
                        }


                        /// <summary>
                        /// Base copy first, then SetFields rebinds the three cached message groups.
                        /// </summary>
                        public MessagesT(MessagesT source)
                            : base(source)
                        {
                            SetFields();
                        }


                        /// <summary>
                        /// Forwards both flags to the base copy and rebinds fields like the public
                        /// copy constructor.
                        /// </summary>
                        protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }


                        /// <summary>
                        /// Each name matches the one used in the name constructor, including the
                        /// lower-case "w" in "Standstillwarning".
                        /// </summary>
                        private void SetFields()
                        {
                            followingError = (FollowingErrorT)Members["FollowingError"];
                            standstillwarning = (StandstillwarningT)Members["Standstillwarning"];
                            motionComplete = (MotionCompleteT)Members["MotionComplete"];
                        }


                        /// <summary>
                        /// Holds four criteria: position, velocity and force windows plus a delay,
                        /// each a separately typed limited value.
                        /// </summary>
                        public class MotionCompleteT : GenBaseComplexVar, IMotionCompleteT
                        {
                            /// <summary>
                            /// Each window uses its own limited type, so the three windows are not
                            /// interchangeable even though they play a similar role.
                            /// </summary>
                            private TypePositionMessagesLimitedT positionWindow;
                            TypePositionMessagesLimitedT IMotionCompleteT.PositionWindow
                            { get { return positionWindow; } }

                            private TypeVelocityUserLimitedT velocityWindow;
                            TypeVelocityUserLimitedT IMotionCompleteT.VelocityWindow
                            { get { return velocityWindow; } }

                            private TypeForceTechnicalLimitedT forceWindow;
                            TypeForceTechnicalLimitedT IMotionCompleteT.ForceWindow
                            { get { return forceWindow; } }

                            /// <summary>
                            /// Delay shares the TypeTimeLimitedT type used by the other message
                            /// groups and by the jog-mode times.
                            /// </summary>
                            private TypeTimeLimitedT delay;
                            TypeTimeLimitedT IMotionCompleteT.Delay
                            { get { return delay; } }

                            MotionCompleteT IMotionCompleteT.GetVar()
                            { return this; }

                            /// <summary>
                            /// Creates the three windows and the delay from the shared factory,
                            /// adds them under fixed names, then marks the group fixed.
                            /// </summary>
                            public MotionCompleteT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(positionWindow = new TypePositionMessagesLimitedT("PositionWindow", varFactory));
                                Add(velocityWindow = new TypeVelocityUserLimitedT("VelocityWindow", varFactory));
                                Add(forceWindow = new TypeForceTechnicalLimitedT("ForceWindow", varFactory));
                                Add(delay = new TypeTimeLimitedT("Delay", varFactory));
                                Fixed = true;
                            }


                            /// <summary>
                            /// After the base copy, SetFields rebinds the four typed fields to the
                            /// copied members.
                            /// </summary>
                            public MotionCompleteT(MotionCompleteT source)
                                : base(source)
                            {
                                SetFields();
                            }


                            /// <summary>
                            /// Forwards both flags to the base copy, then rebinds the same four
                            /// fields.
                            /// </summary>
                            protected MotionCompleteT(MotionCompleteT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }


                            /// <summary>
                            /// Casts each copied member back to its concrete type by name; a type
                            /// mismatch throws on the cast.
                            /// </summary>
                            private void SetFields()
                            {
                                positionWindow = (TypePositionMessagesLimitedT)Members["PositionWindow"];
                                velocityWindow = (TypeVelocityUserLimitedT)Members["VelocityWindow"];
                                forceWindow = (TypeForceTechnicalLimitedT)Members["ForceWindow"];
                                delay = (TypeTimeLimitedT)Members["Delay"];
                            }
                        }

                        /// <summary>
                        /// Pairs a standstill position window with a delay, mirroring
                        /// FollowingErrorT's shape but with a different window type.
                        /// </summary>
                        public class StandstillwarningT : GenBaseComplexVar, IStandstillwarningT
                        {
                            /// <summary>
                            /// The window uses the standstill-warning position type, distinct from
                            /// the following-error window type.
                            /// </summary>
                            private TypePositionStandstillWarningLimitedT window;
                            TypePositionStandstillWarningLimitedT IStandstillwarningT.Window
                            { get { return window; } }

                            private TypeTimeLimitedT delay;
                            TypeTimeLimitedT IStandstillwarningT.Delay
                            { get { return delay; } }

                            StandstillwarningT IStandstillwarningT.GetVar()
                            { return this; }

                            /// <summary>
                            /// Adds the window and the delay under the names SetFields expects,
                            /// then marks the group fixed.
                            /// </summary>
                            public StandstillwarningT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(window = new TypePositionStandstillWarningLimitedT("Window", varFactory));
                                Add(delay = new TypeTimeLimitedT("Delay", varFactory));
                                Fixed = true;
                            }


                            /// <summary>
                            /// Rebinds window and delay after the base copy so the explicit getters
                            /// do not return null.
                            /// </summary>
                            public StandstillwarningT(StandstillwarningT source)
                                : base(source)
                            {
                                SetFields();
                            }


                            /// <summary>
                            /// Forwards both flags to the base copy, then rebinds fields as the
                            /// public copy constructor does.
                            /// </summary>
                            protected StandstillwarningT(StandstillwarningT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }


                            /// <summary>
                            /// Both lookups use names set in the name constructor; renaming one
                            /// side alone breaks copying.
                            /// </summary>
                            private void SetFields()
                            {
                                window = (TypePositionStandstillWarningLimitedT)Members["Window"];
                                delay = (TypeTimeLimitedT)Members["Delay"];
                            }
                        }

                        /// <summary>
                        /// Same two-member layout as StandstillwarningT, but its window type is the
                        /// one JogModeT also uses for MaxFollowingError.
                        /// </summary>
                        public class FollowingErrorT : GenBaseComplexVar, IFollowingErrorT
                        {
                            /// <summary>
                            /// Window shares its type with JogModeT's maxFollowingError field.
                            /// </summary>
                            private TypePositionFollowingErrorLimitedT window;
                            TypePositionFollowingErrorLimitedT IFollowingErrorT.Window
                            { get { return window; } }

                            private TypeTimeLimitedT delay;
                            TypeTimeLimitedT IFollowingErrorT.Delay
                            { get { return delay; } }

                            FollowingErrorT IFollowingErrorT.GetVar()
                            { return this; }

                            /// <summary>
                            /// Adds the window and delay, then marks the group fixed, matching the
                            /// other message groups.
                            /// </summary>
                            public FollowingErrorT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(window = new TypePositionFollowingErrorLimitedT("Window", varFactory));
                                Add(delay = new TypeTimeLimitedT("Delay", varFactory));
                                Fixed = true;
                            }


                            /// <summary>
                            /// Base copy first, then SetFields restores the typed references.
                            /// </summary>
                            public FollowingErrorT(FollowingErrorT source)
                                : base(source)
                            {
                                SetFields();
                            }


                            /// <summary>
                            /// Forwards both flags to the base copy, then restores the same two
                            /// references.
                            /// </summary>
                            protected FollowingErrorT(FollowingErrorT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }


                            /// <summary>
                            /// Restores the two typed references from the copied Members by name.
                            /// </summary>
                            private void SetFields()
                            {
                                window = (TypePositionFollowingErrorLimitedT)Members["Window"];
                                delay = (TypeTimeLimitedT)Members["Delay"];
                            }
                        }

                        /// <summary>
                        /// Read-only view of the following-error group; GetVar returns the concrete
                        /// group.
                        /// </summary>
                        public interface IFollowingErrorT
                        {
                            TypePositionFollowingErrorLimitedT Window { get; }
                            TypeTimeLimitedT Delay { get; }

                            FollowingErrorT GetVar();
                        }

                        /// <summary>
                        /// Read-only view of the four motion-complete criteria.
                        /// </summary>
                        public interface IMotionCompleteT
                        {
                            TypePositionMessagesLimitedT PositionWindow { get; }
                            TypeVelocityUserLimitedT VelocityWindow { get; }
                            TypeForceTechnicalLimitedT ForceWindow { get; }
                            TypeTimeLimitedT Delay { get; }

                            MotionCompleteT GetVar();
                        }

                        /// <summary>
                        /// Read-only view of the standstill-warning window and delay.
                        /// </summary>
                        public interface IStandstillwarningT
                        {
                            TypePositionStandstillWarningLimitedT Window { get; }
                            TypeTimeLimitedT Delay { get; }

                            StandstillwarningT GetVar();
                        }
                    }

                    /// <summary>
                    /// Six jog settings: two velocities, a crawling time, an acceleration, a
                    /// following-error limit and a message delay.
                    /// </summary>
                    public class JogModeT : GenBaseComplexVar, IJogModeT
                    {
                        /// <summary>
                        /// CrawlingVelocity and MaximumVelocity share one limited velocity type;
                        /// only their member names keep them apart.
                        /// </summary>
                        private TypeVelocityUserLimitedT crawlingVelocity;
                        TypeVelocityUserLimitedT IJogModeT.CrawlingVelocity
                        { get { return crawlingVelocity; } }

                        private TypeTimeLimitedT crawlingTime;
                        TypeTimeLimitedT IJogModeT.CrawlingTime
                        { get { return crawlingTime; } }

                        private TypeVelocityUserLimitedT maximumVelocity;
                        TypeVelocityUserLimitedT IJogModeT.MaximumVelocity
                        { get { return maximumVelocity; } }

                        private TypeAccelerationUserLimitedT acceleration;
                        TypeAccelerationUserLimitedT IJogModeT.Acceleration
                        { get { return acceleration; } }

                        /// <summary>
                        /// Uses the same limited type as the window in FollowingErrorT.
                        /// </summary>
                        private TypePositionFollowingErrorLimitedT maxFollowingError;
                        TypePositionFollowingErrorLimitedT IJogModeT.MaxFollowingError
                        { get { return maxFollowingError; } }

                        private TypeTimeLimitedT messageDelay;
                        TypeTimeLimitedT IJogModeT.MessageDelay
                        { get { return messageDelay; } }

                        JogModeT IJogModeT.GetVar()
                        { return this; }

                        /// <summary>
                        /// Adds all six children under fixed names, then marks the group fixed.
                        /// </summary>
                        public JogModeT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(crawlingVelocity = new TypeVelocityUserLimitedT("CrawlingVelocity", varFactory));
                            Add(crawlingTime = new TypeTimeLimitedT("CrawlingTime", varFactory));
                            Add(maximumVelocity = new TypeVelocityUserLimitedT("MaximumVelocity", varFactory));
                            Add(acceleration = new TypeAccelerationUserLimitedT("Acceleration", varFactory));
                            Add(maxFollowingError = new TypePositionFollowingErrorLimitedT("MaxFollowingError", varFactory));
                            Add(messageDelay = new TypeTimeLimitedT("MessageDelay", varFactory));
                            Fixed = true;
                        }


                        /// <summary>
                        /// Rebinds all six typed fields after the base copy.
                        /// </summary>
                        public JogModeT(JogModeT source)
                            : base(source)
                        {
                            SetFields();
                        }


                        /// <summary>
                        /// Forwards both flags to the base copy, then rebinds all six fields.
                        /// </summary>
                        protected JogModeT(JogModeT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }


                        /// <summary>
                        /// Both velocity lookups cast to the same type, so swapping their names
                        /// would still cast cleanly but would bind each field to the wrong value.
                        /// </summary>
                        private void SetFields()
                        {
                            crawlingVelocity = (TypeVelocityUserLimitedT)Members["CrawlingVelocity"];
                            crawlingTime = (TypeTimeLimitedT)Members["CrawlingTime"];
                            maximumVelocity = (TypeVelocityUserLimitedT)Members["MaximumVelocity"];
                            acceleration = (TypeAccelerationUserLimitedT)Members["Acceleration"];
                            maxFollowingError = (TypePositionFollowingErrorLimitedT)Members["MaxFollowingError"];
                            messageDelay = (TypeTimeLimitedT)Members["MessageDelay"];
                        }
                    }
                }
            }
        }
    }
}
