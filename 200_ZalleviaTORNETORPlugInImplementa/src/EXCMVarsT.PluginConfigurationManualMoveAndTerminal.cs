/*
 * Defines the variable tree for the plugin's configuration state, its manual-move parameters and a
 * terminal section. Each complex type's naming constructor creates its child variables, registers
 * them with Add under a string name, sets save flags and start values, and then sets Fixed. The
 * copy constructors let the base copy build the member collection and then call SetFields, which
 * re-binds the typed private fields by looking up those same names. Children are exposed only
 * through explicit interface getters, and each GetVar returns the concrete object. Most
 * ConfigurationT flags, restartParameter and the whole ManualMoveT container are set to
 * SaveModes.Never.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.Common.Parameter;

    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT
    {

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class PluginT : GenBaseComplexVar, IPluginT
            {
                public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
                {
                    /// <summary>
                    /// The naming constructor works in two passes. First it creates each child and
                    /// adds it under its string name, then it sets DefaultSaveData and SaveMode on
                    /// each child. These names are the keys that SetFields later looks up, so
                    /// renaming a member means changing both places. varFactory is passed on only
                    /// to the nested complex children, version and restartParameter.
                    /// </summary>
                    public ConfigurationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // DefaultSaveData is set on the container itself here and on each child
                        // further down.
                        this.DefaultSaveData = true;

                        this.askUser = new BoolVar("AskUser"); 
                        this.Add(askUser);
                        this.userWantsToReset = new BoolVar("UserWantsToReset"); 
                        this.Add(userWantsToReset);
                        this.userWantsToDeletePositionTable = new BoolVar("UserWantsToDeletePositionTable"); 
                        this.Add(userWantsToDeletePositionTable);
                        this.supressAutomaticDownloadWarning = new BoolVar("SupressAutomaticDownloadWarning"); 
                        this.Add(supressAutomaticDownloadWarning);
                        this.supressReset = new BoolVar("SupressReset"); 
                        this.Add(supressReset);
                        this.deactivateTimeoutMonitoring = new BoolVar("DeactivateTimeoutMonitoring"); 
                        this.Add(deactivateTimeoutMonitoring);
                        this.changingMeasurementSystem = new BoolVar("ChangingMeasurementSystem"); 
                        this.Add(changingMeasurementSystem);
                        this.changingConfiguration = new BoolVar("ChangingConfiguration"); 
                        this.Add(changingConfiguration);
                        this.changingSize = new BoolVar("ChangingSize"); 
                        this.Add(changingSize);
                        this.synchronized = new BoolVar("Synchronized"); 
                        this.Add(synchronized);
                        this.uploading = new BoolVar("Uploading"); 
                        this.Add(uploading);
                        this.syncing = new BoolVar("Syncing"); 
                        this.Add(syncing);
                        this.importing = new BoolVar("Importing"); 
                        this.Add(importing);
                        this.simulating = new BoolVar("Simulating"); 
                        this.Add(simulating);
                        this.acknowledgeErrorLogin = new BoolVar("AcknowledgeErrorLogin"); 
                        this.Add(acknowledgeErrorLogin);
                        this.firstConfiguration = new BoolVar("FirstConfiguration"); 
                        this.Add(firstConfiguration);
                        // version and positionListIndex are assigned inside the Add call, so the
                        // field and the member entry refer to the same object. VersionT sets
                        // DefaultSaveData on itself, and unlike most of its siblings it is not
                        // given a SaveMode here.
                        this.Add(version = new VersionT("Version", varFactory));
                        this.Add(positionListIndex = new IntVar("PositionListIndex"));
                        this.controlInterfaceRequiresRestart = new BoolVar("ControlInterfaceRequiresRestart"); 
                        this.Add(controlInterfaceRequiresRestart);
                        this.restartNotThisTime = new BoolVar("RestartNotThisTime"); 
                        this.Add(restartNotThisTime);
                        // restartParameter is set to SaveModes.Never straight after being added,
                        // well before its start data is loaded at the end of the constructor.
                        this.Add(restartParameter = new RestartParametersT("RestartParameter", varFactory)); this.restartParameter.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        // From here each child gets DefaultSaveData and SaveModes.Never. The lines
                        // run roughly in reverse order of creation, which does not matter because
                        // each line touches only its own variable.
                        this.positionListIndex.DefaultSaveData = true; this.positionListIndex.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.firstConfiguration.DefaultSaveData = true; this.firstConfiguration.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.acknowledgeErrorLogin.DefaultSaveData = true; this.acknowledgeErrorLogin.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.simulating.DefaultSaveData = true; this.simulating.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.importing.DefaultSaveData = true; this.importing.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.syncing.DefaultSaveData = true; this.syncing.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.uploading.DefaultSaveData = true; this.uploading.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.synchronized.DefaultSaveData = true; this.synchronized.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.changingSize.DefaultSaveData = true; this.changingSize.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.changingConfiguration.DefaultSaveData = true; this.changingConfiguration.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.changingMeasurementSystem.DefaultSaveData = true; this.changingMeasurementSystem.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        // deactivateTimeoutMonitoring gets DefaultSaveData only. Its SaveMode
                        // stays as the BoolVar was constructed, so it is the one flag in this pass
                        // that is not set to Never.
                        this.deactivateTimeoutMonitoring.DefaultSaveData = true; 
                        this.supressReset.DefaultSaveData = true; this.supressReset.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.supressAutomaticDownloadWarning.DefaultSaveData = true; this.supressAutomaticDownloadWarning.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.userWantsToDeletePositionTable.DefaultSaveData = true; this.userWantsToDeletePositionTable.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.userWantsToReset.DefaultSaveData = true; this.userWantsToReset.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        this.askUser.DefaultSaveData = true; this.askUser.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        // askUser starts as true, written as the string "true" through SetValue.
                        // It is the only flag in this constructor that is given an explicit start
                        // value.
                        askUser.SetValue("true");
                        this.restartNotThisTime.DefaultSaveData = true; this.restartNotThisTime.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        // After the last flag, restartParameter is loaded with
                        // RestartParameterTMemberInitData, whose Value is "0". Fixed is then set,
                        // after every Add and every start value.
                        this.controlInterfaceRequiresRestart.DefaultSaveData = true; this.controlInterfaceRequiresRestart.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;                        restartParameter.LoadData(new RestartParameterTMemberInitData()); this.Fixed = true;
                    }

                    /// <summary>
                    /// The base copy builds the member collection, but it cannot assign this
                    /// class's private fields. SetFields must therefore run, or every explicit
                    /// getter would return a field that was never assigned in the copy.
                    /// </summary>
                    public ConfigurationT(ConfigurationT source) : base(source) 
                    {
						SetFields();
					}

                    /// <summary>
                    /// This protected variant passes beginInit and excludeExpressions unchanged to
                    /// the base copy. Once the base returns, the fields are re-bound the same way
                    /// as in the public copy constructor.
                    /// </summary>
                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
                    {
						SetFields();
					}

                    /// <summary>
                    /// This override only forwards calcFactory to the base and adds no
                    /// initialization of its own for these members.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Each typed field is re-bound by indexing Members with the name used in the
                    /// naming constructor and casting to the type created there. If a member is
                    /// renamed on one side only, or its type changes, the lookup or the cast fails
                    /// as soon as a copy is built.
                    /// </summary>
                    private void SetFields()
					{
						askUser = (BoolVar)Members["AskUser"];
						userWantsToReset = (BoolVar)Members["UserWantsToReset"];
						userWantsToDeletePositionTable = (BoolVar)Members["UserWantsToDeletePositionTable"];
						supressAutomaticDownloadWarning = (BoolVar)Members["SupressAutomaticDownloadWarning"];
						supressReset = (BoolVar)Members["SupressReset"];
						deactivateTimeoutMonitoring = (BoolVar)Members["DeactivateTimeoutMonitoring"];
						changingMeasurementSystem = (BoolVar)Members["ChangingMeasurementSystem"];
						changingConfiguration = (BoolVar)Members["ChangingConfiguration"];
						changingSize = (BoolVar)Members["ChangingSize"];
						synchronized = (BoolVar)Members["Synchronized"];
						uploading = (BoolVar)Members["Uploading"];
						syncing = (BoolVar)Members["Syncing"];
						importing = (BoolVar)Members["Importing"];
						simulating = (BoolVar)Members["Simulating"];
						acknowledgeErrorLogin = (BoolVar)Members["AcknowledgeErrorLogin"];
						firstConfiguration = (BoolVar)Members["FirstConfiguration"];
						version = (VersionT)Members["Version"];
						positionListIndex = (IntVar)Members["PositionListIndex"];
						controlInterfaceRequiresRestart = (BoolVar)Members["ControlInterfaceRequiresRestart"];
						restartNotThisTime = (BoolVar)Members["RestartNotThisTime"];
						restartParameter = (RestartParametersT)Members["RestartParameter"];
					}

                    /// <summary>
                    /// The getters are explicit interface implementations, so they are reached only
                    /// through IConfigurationT. Each returns the variable object itself, so a
                    /// caller reads or changes the value through that object.
                    /// </summary>
                    BoolVar IConfigurationT.AskUser
                    {
                        get { return this.askUser; }
                    }

                    BoolVar IConfigurationT.UserWantsToReset
                    {
                        get { return this.userWantsToReset; }
                    }

                    BoolVar IConfigurationT.UserWantsToDeletePositionTable
                    {
                        get { return this.userWantsToDeletePositionTable; }
                    }

                    BoolVar IConfigurationT.SupressAutomaticDownloadWarning
                    {
                        get { return this.supressAutomaticDownloadWarning; }
                    }

                    BoolVar IConfigurationT.SupressReset
                    {
                        get { return this.supressReset; }
                    }

                    /// <summary>
                    /// This flag is the only BoolVar here that is not set to SaveModes.Never in the
                    /// naming constructor.
                    /// </summary>
                    BoolVar IConfigurationT.DeactivateTimeoutMonitoring
                    {
                        get { return this.deactivateTimeoutMonitoring; }
                    }

                    BoolVar IConfigurationT.ChangingMeasurementSystem
                    {
                        get { return this.changingMeasurementSystem; }
                    }

                    BoolVar IConfigurationT.ChangingConfiguration
                    {
                        get { return this.changingConfiguration; }
                    }

                    BoolVar IConfigurationT.ChangingSize
                    {
                        get { return this.changingSize; }
                    }

                    BoolVar IConfigurationT.Synchronized
                    {
                        get { return this.synchronized; }
                    }

                    BoolVar IConfigurationT.Uploading
                    {
                        get { return this.uploading; }
                    }

                    BoolVar IConfigurationT.Syncing
                    {
                        get { return this.syncing; }
                    }

                    BoolVar IConfigurationT.Importing
                    {
                        get { return this.importing; }
                    }

                    BoolVar IConfigurationT.Simulating
                    {
                        get { return this.simulating; }
                    }

                    BoolVar IConfigurationT.AcknowledgeErrorLogin
                    {
                        get { return this.acknowledgeErrorLogin; }
                    }

                    BoolVar IConfigurationT.FirstConfiguration
                    {
                        get { return this.firstConfiguration; }
                    }

                    /// <summary>
                    /// Version is returned as IVersionT, so a caller sees only Major, Minor, Patch,
                    /// Build and GetVar unless it calls GetVar.
                    /// </summary>
                    IVersionT IConfigurationT.Version
                    {
                        get { return this.version; }
                    }

                    /// <summary>
                    /// positionListIndex is an IntVar with DefaultSaveData and SaveModes.Never, and
                    /// it has no explicit start value in the naming constructor.
                    /// </summary>
                    IntVar IConfigurationT.PositionListIndex
                    {
                        get { return this.positionListIndex; }
                    }

                    BoolVar IConfigurationT.ControlInterfaceRequiresRestart
                    {
                        get { return this.controlInterfaceRequiresRestart; }
                    }

                    BoolVar IConfigurationT.RestartNotThisTime
                    {
                        get { return this.restartNotThisTime; }
                    }

                    /// <summary>
                    /// This getter returns the concrete RestartParametersT, whose data was first
                    /// loaded from the "0" value in the naming constructor.
                    /// </summary>
                    RestartParametersT IConfigurationT.RestartParameter
                    {
                        get { return this.restartParameter; }
                    }

                    /// <summary>
                    /// GetVar lets a holder of the interface get the concrete ConfigurationT
                    /// instance back.
                    /// </summary>
                    ConfigurationT IConfigurationT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// VersionT holds four integer parts as child variables. Each gets
                    /// DefaultSaveData only, and none is set to SaveModes.Never here.
                    /// </summary>
                    public class VersionT : GenBaseComplexVar, IVersionT
                    {
                        private IntVar major;
                        private IntVar minor;
                        private IntVar patch;
                        private IntVar build;

                        /// <summary>
                        /// varFactory is accepted but never used, because all four children are
                        /// plain IntVar values created directly.
                        /// </summary>
                        public VersionT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            this.DefaultSaveData = true;

                            this.major = new IntVar("Major"); 
                            this.Add(major);
                            this.minor = new IntVar("Minor"); 
                            this.Add(minor);
                            this.patch = new IntVar("Patch"); 
                            this.Add(patch);
                            this.build = new IntVar("Build"); 
                            this.Add(build);
                            this.build.DefaultSaveData = true;
                            this.patch.DefaultSaveData = true;
                            this.minor.DefaultSaveData = true;
                            this.major.DefaultSaveData = true;
                            // Fixed is set after the four Add calls and the save flags, the same
                            // order the other naming constructors follow.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// As in ConfigurationT, the copy relies on SetFields to re-bind the four
                        /// fields from Members by name.
                        /// </summary>
                        public VersionT(VersionT source) : base(source) 
                        {
							SetFields();
						}

                        /// <summary>
                        /// This variant forwards the init and expression flags to the base copy,
                        /// then re-binds the fields.
                        /// </summary>
                        protected VersionT(VersionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
                        {
							SetFields();
						}

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// The lookup names "Major", "Minor", "Patch" and "Build" must match the
                        /// names given in the naming constructor, and each cast expects an IntVar.
                        /// </summary>
                        private void SetFields()
						{
							major = (IntVar)Members["Major"];
							minor = (IntVar)Members["Minor"];
							patch = (IntVar)Members["Patch"];
							build = (IntVar)Members["Build"];
						}

                        IntVar IVersionT.Major
                        {
                            get { return this.major; }
                        }

                        IntVar IVersionT.Minor
                        {
                            get { return this.minor; }
                        }

                        IntVar IVersionT.Patch
                        {
                            get { return this.patch; }
                        }

                        IntVar IVersionT.Build
                        {
                            get { return this.build; }
                        }

                        /// <summary>
                        /// GetVar gives a holder of IVersionT the concrete VersionT.
                        /// </summary>
                        VersionT IVersionT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// This is the start data for restartParameter: a simple data object whose
                    /// Value is the string "0". The ConfigurationT naming constructor passes it to
                    /// LoadData just before setting Fixed.
                    /// </summary>
                    public class RestartParameterTMemberInitData : ctSimpleData
                    {
                        public RestartParameterTMemberInitData()
                        {
                            this.Value = @"0";
                        }
                    }

                    /// <summary>
                    /// IVersionT is nested under ConfigurationT and returned by
                    /// IConfigurationT.Version. Each property is a getter-only reference to one
                    /// child IntVar.
                    /// </summary>
                    public interface IVersionT
                    {
                        IntVar Major { get; }
                        IntVar Minor { get; }
                        IntVar Patch { get; }
                        IntVar Build { get; }
                        VersionT GetVar();
                    }


                }


                /// <summary>
                /// ManualMoveT groups four typed children, each built through varFactory and each
                /// reachable only through IManualMoveT.
                /// </summary>
                public class ManualMoveT : GenBaseComplexVar, IManualMoveT
                {
                    private TypePositionXManualMoveLimitedT deltaPosX;
                    private TypePositionYManualMoveLimitedT deltaPosY;
                    private TypeIncrementManualMoveLimitedT increment;
                    private TypeVelocityManualMoveLimitedT velocity;

                    public ManualMoveT(string name, VariantFactory varFactory) : base(name)
                    {
                        // SaveModes.Never is set on the ManualMoveT container itself, not on its
                        // children, which get no save mode of their own here.
                        this.DefaultSaveData = true; this.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Never;
                        // Each child is created and assigned inside the Add call, so the typed
                        // field and the member entry refer to the same object.
                        this.Add(deltaPosX = new TypePositionXManualMoveLimitedT("DeltaPosX", varFactory));
                        this.Add(deltaPosY = new TypePositionYManualMoveLimitedT("DeltaPosY", varFactory));
                        this.Add(increment = new TypeIncrementManualMoveLimitedT("Increment", varFactory));
                        this.Add(velocity = new TypeVelocityManualMoveLimitedT("Velocity", varFactory));
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// The copy leaves the members to the base copy and then re-binds the four
                    /// typed fields through SetFields.
                    /// </summary>
                    public ManualMoveT(ManualMoveT source) : base(source) 
                    {
						SetFields();
					}

                    /// <summary>
                    /// This variant forwards beginInit and excludeExpressions to the base copy
                    /// before re-binding.
                    /// </summary>
                    protected ManualMoveT(ManualMoveT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
                    {
						SetFields();
					}

                    /// <summary>
                    /// Each cast expects the exact child type and member name used in the naming
                    /// constructor; a mismatch fails when the copy is made.
                    /// </summary>
                    private void SetFields()
					{
						deltaPosX = (TypePositionXManualMoveLimitedT)Members["DeltaPosX"];
						deltaPosY = (TypePositionYManualMoveLimitedT)Members["DeltaPosY"];
						increment = (TypeIncrementManualMoveLimitedT)Members["Increment"];
						velocity = (TypeVelocityManualMoveLimitedT)Members["Velocity"];
					}

                    TypePositionXManualMoveLimitedT IManualMoveT.DeltaPosX
                    {
                        get { return this.deltaPosX; }
                    }

                    TypePositionYManualMoveLimitedT IManualMoveT.DeltaPosY
                    {
                        get { return this.deltaPosY; }
                    }

                    TypeIncrementManualMoveLimitedT IManualMoveT.Increment
                    {
                        get { return this.increment; }
                    }

                    TypeVelocityManualMoveLimitedT IManualMoveT.Velocity
                    {
                        get { return this.velocity; }
                    }

                    /// <summary>
                    /// GetVar returns the concrete ManualMoveT to a holder of the interface.
                    /// </summary>
                    ManualMoveT IManualMoveT.GetVar()
                    {
                        return this;
                    }


                }

                public partial class TerminalT : GenBaseComplexVar, ITerminalT
                {
                    /// <summary>
                    /// communicationObjects is an array variable of CommunicationObjectItemT
                    /// elements. index, subIndex and the two strings are scalar children.
                    /// </summary>
                    private CommunicationObjectsT communicationObjects;
                    private IntVar index;
                    private IntVar subIndex;
                    private StringVar valueWriteObject;
                    private StringVar valueAnswer;

                    /// <summary>
                    /// The constructor builds the array child first and then the four scalars. All
                    /// of them get DefaultSaveData but no SaveMode, so unlike ManualMoveT nothing
                    /// in this section is set to Never here.
                    /// </summary>
                    public TerminalT(string name, VariantFactory varFactory) : base(name)
                    {
                        this.DefaultSaveData = true;
                        this.Add(communicationObjects = new CommunicationObjectsT("CommunicationObjects", varFactory));
                        this.index = new IntVar("Index"); 
                        this.Add(index);
                        this.subIndex = new IntVar("SubIndex"); 
                        this.Add(subIndex);
                        this.valueWriteObject = new StringVar("ValueWriteObject"); 
                        this.Add(valueWriteObject);
                        this.valueAnswer = new StringVar("ValueAnswer"); 
                        this.Add(valueAnswer);
                        this.valueAnswer.DefaultSaveData = true;
                        this.valueWriteObject.DefaultSaveData = true;
                        this.subIndex.DefaultSaveData = true;
                        // index starts at 1, set as the string "1" after the save flags and before
                        // Fixed. subIndex, valueWriteObject and valueAnswer get no explicit start
                        // value.
                        this.index.DefaultSaveData = true;      index.SetValue("1");                        this.Fixed = true;
                    }

                    /// <summary>
                    /// The base copy builds the members, and SetFields re-binds the five typed
                    /// fields, including the array child.
                    /// </summary>
                    public TerminalT(TerminalT source) : base(source) 
                    {
						SetFields();
					}

                    /// <summary>
                    /// This variant passes the init and expression flags through to the base, then
                    /// re-binds the fields.
                    /// </summary>
                    protected TerminalT(TerminalT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
                    {
						SetFields();
					}

                    /// <summary>
                    /// This override only forwards to the base.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// The names and casts must match the naming constructor. CommunicationObjects
                    /// in particular must be the CommunicationObjectsT array type.
                    /// </summary>
                    private void SetFields()
					{
						communicationObjects = (CommunicationObjectsT)Members["CommunicationObjects"];
						index = (IntVar)Members["Index"];
						subIndex = (IntVar)Members["SubIndex"];
						valueWriteObject = (StringVar)Members["ValueWriteObject"];
						valueAnswer = (StringVar)Members["ValueAnswer"];
					}

                    /// <summary>
                    /// The array is exposed as ICommunicationObjectsT, so callers use its indexer
                    /// and GetCount.
                    /// </summary>
                    ICommunicationObjectsT ITerminalT.CommunicationObjects
                    {
                        get { return this.communicationObjects; }
                    }

                    IntVar ITerminalT.Index
                    {
                        get { return this.index; }
                    }

                    IntVar ITerminalT.SubIndex
                    {
                        get { return this.subIndex; }
                    }

                    /// <summary>
                    /// ValueWriteObject and ValueAnswer are plain string variables, and nothing in
                    /// this class links their values to index or subIndex.
                    /// </summary>
                    StringVar ITerminalT.ValueWriteObject
                    {
                        get { return this.valueWriteObject; }
                    }

                    StringVar ITerminalT.ValueAnswer
                    {
                        get { return this.valueAnswer; }
                    }

                    /// <summary>
                    /// GetVar returns the concrete TerminalT to a holder of ITerminalT.
                    /// </summary>
                    TerminalT ITerminalT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// CommunicationObjectsT is an array variable whose elements follow a
                    /// CommunicationObjectItemT template named "Item", which is handed to the base
                    /// constructor.
                    /// </summary>
                    public class CommunicationObjectsT : GenBaseArrayVar, ICommunicationObjectsT
                    {
                        public CommunicationObjectsT(string name, VariantFactory varFactory) 
                            : base(name, new CommunicationObjectItemT("Item", varFactory)) 
                        {
                            this.DefaultSaveData = true;
                            // BeginInit is called on the template member right after the base has
                            // received it, and before any element exists.
                            this.TemplateMember.BeginInit();
                        }

                        /// <summary>
                        /// No SetFields is needed here, because this class keeps no typed fields;
                        /// its indexer and GetCount read Members and Count at call time.
                        /// </summary>
                        public CommunicationObjectsT(CommunicationObjectsT source) : base(source) 
                        {
						}

                        protected CommunicationObjectsT(CommunicationObjectsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) 
                        {
						}

                        /// <summary>
                        /// The indexer casts the element at position i to
                        /// ICommunicationObjectItemT. i is not checked here against 0 to GetCount()
                        /// minus 1.
                        /// </summary>
                        ICommunicationObjectItemT ICommunicationObjectsT.this[int i] 
                        {
                            get { return (ICommunicationObjectItemT)this.Members[i]; }
                        }

                        /// <summary>
                        /// GetCount returns base.Count, the element count that the indexer's valid
                        /// range depends on.
                        /// </summary>
                        int ICommunicationObjectsT.GetCount()
                        {
                            return base.Count;
                        }

                        CommunicationObjectsT ICommunicationObjectsT.GetVar()
                        {
                            return this;
                        }

                    }
                }


            }
        }
    }

}
