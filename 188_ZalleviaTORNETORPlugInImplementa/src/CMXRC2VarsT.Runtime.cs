namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    #if (Recipe)
    #else
    using System.Windows.Forms;

	using Zallevia.Common;
	using Zallevia.Common.Log;

    using Zallevia.TORNETOR.Interfaces.PlugInInterface;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
	using Zallevia.EditorSDK.Data;

    public partial class CMXRC2VarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXRC2VarsT
    {
        public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
        {
            
            #region empty constructor
            #endregion
            
            #region private constructor
            private void SetFields()
            {
                this.avoidTripodTransformationWarning = (Zallevia.EditorSDK.Data.BoolVar)this.Members["AvoidTripodTransformationWarning"];
                this.communicationContent = (RuntimeT.CommunicationContentT)this.Members["CommunicationContent"];
                this.gui = (RuntimeT.GuiT)this.Members["Gui"];
                this.deviceData = (RuntimeT.DeviceDataT)this.Members["DeviceData"];
                this.uploadSyncRunning = (Zallevia.EditorSDK.Data.BoolVar)this.Members["UploadSyncRunning"];
                this.downloadSyncRunning = (Zallevia.EditorSDK.Data.BoolVar)this.Members["DownloadSyncRunning"];
                this.reInitializeEditorNecessary = (Zallevia.EditorSDK.Data.BoolVar)this.Members["ReInitializeEditorNecessary"];
                this.iPAddressChanged = (Zallevia.EditorSDK.Data.BoolVar)this.Members["IPAddressChanged"];
                this.writeAccess = (Zallevia.EditorSDK.Data.BoolVar)this.Members["WriteAccess"];
                this.firmwareVersionLocal = (TypeFirmwareVersionT)this.Members["FirmwareVersionLocal"];
                this.reservedIdentifiers = (RuntimeT.ReservedIdentifiersT)this.Members["ReservedIdentifiers"];
                this.programIndexDefault = (RuntimeT.ProgramIndexDefaultT)this.Members["ProgramIndexDefault"];
                this.programIndexProfibus = (RuntimeT.ProgramIndexProfibusT)this.Members["ProgramIndexProfibus"];
                this.programTableChanged = (Zallevia.EditorSDK.Data.BoolVar)this.Members["ProgramTableChanged"];
                this.programTableSelected = (Zallevia.EditorSDK.Data.BoolVar)this.Members["ProgramTableSelected"];
                this.programTableCount = (Zallevia.EditorSDK.Data.IntVar)this.Members["ProgramTableCount"];
                this.programActiveList = (RuntimeT.ProgramActiveListT)this.Members["ProgramActiveList"];
                this.numberOfOptionCards = (Zallevia.EditorSDK.Data.IntVar)this.Members["NumberOfOptionCards"];
                this.dummy = (Zallevia.EditorSDK.Data.StringVar)this.Members["Dummy"];
                this.ftlSystems = (RuntimeT.FtlSystemsT)this.Members["FtlSystems"];
                this.componentDataDirectory = (Zallevia.EditorSDK.Data.StringVar)this.Members["ComponentDataDirectory"];
            }
            #endregion
            
            #region internal constructor
            #endregion
            
            #region IRuntimeT implementation
            Zallevia.EditorSDK.Data.BoolVar IRuntimeT.AvoidTripodTransformationWarning
            {
                get
                {
                    return this.avoidTripodTransformationWarning;
                }
            }
            
            RuntimeT.ICommunicationContentT IRuntimeT.CommunicationContent
            {
                get
                {
                    return this.communicationContent;
                }
            }
            
            RuntimeT.IGuiT IRuntimeT.Gui
            {
                get
                {
                    return this.gui;
                }
            }
            
            RuntimeT.IDeviceDataT IRuntimeT.DeviceData
            {
                get
                {
                    return this.deviceData;
                }
            }
            
            Zallevia.EditorSDK.Data.BoolVar IRuntimeT.UploadSyncRunning
            {
                get
                {
                    return this.uploadSyncRunning;
                }
            }
            
            Zallevia.EditorSDK.Data.BoolVar IRuntimeT.DownloadSyncRunning
            {
                get
                {
                    return this.downloadSyncRunning;
                }
            }
            
            Zallevia.EditorSDK.Data.BoolVar IRuntimeT.ReInitializeEditorNecessary
            {
                get
                {
                    return this.reInitializeEditorNecessary;
                }
            }
            
            Zallevia.EditorSDK.Data.BoolVar IRuntimeT.IPAddressChanged
            {
                get
                {
                    return this.iPAddressChanged;
                }
            }
            
            Zallevia.EditorSDK.Data.BoolVar IRuntimeT.WriteAccess
            {
                get
                {
                    return this.writeAccess;
                }
            }
            
            CMXRC2VarsT.ITypeFirmwareVersionT IRuntimeT.FirmwareVersionLocal
            {
                get
                {
                    return this.firmwareVersionLocal;
                }
            }
            
            RuntimeT.IReservedIdentifiersT IRuntimeT.ReservedIdentifiers
            {
                get
                {
                    return this.reservedIdentifiers;
                }
            }
            
            RuntimeT.IProgramIndexDefaultT IRuntimeT.ProgramIndexDefault
            {
                get
                {
                    return this.programIndexDefault;
                }
            }
            
            RuntimeT.IProgramIndexProfibusT IRuntimeT.ProgramIndexProfibus
            {
                get
                {
                    return this.programIndexProfibus;
                }
            }
            
            Zallevia.EditorSDK.Data.BoolVar IRuntimeT.ProgramTableChanged
            {
                get
                {
                    return this.programTableChanged;
                }
            }
            
            Zallevia.EditorSDK.Data.BoolVar IRuntimeT.ProgramTableSelected
            {
                get
                {
                    return this.programTableSelected;
                }
            }
            
            Zallevia.EditorSDK.Data.IntVar IRuntimeT.ProgramTableCount
            {
                get
                {
                    return this.programTableCount;
                }
            }
            
            RuntimeT.IProgramActiveListT IRuntimeT.ProgramActiveList
            {
                get
                {
                    return this.programActiveList;
                }
            }
            
            Zallevia.EditorSDK.Data.IntVar IRuntimeT.NumberOfOptionCards
            {
                get
                {
                    return this.numberOfOptionCards;
                }
            }
            
            Zallevia.EditorSDK.Data.StringVar IRuntimeT.Dummy
            {
                get
                {
                    return this.dummy;
                }
            }
            
            RuntimeT.IFtlSystemsT IRuntimeT.FtlSystems
            {
                get
                {
                    return this.ftlSystems;
                }
            }
            
            Zallevia.EditorSDK.Data.StringVar IRuntimeT.ComponentDataDirectory
            {
                get
                {
                    return this.componentDataDirectory;
                }
            }

            RuntimeT IRuntimeT.GetVar()
            {
                return this;
            }
            #endregion
            
            #region DeviceDataT
            public class DeviceDataT : GenBaseComplexVar, IDeviceDataT
            {
                #region private variables
                private StringVar hardwareVersion;
                private TypeControllerVariantT controllerVariant;
                private TypeFirmwareVersionT firmwareVersion;
                private StringVar serialNumber;
                private StringVar minimumVersion;
                private StringVar recommendedVersion;
                #endregion
                
                #region empty constructor
                #endregion
                
                #region public constructor
                public DeviceDataT(string name, VariantFactory varFactory) : base(name)
                {
                    this.DefaultSaveData = true;
                    
                    StringVar newObj;
                    this.hardwareVersion = newObj = new StringVar("HardwareVersion");
                    base.Add(newObj);
                    this.controllerVariant = new TypeControllerVariantT("ControllerVariant", varFactory);
                    base.Add(this.controllerVariant);
                    this.firmwareVersion = new TypeFirmwareVersionT("FirmwareVersion", varFactory);
                    base.Add(this.firmwareVersion);
                    this.serialNumber = newObj = new StringVar("SerialNumber");
                    base.Add(newObj);
                    this.minimumVersion = newObj = new StringVar("MinimumVersion");
                    base.Add(newObj);
                    this.recommendedVersion = newObj = new StringVar("RecommendedVersion");
                    base.Add(newObj);
                    this.recommendedVersion.DefaultSaveData = true;
                    this.minimumVersion.DefaultSaveData = true;
                    this.serialNumber.DefaultSaveData = true;
                    this.hardwareVersion.DefaultSaveData = true;
                    this.Fixed = true;
                }
                #endregion
                
                #region private constructor
                private void SetFields()
                {
                    this.hardwareVersion = (Zallevia.EditorSDK.Data.StringVar)this.Members["HardwareVersion"];
                    this.controllerVariant = (TypeControllerVariantT)this.Members["ControllerVariant"];
                    this.firmwareVersion = (TypeFirmwareVersionT)this.Members["FirmwareVersion"];
                    this.serialNumber = (Zallevia.EditorSDK.Data.StringVar)this.Members["SerialNumber"];
                    this.minimumVersion = (Zallevia.EditorSDK.Data.StringVar)this.Members["MinimumVersion"];
                    this.recommendedVersion = (Zallevia.EditorSDK.Data.StringVar)this.Members["RecommendedVersion"];
                }
                #endregion
                
                #region internal constructor
                public DeviceDataT(DeviceDataT source) : base(source)
                {
                    SetFields();
                }
                
                protected DeviceDataT(DeviceDataT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion
                
                #region IDeviceDataT implementation
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit (calcFactory);
                    
                }
                Zallevia.EditorSDK.Data.StringVar IDeviceDataT.HardwareVersion
                {
                    get
                    {
                        return this.hardwareVersion;
                    }
                }
                
                CMXRC2VarsT.TypeControllerVariantT IDeviceDataT.ControllerVariant
                {
                    get
                    {
                        return this.controllerVariant;
                    }
                }
                
                CMXRC2VarsT.ITypeFirmwareVersionT IDeviceDataT.FirmwareVersion
                {
                    get
                    {
                        return this.firmwareVersion;
                    }
                }
                
                Zallevia.EditorSDK.Data.StringVar IDeviceDataT.SerialNumber
                {
                    get
                    {
                        return this.serialNumber;
                    }
                }
                
                Zallevia.EditorSDK.Data.StringVar IDeviceDataT.MinimumVersion
                {
                    get
                    {
                        return this.minimumVersion;
                    }
                }
                
                Zallevia.EditorSDK.Data.StringVar IDeviceDataT.RecommendedVersion
                {
                    get
                    {
                        return this.recommendedVersion;
                    }
                }

                DeviceDataT IDeviceDataT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
            
            #region FtlSystemsT
            public class FtlSystemsT : GenBaseComplexVar, IFtlSystemsT
            {
                #region private variables
                private ReferenceSystemsSelectableT referenceSystemsSelectable;
                private ToolSystemsSelectableT toolSystemsSelectable;
                #endregion
                
                #region empty constructor
                #endregion
                
                #region public constructor
                public FtlSystemsT(string name, VariantFactory varFactory) : base(name)
                {
                    this.DefaultSaveData = true;
                    
                    this.referenceSystemsSelectable = new ReferenceSystemsSelectableT("ReferenceSystemsSelectable", varFactory);
                    base.Add(this.referenceSystemsSelectable);
                    this.toolSystemsSelectable = new ToolSystemsSelectableT("ToolSystemsSelectable", varFactory);
                    base.Add(this.toolSystemsSelectable);
                    
                    this.Fixed = true;
                }
                #endregion
                
                #region private constructor
                private void SetFields()
                {
                    this.referenceSystemsSelectable = (ReferenceSystemsSelectableT)this.Members["ReferenceSystemsSelectable"];
                    this.toolSystemsSelectable = (ToolSystemsSelectableT)this.Members["ToolSystemsSelectable"];
                }
                #endregion
                
                #region internal constructor
                public FtlSystemsT(FtlSystemsT source) : base(source)
                {
                    SetFields();
                }
                
                protected FtlSystemsT(FtlSystemsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion
                
                #region IFtlSystemsT implementation
                ReferenceSystemsSelectableT IFtlSystemsT.ReferenceSystemsSelectable
                {
                    get
                    {
                        return this.referenceSystemsSelectable;
                    }
                }
                
                ToolSystemsSelectableT IFtlSystemsT.ToolSystemsSelectable
                {
                    get
                    {
                        return this.toolSystemsSelectable;
                    }
                }

                FtlSystemsT IFtlSystemsT.GetVar()
                {
                    return this;
                }
                #endregion
                
                #region enum ToolSystemsSelectableT
                public enum ToolSystemsSelectableEnum
                {
                    InvalidEnumEntry = 0,
                    Invalid = -1,
                }
                #endregion
                
                #region ToolSystemsSelectableT
                public class ToolSystemsSelectableT : IntVar
                {
                    #region empty constructor
                    #endregion
                    
                    #region public constructor
                    public ToolSystemsSelectableT(string name, VariantFactory varFactory) : base(name)
                    {
                        this.DefaultSaveData = true;
                        
                        Zallevia.Common.Parameter.ParaEnum newObj;
                        this.EnumEntries = newObj = new Zallevia.Common.Parameter.ParaEnum(false);
                        newObj.Add("Invalid", -1);
                    }
                    #endregion
                    
                    #region private constructor
                    #endregion
                    
                    #region internal constructor
                    public ToolSystemsSelectableT(ToolSystemsSelectableT source) : base(source)
                    {
                    }
                    
                    protected ToolSystemsSelectableT(ToolSystemsSelectableT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                    }
                    #endregion
                    
                    #region access methods
                    public new ToolSystemsSelectableEnum Value
                    {
                        get
                        {
                            return (ToolSystemsSelectableEnum)base.Value;
                        }
                        set
                        {
                            base.Value = (int)value;
                        }
                    }
                    
                    public int IntValue
                    {
                        get
                        {
                            return base.Value;
                        }
                        set
                        {
                            base.Value = value;
                        }
                    }
                    #endregion
                }
                #endregion
                
                #region enum ReferenceSystemsSelectableT
                public enum ReferenceSystemsSelectableEnum
                {
                    InvalidEnumEntry = 0,
                    Invalid = -1,
                }
                #endregion
                
                #region ReferenceSystemsSelectableT
                public class ReferenceSystemsSelectableT : IntVar
                {
                    #region empty constructor
                    #endregion
                    
                    #region public constructor
                    public ReferenceSystemsSelectableT(string name, VariantFactory varFactory) : base(name)
                    {
                        this.DefaultSaveData = true;
                        
                        Zallevia.Common.Parameter.ParaEnum newObj;
                        this.EnumEntries = newObj = new Zallevia.Common.Parameter.ParaEnum(false);
                        newObj.Add("Invalid", -1);
                    }
                    #endregion
                    
                    #region private constructor
                    #endregion
                    
                    #region internal constructor
                    public ReferenceSystemsSelectableT(ReferenceSystemsSelectableT source) : base(source)
                    {
                    }
                    
                    protected ReferenceSystemsSelectableT(ReferenceSystemsSelectableT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                    }
                    #endregion
                    
                    #region access methods
                    public new ReferenceSystemsSelectableEnum Value
                    {
                        get
                        {
                            return (ReferenceSystemsSelectableEnum)base.Value;
                        }
                        set
                        {
                            base.Value = (int)value;
                        }
                    }
                    
                    public int IntValue
                    {
                        get
                        {
                            return base.Value;
                        }
                        set
                        {
                            base.Value = value;
                        }
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
            
            #region CommunicationContentT
            public class CommunicationContentT : GenBaseComplexVar, ICommunicationContentT
            {
                #region private variables
                
                private BoolVar configuration;
                private BoolVar projects;
                private BoolVar keepProjects;
                private BoolVar codesys;
                #endregion
                
                #region empty constructor
                #endregion
                
                #region public constructor
                public CommunicationContentT(string name, VariantFactory varFactory) : base(name)
                {
                    this.DefaultSaveData = true;

                    BoolVar newObj;
                    this.configuration = newObj = new BoolVar("Configuration");
                    base.Add(newObj);
                    this.projects = newObj = new BoolVar("Projects");
                    base.Add(newObj);
                    this.keepProjects = newObj = new BoolVar("KeepProjects");
                    base.Add(newObj);
                    this.codesys = newObj = new BoolVar("Codesys");
                    base.Add(newObj);
                    this.codesys.DefaultSaveData = true;
                    this.keepProjects.DefaultSaveData = true;
                    this.projects.DefaultSaveData = true;
                    this.configuration.DefaultSaveData = true;
                    this.Fixed = true;
                }
                #endregion
                
                #region private constructor
                private void SetFields()
                {
                    this.configuration = (Zallevia.EditorSDK.Data.BoolVar)this.Members["Configuration"];
                    this.projects = (Zallevia.EditorSDK.Data.BoolVar)this.Members["Projects"];
                    this.keepProjects = (Zallevia.EditorSDK.Data.BoolVar)this.Members["KeepProjects"];
                    this.codesys = (Zallevia.EditorSDK.Data.BoolVar)this.Members["Codesys"];
                }
                #endregion
                
                #region internal constructor
                public CommunicationContentT(CommunicationContentT source) : base(source)
                {
                    SetFields();
                }
                
                protected CommunicationContentT(CommunicationContentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion
                
                #region ICommunicationContentT implementation
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }
                
                Zallevia.EditorSDK.Data.BoolVar ICommunicationContentT.Configuration
                {
                    get
                    {
                        return this.configuration;
                    }
                }
                
                Zallevia.EditorSDK.Data.BoolVar ICommunicationContentT.Projects
                {
                    get
                    {
                        return this.projects;
                    }
                }

                Zallevia.EditorSDK.Data.BoolVar ICommunicationContentT.KeepProjects
                {
                    get
                    {
                        return this.keepProjects;
                    }
                }
                
                Zallevia.EditorSDK.Data.BoolVar ICommunicationContentT.Codesys
                {
                    get
                    {
                        return this.codesys;
                    }
                }

                CommunicationContentT ICommunicationContentT.GetVar()
                {
                    return this;
                }
                #endregion
            }
            #endregion
            
            #region GuiT
            public partial class GuiT : GenBaseComplexVar, IGuiT
            {
                #region private variables
                private BoolVar enableCompileButton;
                private TypeOptionCardTypeT optionCardSelection;
                private BoolVar askUser;
                private BoolVar userAsksForReset;
                private InterfaceSettingsT interfaceSettings;
                private IntVar wristAxisOffset;
                private IntVar auxiliaryAxisOffset;
                private CodesysT codesys;
                #endregion
                
                #region empty constructor
                #endregion
                
                #region public constructor
                public GuiT(string name, VariantFactory varFactory) : base(name)
                {
                    this.DefaultSaveData = true;
                    
                    BoolVar newBoolean;
                    this.enableCompileButton = newBoolean = new BoolVar("EnableCompileButton");
                    base.Add(newBoolean);
                    this.optionCardSelection = new TypeOptionCardTypeT("OptionCardSelection", varFactory);
                    base.Add(this.optionCardSelection);
                    this.askUser = newBoolean = new BoolVar("AskUser");
                    base.Add(newBoolean);
                    this.userAsksForReset = newBoolean = new BoolVar("UserAsksForReset");
                    base.Add(newBoolean);
                    this.interfaceSettings = new InterfaceSettingsT("InterfaceSettings", varFactory);
                    base.Add(this.interfaceSettings);
                    IntVar newObj;
                    this.wristAxisOffset = newObj = new IntVar("WristAxisOffset");
                    base.Add(newObj);
                    this.auxiliaryAxisOffset = newObj = new IntVar("AuxiliaryAxisOffset");
                    base.Add(newObj);
                    this.codesys = new CodesysT("Codesys", varFactory);
                    base.Add(this.codesys);
                    this.optionCardSelection.SetValue("1");
                    this.enableCompileButton.DefaultSaveData = true;
                    this.enableCompileButton.SetValue("true");
                    this.auxiliaryAxisOffset.DefaultSaveData = true;
                    this.wristAxisOffset.DefaultSaveData = true;
                    this.userAsksForReset.DefaultSaveData = true;
                    this.askUser.DefaultSaveData = true;
                    this.Fixed = true;
                }
                #endregion
                
                #region private constructor
                private void SetFields()
                {
                    this.enableCompileButton = (Zallevia.EditorSDK.Data.BoolVar)this.Members["EnableCompileButton"];
                    this.optionCardSelection = (TypeOptionCardTypeT)this.Members["OptionCardSelection"];
                    this.askUser = (Zallevia.EditorSDK.Data.BoolVar)this.Members["AskUser"];
                    this.userAsksForReset = (Zallevia.EditorSDK.Data.BoolVar)this.Members["UserAsksForReset"];
                    this.interfaceSettings = (InterfaceSettingsT)this.Members["InterfaceSettings"];
                    this.wristAxisOffset = (Zallevia.EditorSDK.Data.IntVar)this.Members["WristAxisOffset"];
                    this.auxiliaryAxisOffset = (Zallevia.EditorSDK.Data.IntVar)this.Members["AuxiliaryAxisOffset"];
                    this.codesys = (CodesysT)this.Members["Codesys"];
                }
                #endregion
                
                #region internal constructor
                public GuiT(GuiT source) : base(source)
                {
                    SetFields();
                }
                
                protected GuiT(GuiT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                #endregion
                
                #region IGuiT implementation
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    this.wristAxisOffset.AddExpression("{Cmxr.Handling.KinematicAxesCount}", calcFactory);
                    
                }
                
                Zallevia.EditorSDK.Data.BoolVar IGuiT.EnableCompileButton
                {
                    get
                    {
                        return this.enableCompileButton;
                    }
                }
                
                CMXRC2VarsT.TypeOptionCardTypeT IGuiT.OptionCardSelection
                {
                    get
                    {
                        return this.optionCardSelection;
                    }
                }
                
                Zallevia.EditorSDK.Data.BoolVar IGuiT.AskUser
                {
                    get
                    {
                        return this.askUser;
                    }
                }
                
                Zallevia.EditorSDK.Data.BoolVar IGuiT.UserAsksForReset
                {
                    get
                    {
                        return this.userAsksForReset;
                    }
                }
                
                GuiT.IInterfaceSettingsT IGuiT.InterfaceSettings
                {
                    get
                    {
                        return this.interfaceSettings;
                    }
                }
                
                Zallevia.EditorSDK.Data.IntVar IGuiT.WristAxisOffset
                {
                    get
                    {
                        return this.wristAxisOffset;
                    }
                }
                
                Zallevia.EditorSDK.Data.IntVar IGuiT.AuxiliaryAxisOffset
                {
                    get
                    {
                        return this.auxiliaryAxisOffset;
                    }
                }
                
                GuiT.ICodesysT IGuiT.Codesys
                {
                    get
                    {
                        return this.codesys;
                    }
                }

                GuiT IGuiT.GetVar()
                {
                    return this;
                }
                #endregion
                
                #region CodesysT
                public partial class CodesysT : GenBaseComplexVar, ICodesysT
                {
                    #region private variables
                    private StringVar projectModifyTimeLocal;
                    private StringVar compilerVersion;
                    private BoolVar projectWritable;
                    private IntVar targetVersion;
                    private StringVar projectModifyTimeUtc;
                    private BoolVar processRunning;
                    private BoolVar processStopped;
                    private StringVar lastWriteTimeLocal;
                    #endregion
                    
                    #region empty constructor
                    #endregion
                    
                    #region public constructor
                    public CodesysT(string name, VariantFactory varFactory) : base(name)
                    {
                        this.DefaultSaveData = true;
                        
                        StringVar newString;
                        this.lastWriteTimeLocal = newString = new StringVar("LastWriteTimeLocal");
                        base.Add(newString);
                        this.projectModifyTimeUtc = newString = new StringVar("ProjectModifyTimeUtc");
                        base.Add(newString);
                        this.projectModifyTimeLocal = newString = new StringVar("ProjectModifyTimeLocal");
                        base.Add(newString);
                        this.compilerVersion = newString = new StringVar("CompilerVersion");
                        base.Add(newString);
                        this.targetVersion = new IntVar("TargetVersion");
                        base.Add(this.targetVersion);
                        BoolVar newObj;
                        this.processRunning = newObj = new BoolVar("ProcessRunning");
                        base.Add(newObj);
                        this.processStopped = newObj = new BoolVar("ProcessStopped");
                        base.Add(newObj);
                        this.projectWritable = newObj = new BoolVar("ProjectWritable");
                        base.Add(newObj);
                        this.projectWritable.DefaultSaveData = true;
                        this.processStopped.DefaultSaveData = true;
                        this.processRunning.DefaultSaveData = true;
                        this.targetVersion.DefaultSaveData = true;
                        this.compilerVersion.DefaultSaveData = true;
                        this.projectModifyTimeLocal.DefaultSaveData = true;
                        this.projectModifyTimeUtc.DefaultSaveData = true;
                        this.lastWriteTimeLocal.DefaultSaveData = true;
                        this.Fixed = true;
                    }
                    #endregion
                    
                    #region internal constructor
                    public CodesysT(CodesysT source) : base(source)
                    {
                        SetFields();
                    }
                    
                    protected CodesysT(CodesysT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
    }
    #endif
}
