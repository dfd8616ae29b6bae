/*
 * Builds a nested tree of typed plug-in variables. A CMAXT root holds a developer-mode flag and a
 * project identifier, plus Configuration, Info, Axis, Diagnosis and VariableTable groups; Info in
 * turn holds device identity and version values and a CPXNode sub-group. Each group type here
 * follows the same pattern: the name-and-factory constructor creates its members, registers each
 * with Add under a fixed name, marks chosen members with DefaultSaveData and finally sets Fixed.
 * The copy constructors let the base copy the source and then call SetFields, which re-points the
 * private fields at the copied members by those same names. ConfigurationT.DoInit also attaches
 * validators that keep its module position between 0 and 47.
 */
using System;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.DEED;
using Zallevia.EditorSDK.Docu;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.DEED;
using Zallevia.EditorSDK.Services;
using Zallevia.EditorSDK.Services.RTS;
using Zallevia.Common;
using Zallevia.Common.RTS;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// Typisierte Datenzugriffsklasse für Plug-In-Daten.
    /// </summary>
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT, IDrivesVarsT, IPlugInVars
    {
        public partial class CMAXT : GenBaseComplexVar, ICMAXT
        {
            /// <summary>
            /// Builds a fresh root. Members are created and added under the names that SetFields
            /// later looks up, so renaming a string here means renaming it there too, or copies
            /// will cast the wrong entry. Among the groups built here, only the root sets SaveMode.
            /// The nested groups receive the same varFactory so they can build their own complex
            /// children.
            /// </summary>
            public CMAXT(String name, VariantFactory varFactory) :
                base(name)
            {
                // DefaultSaveData is set on the container itself here. The flags on individual
                // members are set separately further down.
                DefaultSaveData = true;
                SaveMode = SaveModes.ValueAndConfiguration;
                // Member anlegen

                developerMode = new BoolVar("DeveloperMode");
                Add(developerMode);

                projectIdentifier = new StringVar("ProjectIdentifier");
                Add(projectIdentifier);

                configuration = new ConfigurationT("Configuration", varFactory);
                Add(configuration);

                info = new InfoT("Info", varFactory);
                Add(info);

                axis = new AxisArrayTypeT("Axis", varFactory);
                Add(axis);

                diagnosis = new DiagnosisT("Diagnosis", varFactory);
                Add(diagnosis);

                variableTable = new TypeVariableTableT("VariableTable", varFactory);
                Add(variableTable);

                // Of the root's direct members, only the two scalar ones are flagged here.
                // ConfigurationT, InfoT and DiagnosisT set DefaultSaveData on themselves in their
                // own constructors.
                projectIdentifier.DefaultSaveData = true;
                developerMode.DefaultSaveData = true;

                // Fixed is set as the last step, after every Add call. The copy constructors below
                // do not set it themselves.
                Fixed = true;
            }

            /// <summary>
            /// Copy constructor. The base constructor receives source but cannot assign this
            /// class's private fields. SetFields must therefore run afterwards, or every explicit
            /// interface property would return null.
            /// </summary>
            public CMAXT(CMAXT source) :
                base(source)
            {
                SetFields();
            }

            /// <summary>
            /// Works like the public copy, with beginInit and excludeExpressions forwarded
            /// unchanged to the base. Being protected, it is reachable only from this class and
            /// derived types.
            /// </summary>
            protected CMAXT(CMAXT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Adds nothing beyond the base initialisation, unlike ConfigurationT.DoInit, which
            /// attaches range validators after its base call.
            /// </summary>
            protected override void
            DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// Rebinds each field by looking up the member name used in the name-and-factory
            /// constructor and casting to the field's type. If an entry has a different runtime
            /// type, the cast throws InvalidCastException; a null entry leaves the field null.
            /// </summary>
            private void SetFields()
            {
                developerMode = (BoolVar)Members["DeveloperMode"];
                projectIdentifier = (StringVar)Members["ProjectIdentifier"];
                configuration = (ConfigurationT)Members["Configuration"];
                info = (InfoT)Members["Info"];
                axis = (AxisArrayTypeT)Members["Axis"];
                diagnosis = (DiagnosisT)Members["Diagnosis"];
                variableTable = (TypeVariableTableT)Members["VariableTable"];
            }

            #region ICMAXT Members

            /// <summary>
            /// Explicit interface implementations make these members visible only through an ICMAXT
            /// reference. Each one returns the field bound by the constructor or by SetFields, with
            /// no copying or lazy creation.
            /// </summary>
            BoolVar ICMAXT.DeveloperMode
            {
                get { return developerMode; }
            }

            StringVar ICMAXT.ProjectIdentifier
            {
                get { return projectIdentifier; }
            }

            /// <summary>
            /// The groups are returned through their interfaces rather than their concrete types. A
            /// caller needing the concrete object calls GetVar on the returned interface.
            /// </summary>
            IConfigurationT ICMAXT.Configuration
            {
                get { return configuration; }
            }
            IInfoT ICMAXT.Info
            {
                get { return info; }
            }
            IAxisArrayTypeT ICMAXT.Axis
            {
                get { return axis; }
            }
            IDiagnosisT ICMAXT.Diagnosis
            {
                get { return diagnosis; }
            }
            ITypeVariableTableT ICMAXT.VariableTable
            {
                get { return variableTable; }
            }
            /// <summary>
            /// Returns this object typed as the concrete CMAXT, so code holding only the interface
            /// can get back to the class.
            /// </summary>
            CMAXT ICMAXT.GetVar()
            {
                return this;
            }

            #endregion

            #region InfoT Class

            /// <summary>
            /// Group of device identity values. Most come as a pair: a StringVar text form and a
            /// raw numeric form, which is an IntVar, or a UIntVar for SerialNumberRaw. It also
            /// contains a nested CPXNode group.
            /// </summary>
            public class InfoT : GenBaseComplexVar, CMAXT.IInfoT
            {
                /// <summary>
                /// These private fields are set either by the name-and-factory constructor or by
                /// SetFields, and are read only through the IInfoT properties below.
                /// </summary>
                private IntVar revisionRaw;
                private StringVar revision;
                private StringVar manufacturerDeviceName;
                private StringVar manufacturer;
                private StringVar hardwareVersion;
                private IntVar hardwareVersionRaw;
                private StringVar pluginVersion;
                private StringVar firmwareVersion;
                private IntVar firmwareVersionRaw;
                private StringVar fHPPVersion;
                private IntVar fHPPVersionRaw;
                private StringVar minimumRequiredSoftwareVersion;
                private IntVar minimumRequiredSoftwareVersionRaw;
                private StringVar recommendedRequiredSoftwareVersion;
                private IntVar recommendedRequiredSoftwareVersionRaw;
                private StringVar bootloaderVersion;
                private IntVar bootloaderVersionRaw;
                private StringVar buildDate;
                private IntVar variantCode;
                private StringVar variantName;
                private StringVar serialNumber;
                private UIntVar serialNumberRaw;
                private StringVar orderNumber;
                private CPXNodeT cPXNode;

                /// <summary>
                /// Adds 23 scalar members and then the CPXNode group, in this order. Every scalar
                /// member is then flagged with DefaultSaveData. CPXNode is not flagged here, but it
                /// flags itself as a container in its own constructor.
                /// </summary>
                public InfoT(String name, VariantFactory varFactory) :
                    base(name)
                {
                    DefaultSaveData = true;
                    // Member anlegen

                    revisionRaw = new IntVar("RevisionRaw");
                    Add(revisionRaw);

                    revision = new StringVar("Revision");
                    Add(revision);

                    manufacturerDeviceName = new StringVar("ManufacturerDeviceName");
                    Add(manufacturerDeviceName);

                    manufacturer = new StringVar("Manufacturer");
                    Add(manufacturer);

                    hardwareVersion = new StringVar("HardwareVersion");
                    Add(hardwareVersion);

                    hardwareVersionRaw = new IntVar("HardwareVersionRaw");
                    Add(hardwareVersionRaw);

                    pluginVersion = new StringVar("PluginVersion");
                    Add(pluginVersion);

                    firmwareVersion = new StringVar("FirmwareVersion");
                    Add(firmwareVersion);

                    firmwareVersionRaw = new IntVar("FirmwareVersionRaw");
                    Add(firmwareVersionRaw);

                    fHPPVersion = new StringVar("FHPPVersion");
                    Add(fHPPVersion);

                    fHPPVersionRaw = new IntVar("FHPPVersionRaw");
                    Add(fHPPVersionRaw);

                    minimumRequiredSoftwareVersion = new StringVar("MinimumRequiredSoftwareVersion");
                    Add(minimumRequiredSoftwareVersion);

                    minimumRequiredSoftwareVersionRaw = new IntVar("MinimumRequiredSoftwareVersionRaw");
                    Add(minimumRequiredSoftwareVersionRaw);

                    recommendedRequiredSoftwareVersion = new StringVar("RecommendedRequiredSoftwareVersion");
                    Add(recommendedRequiredSoftwareVersion);

                    recommendedRequiredSoftwareVersionRaw = new IntVar("RecommendedRequiredSoftwareVersionRaw");
                    Add(recommendedRequiredSoftwareVersionRaw);

                    bootloaderVersion = new StringVar("BootloaderVersion");
                    Add(bootloaderVersion);

                    bootloaderVersionRaw = new IntVar("BootloaderVersionRaw");
                    Add(bootloaderVersionRaw);

                    buildDate = new StringVar("BuildDate");
                    Add(buildDate);

                    variantCode = new IntVar("VariantCode");
                    Add(variantCode);

                    variantName = new StringVar("VariantName");
                    Add(variantName);

                    serialNumber = new StringVar("SerialNumber");
                    Add(serialNumber);

                    serialNumberRaw = new UIntVar("SerialNumberRaw");
                    Add(serialNumberRaw);

                    orderNumber = new StringVar("OrderNumber");
                    Add(orderNumber);

                    cPXNode = new CPXNodeT("CPXNode", varFactory);
                    Add(cPXNode);
                    // The flag order differs from the Add order above, yet each of the 23 scalar
                    // members appears exactly once. A newly added scalar member needs its own line
                    // here to get the flag.
                    variantCode.DefaultSaveData = true;
                    variantName.DefaultSaveData = true;
                    hardwareVersionRaw.DefaultSaveData = true;
                    hardwareVersion.DefaultSaveData = true;
                    fHPPVersionRaw.DefaultSaveData = true;
                    minimumRequiredSoftwareVersion.DefaultSaveData = true;
                    firmwareVersion.DefaultSaveData = true;
                    bootloaderVersion.DefaultSaveData = true;
                    revision.DefaultSaveData = true;
                    minimumRequiredSoftwareVersionRaw.DefaultSaveData = true;
                    recommendedRequiredSoftwareVersion.DefaultSaveData = true;
                    serialNumberRaw.DefaultSaveData = true;
                    manufacturerDeviceName.DefaultSaveData = true;
                    manufacturer.DefaultSaveData = true;
                    orderNumber.DefaultSaveData = true;
                    recommendedRequiredSoftwareVersionRaw.DefaultSaveData = true;
                    revisionRaw.DefaultSaveData = true;
                    firmwareVersionRaw.DefaultSaveData = true;
                    pluginVersion.DefaultSaveData = true;
                    buildDate.DefaultSaveData = true;
                    bootloaderVersionRaw.DefaultSaveData = true;
                    serialNumber.DefaultSaveData = true;
                    fHPPVersion.DefaultSaveData = true;

                    // Fixed is set only after all 24 members exist and every flag is set.
                    Fixed = true;
                }

                /// <summary>
                /// As in CMAXT, the base copies the source and SetFields restores the field
                /// references that the interface properties return.
                /// </summary>
                public InfoT(InfoT source) :
                    base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Forwards both flags untouched to the base copy, then rebinds the fields.
                /// </summary>
                protected InfoT(InfoT source, bool beginInit, bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Only forwards to the base initialisation; no validators are attached to the Info
                /// values here.
                /// </summary>
                protected override void
                DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Must list the same 24 names, with the same types, as the constructor. Revision
                /// here and Revision in CPXNodeT are distinct members of different groups, so the
                /// repeated name does not clash.
                /// </summary>
                private void SetFields()
                {
                    revisionRaw = (IntVar)Members["RevisionRaw"];
                    revision = (StringVar)Members["Revision"];
                    manufacturerDeviceName = (StringVar)Members["ManufacturerDeviceName"];
                    manufacturer = (StringVar)Members["Manufacturer"];
                    hardwareVersion = (StringVar)Members["HardwareVersion"];
                    hardwareVersionRaw = (IntVar)Members["HardwareVersionRaw"];
                    pluginVersion = (StringVar)Members["PluginVersion"];
                    firmwareVersion = (StringVar)Members["FirmwareVersion"];
                    firmwareVersionRaw = (IntVar)Members["FirmwareVersionRaw"];
                    fHPPVersion = (StringVar)Members["FHPPVersion"];
                    fHPPVersionRaw = (IntVar)Members["FHPPVersionRaw"];
                    minimumRequiredSoftwareVersion = (StringVar)Members["MinimumRequiredSoftwareVersion"];
                    minimumRequiredSoftwareVersionRaw = (IntVar)Members["MinimumRequiredSoftwareVersionRaw"];
                    recommendedRequiredSoftwareVersion = (StringVar)Members["RecommendedRequiredSoftwareVersion"];
                    recommendedRequiredSoftwareVersionRaw = (IntVar)Members["RecommendedRequiredSoftwareVersionRaw"];
                    bootloaderVersion = (StringVar)Members["BootloaderVersion"];
                    bootloaderVersionRaw = (IntVar)Members["BootloaderVersionRaw"];
                    buildDate = (StringVar)Members["BuildDate"];
                    variantCode = (IntVar)Members["VariantCode"];
                    variantName = (StringVar)Members["VariantName"];
                    serialNumber = (StringVar)Members["SerialNumber"];
                    serialNumberRaw = (UIntVar)Members["SerialNumberRaw"];
                    orderNumber = (StringVar)Members["OrderNumber"];
                    cPXNode = (CPXNodeT)Members["CPXNode"];
                }

                #region IInfoT-direkt

                /// <summary>
                /// Each property hands out the bound member itself, so callers read and write
                /// values through the returned variable object.
                /// </summary>
                IntVar CMAXT.IInfoT.RevisionRaw
                {
                    get { return revisionRaw; }
                }
                StringVar CMAXT.IInfoT.Revision
                {
                    get { return revision; }
                }
                StringVar CMAXT.IInfoT.ManufacturerDeviceName
                {
                    get { return manufacturerDeviceName; }
                }
                StringVar CMAXT.IInfoT.Manufacturer
                {
                    get { return manufacturer; }
                }
                StringVar CMAXT.IInfoT.HardwareVersion
                {
                    get { return hardwareVersion; }
                }
                IntVar CMAXT.IInfoT.HardwareVersionRaw
                {
                    get { return hardwareVersionRaw; }
                }
                StringVar CMAXT.IInfoT.PluginVersion
                {
                    get { return pluginVersion; }
                }
                StringVar CMAXT.IInfoT.FirmwareVersion
                {
                    get { return firmwareVersion; }
                }
                IntVar CMAXT.IInfoT.FirmwareVersionRaw
                {
                    get { return firmwareVersionRaw; }
                }
                StringVar CMAXT.IInfoT.FHPPVersion
                {
                    get { return fHPPVersion; }
                }
                IntVar CMAXT.IInfoT.FHPPVersionRaw
                {
                    get { return fHPPVersionRaw; }
                }
                StringVar CMAXT.IInfoT.MinimumRequiredSoftwareVersion
                {
                    get { return minimumRequiredSoftwareVersion; }
                }
                IntVar CMAXT.IInfoT.MinimumRequiredSoftwareVersionRaw
                {
                    get { return minimumRequiredSoftwareVersionRaw; }
                }
                StringVar CMAXT.IInfoT.RecommendedRequiredSoftwareVersion
                {
                    get { return recommendedRequiredSoftwareVersion; }
                }
                IntVar CMAXT.IInfoT.RecommendedRequiredSoftwareVersionRaw
                {
                    get { return recommendedRequiredSoftwareVersionRaw; }
                }
                StringVar CMAXT.IInfoT.BootloaderVersion
                {
                    get { return bootloaderVersion; }
                }
                IntVar CMAXT.IInfoT.BootloaderVersionRaw
                {
                    get { return bootloaderVersionRaw; }
                }
                StringVar CMAXT.IInfoT.BuildDate
                {
                    get { return buildDate; }
                }
                IntVar CMAXT.IInfoT.VariantCode
                {
                    get { return variantCode; }
                }
                StringVar CMAXT.IInfoT.VariantName
                {
                    get { return variantName; }
                }
                StringVar CMAXT.IInfoT.SerialNumber
                {
                    get { return serialNumber; }
                }
                /// <summary>
                /// This is the only unsigned raw value in the group; the other raw values use
                /// IntVar.
                /// </summary>
                UIntVar CMAXT.IInfoT.SerialNumberRaw
                {
                    get { return serialNumberRaw; }
                }
                StringVar CMAXT.IInfoT.OrderNumber
                {
                    get { return orderNumber; }
                }
                /// <summary>
                /// Exposes the nested group through ICPXNodeT. Calling GetVar on it yields the
                /// concrete CPXNodeT.
                /// </summary>
                ICPXNodeT CMAXT.IInfoT.CPXNode
                {
                    get { return cPXNode; }
                }
                /// <summary>
                /// Returns this object as the concrete InfoT for callers holding only IInfoT.
                /// </summary>
                InfoT CMAXT.IInfoT.GetVar()
                {
                    return this;
                }

                #endregion

                #region InfoT.CPXNode Class

                /// <summary>
                /// A three-string sub-group inside InfoT. It uses the same construct, flag, fix and
                /// rebind pattern as the outer groups.
                /// </summary>
                public class CPXNodeT : GenBaseComplexVar, InfoT.ICPXNodeT
                {
                    private StringVar type;
                    private StringVar modulPosition;
                    private StringVar revision;

                    /// <summary>
                    /// Adds Type, ModulPosition and Revision in that order, flags all three with
                    /// DefaultSaveData and then sets Fixed. This ModulPosition is a StringVar with
                    /// no validator, unlike the IntVar of the same name in ConfigurationT.
                    /// </summary>
                    public CPXNodeT(String name, VariantFactory varFactory) :
                        base(name)
                    {
                        DefaultSaveData = true;
                        // Member anlegen

                        type = new StringVar("Type");
                        Add(type);

                        modulPosition = new StringVar("ModulPosition");
                        Add(modulPosition);

                        revision = new StringVar("Revision");
                        Add(revision);
                        type.DefaultSaveData = true;
                        modulPosition.DefaultSaveData = true;
                        revision.DefaultSaveData = true;

                        Fixed = true;
                    }

                    /// <summary>
                    /// Rebinds the three fields after the base copy; without this step the
                    /// interface properties would return null.
                    /// </summary>
                    public CPXNodeT(CPXNodeT source) :
                        base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Flags pass straight to the base copy constructor.
                    /// </summary>
                    protected CPXNodeT(CPXNodeT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Adds nothing beyond the base call.
                    /// </summary>
                    protected override void
                    DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// The names must match those passed to the StringVar constructors above, or
                    /// the lookup finds the wrong member.
                    /// </summary>
                    private void SetFields()
                    {
                        type = (StringVar)Members["Type"];
                        modulPosition = (StringVar)Members["ModulPosition"];
                        revision = (StringVar)Members["Revision"];
                    }

                    #region ICPXNodeT Members

                    /// <summary>
                    /// These properties are reachable only through an InfoT.ICPXNodeT reference.
                    /// </summary>
                    StringVar InfoT.ICPXNodeT.Type
                    {
                        get { return type; }
                    }
                    StringVar InfoT.ICPXNodeT.ModulPosition
                    {
                        get { return modulPosition; }
                    }
                    StringVar InfoT.ICPXNodeT.Revision
                    {
                        get { return revision; }
                    }
                    /// <summary>
                    /// Returns this object as the concrete node type.
                    /// </summary>
                    InfoT.CPXNodeT InfoT.ICPXNodeT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

                /// <summary>
                /// The contract through which callers reach the three node values; GetVar leads
                /// back to the concrete CPXNodeT.
                /// </summary>
                public interface ICPXNodeT
                {
                    StringVar Type { get; }
                    StringVar ModulPosition { get; }
                    StringVar Revision { get; }
                    CPXNodeT GetVar();
                }
                #endregion
            }

            #endregion

            #region ConfigurationT Class

            /// <summary>
            /// Controller setup group holding a type name, three typed members and an integer
            /// module position checked by range validators.
            /// </summary>
            public class ConfigurationT : GenBaseComplexVar, CMAXT.IConfigurationT
            {
                private StringVar controllerTypeName;
                private TypeControllerTypeT controllerType;
                private IntVar modulPosition;
                private TypeControllerLanguageT controllerLanguage;
                private TypeFirmwareVersionT projectFirmwareVersion;

                /// <summary>
                /// Of its five members, only modulPosition and controllerTypeName are flagged here.
                /// The typed members controllerType, controllerLanguage and projectFirmwareVersion
                /// are given no flag by this constructor.
                /// </summary>
                public ConfigurationT(String name, VariantFactory varFactory) :
                    base(name)
                {
                    DefaultSaveData = true;
                    // Member anlegen

                    controllerTypeName = new StringVar("ControllerTypeName");
                    Add(controllerTypeName);

                    controllerType = new TypeControllerTypeT("ControllerType", varFactory);
                    Add(controllerType);

                    modulPosition = new IntVar("ModulPosition");
                    Add(modulPosition);

                    controllerLanguage = new TypeControllerLanguageT("ControllerLanguage", varFactory);
                    Add(controllerLanguage);

                    projectFirmwareVersion = new TypeFirmwareVersionT("ProjectFirmwareVersion", varFactory);
                    Add(projectFirmwareVersion);
                    modulPosition.DefaultSaveData = true;
                    controllerTypeName.DefaultSaveData = true;

                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor. SetFields must run after the base copy so that modulPosition
                /// points at the copied member.
                /// </summary>
                public ConfigurationT(ConfigurationT source) :
                    base(source)
                {
                    SetFields();
                }

                protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// The validators are attached here rather than in the constructor because they
                /// need calcFactory, which the constructor does not receive. They are added after
                /// base.DoInit has run.
                /// </summary>
                protected override void
                DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);

                    // Two separate validators, both named LimitModulPosition, bound the value
                    // inclusively through {this} expressions. For example, 0 and 47 pass both
                    // checks, -1 fails this first one, and 48 fails the second.
                    modulPosition.AddValidator(new Validator("{this} >= 0", "LimitModulPosition", null, true, calcFactory));// 0047 (Dezimal)
                    modulPosition.AddValidator(new Validator("{this} <= 47", "LimitModulPosition", null, true, calcFactory));// 0047 (Dezimal)
                }

                /// <summary>
                /// Rebinds all five fields by name; modulPosition must resolve to the member the
                /// validators in DoInit are attached to.
                /// </summary>
                private void SetFields()
                {
                    controllerTypeName = (StringVar)Members["ControllerTypeName"];
                    controllerType = (TypeControllerTypeT)Members["ControllerType"];
                    modulPosition = (IntVar)Members["ModulPosition"];
                    controllerLanguage = (TypeControllerLanguageT)Members["ControllerLanguage"];
                    projectFirmwareVersion = (TypeFirmwareVersionT)Members["ProjectFirmwareVersion"];
                }

                #region IConfigurationT Members

                /// <summary>
                /// Explicit properties returning the bound members; they are visible only through
                /// CMAXT.IConfigurationT.
                /// </summary>
                StringVar CMAXT.IConfigurationT.ControllerTypeName
                {
                    get { return controllerTypeName; }
                }
                TypeControllerTypeT CMAXT.IConfigurationT.ControllerType
                {
                    get { return controllerType; }
                }
                IntVar CMAXT.IConfigurationT.ModulPosition
                {
                    get { return modulPosition; }
                }
                TypeControllerLanguageT CMAXT.IConfigurationT.ControllerLanguage
                {
                    get { return controllerLanguage; }
                }
                TypeFirmwareVersionT CMAXT.IConfigurationT.ProjectFirmwareVersion
                {
                    get { return projectFirmwareVersion; }
                }
                /// <summary>
                /// Returns this object as the concrete ConfigurationT.
                /// </summary>
                ConfigurationT CMAXT.IConfigurationT.GetVar()
                {
                    return this;
                }

                #endregion
            }

            #endregion

            #region DiagnosisT Class

            public partial class DiagnosisT : GenBaseComplexVar, CMAXT.IDiagnosisT
            {

                /// <summary>
                /// Adds a DiagnosisBuffer list, two IntVar time values and a Maintenance group.
                /// Only the two IntVars are flagged with DefaultSaveData here; the list and
                /// Maintenance get no flag from this constructor.
                /// </summary>
                public DiagnosisT(String name, VariantFactory varFactory) :
                    base(name)
                {
                    DefaultSaveData = true;
                    // Member anlegen

                    diagnosisBuffer = new TypeDiagnosisListT("DiagnosisBuffer", varFactory);
                    Add(diagnosisBuffer);

                    daysSinceSwitchOn = new IntVar("DaysSinceSwitchOn");
                    Add(daysSinceSwitchOn);

                    msecOfDay = new IntVar("MsecOfDay");
                    Add(msecOfDay);

                    maintenance = new MaintenanceT("Maintenance", varFactory);
                    Add(maintenance);
                    // DaysSinceSwitchOn and MsecOfDay are stored as two plain IntVars, with no
                    // validator attached to either.
                    daysSinceSwitchOn.DefaultSaveData = true;
                    msecOfDay.DefaultSaveData = true;

                    Fixed = true;
                }

                /// <summary>
                /// As in the other groups, the fields are rebound through SetFields after the base
                /// copy. The looked-up names must match those added in the name-and-factory
                /// constructor.
                /// </summary>
                public DiagnosisT(DiagnosisT source) :
                    base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Both flags go unchanged to the base copy constructor before the fields are
                /// rebound.
                /// </summary>
                protected DiagnosisT(DiagnosisT source, bool beginInit, bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Adds nothing beyond the base initialisation; no range checks are attached to the
                /// diagnosis time values.
                /// </summary>
                protected override void
                DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }
            }

            #endregion
        }
    }
}
