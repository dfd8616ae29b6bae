/*
 * Builds part of a nested tree of named configuration variables for an EXCM drive: motor data with
 * its commutation values under the configuration node, and settings, used-function flags and
 * digital I/O under the application data node. Each node derives from GenBaseComplexVar and has
 * two ways to be built. The name-and-factory constructor creates its children, registers them with
 * Add under fixed names and then sets Fixed. The copy constructors let the base build the copy,
 * then SetFields rebinds the private fields by looking the same names up in Members. Callers reach
 * children through explicitly implemented interfaces, whose GetVar hands back the concrete node.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
  public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
  {
    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
    {
      public partial class DataT : GenBaseComplexVar, IDataT
      {
        public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
        {
          /// <summary>
          /// Motor node holding scalar motor values (type id, pole pairs, gear id, brake and
          /// encoder flags), typed physical quantities (I2T times, current, inductance, resistance,
          /// torque), a gear ratio and a nested commutation group.
          /// </summary>
          public class MotorT : GenBaseComplexVar, IMotorT
          {
            /// <summary>
            /// Each field caches one child that is also stored in Members under a string name; both
            /// must refer to the same objects, which is why every copy path ends in SetFields.
            /// </summary>
            private IntVar typeID;
            private MotorTypesT type;
            private IntVar polePairs;
            private TypeTimeT i2TUp;
            private TypeTimeT i2TDown;
            private TypeCurrentT ratedCurrent;
            private TypeInductanceT inductance;
            private TypeResistanceT resistance;
            private CommutationT commutation;
            private IntVar gearID;
            private GearRatioT gearRatio;
            private BoolVar isBrakeInstalled;
            private BoolVar hasEncoder;
            private TypeTorqueT nominalTorque;
            /// <summary>
            /// The varFactory is passed to the typed children only; the plain IntVar and BoolVar
            /// leaves are created without it.
            /// </summary>
            public MotorT(string name, VariantFactory varFactory) : base (name)
            {
              // Sets the flag on the node itself; the scalar leaves get theirs separately below,
              // after every child has been added.
              DefaultSaveData = true;
              IntVar tempVar;
              Add(typeID = tempVar = new IntVar("TypeID"));
              Add(type = new MotorTypesT("Type",varFactory));
              Add(polePairs = tempVar = new IntVar("PolePairs"));
              Add(i2TUp = new TypeTimeT("I2TUp", varFactory));
              Add(i2TDown = new TypeTimeT("I2TDown", varFactory));
              Add(ratedCurrent = new TypeCurrentT("RatedCurrent",varFactory));
              Add(inductance = new TypeInductanceT("Inductance",varFactory));
              Add(resistance = new TypeResistanceT("Resistance",varFactory));
              Add(commutation = new CommutationT("Commutation",varFactory));
              Add(gearID = tempVar = new IntVar("GearID"));
              Add(gearRatio = new GearRatioT("GearRatio",varFactory));
              Add(isBrakeInstalled = new BoolVar("IsBrakeInstalled"));
              Add(hasEncoder = new BoolVar("HasEncoder"));
              Add(nominalTorque = new TypeTorqueT("NominalTorque", varFactory));
              // Only the IntVar and BoolVar leaves get the flag set here; the typed children
              // (times, current, commutation, gear ratio and so on) keep whatever their own
              // constructors set.
              isBrakeInstalled.DefaultSaveData = true;
              gearID.DefaultSaveData = true;
              polePairs.DefaultSaveData = true;
              typeID.DefaultSaveData = true;
              // The starting type id is given as text, so it goes through the variable's string
              // setter rather than a typed assignment; the second argument is passed as null.
              typeID.SetValue("-1", null);
              hasEncoder.DefaultSaveData = true;
              // Set last, after all fourteen children are registered, so the member set is
              // complete before the node is marked fixed.
              Fixed = true;
            }
            /// <summary>
            /// Copy path: the base constructor builds the copy first, so the fields are still
            /// unassigned until SetFields reads them back out of the copied Members.
            /// </summary>
            public MotorT(MotorT source) : base(source)
            {
              SetFields();
            }
            /// <summary>
            /// Same as the public copy constructor but forwards the beginInit and
            /// excludeExpressions flags unchanged to the base.
            /// </summary>
            protected MotorT(MotorT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }
            protected override void DoInit(CalculatorFactory calcFactory)
            {
              base.DoInit(calcFactory);
            }
            /// <summary>
            /// The keys here must match the names given to Add in the constructor exactly; a
            /// renamed child breaks the lookup, and a child of another type makes the cast throw
            /// InvalidCastException.
            /// </summary>
            private void SetFields()
            {
              typeID = (IntVar)Members["TypeID"];
              type = (MotorTypesT)Members["Type"];
              polePairs = (IntVar)Members["PolePairs"];
              i2TUp = (TypeTimeT)Members["I2TUp"];
              i2TDown = (TypeTimeT)Members["I2TDown"];
              ratedCurrent = (TypeCurrentT)Members["RatedCurrent"];
              inductance = (TypeInductanceT)Members["Inductance"];
              resistance = (TypeResistanceT)Members["Resistance"];
              commutation = (CommutationT)Members["Commutation"];
              gearID = (IntVar)Members["GearID"];
              gearRatio = (GearRatioT)Members["GearRatio"];
              isBrakeInstalled = (BoolVar)Members["IsBrakeInstalled"];
              hasEncoder = (BoolVar)Members["HasEncoder"];
              nominalTorque = (TypeTorqueT)Members["NominalTorque"];
            }

            /// <summary>
            /// These members are explicit interface implementations, so they are reachable only
            /// through an IMotorT reference, not on a MotorT variable directly.
            /// </summary>
            IntVar IMotorT.TypeID { get { return typeID; } }
            MotorTypesT IMotorT.Type { get { return type; } }
            IntVar IMotorT.PolePairs { get { return polePairs; } }
            TypeTimeT IMotorT.I2TUp { get { return i2TUp; } }
            TypeTimeT IMotorT.I2TDown { get { return i2TDown; } }
            TypeCurrentT IMotorT.RatedCurrent { get { return ratedCurrent; } }
            TypeInductanceT IMotorT.Inductance { get { return inductance; } }
            TypeResistanceT IMotorT.Resistance { get { return resistance; } }
            /// <summary>
            /// Exposes the concrete CommutationT field through its nested read-only interface.
            /// </summary>
            ICommutationT IMotorT.Commutation { get { return commutation; } }
            IntVar IMotorT.GearID { get { return gearID; } }
            IGearRatioT IMotorT.GearRatio { get { return gearRatio; } }
            BoolVar IMotorT.IsBrakeInstalled { get { return isBrakeInstalled; } }
            BoolVar IMotorT.HasEncoder { get { return hasEncoder; } }
            TypeTorqueT IMotorT.NominalTorque { get { return nominalTorque; } }
            /// <summary>
            /// Lets code holding only the interface get back the concrete node, for example to copy
            /// it.
            /// </summary>
            MotorT IMotorT.GetVar() { return this; }

            /// <summary>
            /// Nested group of three integer commutation values: angle, start velocity and max
            /// velocity.
            /// </summary>
            public class CommutationT : GenBaseComplexVar, ICommutationT
            {
              private IntVar angle;
              private IntVar startVelocity;
              private IntVar maxVelocity;
              public CommutationT(string name,VariantFactory varFactory) : base(name)
              {
                // Both the group and each of its three leaves get DefaultSaveData set to true.
                DefaultSaveData = true;
                IntVar tempVar;
                Add(angle = tempVar = new IntVar("Angle"));
                Add(startVelocity = tempVar = new IntVar("StartVelocity"));
                Add(maxVelocity = tempVar = new IntVar("MaxVelocity"));
                maxVelocity.DefaultSaveData = true;
                startVelocity.DefaultSaveData = true;
                angle.DefaultSaveData = true;
                // Raised only after the three leaves are added, matching the order used by MotorT.
                Fixed = true;
              }
              /// <summary>
              /// Relies on the base copy keeping the names "Angle", "StartVelocity" and
              /// "MaxVelocity" so SetFields can find them.
              /// </summary>
              public CommutationT(CommutationT source) : base(source)
              {
                SetFields();
              }
              protected CommutationT(CommutationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
              {
                SetFields();
              }
              protected override void DoInit(CalculatorFactory calcFactory)
              {
                base.DoInit(calcFactory);
              }
              private void SetFields()
              {
                angle = (IntVar)Members["Angle"];
                startVelocity = (IntVar)Members["StartVelocity"];
                maxVelocity = (IntVar)Members["MaxVelocity"];
              }

              IntVar ICommutationT.Angle { get { return angle; } }
              IntVar ICommutationT.StartVelocity { get { return startVelocity; } }
              IntVar ICommutationT.MaxVelocity { get { return maxVelocity; } }
              CommutationT ICommutationT.GetVar() { return this; }

            }
            /// <summary>
            /// Read-only view of the commutation group; its members map one to one onto the three
            /// cached fields.
            /// </summary>
            public interface ICommutationT
            {
              IntVar Angle { get;}
              IntVar StartVelocity { get;}
              IntVar MaxVelocity { get;}
              CommutationT GetVar();
            }

          }

          /// <summary>
          /// Read-only views for the other configuration nodes follow the same shape: one getter
          /// per child variable plus GetVar returning the concrete type.
          /// </summary>
          public interface IAxisT
          {
            IntVar TypeID { get;}
            BoolVar Unlimited { get;}
            TypeFeedConstantT Feed { get;}
            BoolVar Linear { get;}
            BoolVar ExternalGear { get;}
            IGearRatioT ExternalGearRatio { get;}
            BoolVar ParallelMount { get;}
            IGearRatioT ParallelMountRatio { get;}
            AxisT GetVar();
          }
          public interface IControllerT
          {
            IntVar TypeID { get;}
            IntVar EncoderResolution { get;}
            ControllerT GetVar();
          }
          public interface IExcmT
          {
            ExcmSizesT Size { get;}
            WorkspaceXItemsT WorkspaceXItem { get;}
            WorkspaceYItemsT WorkspaceYItem { get;}
            TypeWorkspaceXLimitedT WorkspaceX { get;}
            TypeWorkspaceYLimitedT WorkspaceY { get;}
            VariantBrakeAvailableT BrakeAvailable { get;}
            MotorPositionsT MotorPosition { get;}
            BoolVar PolarityInverse { get;}
            ExcmT GetVar();
          }
          /// <summary>
          /// Read-only view of the motor node; each getter returns the child with the same name,
          /// and Commutation and GearRatio return interface views rather than concrete types.
          /// </summary>
          public interface IMotorT
          {
            IntVar TypeID { get;}
            MotorTypesT Type { get;}
            IntVar PolePairs { get;}
            TypeTimeT I2TUp { get;}
            TypeTimeT I2TDown { get;}
            TypeCurrentT RatedCurrent { get;}
            TypeInductanceT Inductance { get;}
            TypeResistanceT Resistance { get;}
            MotorT.ICommutationT Commutation { get;}
            IntVar GearID { get;}
            IGearRatioT GearRatio { get;}
            BoolVar IsBrakeInstalled { get;}
            BoolVar HasEncoder { get;}
            TypeTorqueT NominalTorque { get;}
            MotorT GetVar();
          }
        } // ConfigurationT

        public partial class ApplicationDataT : GenBaseComplexVar, IApplicationDataT
        {
          private SettingsT settings;
          private UsedFunctionsT usedFunctions;
          private DigitalIOT digitalIO;
          /// <summary>
          /// The three children are complex groups built with the factory; unlike MotorT, no
          /// per-child DefaultSaveData is set here, only on this node.
          /// </summary>
          public ApplicationDataT(string name, VariantFactory varFactory) : base(name)
          {
            DefaultSaveData = true;
            Add(settings = new SettingsT("Settings", varFactory));
            Add(usedFunctions = new UsedFunctionsT("UsedFunctions", varFactory));
            Add(digitalIO = new DigitalIOT("DigitalIO", varFactory));
            // Marked fixed only after Settings, UsedFunctions and DigitalIO are all registered.
            Fixed = true;
          }
          public ApplicationDataT(ApplicationDataT source) : base(source)
          {
            SetFields();
          }
          protected ApplicationDataT(ApplicationDataT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }
          /// <summary>
          /// Rebinds the three group fields to the entries of the copied Members; the keys must
          /// match the names used in the constructor.
          /// </summary>
          private void SetFields()
          {
            settings = (SettingsT)Members["Settings"];
            usedFunctions = (UsedFunctionsT)Members["UsedFunctions"];
            digitalIO = (DigitalIOT)Members["DigitalIO"];
          }
          /// <summary>
          /// Getters return interface views of the groups; use GetVar on them to reach the concrete
          /// nodes.
          /// </summary>
          ISettingsT IApplicationDataT.Settings
          {
            get { return settings; }
          }
          IUsedFunctionsT IApplicationDataT.UsedFunctions
          {
            get { return usedFunctions; }
          }
          IDigitalIOT IApplicationDataT.DigitalIO
          {
            get { return digitalIO; }
          }
          ApplicationDataT IApplicationDataT.GetVar()
          {
            return this;
          }

          /// <summary>
          /// Group of six on/off flags, one per optional function: record sequence, asymmetric ramp
          /// generator, and position, velocity, time and force comparators.
          /// </summary>
          public class UsedFunctionsT : GenBaseComplexVar, IUsedFunctionsT
          {
            private BoolVar recordSequence;
            private BoolVar asymmetricRampGenerator;
            private BoolVar positionComparator;
            private BoolVar velocityComparator;
            private BoolVar timeComparator;
            private BoolVar forceComparator;
            public UsedFunctionsT(string name, VariantFactory varFactory) : base(name)
            {
              // No starting value is set for any of the six flags here, so each keeps whatever
              // BoolVar starts with.
              DefaultSaveData = true;
              BoolVar tempVar;
              Add(recordSequence = tempVar = new BoolVar("RecordSequence"));
              Add(asymmetricRampGenerator = tempVar = new BoolVar("AsymmetricRampGenerator"));
              Add(positionComparator = tempVar = new BoolVar("PositionComparator"));
              Add(velocityComparator = tempVar = new BoolVar("VelocityComparator"));
              Add(timeComparator = tempVar = new BoolVar("TimeComparator"));
              Add(forceComparator = tempVar = new BoolVar("ForceComparator"));
              // The flag is set on all six leaves, in the reverse order of their creation; the
              // order has no effect because each call touches a different leaf.
              forceComparator.DefaultSaveData = true;
              timeComparator.DefaultSaveData = true;
              velocityComparator.DefaultSaveData = true;
              positionComparator.DefaultSaveData = true;
              asymmetricRampGenerator.DefaultSaveData = true;
              recordSequence.DefaultSaveData = true;
              Fixed = true;
            }
            public UsedFunctionsT(UsedFunctionsT source) : base(source)
            {
              SetFields();
            }
            protected UsedFunctionsT(UsedFunctionsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }
            protected override void DoInit(CalculatorFactory calcFactory)
            {
              base.DoInit(calcFactory);
            }
            /// <summary>
            /// Keys must match the six names given to Add above, or the copy ends up with fields
            /// that do not refer to its own children.
            /// </summary>
            private void SetFields()
            {
              recordSequence = (BoolVar)Members["RecordSequence"];
              asymmetricRampGenerator = (BoolVar)Members["AsymmetricRampGenerator"];
              positionComparator = (BoolVar)Members["PositionComparator"];
              velocityComparator = (BoolVar)Members["VelocityComparator"];
              timeComparator = (BoolVar)Members["TimeComparator"];
              forceComparator = (BoolVar)Members["ForceComparator"];
            }
            BoolVar IUsedFunctionsT.RecordSequence
            {
              get { return recordSequence; }
            }
            BoolVar IUsedFunctionsT.AsymmetricRampGenerator
            {
              get { return asymmetricRampGenerator; }
            }
            BoolVar IUsedFunctionsT.PositionComparator
            {
              get { return positionComparator; }
            }
            BoolVar IUsedFunctionsT.VelocityComparator
            {
              get { return velocityComparator; }
            }
            BoolVar IUsedFunctionsT.TimeComparator
            {
              get { return timeComparator; }
            }
            BoolVar IUsedFunctionsT.ForceComparator
            {
              get { return forceComparator; }
            }
            UsedFunctionsT IUsedFunctionsT.GetVar()
            {
              return this;
            }
          }
          /// <summary>
          /// Settings group with a single child, Load, a limited mass quantity built through the
          /// factory.
          /// </summary>
          public class SettingsT : GenBaseComplexVar, ISettingsT
          {
            private TypeMassLimitedT load;
            public SettingsT(string name, VariantFactory varFactory) : base(name)
            {
              // Only the group carries DefaultSaveData; the Load child is left with what its own
              // constructor sets.
              DefaultSaveData = true;
              Add(load = new TypeMassLimitedT("Load", varFactory));
              Fixed = true;
            }
            public SettingsT(SettingsT source) : base(source)
            {
              SetFields();
            }
            protected SettingsT(SettingsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }
            /// <summary>
            /// After copying, the load field is taken back from Members by its name so it points at
            /// the copy's own child.
            /// </summary>
            private void SetFields()
            {
              load = (TypeMassLimitedT)Members["Load"];
            }
            TypeMassLimitedT ISettingsT.Load
            {
              get { return load; }
            }
            SettingsT ISettingsT.GetVar()
            {
              return this;
            }
          }
          /// <summary>
          /// Digital I/O group holding mappings for outputs DOUT6 and DOUT7 and a flag controlling
          /// automatic save after teaching.
          /// </summary>
          public class DigitalIOT : GenBaseComplexVar, IDigitalIOT
          {
            private DigitalOutputMappingT dOUT6;
            private DigitalOutputMappingT dOUT7;
            private BoolVar automaticSaveAfterTeach;
            public DigitalIOT(string name, VariantFactory varFactory) : base(name)
            {
              DefaultSaveData = true;
              Add(dOUT6 = new DigitalOutputMappingT("DOUT6", varFactory));
              Add(dOUT7 = new DigitalOutputMappingT("DOUT7", varFactory));
              Add(automaticSaveAfterTeach = new BoolVar("AutomaticSaveAfterTeach"));
              // Of the three children, only the boolean leaf gets DefaultSaveData here; the two
              // output mappings keep what their own constructors set.
              automaticSaveAfterTeach.DefaultSaveData = true;
              // The flag starts switched on, set through the string setter with "true"; it is the
              // only child of this group given a starting value.
              automaticSaveAfterTeach.SetValue("true", null);
              Fixed = true;
            }
            public DigitalIOT(DigitalIOT source) : base(source)
            {
              SetFields();
            }
            protected DigitalIOT(DigitalIOT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }
            protected override void DoInit(CalculatorFactory calcFactory)
            {
              base.DoInit(calcFactory);
            }
            /// <summary>
            /// Keys "DOUT6", "DOUT7" and "AutomaticSaveAfterTeach" must match the constructor's Add
            /// calls for the copy to rebind correctly.
            /// </summary>
            private void SetFields()
            {
              dOUT6 = (DigitalOutputMappingT)Members["DOUT6"];
              dOUT7 = (DigitalOutputMappingT)Members["DOUT7"];
              automaticSaveAfterTeach = (BoolVar)Members["AutomaticSaveAfterTeach"];
            }
            DigitalOutputMappingT IDigitalIOT.DOUT6
            {
              get { return dOUT6; }
            }
            DigitalOutputMappingT IDigitalIOT.DOUT7
            {
              get { return dOUT7; }
            }
            BoolVar IDigitalIOT.AutomaticSaveAfterTeach
            {
              get { return automaticSaveAfterTeach; }
            }
            DigitalIOT IDigitalIOT.GetVar()
            {
              return this;
            }
          }
          /// <summary>
          /// Interface returned by ApplicationDataT's DigitalIO getter; the two mappings come back
          /// as concrete DigitalOutputMappingT objects.
          /// </summary>
          public interface IDigitalIOT
          {
            DigitalOutputMappingT DOUT6 { get;}
            DigitalOutputMappingT DOUT7 { get;}
            BoolVar AutomaticSaveAfterTeach { get;}
            DigitalIOT GetVar();
          }
        } // ApplicationDataT
      }
    } // CmmoBase
  }
}
