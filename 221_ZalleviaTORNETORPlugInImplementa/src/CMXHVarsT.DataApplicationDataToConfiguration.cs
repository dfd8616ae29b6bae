/*
 * Builds a fixed tree of named, typed configuration variables for a drive. The tree holds
 * application data (which optional functions are in use, two digital output mappings and a
 * teach-save flag), device identification values, and a configuration node that groups controller,
 * motor, axis and Excm sub-trees. Each composite creates its children in its name-taking
 * constructor, registers each one with Add under a string key, marks them for saving and then sets
 * Fixed. Copy constructors let the base class copy the members, then call SetFields to rebind the
 * private fields by key. Callers reach children only through the explicit interface members, and
 * GetVar turns an interface back into the concrete node.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
   using System.Windows.Forms;

   using Zallevia.Common;
   using Zallevia.Common.CustomControls.Parameterize;
   using Zallevia.Common.Parameter;
   using Zallevia.Common.PropertyControl;
   using Zallevia.EditorSDK.Data;
   using Zallevia.EditorSDK.Data.EcmEngineeringProtocol;
   using Zallevia.EditorSDK.Settings;
   using Zallevia.TORNETOR.Common.Drives;
   using Zallevia.TORNETOR.EditorSDK.Data.Commands;
   using Zallevia.TORNETOR.EditorSDK.Data.Events;
   using Zallevia.TORNETOR.Files.FpeProject;
   using Zallevia.TORNETOR.Interfaces.PlugInInterface;
   using Zallevia.TORNETOR.PlugInBase;
   using Zallevia.TORNETOR.PlugInBase.CodeGeneration;
   using Zallevia.TORNETOR.PlugInBase.CodeGeneration.CmmoLogicInterpreter;
   using Zallevia.TORNETOR.PlugInBase.ComplexTypes;
   using Zallevia.TORNETOR.PlugInBase.Controls.LimitCollection;
   using Zallevia.TORNETOR.PlugInBase.Controls.LimitCollection.Limits;
   using Zallevia.TORNETOR.PlugInBase.Controls.ParameterControl;
   using Zallevia.TORNETOR.PlugInBase.Drives;
   using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
   using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
   using Zallevia.TORNETOR.PlugInBase.Drives.Import;
   using Zallevia.TORNETOR.PlugInBase.Drives.UI;
   using Zallevia.TORNETOR.PlugInBase.Scaling;
   using Zallevia.TORNETOR.PlugInBase.SimpleTypes;
   using Zallevia.TORNETOR.PlugInBase.Topologie;
   using Zallevia.TORNETOR.PlugInBase.Topologie.Commands;
   using Zallevia.TORNETOR.PlugInBase.XmlSerialization;
   using Zallevia.TORNETOR.PlugInImplementation.Cmmo.Cmxh.Contract;
   using Zallevia.TORNETOR.PlugInImplementation.Cmmo.Cmxh.Contract.Codegeneration;
   using Zallevia.TORNETOR.PlugInImplementation.Cmxh.Cmmo.UI.PanelGeneric;
   using Zallevia.TornetorProjectGenerator.Contracts.Common;
   using Zallevia.FhppPlusEditorCommon;
   using Zallevia.Scan;

   public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT, IDrivesVarsT, IPlugInVars
   {
      public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
      {
         public partial class DataT : GenBaseComplexVar, IDataT
         {
            public partial class ApplicationDataT : GenBaseComplexVar, IApplicationDataT
            {
               /// <summary>
               /// Six boolean switches, one for each optional drive function. Each switch is added
               /// under the same key that SetFields later reads back, so a key renamed in one place
               /// must be renamed in the other.
               /// </summary>
               public class UsedFunctionsT : GenBaseComplexVar, IUsedFunctionsT
               {
                  /// <summary>
                  /// Holds the same object that is stored in Members under "RecordSequence". The
                  /// other private fields in these classes follow the same rule with their own
                  /// keys.
                  /// </summary>
                  private BoolVar recordSequence;

                  private BoolVar asymmetricRampGenerator;

                  private BoolVar positionComparator;

                  private BoolVar velocityComparator;

                  private BoolVar timeComparator;

                  private BoolVar forceComparator;

                  /// <summary>
                  /// Builds a fresh node from nothing. varFactory is taken so this constructor
                  /// matches the signature of its sibling types, but no child here is built from
                  /// it.
                  /// </summary>
                  public UsedFunctionsT(string name, VariantFactory varFactory)
                     : base(name)
                  {
                     // The composite itself is flagged for saving along with each boolean child
                     // below.
                     this.DefaultSaveData = true;
                     this.recordSequence = new BoolVar("RecordSequence");
                     this.Add(this.recordSequence);
                     this.asymmetricRampGenerator = new BoolVar("AsymmetricRampGenerator");
                     this.Add(this.asymmetricRampGenerator);
                     this.positionComparator = new BoolVar("PositionComparator");
                     this.Add(this.positionComparator);
                     this.velocityComparator = new BoolVar("VelocityComparator");
                     this.Add(this.velocityComparator);
                     this.timeComparator = new BoolVar("TimeComparator");
                     this.Add(this.timeComparator);
                     this.forceComparator = new BoolVar("ForceComparator");
                     this.Add(this.forceComparator);
                     // Every one of the six children gets DefaultSaveData set. The order of these
                     // lines differs from the order of the Add calls, which has no effect because
                     // each line targets a separate child.
                     this.forceComparator.DefaultSaveData = true;
                     this.recordSequence.DefaultSaveData = true;
                     this.positionComparator.DefaultSaveData = true;
                     this.timeComparator.DefaultSaveData = true;
                     this.asymmetricRampGenerator.DefaultSaveData = true;
                     this.velocityComparator.DefaultSaveData = true;
                     // Fixed is set as the last step, once all six members are in place. Any new
                     // member should be created and added above this line.
                     this.Fixed = true;
                  }

                  /// <summary>
                  /// The copy path does not run the child-creating code above. The base constructor
                  /// copies the members from source, and the private fields stay null until
                  /// SetFields binds them to the copied members.
                  /// </summary>
                  public UsedFunctionsT(UsedFunctionsT source)
                     : base(source)
                  {
                     // Without this call every explicit interface getter below would return null
                     // on a copied instance.
                     this.SetFields();
                  }

                  /// <summary>
                  /// Same rebinding as the public copy constructor. beginInit and
                  /// excludeExpressions are only passed through to the base copy.
                  /// </summary>
                  protected UsedFunctionsT(UsedFunctionsT source, bool beginInit, bool excludeExpressions)
                     : base(source, beginInit, excludeExpressions)
                  {
                     this.SetFields();
                  }

                  /// <summary>
                  /// The children are exposed only through explicit interface implementation. Code
                  /// must therefore cast to IUsedFunctionsT to reach them, and it gets back the
                  /// field bound either by the constructor or by SetFields.
                  /// </summary>
                  BoolVar IUsedFunctionsT.RecordSequence
                  {
                     get
                     {
                        return this.recordSequence;
                     }
                  }

                  BoolVar IUsedFunctionsT.AsymmetricRampGenerator
                  {
                     get
                     {
                        return this.asymmetricRampGenerator;
                     }
                  }

                  BoolVar IUsedFunctionsT.PositionComparator
                  {
                     get
                     {
                        return this.positionComparator;
                     }
                  }

                  BoolVar IUsedFunctionsT.VelocityComparator
                  {
                     get
                     {
                        return this.velocityComparator;
                     }
                  }

                  BoolVar IUsedFunctionsT.TimeComparator
                  {
                     get
                     {
                        return this.timeComparator;
                     }
                  }

                  BoolVar IUsedFunctionsT.ForceComparator
                  {
                     get
                     {
                        return this.forceComparator;
                     }
                  }

                  /// <summary>
                  /// Returns the node itself, so a caller holding only the interface can get the
                  /// concrete UsedFunctionsT without a cast.
                  /// </summary>
                  UsedFunctionsT IUsedFunctionsT.GetVar()
                  {
                     return this;
                  }

                  protected override void DoInit(CalculatorFactory calcFactory)
                  {
                     base.DoInit(calcFactory);
                  }

                  /// <summary>
                  /// Looks each child up by the exact key used in the name-taking constructor and
                  /// casts it to the type it was created with. If a copied member has a different
                  /// runtime type, the cast throws InvalidCastException.
                  /// </summary>
                  private void SetFields()
                  {
                     this.recordSequence = (BoolVar)this.Members["RecordSequence"];
                     this.asymmetricRampGenerator = (BoolVar)this.Members["AsymmetricRampGenerator"];
                     this.positionComparator = (BoolVar)this.Members["PositionComparator"];
                     this.velocityComparator = (BoolVar)this.Members["VelocityComparator"];
                     this.timeComparator = (BoolVar)this.Members["TimeComparator"];
                     this.forceComparator = (BoolVar)this.Members["ForceComparator"];
                  }
               }

               /// <summary>
               /// Groups two digital output mappings and a flag that controls saving after a teach
               /// step. The mapping children are composite nodes built with varFactory, while the
               /// flag is a plain boolean.
               /// </summary>
               public class DigitalIOT : GenBaseComplexVar, IDigitalIOT
               {
                  /// <summary>
                  /// Bound to the member stored under "DOUT6". dOUT7 is bound the same way under
                  /// "DOUT7".
                  /// </summary>
                  private DigitalOutputMappingT dOUT6;

                  private DigitalOutputMappingT dOUT7;

                  private BoolVar automaticSaveAfterTeach;

                  /// <summary>
                  /// Only the composite and AutomaticSaveAfterTeach are flagged here with
                  /// DefaultSaveData. The two mapping children are left with whatever save setting
                  /// DigitalOutputMappingT gives them.
                  /// </summary>
                  public DigitalIOT(string name, VariantFactory varFactory)
                     : base(name)
                  {
                     this.DefaultSaveData = true;
                     this.dOUT6 = new DigitalOutputMappingT("DOUT6", varFactory);
                     this.Add(this.dOUT6);
                     this.dOUT7 = new DigitalOutputMappingT("DOUT7", varFactory);
                     this.Add(this.dOUT7);
                     this.automaticSaveAfterTeach = new BoolVar("AutomaticSaveAfterTeach");
                     this.Add(this.automaticSaveAfterTeach);
                     this.automaticSaveAfterTeach.DefaultSaveData = true;
                     // The value is passed as the string "true", so a new node starts with
                     // automatic saving after teach switched on. A copied node keeps the value of
                     // its source instead, because the copy constructors never run this line.
                     this.automaticSaveAfterTeach.SetValue("true");
                     // Fixed is set after all three children are added, following the same
                     // ordering used by the other nodes in this file.
                     this.Fixed = true;
                  }

                  /// <summary>
                  /// Copies through the base class, then rebinds the three fields by key. Without
                  /// that rebinding the interface getters would return null.
                  /// </summary>
                  public DigitalIOT(DigitalIOT source)
                     : base(source)
                  {
                     this.SetFields();
                  }

                  protected DigitalIOT(DigitalIOT source, bool beginInit, bool excludeExpressions)
                     : base(source, beginInit, excludeExpressions)
                  {
                     this.SetFields();
                  }

                  /// <summary>
                  /// Returns the concrete DigitalOutputMappingT rather than an interface. Callers
                  /// therefore see the full type of the mapping node.
                  /// </summary>
                  DigitalOutputMappingT IDigitalIOT.DOUT6
                  {
                     get
                     {
                        return this.dOUT6;
                     }
                  }

                  DigitalOutputMappingT IDigitalIOT.DOUT7
                  {
                     get
                     {
                        return this.dOUT7;
                     }
                  }

                  BoolVar IDigitalIOT.AutomaticSaveAfterTeach
                  {
                     get
                     {
                        return this.automaticSaveAfterTeach;
                     }
                  }

                  /// <summary>
                  /// Gives interface holders the concrete DigitalIOT.
                  /// </summary>
                  DigitalIOT IDigitalIOT.GetVar()
                  {
                     return this;
                  }

                  protected override void DoInit(CalculatorFactory calcFactory)
                  {
                     base.DoInit(calcFactory);
                  }

                  /// <summary>
                  /// The keys must match "DOUT6", "DOUT7" and "AutomaticSaveAfterTeach" exactly as
                  /// they are spelled in the constructor. The casts assume the same child types as
                  /// well.
                  /// </summary>
                  private void SetFields()
                  {
                     this.dOUT6 = (DigitalOutputMappingT)this.Members["DOUT6"];
                     this.dOUT7 = (DigitalOutputMappingT)this.Members["DOUT7"];
                     this.automaticSaveAfterTeach = (BoolVar)this.Members["AutomaticSaveAfterTeach"];
                  }
               }

               /// <summary>
               /// Read access to the digital I/O node. DigitalIOT implements every member
               /// explicitly.
               /// </summary>
               public interface IDigitalIOT
               {
                  DigitalOutputMappingT DOUT6
                  {
                     get;
                  }

                  DigitalOutputMappingT DOUT7
                  {
                     get;
                  }

                  BoolVar AutomaticSaveAfterTeach
                  {
                     get;
                  }

                  DigitalIOT GetVar();
               }

               /// <summary>
               /// Read access to a settings node made up of a load value and a polarity flag, plus
               /// GetVar for the concrete SettingsT.
               /// </summary>
               public interface ISettingsT
               {
                  /// <summary>
                  /// Typed as TypeMassLimitedT, so the load is held by a dedicated mass-type
                  /// variable rather than a plain number.
                  /// </summary>
                  TypeMassLimitedT Load
                  {
                     get;
                  }

                  BoolVar PolarityInverse
                  {
                     get;
                  }

                  SettingsT GetVar();
               }

               /// <summary>
               /// Read access to the six function switches. Each property returns the BoolVar
               /// object itself, so callers can read or change its value directly.
               /// </summary>
               public interface IUsedFunctionsT
               {
                  BoolVar RecordSequence
                  {
                     get;
                  }

                  BoolVar AsymmetricRampGenerator
                  {
                     get;
                  }

                  BoolVar PositionComparator
                  {
                     get;
                  }

                  BoolVar VelocityComparator
                  {
                     get;
                  }

                  BoolVar TimeComparator
                  {
                     get;
                  }

                  BoolVar ForceComparator
                  {
                     get;
                  }

                  /// <summary>
                  /// Returns the concrete node, in the same way as GetVar on the other interfaces
                  /// here.
                  /// </summary>
                  UsedFunctionsT GetVar();
               }
            }

            /// <summary>
            /// Holds the values that identify the device: product type, motor technology,
            /// electrical ratings, bus protocol, mechanical sizes and options. ProductType is the
            /// only LongVar, BusProtocol is a composite built from varFactory, and every other
            /// entry is an IntVar.
            /// </summary>
            public class IdentificationT : GenBaseComplexVar, IIdentificationT
            {
               /// <summary>
               /// Declared as LongVar rather than IntVar, so it carries a wider integer than the
               /// other identification fields.
               /// </summary>
               private LongVar productType;

               private IntVar motorTechnology;

               private IntVar nominalCurrent;

               private IntVar inputVoltage;

               /// <summary>
               /// A composite child, unlike the scalar fields around it. It is built with
               /// varFactory and is the only child in this class without its own DefaultSaveData
               /// line.
               /// </summary>
               private BusProtocolsT busProtocol;

               private IntVar switchInputOutput;

               private IntVar countPhases;

               private IntVar panel;

               private IntVar measuringUnit;

               private IntVar design;

               private IntVar flangeSize;

               private IntVar constructionSize;

               private IntVar electricConnection;

               private IntVar brake;

               /// <summary>
               /// Adds fourteen children in a fixed order, then flags thirteen of them for saving.
               /// BusProtocol is left out of that flagging. No initial values are set here, so each
               /// child keeps the default of its variable type.
               /// </summary>
               public IdentificationT(string name, VariantFactory varFactory)
                  : base(name)
               {
                  this.DefaultSaveData = true;
                  this.productType = new LongVar("ProductType");
                  this.Add(this.productType);
                  this.motorTechnology = new IntVar("MotorTechnology");
                  this.Add(this.motorTechnology);
                  this.nominalCurrent = new IntVar("NominalCurrent");
                  this.Add(this.nominalCurrent);
                  this.inputVoltage = new IntVar("InputVoltage");
                  this.Add(this.inputVoltage);
                  // This is the only child here that receives varFactory, because BusProtocolsT is
                  // a composite type.
                  this.busProtocol = new BusProtocolsT("BusProtocol", varFactory);
                  this.Add(this.busProtocol);
                  this.switchInputOutput = new IntVar("SwitchInputOutput");
                  this.Add(this.switchInputOutput);
                  this.countPhases = new IntVar("CountPhases");
                  this.Add(this.countPhases);
                  this.panel = new IntVar("Panel");
                  this.Add(this.panel);
                  this.measuringUnit = new IntVar("MeasuringUnit");
                  this.Add(this.measuringUnit);
                  this.design = new IntVar("Design");
                  this.Add(this.design);
                  this.flangeSize = new IntVar("FlangeSize");
                  this.Add(this.flangeSize);
                  this.constructionSize = new IntVar("ConstructionSize");
                  this.Add(this.constructionSize);
                  this.electricConnection = new IntVar("ElectricConnection");
                  this.Add(this.electricConnection);
                  this.brake = new IntVar("Brake");
                  this.Add(this.brake);
                  // These lines cover every scalar child in a shuffled order. Only the set of
                  // children matters, not the sequence.
                  this.design.DefaultSaveData = true;
                  this.productType.DefaultSaveData = true;
                  this.electricConnection.DefaultSaveData = true;
                  this.inputVoltage.DefaultSaveData = true;
                  this.flangeSize.DefaultSaveData = true;
                  this.nominalCurrent.DefaultSaveData = true;
                  this.brake.DefaultSaveData = true;
                  this.switchInputOutput.DefaultSaveData = true;
                  this.measuringUnit.DefaultSaveData = true;
                  this.countPhases.DefaultSaveData = true;
                  this.panel.DefaultSaveData = true;
                  this.constructionSize.DefaultSaveData = true;
                  this.motorTechnology.DefaultSaveData = true;
                  // Set after all fourteen members have been added.
                  this.Fixed = true;
               }

               /// <summary>
               /// The base copies the members, and SetFields then binds all fourteen private fields
               /// to the copies. Without that step the getters would return null.
               /// </summary>
               public IdentificationT(IdentificationT source)
                  : base(source)
               {
                  this.SetFields();
               }

               protected IdentificationT(IdentificationT source, bool beginInit, bool excludeExpressions)
                  : base(source, beginInit, excludeExpressions)
               {
                  this.SetFields();
               }

               /// <summary>
               /// Explicit implementation: the identification values can be reached only through an
               /// IIdentificationT reference.
               /// </summary>
               LongVar IIdentificationT.ProductType
               {
                  get
                  {
                     return this.productType;
                  }
               }

               IntVar IIdentificationT.MotorTechnology
               {
                  get
                  {
                     return this.motorTechnology;
                  }
               }

               IntVar IIdentificationT.NominalCurrent
               {
                  get
                  {
                     return this.nominalCurrent;
                  }
               }

               IntVar IIdentificationT.InputVoltage
               {
                  get
                  {
                     return this.inputVoltage;
                  }
               }

               /// <summary>
               /// Returns the composite protocol node rather than a single value.
               /// </summary>
               BusProtocolsT IIdentificationT.BusProtocol
               {
                  get
                  {
                     return this.busProtocol;
                  }
               }

               IntVar IIdentificationT.SwitchInputOutput
               {
                  get
                  {
                     return this.switchInputOutput;
                  }
               }

               IntVar IIdentificationT.CountPhases
               {
                  get
                  {
                     return this.countPhases;
                  }
               }

               IntVar IIdentificationT.Panel
               {
                  get
                  {
                     return this.panel;
                  }
               }

               IntVar IIdentificationT.MeasuringUnit
               {
                  get
                  {
                     return this.measuringUnit;
                  }
               }

               IntVar IIdentificationT.Design
               {
                  get
                  {
                     return this.design;
                  }
               }

               IntVar IIdentificationT.FlangeSize
               {
                  get
                  {
                     return this.flangeSize;
                  }
               }

               IntVar IIdentificationT.ConstructionSize
               {
                  get
                  {
                     return this.constructionSize;
                  }
               }

               IntVar IIdentificationT.ElectricConnection
               {
                  get
                  {
                     return this.electricConnection;
                  }
               }

               IntVar IIdentificationT.Brake
               {
                  get
                  {
                     return this.brake;
                  }
               }

               /// <summary>
               /// Returns this instance as the concrete IdentificationT.
               /// </summary>
               IdentificationT IIdentificationT.GetVar()
               {
                  return this;
               }

               protected override void DoInit(CalculatorFactory calcFactory)
               {
                  base.DoInit(calcFactory);
               }

               /// <summary>
               /// Rebinds all fourteen fields by the constructor's keys. ProductType is cast to
               /// LongVar, BusProtocol to BusProtocolsT and the rest to IntVar, so a type change in
               /// the constructor must be mirrored here.
               /// </summary>
               private void SetFields()
               {
                  this.productType = (LongVar)this.Members["ProductType"];
                  this.motorTechnology = (IntVar)this.Members["MotorTechnology"];
                  this.nominalCurrent = (IntVar)this.Members["NominalCurrent"];
                  this.inputVoltage = (IntVar)this.Members["InputVoltage"];
                  this.busProtocol = (BusProtocolsT)this.Members["BusProtocol"];
                  this.switchInputOutput = (IntVar)this.Members["SwitchInputOutput"];
                  this.countPhases = (IntVar)this.Members["CountPhases"];
                  this.panel = (IntVar)this.Members["Panel"];
                  this.measuringUnit = (IntVar)this.Members["MeasuringUnit"];
                  this.design = (IntVar)this.Members["Design"];
                  this.flangeSize = (IntVar)this.Members["FlangeSize"];
                  this.constructionSize = (IntVar)this.Members["ConstructionSize"];
                  this.electricConnection = (IntVar)this.Members["ElectricConnection"];
                  this.brake = (IntVar)this.Members["Brake"];
               }
            }

            public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
            {
               /// <summary>
               /// The four sub-trees below (controller, motor, axis, Excm) are each composite nodes
               /// built from varFactory.
               /// </summary>
               private ControllerT controller;

               private MotorT motor;

               private AxisT axis;

               private ExcmT excm;

               /// <summary>
               /// Creates and adds the four sub-trees in order, then fixes the node. Only the node
               /// itself gets DefaultSaveData here, and each sub-tree sets its own flags.
               /// </summary>
               public ConfigurationT(string name, VariantFactory varFactory)
                  : base(name)
               {
                  this.DefaultSaveData = true;
                  this.controller = new ControllerT("Controller", varFactory);
                  this.Add(this.controller);
                  this.motor = new MotorT("Motor", varFactory);
                  this.Add(this.motor);
                  this.axis = new AxisT("Axis", varFactory);
                  this.Add(this.axis);
                  this.excm = new ExcmT("Excm", varFactory);
                  this.Add(this.excm);
                  // Fixed comes after all four sub-trees have been added.
                  this.Fixed = true;
               }

               /// <summary>
               /// Copies through the base, then rebinds the four sub-tree fields.
               /// </summary>
               public ConfigurationT(ConfigurationT source)
                  : base(source)
               {
                  this.SetFields();
               }

               protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
                  : base(source, beginInit, excludeExpressions)
               {
                  this.SetFields();
               }

               /// <summary>
               /// Unlike the other nodes in this file, these getters return interface types
               /// (IControllerT, IMotorT, IAxisT, IExcmT), so callers see only what those
               /// interfaces expose.
               /// </summary>
               IControllerT IConfigurationT.Controller
               {
                  get
                  {
                     return this.controller;
                  }
               }

               IMotorT IConfigurationT.Motor
               {
                  get
                  {
                     return this.motor;
                  }
               }

               IAxisT IConfigurationT.Axis
               {
                  get
                  {
                     return this.axis;
                  }
               }

               IExcmT IConfigurationT.Excm
               {
                  get
                  {
                     return this.excm;
                  }
               }

               /// <summary>
               /// Gives access to the concrete ConfigurationT from the interface.
               /// </summary>
               ConfigurationT IConfigurationT.GetVar()
               {
                  return this;
               }

               /// <summary>
               /// Each cast must match the type created in the constructor. For example, "Axis"
               /// must hold an AxisT, or the cast throws.
               /// </summary>
               private void SetFields()
               {
                  this.controller = (ControllerT)this.Members["Controller"];
                  this.motor = (MotorT)this.Members["Motor"];
                  this.axis = (AxisT)this.Members["Axis"];
                  this.excm = (ExcmT)this.Members["Excm"];
               }

               /// <summary>
               /// Describes the mechanical axis: a type identifier, an unlimited flag, a feed
               /// constant, a linear flag, and two gear options, each paired with a gear ratio
               /// node.
               /// </summary>
               public class AxisT : GenBaseComplexVar, IAxisT
               {
                  /// <summary>
                  /// A new node starts this at "-1". Copies take the value of their source instead.
                  /// </summary>
                  private IntVar typeID;

                  private BoolVar unlimited;

                  /// <summary>
                  /// A TypeFeedConstantT, seeded in the constructor from FeedTMemberInitData.
                  /// </summary>
                  private TypeFeedConstantT feed;

                  private BoolVar linear;

                  private BoolVar externalGear;

                  /// <summary>
                  /// Used together with the externalGear flag. Its getter exposes it only as
                  /// IGearRatioT, as does the getter for parallelMountRatio.
                  /// </summary>
                  private GearRatioT externalGearRatio;

                  private BoolVar parallelMount;

                  private GearRatioT parallelMountRatio;

                  /// <summary>
                  /// Adds eight children, flags the five boolean or integer ones for saving, then
                  /// seeds typeID and feed. The three composite children (feed and the two gear
                  /// ratios) are not flagged here.
                  /// </summary>
                  public AxisT(string name, VariantFactory varFactory)
                     : base(name)
                  {
                     this.DefaultSaveData = true;
                     this.typeID = new IntVar("TypeID");
                     this.Add(this.typeID);
                     this.unlimited = new BoolVar("Unlimited");
                     this.Add(this.unlimited);
                     this.feed = new TypeFeedConstantT("Feed", varFactory);
                     this.Add(this.feed);
                     this.linear = new BoolVar("Linear");
                     this.Add(this.linear);
                     this.externalGear = new BoolVar("ExternalGear");
                     this.Add(this.externalGear);
                     this.externalGearRatio = new GearRatioT("ExternalGearRatio", varFactory);
                     this.Add(this.externalGearRatio);
                     this.parallelMount = new BoolVar("ParallelMount");
                     this.Add(this.parallelMount);
                     this.parallelMountRatio = new GearRatioT("ParallelMountRatio", varFactory);
                     this.Add(this.parallelMountRatio);
                     this.parallelMount.DefaultSaveData = true;
                     this.unlimited.DefaultSaveData = true;
                     this.typeID.DefaultSaveData = true;
                     // The value is given as a string, so a newly built axis has TypeID -1 until
                     // it is set elsewhere.
                     this.typeID.SetValue("-1");
                     this.externalGear.DefaultSaveData = true;
                     this.linear.DefaultSaveData = true;
                     // Loads feed from a simple data object whose Value is "1". A newly built axis
                     // therefore starts with a feed value of "1".
                     this.feed.LoadData(new FeedTMemberInitData());
                     // Set only after the children are added and the initial values for typeID and
                     // feed are loaded.
                     this.Fixed = true;
                  }

                  /// <summary>
                  /// The copy path skips both the -1 and "1" seeding. The copy keeps the source's
                  /// values, and SetFields binds the fields to them.
                  /// </summary>
                  public AxisT(AxisT source)
                     : base(source)
                  {
                     this.SetFields();
                  }

                  protected AxisT(AxisT source, bool beginInit, bool excludeExpressions)
                     : base(source, beginInit, excludeExpressions)
                  {
                     this.SetFields();
                  }

                  /// <summary>
                  /// Explicit getter for the type identifier. It returns whichever IntVar SetFields
                  /// or the constructor bound.
                  /// </summary>
                  IntVar IAxisT.TypeID
                  {
                     get
                     {
                        return this.typeID;
                     }
                  }

                  BoolVar IAxisT.Unlimited
                  {
                     get
                     {
                        return this.unlimited;
                     }
                  }

                  TypeFeedConstantT IAxisT.Feed
                  {
                     get
                     {
                        return this.feed;
                     }
                  }

                  BoolVar IAxisT.Linear
                  {
                     get
                     {
                        return this.linear;
                     }
                  }

                  BoolVar IAxisT.ExternalGear
                  {
                     get
                     {
                        return this.externalGear;
                     }
                  }

                  /// <summary>
                  /// The field is a GearRatioT, but it is exposed as IGearRatioT.
                  /// </summary>
                  IGearRatioT IAxisT.ExternalGearRatio
                  {
                     get
                     {
                        return this.externalGearRatio;
                     }
                  }

                  BoolVar IAxisT.ParallelMount
                  {
                     get
                     {
                        return this.parallelMount;
                     }
                  }

                  IGearRatioT IAxisT.ParallelMountRatio
                  {
                     get
                     {
                        return this.parallelMountRatio;
                     }
                  }

                  /// <summary>
                  /// Returns the concrete AxisT for callers that hold only IAxisT.
                  /// </summary>
                  AxisT IAxisT.GetVar()
                  {
                     return this;
                  }

                  protected override void DoInit(CalculatorFactory calcFactory)
                  {
                     base.DoInit(calcFactory);
                  }

                  /// <summary>
                  /// Binds all eight fields by the constructor's keys. Both ratio children are cast
                  /// to GearRatioT and feed to TypeFeedConstantT.
                  /// </summary>
                  private void SetFields()
                  {
                     this.typeID = (IntVar)this.Members["TypeID"];
                     this.unlimited = (BoolVar)this.Members["Unlimited"];
                     this.feed = (TypeFeedConstantT)this.Members["Feed"];
                     this.linear = (BoolVar)this.Members["Linear"];
                     this.externalGear = (BoolVar)this.Members["ExternalGear"];
                     this.externalGearRatio = (GearRatioT)this.Members["ExternalGearRatio"];
                     this.parallelMount = (BoolVar)this.Members["ParallelMount"];
                     this.parallelMountRatio = (GearRatioT)this.Members["ParallelMountRatio"];
                  }

                  /// <summary>
                  /// A minimal simple-data object used only to seed feed in the AxisT constructor.
                  /// </summary>
                  public class FeedTMemberInitData : ctSimpleData
                  {
                     public FeedTMemberInitData()
                     {
                        // The initial value is the string "1". LoadData in the AxisT constructor
                        // consumes it when the node is built fresh.
                        this.Value = "1";
                     }
                  }
               }
            }
         }
      }
   }
}
