/*
 * Builds the in-memory variable tree for a controller's record table list, network settings,
 * digital I/O and error management, nested inside the CMMOSTVarsT container. Each complex class's
 * name-based constructor creates its child variables, registers them with Add and then sets Fixed.
 * Its copy and clone constructors instead let the base constructor fill Members and then call
 * SetFields, which binds the typed fields again by looking up the same names. The two array
 * classes, ListT and ErrorGroupsT, get a template member and expose their members through an index
 * and a count. Explicit interface implementations give typed, read-only access, and each GetVar
 * returns the concrete object behind its interface.
 */
#region Using Directives

using System;

using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    #region CMMOSTVarsT

    /// <summary>
    /// Plug-in container for all variables.
    /// </summary>
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {

        #region Public Methods and Operators

        #region CmmoBaseT

        /// <summary>
        /// Memory for CmmoBase.
        /// </summary>
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region DataT

            /// <summary>
            /// Memory for "Data" of "CmmoBase".
            /// </summary>
            public partial class DataT : GenBaseComplexVar, IDataT
            {
                #region ControllerT

                /// <summary>
                /// Memory for "Controller" of "Data".
                /// </summary>
                public partial class ControllerT : GenBaseComplexVar, IControllerT
                {
                    #region RecordTableT

                    /// <summary>
                    /// Memory for "RecordTable" of "Controller".
                    /// </summary>
                    public partial class RecordTableT : GenBaseComplexVar, IRecordTableT
                    {
                        #region ListT

                        /// <summary>
                        /// Memory for "List" of "RecordTable".
                        /// </summary>
                        public class ListT : GenBaseArrayVar, IListT
                        {
                            #region Constructor/Destructor

                            /// <summary>
                            /// Object constructor.
                            /// </summary>
                            public ListT(string name, VariantFactory varFactory)
                                : base(name, new RecordT("Item", varFactory))
                            {
                                // Marks the whole list for saving by default. The RecordT entries
                                // added below do not set this flag themselves in this constructor.
                                this.DefaultSaveData = true;

                                #region Items

                                // BeginInit is called on the template RecordT named "Item" before
                                // any entry is added, so this happens first in the constructor.
                                this.TemplateMember.BeginInit();
                                // Adds the first of 64 entries, named Item0 to Item63, each a
                                // separate RecordT built from the same varFactory. The numeric
                                // suffix in each name counts up by one per line, so a new entry
                                // must keep that pattern to stay unique.
                                this.Add(new RecordT("Item0", varFactory));
                                this.Add(new RecordT("Item1", varFactory));
                                this.Add(new RecordT("Item2", varFactory));
                                this.Add(new RecordT("Item3", varFactory));
                                this.Add(new RecordT("Item4", varFactory));
                                this.Add(new RecordT("Item5", varFactory));
                                this.Add(new RecordT("Item6", varFactory));
                                this.Add(new RecordT("Item7", varFactory));
                                this.Add(new RecordT("Item8", varFactory));
                                this.Add(new RecordT("Item9", varFactory));
                                this.Add(new RecordT("Item10", varFactory));
                                this.Add(new RecordT("Item11", varFactory));
                                this.Add(new RecordT("Item12", varFactory));
                                this.Add(new RecordT("Item13", varFactory));
                                this.Add(new RecordT("Item14", varFactory));
                                this.Add(new RecordT("Item15", varFactory));
                                this.Add(new RecordT("Item16", varFactory));
                                this.Add(new RecordT("Item17", varFactory));
                                this.Add(new RecordT("Item18", varFactory));
                                this.Add(new RecordT("Item19", varFactory));
                                this.Add(new RecordT("Item20", varFactory));
                                this.Add(new RecordT("Item21", varFactory));
                                this.Add(new RecordT("Item22", varFactory));
                                this.Add(new RecordT("Item23", varFactory));
                                this.Add(new RecordT("Item24", varFactory));
                                this.Add(new RecordT("Item25", varFactory));
                                this.Add(new RecordT("Item26", varFactory));
                                this.Add(new RecordT("Item27", varFactory));
                                this.Add(new RecordT("Item28", varFactory));
                                this.Add(new RecordT("Item29", varFactory));
                                this.Add(new RecordT("Item30", varFactory));
                                this.Add(new RecordT("Item31", varFactory));
                                this.Add(new RecordT("Item32", varFactory));
                                this.Add(new RecordT("Item33", varFactory));
                                this.Add(new RecordT("Item34", varFactory));
                                this.Add(new RecordT("Item35", varFactory));
                                this.Add(new RecordT("Item36", varFactory));
                                this.Add(new RecordT("Item37", varFactory));
                                this.Add(new RecordT("Item38", varFactory));
                                this.Add(new RecordT("Item39", varFactory));
                                this.Add(new RecordT("Item40", varFactory));
                                this.Add(new RecordT("Item41", varFactory));
                                this.Add(new RecordT("Item42", varFactory));
                                this.Add(new RecordT("Item43", varFactory));
                                this.Add(new RecordT("Item44", varFactory));
                                this.Add(new RecordT("Item45", varFactory));
                                this.Add(new RecordT("Item46", varFactory));
                                this.Add(new RecordT("Item47", varFactory));
                                this.Add(new RecordT("Item48", varFactory));
                                this.Add(new RecordT("Item49", varFactory));
                                this.Add(new RecordT("Item50", varFactory));
                                this.Add(new RecordT("Item51", varFactory));
                                this.Add(new RecordT("Item52", varFactory));
                                this.Add(new RecordT("Item53", varFactory));
                                this.Add(new RecordT("Item54", varFactory));
                                this.Add(new RecordT("Item55", varFactory));
                                this.Add(new RecordT("Item56", varFactory));
                                this.Add(new RecordT("Item57", varFactory));
                                this.Add(new RecordT("Item58", varFactory));
                                this.Add(new RecordT("Item59", varFactory));
                                this.Add(new RecordT("Item60", varFactory));
                                this.Add(new RecordT("Item61", varFactory));
                                this.Add(new RecordT("Item62", varFactory));
                                // This is the last entry, so a fresh list has had exactly 64 Add
                                // calls, for suffixes 0 through 63.
                                this.Add(new RecordT("Item63", varFactory));

                                #endregion
                            }

                            /// <summary>
                            /// Copy constructor.
                            /// </summary>
                            public ListT(ListT source)
                                : base(source)
                            {
                            }

                            /// <summary>
                            /// Helper constructor for Clone() and Freeze().
                            /// </summary>
                            protected ListT(ListT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                            }

                            #endregion

                            /// <summary>
                            /// This indexer is reachable only through IListT. If Members keeps the
                            /// order of the Add calls, index 0 gives the record named "Item0" and
                            /// index 63 gives "Item63".
                            /// </summary>
                            IRecordT IListT.this[int i]
                            {
                                get
                                {
                                    // This is a direct cast of the member at position i. A member
                                    // that is not an IRecordT makes it throw InvalidCastException,
                                    // and the range check on i is left to Members.
                                    return (IRecordT)Members[i];
                                }
                            }

                            /// <summary>
                            /// Passes the base Count straight through. For a list built by the
                            /// name-based constructor, this reflects the 64 entries added there.
                            /// </summary>
                            int IListT.GetCount()
                            {
                                return this.Count;
                            }

                            /// <summary>
                            /// Returns the concrete ListT so callers holding only the interface can
                            /// reach members that IListT does not declare.
                            /// </summary>
                            ListT IListT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Interface to "RecordTable::List".
                        /// </summary>
                        public interface IListT : System.Collections.IEnumerable
                        {
                            #region Selectors

                            /// <summary>
                            /// This is a read-only indexer. The interface offers no way to add or
                            /// remove entries.
                            /// </summary>
                            IRecordT this[int index]
                            {
                                get;
                            }

                            /// <summary>
                            /// This is a method rather than a property, and it gives the number of
                            /// entries that the indexer accepts.
                            /// </summary>
                            int GetCount();

                            /// <summary>
                            /// Returns the concrete list object behind the interface.
                            /// </summary>
                            ListT GetVar();

                            #endregion
                        }

                        #endregion
                    }

                    /// <summary>
                    /// Memory for "NetworkSettings" of "Controller".
                    /// </summary>
                    public class NetworkSettingsT : GenBaseComplexVar, INetworkSettingsT
                    {
                        #region Variables

                        /// <summary>
                        /// This field refers to the member registered as "ConnectionTimeoutActive".
                        /// SetFields rebinds it after a copy or clone, so the name string in the
                        /// constructor and the one in SetFields must match.
                        /// </summary>
                        BoolVar connectionTimeoutActive;

                        /// <summary>
                        /// This field refers to the member registered as "ConnectionTimeout", which
                        /// is built with the same varFactory as its parent.
                        /// </summary>
                        TypeConnectionTimeoutLimitedT connectionTimeout;

                        /// <summary>
                        /// This field holds the nested ControlViaEthernetT, so these settings form
                        /// a further level of the variable tree.
                        /// </summary>
                        ControlViaEthernetT controlViaEthernet;

                        #endregion

                        #region Constructor/Destructor

                        /// <summary>
                        /// Object constructor.
                        /// </summary>
                        /// 
                        public NetworkSettingsT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Marks this group for saving by default. Among the children, only
                            // connectionTimeoutActive gets the same flag explicitly below.
                            this.DefaultSaveData = true;

                            #region Items

                            // Each Add both stores the new child in the field and registers it
                            // with the base under the given name. The field and the Members entry
                            // therefore start out as the same object.
                            Add(connectionTimeoutActive = new BoolVar("ConnectionTimeoutActive"));
                            Add(connectionTimeout = new TypeConnectionTimeoutLimitedT("ConnectionTimeout", varFactory));
                            Add(controlViaEthernet = new ControlViaEthernetT("ControlViaEthernet", varFactory));

                            // The flag is set on the boolean child after it has been added, and it
                            // is set only on this child.
                            connectionTimeoutActive.DefaultSaveData = true;

                            // Set last, after all three children are added. It is the final step
                            // of this constructor.
                            Fixed = true;

                            #endregion
                        }
                        /// <summary>
                        /// Copy constructor.
                        /// </summary>
                        public NetworkSettingsT(NetworkSettingsT source)
                            : base(source)
                        {
                            // The base copy constructor fills Members, but the typed fields of
                            // this class start out unassigned. SetFields binds them, and without
                            // it the interface getters would return null.
                            SetFields();

                        }
                        /// <summary>
                        /// Helper constructor for Clone() and Freeze().
                        /// </summary>
                        protected NetworkSettingsT(NetworkSettingsT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // This does the same field rebinding as the copy constructor, for the
                            // clone and freeze path.
                            SetFields();
                        }

                        /// <summary>
                        /// This override only forwards to the base initialization and adds no work
                        /// of its own.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        #endregion

                        #region IO

                        /// <summary>
                        /// Looks up each child by the name used in the constructor and casts it to
                        /// its expected type. A child found under one of these names but of another
                        /// type makes the cast throw InvalidCastException.
                        /// </summary>
                        void SetFields()
                        {
                            // The lookup key must match the name given to the BoolVar in the
                            // constructor exactly.
                            connectionTimeoutActive = (BoolVar)Members["ConnectionTimeoutActive"];
                            connectionTimeout = (TypeConnectionTimeoutLimitedT)Members["ConnectionTimeout"];
                            controlViaEthernet = (ControlViaEthernetT)Members["ControlViaEthernet"];

                        }

                        #region INetworkSettingsT

                        /// <summary>
                        /// Getters like this one return the field, not a fresh lookup in Members.
                        /// They stay correct only as long as the constructors have run SetFields or
                        /// assigned the fields through Add.
                        /// </summary>
                        BoolVar INetworkSettingsT.ConnectionTimeoutActive
                        {
                            get
                            {
                                return connectionTimeoutActive;
                            }
                        }

                        TypeConnectionTimeoutLimitedT INetworkSettingsT.ConnectionTimeout
                        {
                            get
                            {
                                return connectionTimeout;
                            }
                        }

                        /// <summary>
                        /// The field is the concrete ControlViaEthernetT, but it is exposed only as
                        /// its interface. Callers use GetVar on it to reach the concrete type.
                        /// </summary>
                        IControlViaEthernetT INetworkSettingsT.ControlViaEthernet
                        {
                            get
                            {
                                return controlViaEthernet;
                            }
                        }
                        /// <summary>
                        /// Returns this object itself, so callers holding only the interface can
                        /// reach the concrete variable.
                        /// </summary>
                        NetworkSettingsT INetworkSettingsT.GetVar()
                        {
                            return this;
                        }
                        #endregion


                        #endregion


                        #region ControlViaEthernetT
                        /// <summary>
                        /// Memory for "ControlViaEthernet" of "Controller".
                        /// </summary>
                        public class ControlViaEthernetT : GenBaseComplexVar, IControlViaEthernetT
                        {
                            
                            #region Variables

                            /// <summary>
                            /// This field holds the only child of this group, the member registered
                            /// as "Port".
                            /// </summary>
                            TypeNetworkPortLimitedT port;

                            #endregion

                            #region Constructor/Destructor

                            /// <summary>
                            /// Object constructor.
                            /// </summary>
                            /// 
                            public ControlViaEthernetT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                // Marks this group for saving by default. The Port child does not
                                // get the flag set explicitly here.
                                this.DefaultSaveData = true;

                                #region Items

                                // The name "Port" here must stay identical to the key used in
                                // SetFields below.
                                Add(port = new TypeNetworkPortLimitedT("Port", varFactory));

                                // Fixed is set after the single child has been added, which
                                // matches the order used by the other groups in this file.
                                Fixed = true;

                                #endregion
                            }

                            /// <summary>
                            /// Copy constructor.
                            /// </summary>
                            public ControlViaEthernetT(ControlViaEthernetT source)
                                : base(source)
                            {
                                // Rebinds port to the "Port" member that the base copy constructor
                                // left in Members.
                                SetFields();

                            }

                            /// <summary>
                            /// Helper constructor for Clone() and Freeze().
                            /// </summary>
                            protected ControlViaEthernetT(ControlViaEthernetT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            #endregion

                            #region IO

                            /// <summary>
                            /// Restores the typed port field from Members by name after a copy or
                            /// clone. This group has only the one field to restore.
                            /// </summary>
                            void SetFields()
                            {
                                // A direct cast, which throws InvalidCastException if the "Port"
                                // member is of another type.
                                port = (TypeNetworkPortLimitedT)Members["Port"];


                            }
                            #region IControlViaEthernetT

                            /// <summary>
                            /// Returns the cached field rather than looking it up in Members each
                            /// time.
                            /// </summary>
                            TypeNetworkPortLimitedT IControlViaEthernetT.Port
                            {
                                get
                                {
                                    return port;
                                }
                            }

                            /// <summary>
                            /// Returns this object, which gives interface holders a way back to the
                            /// concrete class.
                            /// </summary>
                            ControlViaEthernetT IControlViaEthernetT.GetVar()
                            {
                                return this;
                            }
                            #endregion

                            #endregion
                        }

                        /// <summary>
                        /// Interface to "ControllerSetup::NetworkSettings::ControlViaEthernet".
                        /// </summary>
                        public interface IControlViaEthernetT
                        {
                            #region Selectors

                            /// <summary>
                            /// This is a read-only selector. The interface gives callers no setter
                            /// to replace the Port member.
                            /// </summary>
                            TypeNetworkPortLimitedT Port
                            {
                                get;

                            }

                            /// <summary>
                            /// Lets a caller holding the interface recover the concrete
                            /// ControlViaEthernetT.
                            /// </summary>
                            ControlViaEthernetT GetVar();

                            #endregion
                        }
                        #endregion

                    }

                    /// <summary>
                    /// Memory for "DigitalIO" of "Controller".
                    /// </summary>
                    public class DigitalIOT : GenBaseComplexVar, IDigitalIOT
                    {
                        #region Variables

                        /// <summary>
                        /// The three output fields DOUT2, DOUT6 and DOUT7 share one type. Each is
                        /// registered under its own name, which SetFields uses to rebind it.
                        /// </summary>
                        DigitalOutputMappingT dOUT2;

                        DigitalOutputMappingT dOUT6;

                        DigitalOutputMappingT dOUT7;

                        /// <summary>
                        /// This boolean is the only child in this group that gets an explicit
                        /// default value and an explicit save flag.
                        /// </summary>
                        BoolVar automaticSaveAfterTeach;

                        /// <summary>
                        /// This field refers to the member registered as "FlyingMeasureMode", which
                        /// is built with the shared varFactory.
                        /// </summary>
                        FlyingMeasureModeT flyingMeasureMode;


                        #endregion

                        #region Constructor/Destructor

                        /// <summary>
                        /// Object constructor.
                        /// </summary>
                        public DigitalIOT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Marks the whole group for saving by default.
                            this.DefaultSaveData = true;

                            #region Items

                            // The names DOUT2, DOUT6 and DOUT7 are used here and again as lookup
                            // keys in SetFields, so renaming one requires changing both places.
                            Add(dOUT2 = new DigitalOutputMappingT("DOUT2", varFactory));
                            Add(dOUT6 = new DigitalOutputMappingT("DOUT6", varFactory));
                            Add(dOUT7 = new DigitalOutputMappingT("DOUT7", varFactory));
                            Add(automaticSaveAfterTeach = new BoolVar("AutomaticSaveAfterTeach"));
                            Add(flyingMeasureMode = new FlyingMeasureModeT("FlyingMeasureMode", varFactory));

                            // Only this child gets the save flag set explicitly. The output
                            // mappings and FlyingMeasureMode are left as their own constructors
                            // set them.
                            automaticSaveAfterTeach.DefaultSaveData = true;

                            // The value is given as the string "true", not as a bool. It is
                            // applied after Add but before Fixed is set.
                            automaticSaveAfterTeach.SetValue("true");

                            // Set as the final step, after all five children exist and the default
                            // value above has been applied.
                            Fixed = true;

                            #endregion
                        }

                        /// <summary>
                        /// Copy constructor.
                        /// </summary>
                        public DigitalIOT(DigitalIOT source)
                            : base(source)
                        {
                            // The base copy constructor provides the children. SetFields then
                            // binds all five typed fields to them by name.
                            SetFields();

                        }

                        /// <summary>
                        /// Helper constructor for Clone() and Freeze().
                        /// </summary>
                        protected DigitalIOT(DigitalIOT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// This override only calls the base initialization and adds nothing of its
                        /// own.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        #endregion

                        #region IO

                        /// <summary>
                        /// Rebinds all five fields by name, and each lookup key repeats a name from
                        /// the constructor. A child found under one of these names but of another
                        /// type makes its cast throw InvalidCastException.
                        /// </summary>
                        void SetFields()
                        {
                            dOUT2 = (DigitalOutputMappingT)Members["DOUT2"];
                            dOUT6 = (DigitalOutputMappingT)Members["DOUT6"];
                            dOUT7 = (DigitalOutputMappingT)Members["DOUT7"];
                            automaticSaveAfterTeach = (BoolVar)Members["AutomaticSaveAfterTeach"];
                            // This is the last of the five lookups, so it and the constructor must
                            // list the same set of names.
                            flyingMeasureMode = (FlyingMeasureModeT)Members["FlyingMeasureMode"];


                        }

                        #region IDigitalIOT

                        /// <summary>
                        /// All five getters return cached fields, so they reflect whatever the
                        /// constructors or SetFields bound.
                        /// </summary>
                        DigitalOutputMappingT IDigitalIOT.DOUT2
                        {
                            get
                            {
                                return dOUT2;
                            }
                        }

                        DigitalOutputMappingT IDigitalIOT.DOUT6
                        {
                            get
                            {
                                return dOUT6;
                            }
                        }

                        DigitalOutputMappingT IDigitalIOT.DOUT7
                        {
                            get
                            {
                                return dOUT7;
                            }
                        }

                        /// <summary>
                        /// Exposes the BoolVar itself, so callers read and change its value through
                        /// the variable rather than through this class.
                        /// </summary>
                        BoolVar IDigitalIOT.AutomaticSaveAfterTeach
                        {
                            get
                            {
                                return automaticSaveAfterTeach;
                            }
                        }

                        FlyingMeasureModeT IDigitalIOT.FlyingMeasureMode
                        {
                            get
                            {
                                return flyingMeasureMode;
                            }
                        }

                        /// <summary>
                        /// Returns the concrete DigitalIOT for callers that hold only IDigitalIOT.
                        /// </summary>
                        DigitalIOT IDigitalIOT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                        #endregion
                    }

                    /// <summary>
                    /// Memory for "ErrorManagement" of "Controller".
                    /// </summary>
                    public partial class ErrorManagementT : GenBaseComplexVar, IErrorManagementT
                    {
                        #region Variables

                        /// <summary>
                        /// This field refers to the member registered as "Sorting". SetFields
                        /// rebinds it by that name after a copy or clone.
                        /// </summary>
                        ErrorManagementSortingOptionsT sorting;

                        ErrorGroupsT errorGroups;

                        /// <summary>
                        /// This integer child is registered as "Count". It is a separate child
                        /// variable, so it is not the member count of the errorGroups array and no
                        /// code here ties the two together.
                        /// </summary>
                        IntVar count;

                        #endregion

                        #region Constructor/Destructor

                        /// <summary>
                        /// Object constructor.
                        /// </summary>
                        public ErrorManagementT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Marks this group for saving by default. Among its children, only
                            // Count gets the flag explicitly.
                            this.DefaultSaveData = true;

                            #region Items

                            // Children are added in the order Sorting, ErrorGroups, Count.
                            // SetFields looks them up by name, so that order does not matter for
                            // rebinding.
                            Add(sorting = new ErrorManagementSortingOptionsT("Sorting", varFactory));
                            Add(errorGroups = new ErrorGroupsT("ErrorGroups", varFactory));
                            Add(count = new IntVar("Count"));

                            // The save flag is set explicitly on Count only.
                            count.DefaultSaveData = true;

                            // Fixed is set after all three children have been added.
                            Fixed = true;

                            #endregion
                        }

                        /// <summary>
                        /// Copy constructor.
                        /// </summary>
                        public ErrorManagementT(ErrorManagementT source)
                            : base(source)
                        {
                            // Binds sorting, errorGroups and count to the members that the base
                            // copy constructor placed in Members.
                            SetFields();
                        }

                        /// <summary>
                        /// Helper constructor for Clone() and Freeze().
                        /// </summary>
                        protected ErrorManagementT(ErrorManagementT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // This does the same rebinding for the clone and freeze path as the
                            // public copy constructor.
                            SetFields();
                        }

                        /// <summary>
                        /// This override only forwards to the base initialization.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        #endregion

                        #region IO

                        /// <summary>
                        /// Each key must equal the name passed to the matching constructor in the
                        /// object constructor. A child found under one of these names but of
                        /// another type makes its cast throw InvalidCastException.
                        /// </summary>
                        void SetFields()
                        {
                            sorting = (ErrorManagementSortingOptionsT)Members["Sorting"];
                            errorGroups = (ErrorGroupsT)Members["ErrorGroups"];
                            count = (IntVar)Members["Count"];
                        }

                        #region IErrorManagementT

                        /// <summary>
                        /// Returns the sorting child as its concrete type, unlike ErrorGroups
                        /// below, which is returned as its interface.
                        /// </summary>
                        ErrorManagementSortingOptionsT IErrorManagementT.Sorting
                        {
                            get
                            {
                                return sorting;
                            }
                        }

                        /// <summary>
                        /// The concrete ErrorGroupsT is exposed only through IErrorGroupsT. GetVar
                        /// on it recovers the concrete array.
                        /// </summary>
                        IErrorGroupsT IErrorManagementT.ErrorGroups
                        {
                            get
                            {
                                return errorGroups;
                            }
                        }

                        /// <summary>
                        /// Gives access to the Count child variable itself, not to a computed
                        /// number.
                        /// </summary>
                        IntVar IErrorManagementT.Count
                        {
                            get
                            {
                                return count;
                            }
                        }

                        /// <summary>
                        /// Returns this object, so callers holding only IErrorManagementT can reach
                        /// the concrete group.
                        /// </summary>
                        ErrorManagementT IErrorManagementT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                        #endregion

                        #region ErrorGroupsT

                        /// <summary>
                        /// Memory for "ErrorGroups" of "ErrorManagement".
                        /// </summary>
                        public partial class ErrorGroupsT : GenBaseArrayVar, IErrorGroupsT
                        {
                            #region Constructor/Destructor

                            /// <summary>
                            /// Object constructor.
                            /// </summary>
                            public ErrorGroupsT(string name, VariantFactory varFactory)
                                : base(name, new ItemT("Item", varFactory))
                            {
                                // Marks the array for saving by default. The template is built
                                // first, when the base constructor is called.
                                this.DefaultSaveData = true;

                                #region Items

                                // BeginInit is called on the template ItemT named "Item". Unlike
                                // ListT, this constructor adds no entries, so it creates no
                                // numbered items.
                                this.TemplateMember.BeginInit();

                                #endregion
                            }

                            /// <summary>
                            /// Copy constructor.
                            /// </summary>
                            public ErrorGroupsT(ErrorGroupsT source)
                                : base(source)
                            {
                            }

                            /// <summary>
                            /// Helper constructor for Clone() and Freeze().
                            /// </summary>
                            protected ErrorGroupsT(ErrorGroupsT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                            }

                            #endregion

                            /// <summary>
                            /// This indexer is reachable only through IErrorGroupsT. It casts the
                            /// member at position i to IItemT.
                            /// </summary>
                            IItemT IErrorGroupsT.this[int i]
                            {
                                get
                                {
                                    // A member that is not an IItemT makes this cast throw
                                    // InvalidCastException, and the range check on i is left to
                                    // Members.
                                    return (IItemT)Members[i];
                                }
                            }

                            /// <summary>
                            /// Returns the base Count, which is the upper bound for the indexer
                            /// above.
                            /// </summary>
                            int IErrorGroupsT.GetCount()
                            {
                                return this.Count;
                            }

                            /// <summary>
                            /// Returns the concrete ErrorGroupsT behind the interface.
                            /// </summary>
                            ErrorGroupsT IErrorGroupsT.GetVar()
                            {
                                return this;
                            }

                            #region Inner Classes

                            #region ItemT

                            /// <summary>
                            /// Memory for "ErrorGroupsItem" of "ErrorGroups".
                            /// </summary>
                            public partial class ItemT : GenBaseComplexVar, IItemT
                            {
                                #region Variables

                                /// <summary>
                                /// The integer and string forms of the fault number are held as two
                                /// separate child variables, faultNumber and faultNumberHex.
                                /// </summary>
                                IntVar faultNumber;

                                StringVar faultNumberHex;

                                StringVar faultMessage;

                                /// <summary>
                                /// This field uses its own MinFirmwareVersionT type rather than a
                                /// plain scalar variable.
                                /// </summary>
                                MinFirmwareVersionT minFirmwareVersion;

                                /// <summary>
                                /// These two integers, errorReactionSum and defaultMotionEnd, sit
                                /// beside the motionEnd options field. This part of the class does
                                /// not define how they relate to it.
                                /// </summary>
                                IntVar errorReactionSum;

                                IntVar defaultMotionEnd;

                                MotionEndOptionsT motionEnd;

                                /// <summary>
                                /// outputStage and diagnosisSave each have a matching Allowed flag
                                /// declared right after them as a separate BoolVar.
                                /// </summary>
                                BoolVar outputStage;

                                BoolVar outputStageAllowed;

                                ErrorTypesT errorType;

                                BoolVar diagnosisSave;

                                BoolVar diagnosisSaveAllowed;

                                /// <summary>
                                /// The errorAllowed, warningAllowed and ignoreAllowed flags are
                                /// independent BoolVar fields, and nothing here enforces a
                                /// combination between them or with errorType.
                                /// </summary>
                                BoolVar errorAllowed;

                                BoolVar warningAllowed;

                                BoolVar ignoreAllowed;

                                #endregion
                            }

                            #endregion

                            #endregion
                        }

                        #endregion
                    }


                    #endregion
                }
                #endregion
            }

            #endregion
        }
        #endregion

        #endregion
    }
    #endregion
}
