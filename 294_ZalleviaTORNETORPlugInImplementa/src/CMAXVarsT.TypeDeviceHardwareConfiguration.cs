/*
 * Builds the configuration variables for an axis's hardware: a cylinder, a sensor, a valve and
 * seven boolean options, each registered by name as a child with Add. The copy constructors never
 * run those Add calls, so SetFields re-reads the private fields from Members by the same names.
 * DoInit attaches validators, built by the supplied calculator factory. They make conflicting
 * options exclude each other and bound lengths and diameters by cylinder type, firmware support,
 * auto-identified values and axis limits. Explicit interface members expose the children
 * read-only, and GetVar returns the concrete object behind an interface reference.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
  public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
  {
    #region ComplexVariableModelTypes

    #region TypeHardwareIdentificationT
    public partial class TypeHardwareIdentificationT : GenBaseComplexVar, ITypeHardwareIdentificationT
    {
      #region SensorT
      /// <summary>
      /// Read-only view of sensor identification values; GetVar hands back the concrete variable
      /// behind the interface so callers can reach members the interface does not list.
      /// </summary>
      public interface ISensorT
      {    
        TypeSensorTypeT Type
        {
          get;
        }
        TypeLengthDeviceT Length
        {
          get;
        }
        SensorT.IResolutionT Resolution
        {
          get;
        }
        LongVar SamplingTime
        {
          get;
        }
        UIntVar SerialNumber
        {
          get;
        }
        IntVar Info
        {
          get;
        }
        IntVar FirmwareVersion
        {
          get;
        }
  
        SensorT GetVar();
      }
      #endregion

      #region ValveT
      /// <summary>
      /// Read-only view of valve identification values, with GetVar returning the concrete variable
      /// in the same way as the sensor interface.
      /// </summary>
      public interface IValveT
      {          
        TypeValveTypeT Type
        {
          get;
        }
        UIntVar SerialNumber
        {
          get;
        }
        IntVar FirmwareVersion
        {
          get;
        }
        IntVar HardwareVersion
        {
          get;
        }

        ValveT GetVar();
      }
      #endregion

    }
    #endregion

    #region TypeDeviceHardwareConfigurationT
    public partial class TypeDeviceHardwareConfigurationT : GenBaseComplexVar, ITypeDeviceHardwareConfigurationT
    {
      /// <summary>
      /// Cached references to the children. The first constructor assigns them as it adds each
      /// child, and the copy constructors assign them through SetFields, so the fields are set on
      /// every construction path.
      /// </summary>
      private CylinderT cylinder;
      private SensorT sensor;
      
      private ValveT valve;
      
      // helper device configuration
      private BoolVar doubleAxis;
      private BoolVar installedClampingUnit;
      private BoolVar integratedClampingUnit;
      private BoolVar additionalSlideOnLeft;
      private BoolVar additionalSlideOnRight;
      private BoolVar lubricationAdapter;
      private BoolVar protectedRecirculatingBallBearingGuide;

      /// <summary>
      /// The factory is only handed to the complex children; the boolean options are plain
      /// variables created without it.
      /// </summary>
      public TypeDeviceHardwareConfigurationT(String name, VariantFactory varFactory)
        : base(name)
      {
        // The container and each of the seven boolean options are marked DefaultSaveData one by
        // one; the cylinder, sensor and valve set the same flag on themselves in their own
        // constructors.
        DefaultSaveData = true;
        // cylinder, sensor and valve as child vars beside helper configurations
        Add(cylinder = new CylinderT("Cylinder", varFactory));
        Add(sensor = new SensorT("Sensor", varFactory));
        Add(valve = new ValveT("Valve", varFactory));
        
        // helper device configuration
        Add(doubleAxis = new BoolVar("DoubleAxis"));
        Add(installedClampingUnit = new BoolVar("InstalledClampingUnit"));
        Add(integratedClampingUnit = new BoolVar("IntegratedClampingUnit"));
        Add(additionalSlideOnLeft = new BoolVar("AdditionalSlideOnLeft"));
        Add(additionalSlideOnRight = new BoolVar("AdditionalSlideOnRight"));
        Add(lubricationAdapter = new BoolVar("LubricationAdapter"));
        Add(protectedRecirculatingBallBearingGuide = new BoolVar("ProtectedRecirculatingBallBearingGuide"));
        
        // defaults for device hardware configuration
        protectedRecirculatingBallBearingGuide.DefaultSaveData = true;
        integratedClampingUnit.DefaultSaveData = true;
        additionalSlideOnLeft.DefaultSaveData = true;
        additionalSlideOnRight.DefaultSaveData = true;
        doubleAxis.DefaultSaveData = true;
        installedClampingUnit.DefaultSaveData = true;
        lubricationAdapter.DefaultSaveData = true; 
        // Set only after every child has been added.
        Fixed = true;
      }
      
      /// <summary>
      /// This path builds the object from a source without running the Add calls, so the fields
      /// would stay null unless SetFields binds them to the members by name.
      /// </summary>
      public TypeDeviceHardwareConfigurationT(TypeDeviceHardwareConfigurationT source)
        : base(source)
      {
        SetFields();
      }

      /// <summary>
      /// Forwards the extra flags to the base constructor and rebinds the fields the same way as
      /// the public copy constructor.
      /// </summary>
      protected TypeDeviceHardwareConfigurationT(TypeDeviceHardwareConfigurationT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
        SetFields();
      }

      /// <summary>
      /// The base initialisation runs first, then the validators are attached. Each option
      /// validator passes "{this}" as its third argument, the same slot that elsewhere holds a
      /// type-based condition, so the rule is gated on the option's own value. For example, with
      /// the guide and the lubrication adapter both true, "!{LubricationAdapter}" evaluates to
      /// false on the guide, and the adapter's mirror rule also fails, so both options report the
      /// conflict.
      /// </summary>
      protected override void DoInit(CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        // validators for device hardware configuration
        protectedRecirculatingBallBearingGuide.AddValidator(
          new Validator(
            "!{LubricationAdapter}",
            "NotSupportedBallBearingGuideAndLubricationAdapter",
            "{this}",
            true,
            calcFactory
          )
        );
        // Pairs with the clamping unit's "!{ProtectedRecirculatingBallBearingGuide}" rule, so the
        // conflict is flagged on whichever of the two options the user looks at.
        protectedRecirculatingBallBearingGuide.AddValidator(
          new Validator(
            "!{IntegratedClampingUnit}",
            "NotSupportedBallBearingGuideAndClampingUnit",
            "{this}",
            true,
            calcFactory
          )
        );
        // Requires the axis's positive hardware limit to be strictly above the negative one. With
        // both at 100, "100 > 100" is false and the option is rejected. The message argument is a
        // literal sentence where the other validators pass an identifier.
        protectedRecirculatingBallBearingGuide.AddValidator(
          new Validator(
            "{CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitPositive} > {CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitNegative}",
            "Option für angegebene Zylinderlänge nicht einsetzbar!",
            "{this}",
            true,
            calcFactory
          )
        );
        // Fails if either slide is set. For example, left true and right false gives "!true &
        // !false", which is false.
        integratedClampingUnit.AddValidator(
          new Validator(
            "!{AdditionalSlideOnLeft} & !{AdditionalSlideOnRight}",
            "NotSupportedClampingUnitAndAdditionalSlide",
            "{this}",
            true,
            calcFactory
          )
        );
        // Mirror of the guide's "!{IntegratedClampingUnit}" rule.
        integratedClampingUnit.AddValidator(
          new Validator(
            "!{ProtectedRecirculatingBallBearingGuide}",
            "NotSupportedClampingUnitAndBallBearingGuide",
            "{this}",
            true,
            calcFactory
          )
        );
        // The left and right slides carry the same two rules: exclusion against the integrated
        // clamping unit, and the hardware-limit check on the axis found by GetAxisIndex(this).
        additionalSlideOnLeft.AddValidator(
          new Validator(
            "!{IntegratedClampingUnit}",
            "NotSupportedAdditionalSlideAndClampingUnit",
            "{this}",
            true,
            calcFactory
          )
        );
        additionalSlideOnLeft.AddValidator(
          new Validator(
            "{CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitPositive} > {CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitNegative}",
            "Option für angegebene Zylinderlänge nicht einsetzbar!",
            "{this}",
            true,
            calcFactory
          )
        );
        additionalSlideOnRight.AddValidator(
          new Validator(
            "!{IntegratedClampingUnit}",
            "NotSupportedAdditionalSlideAndClampingUnit",
            "{this}",
            true,
            calcFactory
          )
        );
        additionalSlideOnRight.AddValidator(
          new Validator(
            "{CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitPositive} > {CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitNegative}",
            "Option für angegebene Zylinderlänge nicht einsetzbar!",
            "{this}",
            true,
            calcFactory
          )
        );
        // The lubrication adapter and the guide exclude each other from both sides, and the
        // adapter also needs the same positive-above-negative hardware-limit condition as the
        // guide and the slides.
        lubricationAdapter.AddValidator(
          new Validator(
            "!{ProtectedRecirculatingBallBearingGuide}",
            "NotSupportedLubricationAdapterAndBallBearingGuide",
            "{this}",
            true,
            calcFactory
          )
        );
        lubricationAdapter.AddValidator(
          new Validator(
            "{CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitPositive} > {CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitNegative}",
            "Option für angegebene Zylinderlänge nicht einsetzbar!",
            "{this}",
            true,
            calcFactory
          )
        );
      }

      /// <summary>
      /// The keys must match the names given to Add exactly. A member of a different type under one
      /// of these names makes its cast throw.
      /// </summary>
      private void SetFields()
      {
        cylinder = (CylinderT)Members["Cylinder"];
        sensor = (SensorT)Members["Sensor"];
        valve = (ValveT)Members["Valve"];
        doubleAxis = (BoolVar)Members["DoubleAxis"];
        installedClampingUnit = (BoolVar)Members["InstalledClampingUnit"];
        integratedClampingUnit = (BoolVar)Members["IntegratedClampingUnit"];
        additionalSlideOnLeft = (BoolVar)Members["AdditionalSlideOnLeft"];
        additionalSlideOnRight = (BoolVar)Members["AdditionalSlideOnRight"];
        lubricationAdapter = (BoolVar)Members["LubricationAdapter"];
        protectedRecirculatingBallBearingGuide = (BoolVar)Members["ProtectedRecirculatingBallBearingGuide"];
      }
              
      /// <summary>
      /// Explicit interface implementations, so these getters are reachable only through an
      /// ITypeDeviceHardwareConfigurationT reference, not on the class itself.
      /// </summary>
      ICylinderT ITypeDeviceHardwareConfigurationT.Cylinder
      {
        get { return cylinder; }
      }

      ISensorT ITypeDeviceHardwareConfigurationT.Sensor
      {
        get { return sensor; }
      }

      IValveT ITypeDeviceHardwareConfigurationT.Valve
      {
        get { return valve; }
      }
      
      BoolVar ITypeDeviceHardwareConfigurationT.DoubleAxis
      {
        get { return doubleAxis; }
      }

      BoolVar ITypeDeviceHardwareConfigurationT.InstalledClampingUnit
      {
        get { return installedClampingUnit; }
      }

      BoolVar ITypeDeviceHardwareConfigurationT.IntegratedClampingUnit
      {
        get { return integratedClampingUnit; }
      }
      
      BoolVar ITypeDeviceHardwareConfigurationT.AdditionalSlideOnLeft
      {
        get { return additionalSlideOnLeft; }
      }

      BoolVar ITypeDeviceHardwareConfigurationT.AdditionalSlideOnRight
      {
        get { return additionalSlideOnRight; }
      }

      BoolVar ITypeDeviceHardwareConfigurationT.LubricationAdapter
      {
        get { return lubricationAdapter; }
      }
      
      BoolVar ITypeDeviceHardwareConfigurationT.ProtectedRecirculatingBallBearingGuide
      {
        get { return protectedRecirculatingBallBearingGuide; }
      }

      /// <summary>
      /// Returns this, giving interface holders access to the concrete type.
      /// </summary>
      TypeDeviceHardwareConfigurationT ITypeDeviceHardwareConfigurationT.GetVar()
      {
        return this;
      }              

      #region SensorT
      /// <summary>
      /// Sensor part of the configuration. Apart from the container, only SerialNumber among its
      /// children is marked DefaultSaveData.
      /// </summary>
      public class SensorT : GenBaseComplexVar, ISensorT
      {
        private TypeSensorTypeT type;
        private TypeLengthDeviceT length;
        private TypeSensorLengthFixedT lengthFixed;
        private UIntVar serialNumber;

        public SensorT(String name, VariantFactory varFactory)
          : base(name)
        {
          DefaultSaveData = true;
          Add(type = new TypeSensorTypeT("Type", varFactory));
          Add(length = new TypeLengthDeviceT("Length", varFactory));
          Add(lengthFixed = new TypeSensorLengthFixedT("LengthFixed", varFactory));
          Add(serialNumber = new UIntVar("SerialNumber"));
          serialNumber.DefaultSaveData = true;
          Fixed = true;
        }

        public SensorT(SensorT source)
          : base(source)
        {
          SetFields();
        }

        protected SensorT(SensorT source, bool beginInit, bool excludeExpressions)
          : base(source, beginInit, excludeExpressions)
        {
          SetFields();
        }

        /// <summary>
        /// Length rules depend on the sibling cylinder's type, reached as parent.parent.Cylinder:
        /// the length's parent is this sensor, and the sensor's parent is the device configuration.
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
          base.DoInit(calcFactory);

          // The null third argument applies the rule without a gating condition, so a type of 0 is
          // always reported as InvalidSensorType.
          type.AddValidator(
            new Validator(
              "{this} != 0",
              "InvalidSensorType",
              null,
              true,
              calcFactory
            )
          );
          // The application minimum and maximum apply for every cylinder type except 5; type 5 has
          // its own fixed-length rule below.
          length.AddValidator(
            new Validator(
              "{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Length.Minimum}",
              "LimitLengthMinMaxAbsolute",
              "({parent.parent.Cylinder.Type} != 5)",
              true,
              calcFactory
            )
          );
          length.AddValidator(
            new Validator(
              "{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Length.Maximum}",
              "LimitLengthMinMaxAbsolute",
              "({parent.parent.Cylinder.Type} != 5)",
              true,
              calcFactory
            )
          );
          // For cylinder types 3, 4, 6 and 7 the sensor length must equal the cylinder length. For
          // example, a type 4 cylinder of 200.0 accepts only a sensor length of 200.0, which must
          // also lie inside the application limits.
          length.AddValidator(
            new Validator(
               "{this} == parent.parent.Cylinder.Length",
              "LimitSensorLengthEqual",
              "(parent.parent.Cylinder.Type == 3)|(parent.parent.Cylinder.Type == 4)|(parent.parent.Cylinder.Type == 6)|(parent.parent.Cylinder.Type == 7)",
              true,
              calcFactory
            )
          );
          // For cylinder type 5 only exactly 290.0 passes. For example, 289.5 fails with
          // LimitSensorLengthDSMI, while the minimum and maximum checks are skipped.
          length.AddValidator(
            new Validator(
              "{this} == 290.0",
              "LimitSensorLengthDSMI",
              "(parent.parent.Cylinder.Type == 5)",
              true,
              calcFactory
            )
          );
        }

        /// <summary>
        /// Same name-based rebinding as the device configuration's SetFields; the keys must match
        /// the constructor's Add names.
        /// </summary>
        private void SetFields()
        {
          type = (TypeSensorTypeT)Members["Type"];
          length = (TypeLengthDeviceT)Members["Length"];
          lengthFixed = (TypeSensorLengthFixedT)Members["LengthFixed"];
          serialNumber = (UIntVar)Members["SerialNumber"];
        }

        TypeSensorTypeT ISensorT.Type
        {
          get
          {
            return type;
          }
        }

        TypeLengthDeviceT ISensorT.Length
        {
          get
          {
            return length;
          }
        }

        /// <summary>
        /// Explicit getters, so the values are visible only through an ISensorT reference.
        /// </summary>
        TypeSensorLengthFixedT ISensorT.LengthFixed
        {
          get
          {
            return lengthFixed;
          }
        }

        UIntVar ISensorT.SerialNumber
        {
          get { return serialNumber; }
        }

        SensorT ISensorT.GetVar()
        {
          return this;
        }
      }
      #endregion

      #region CylinderT
      public partial class CylinderT : GenBaseComplexVar, ICylinderT
      {
        /// <summary>
        /// Cylinder part. validDiameter and validlength carry no rules of their own; they hold
        /// values computed by DoInit expressions from Diameter and Length.
        /// </summary>
        private TypeCylinderTypeT type;
        private TypeDiameterDeviceT diameter;
        private TypeDiameterDeviceT validDiameter;
        private TypeCylinderDiameterFixedT diameterFixed;
        private TypeLengthDeviceT length;
        private TypeLengthDeviceT validlength;
        private TypeCylinderLengthFixedT lengthFixed;
        private TypeCylinderLengthFixedT nominalLengthFixed;
        private TypeDiameterDeviceT pistonRodDiameter;
        private BoolVar isLinear;
        private BoolVar throughPistonRod;
        
        /// <summary>
        /// Apart from the container, only ThroughPistonRod and IsLinear among the children are
        /// marked DefaultSaveData.
        /// </summary>
        public CylinderT(String name, VariantFactory varFactory)
          : base(name)
        {
          DefaultSaveData = true;
          Add(type = new TypeCylinderTypeT("Type", varFactory));
          Add(diameter = new TypeDiameterDeviceT("Diameter", varFactory));
          Add(validDiameter = new TypeDiameterDeviceT("ValidDiameter", varFactory));
          Add(diameterFixed = new TypeCylinderDiameterFixedT("DiameterFixed", varFactory));
          Add(length = new TypeLengthDeviceT("Length", varFactory));
          Add(validlength = new TypeLengthDeviceT("Validlength", varFactory));
          Add(lengthFixed = new TypeCylinderLengthFixedT("LengthFixed", varFactory));
          Add(nominalLengthFixed = new TypeCylinderLengthFixedT("NominalLengthFixed", varFactory));
          Add(pistonRodDiameter = new TypeDiameterDeviceT("PistonRodDiameter", varFactory));
          Add(isLinear = new BoolVar("IsLinear"));
          Add(throughPistonRod = new BoolVar("ThroughPistonRod"));
          throughPistonRod.DefaultSaveData = true;
          isLinear.DefaultSaveData = true;
          Fixed = true;
        }

        public CylinderT(CylinderT source)
          : base(source)
        {
          SetFields();
        }

        protected CylinderT(CylinderT source, bool beginInit, bool excludeExpressions)
          : base(source, beginInit, excludeExpressions)
        {
          SetFields();
        }

        protected override void DoInit(CalculatorFactory calcFactory)
        {
          base.DoInit(calcFactory);

          // ValidLength is an expression that tracks Length, not a value the user sets.
          validlength.AddExpression("{Length}", calcFactory);

          // The type must be nonzero whatever the other settings are.
          type.AddValidator(
            new Validator(
              "{this} != 0",
              "InvalidCylinderType",
              null,
              true,
              calcFactory
            )
          );
          // Checked only when the runtime asks for firmware compatibility. For example, with
          // CylinderDDPC false, type 6 gives "false | false" and is rejected, while type 3 gives
          // "false | true" and passes; the next rule does the same for type 7 with CylinderDDLI.
          type.AddValidator(
            new Validator(
              "{Runtime.DeviceSupports.CylinderDDPC} | ({this} != 6)",
              "NotSupportedByFirmwareVersion",
              "{Runtime.CheckFirmwareCompatibility}",
              true,
              calcFactory
            )
          );
          type.AddValidator(
            new Validator(
              "{Runtime.DeviceSupports.CylinderDDLI} | ({this} != 7)",
              "NotSupportedByFirmwareVersion",
              "{Runtime.CheckFirmwareCompatibility}",
              true,
              calcFactory
            )
          );
          // Every diameter rule evaluates the same IsValidDiameter call and differs only in its
          // condition and message, so the message reported names the case that applied. With
          // DoubleAxis set, this rule and the type-specific rule can both apply and both report.
          diameter.AddValidator(
            new Validator(
              "IsValidDiameter({Type}, {this}, {DoubleAxis})",
              "LimitDiameterDoubleAxis",
              "({DoubleAxis})",
              true,
              calcFactory
            )
          );
          // Covers every type other than 3, 4, 6 and 7; each of those four has its own message
          // below.
          diameter.AddValidator(
            new Validator(
              "IsValidDiameter({Type}, {this}, {DoubleAxis})",
              "LimitDiameterMinMaxAbsolute",
              "({Type} != 3) & ({Type} != 4) & ({Type} != 6) & ({Type} != 7)",
              true,
              calcFactory
            )
          );
          diameter.AddValidator(
            new Validator(
              "IsValidDiameter({Type}, {this}, {DoubleAxis})",
              "LimitDiameterDGCI",
              "({Type} == 3)",
              true,
              calcFactory
            )
          );
          diameter.AddValidator(
            new Validator(
              "IsValidDiameter({Type}, {this}, {DoubleAxis})",
              "LimitDiameterDNCI",
              "({Type} == 4)",
              true,
              calcFactory
            )
          );
          diameter.AddValidator(
            new Validator(
              "IsValidDiameter({Type}, {this}, {DoubleAxis})",
              "LimitDiameterDDPC",
              "({Type} == 6)",
              true,
              calcFactory
            )
          );
          diameter.AddValidator(
            new Validator(
              "IsValidDiameter({Type}, {this}, {DoubleAxis})",
              "LimitDiameterDDLI",
              "({Type} == 7)",
              true,
              calcFactory
            )
          );
          // For type 5 with compatibility checking on, a diameter of 63 needs the
          // CylinderDiameterDSMI63 flag; DiameterFixed receives the identical rule below.
          diameter.AddValidator(
            new Validator(
              "{Runtime.DeviceSupports.CylinderDiameterDSMI63} | ({this} != 63)",
              "NotSupportedByFirmwareVersion",
              "{Runtime.CheckFirmwareCompatibility} & Type == 5",
              true,
              calcFactory
            )
          );
          diameterFixed.AddValidator(
            new Validator(
              "{Runtime.DeviceSupports.CylinderDiameterDSMI63} | ({this} != 63)",
              "NotSupportedByFirmwareVersion",
              "{Runtime.CheckFirmwareCompatibility} & Type == 5",
              true,
              calcFactory
            )
          );
          // ValidDiameter follows Diameter; the piston rod upper bound reads it as
          // parent.ValidDiameter.
          validDiameter.AddExpression("{Diameter}", calcFactory);

          // When auto-identification reports a positive nominal length, the user length must stay
          // within 5.0 of the smoothed identified length. For example, a smoothed length of 200.0
          // allows 195.0 through 205.0.
          length.AddValidator(
            new Validator(
              "{this} >= {CMAX.Axis[GetAxisIndex(this)].Device.AutoHardwareIdentification.Cylinder.SmoothedLength} - 5.0",
              "LimitLengthUserRange",
              "({CMAX.Axis[GetAxisIndex(this)].Device.AutoHardwareIdentification.Cylinder.NominalLength} > 0.0)",
              true,
              calcFactory
            )
          );
          length.AddValidator(
            new Validator(
              "{this} <= {CMAX.Axis[GetAxisIndex(this)].Device.AutoHardwareIdentification.Cylinder.SmoothedLength} + 5.0",
              "LimitLengthUserRange",
              "({CMAX.Axis[GetAxisIndex(this)].Device.AutoHardwareIdentification.Cylinder.NominalLength} > 0.0)",
              true,
              calcFactory
            )
          );
          // Here parent is the cylinder, so parent.Type is its own type. The application minimum
          // and maximum apply to all types but 5.
          length.AddValidator(
            new Validator(
              "{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Length.Minimum}",
              "LimitLengthMinMaxAbsolute",
              "({parent.Type} != 5)",
              true,
              calcFactory
            )
          );
          length.AddValidator(
            new Validator(
              "{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Length.Maximum}",
              "LimitLengthMinMaxAbsolute",
              "({parent.Type} != 5)",
              true,
              calcFactory
            )
          );
          // Type 5 instead accepts only 270.0 through 275.0, both ends included.
          length.AddValidator(
            new Validator(
               "({this} >= 270.0) & ({this} <= 275.0)",
              "LimitCylinderLengthDSMI",
              "({parent.Type} == 5)",
              true,
              calcFactory
            )
          );
          // For types 2, 4 and 6 the rod must lie between the application minimum and 0.01 below
          // the valid diameter. For example, with a valid diameter of 32, 31.99 passes and 32
          // fails.
          pistonRodDiameter.AddValidator(
            new Validator(
              "{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.PistonRodDiameter.Minimum}",
              "LimitDevicePistonRodDiameterMinMaxAbsolute",
              "({parent.Type} == 2)|({parent.Type} == 4)|({parent.Type} == 6)",
              true,
              calcFactory
              )
          );
          pistonRodDiameter.AddValidator(
            new Validator(
              "{this} <= ({parent.ValidDiameter} - 0.01)",
              "LimitDevicePistonRodDiameterMinMaxAbsolute",
              "({parent.Type} == 2)|({parent.Type} == 4)|({parent.Type} == 6)",
              true,
              calcFactory
            )
          );
          // Types 1, 3, 5 and 7 require a rod diameter of exactly 0.
          pistonRodDiameter.AddValidator(
            new Validator(
              "{this} == 0",
              "LimitCylinderPistonRodDiameterNull",
              "({parent.Type} == 1)|({parent.Type} == 3)|({parent.Type} == 5)|({parent.Type} == 7)",
              true,
              calcFactory
            )
          );
          // IsLinear is computed from the cylinder type: true for every type except 5.
          isLinear.AddExpression("{parent.Type} != 5", calcFactory);
        }
      }
      #endregion

    }
    #endregion


    #endregion

  }
}
