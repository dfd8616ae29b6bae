/*
 * Declares, inside CMAXVarsT, the editor data variables for measurement settings and measured
 * values: read-only interfaces for each quantity's settings, two concrete settings composites
 * (DiameterT with its ConfigurationT, and PressureT's ConfigurationT), one DoubleVar base type per
 * quantity, and unlimited variants that attach a range validator. Composites create their children
 * in the name-and-factory constructor, register each with Add and then set Fixed. Their copy
 * constructors let the base copy the members, then SetFields re-binds the private fields by
 * looking the children up under the same names. The explicit interface members hand out those
 * fields, and each GetVar returns the object itself. The unlimited types add, in DoInit after the
 * base initialisation, a validator that checks the value against the Minimum and Maximum of the
 * matching Limits.Technical entry of CMAX.Axis[GetAxisIndex(this)].
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Windows.Forms;
using Zallevia.Common;

using Zallevia.EditorSDK.Controls;
using Zallevia.EditorSDK.UndoRedo;
using Zallevia.EditorSDK.Data;
using Tools = Zallevia.EditorSDK.DataTools;

using PlugInBase = Zallevia.TORNETOR.PlugInBase;
using PlugInFactories = Zallevia.TORNETOR.PlugInBase.Factories;
using Interfaces = Zallevia.TORNETOR.PlugInBase.Interfaces;
using PlugInTypes = Zallevia.TORNETOR.PlugInBase.PlugInTypes;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
  #region CMAXVars
  public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
  {
    #region TypeSystemOfMeasurement
    public partial class TypeSystemOfMeasurementT
    {
      #region Position
      public partial interface IPositionT
      {
        /// <summary>
        /// Index and OldIndex share the quantity-specific TypeSystemOfMeasurementPositionT type.
        /// Every quantity interface in this file types Factor as the shared
        /// ITypeSystemOfMeasurementFactorT, so factor handling can be written once for all
        /// quantities.
        /// </summary>
        CMAXVarsT.TypeSystemOfMeasurementPositionT Index { get; }
        CMAXVarsT.TypeSystemOfMeasurementPositionT OldIndex { get; }
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.PositionT.IConfigurationT Configuration { get; }
        /// <summary>
        /// Lets a caller that holds only the interface get back the concrete PositionT; the
        /// implementations shown in this file return the object itself.
        /// </summary>
        CMAXVarsT.TypeSystemOfMeasurementT.PositionT GetVar();
      }
      #endregion

      #region Length
      public partial interface ILengthT
      {
        /// <summary>
        /// Same shape as IPositionT, with Index, OldIndex and Configuration typed for length.
        /// </summary>
        CMAXVarsT.TypeSystemOfMeasurementLengthT Index { get; }
        CMAXVarsT.TypeSystemOfMeasurementLengthT OldIndex { get; }
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.LengthT.IConfigurationT Configuration { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.LengthT GetVar();
      }
      #endregion

      #region Diameter
      public partial interface IDiameterT
      {
        /// <summary>
        /// Unlike the position, length, mass, velocity, acceleration, force, force ramp and
        /// pressure interfaces, IDiameterT exposes no Index or OldIndex, only Factor and
        /// Configuration.
        /// </summary>
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.DiameterT.IConfigurationT Configuration { get; }
        
        CMAXVarsT.TypeSystemOfMeasurementT.DiameterT GetVar();
      }

      public partial class DiameterT : GenBaseComplexVar, IDiameterT
      {
        /// <summary>
        /// Assigned either by the name constructor when the child is created or by SetFields in a
        /// copy; it stays null until one of those runs.
        /// </summary>
        private TypeSystemOfMeasurementFactorT factor = null;
        private ConfigurationT configuration;

        /// <summary>
        /// Builds the two children and passes varFactory on to both of them, then locks the
        /// composite.
        /// </summary>
        public DiameterT(string name, VariantFactory varFactory)
          : base(name)
        {
          // Set before any child is added; every name-based constructor in this file sets
          // DefaultSaveData on its own variable.
          this.DefaultSaveData = true;

          // The assignment inside Add makes the field and the registered member the same object.
          // The name "Factor" is also the key that SetFields uses later, so the two strings must
          // stay identical.
          Add(this.factor = new TypeSystemOfMeasurementFactorT("Factor", varFactory));
          Add(this.configuration = new ConfigurationT("Configuration", varFactory));

          // Set only after both Add calls, so the member list is complete when the composite is
          // fixed; every composite constructor here uses this order.
          this.Fixed = true;
        }

        /// <summary>
        /// The base copy constructor handles the members, but C# does not carry the source's
        /// private fields across. Without SetFields, factor and configuration would stay null and
        /// the interface getters would return null.
        /// </summary>
        public DiameterT(DiameterT source)
          : base(source)
        {
          this.SetFields();
        }

        /// <summary>
        /// Forwards beginInit and excludeExpressions unchanged to GenBaseComplexVar and re-binds
        /// the fields in the same way as the public copy constructor.
        /// </summary>
        protected DiameterT(DiameterT source, bool beginInit, bool excludeExpressions)
          : base(source, beginInit, excludeExpressions)
        {
          this.SetFields();
        }

        /// <summary>
        /// Looks the children up by the literal names used in the name constructor. Each cast
        /// throws InvalidCastException if the member stored under that name is of a different type.
        /// </summary>
        private void SetFields()
        {
          this.factor = (TypeSystemOfMeasurementFactorT)this.Members[@"Factor"];
          this.configuration = (ConfigurationT)this.Members[@"Configuration"];
        }

        #region IDiameterT Members

        /// <summary>
        /// Explicit implementation, so Factor is reachable only through an IDiameterT reference and
        /// is returned as the interface type rather than the concrete field type.
        /// </summary>
        ITypeSystemOfMeasurementFactorT IDiameterT.Factor
        {
          get { return this.factor; }
        }

        IConfigurationT IDiameterT.Configuration
        {
          get { return this.configuration; }
        }

        #endregion

        #region IVar Members

        /// <summary>
        /// Returns this, so the interface reference and the result are the same object.
        /// </summary>
        DiameterT IDiameterT.GetVar()
        {
          return this;
        }

        #endregion

        #region Configuration
        public partial interface IConfigurationT
        {
          /// <summary>
          /// DecimalPlaces uses the shared decimal-places type, while Unit is a plain IntVar here;
          /// PressureT's configuration gives Unit its own pressure-unit type instead.
          /// </summary>
          CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get;  }
          IntVar Unit { get; }

          CMAXVarsT.TypeSystemOfMeasurementT.DiameterT.ConfigurationT GetVar();
        }

        public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
        {
          /// <summary>
          /// Bound to the "DecimalPlaces" member by the name constructor or by SetFields.
          /// </summary>
          private TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
          private IntVar unit;

          /// <summary>
          /// Adds the decimal-places child and the unit child, then fixes the member list.
          /// </summary>
          public ConfigurationT(string name, VariantFactory varFactory)
            : base(name)
          {
            this.DefaultSaveData = true;

            // Receives varFactory, as the other typed members in this file do.
            this.Add(this.decimalPlaces = new TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
            // The IntVar is created from its name alone, with no factory. DefaultSaveData is
            // therefore set on it explicitly in the next statement rather than by a constructor in
            // this file.
            this.Add(this.unit = new Zallevia.EditorSDK.Data.IntVar("Unit"));
            this.unit.DefaultSaveData = true;

            this.Fixed = true;
          }

          /// <summary>
          /// Re-binds decimalPlaces and unit from the copied members; without this, both fields
          /// would be null in the copy.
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
          /// Only forwards the calculator factory to the base initialisation; this configuration
          /// adds no validator of its own.
          /// </summary>
          protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
          {
            base.DoInit(calcFactory);
          }

          /// <summary>
          /// The names "DecimalPlaces" and "Unit" must match the ones used in the name constructor.
          /// The casts fix Unit as IntVar, so a differently typed member under that name would
          /// throw.
          /// </summary>
          private void SetFields()
          {
            this.decimalPlaces = (TypeSystemOfMeasurementDecimalPlacesT)this.Members[@"DecimalPlaces"];
            this.unit = (IntVar)this.Members[@"Unit"];
          }

          #region IConfigurationT Members

          /// <summary>
          /// Returns the field bound in the constructor or SetFields, visible only through
          /// IConfigurationT.
          /// </summary>
          TypeSystemOfMeasurementDecimalPlacesT IConfigurationT.DecimalPlaces
          {
            get { return this.decimalPlaces; }
          }

          /// <summary>
          /// Hands out the same IntVar instance that is registered as the "Unit" member, so a
          /// change through this getter changes the stored member.
          /// </summary>
          IntVar IConfigurationT.Unit
          {
            get
            {
              return this.unit;
            }
          }

          #endregion

          #region IVar Members

          /// <summary>
          /// Returns this, typed as the diameter's nested ConfigurationT.
          /// </summary>
          ConfigurationT IConfigurationT.GetVar()
          {
            return this;
          }

          #endregion
        }
        #endregion
      }
      #endregion

      #region Mass
      public partial interface IMassT
      {
        /// <summary>
        /// Mass follows the same Index, OldIndex, Factor and Configuration layout as position and
        /// length.
        /// </summary>
        CMAXVarsT.TypeSystemOfMeasurementMassT Index { get; }
        CMAXVarsT.TypeSystemOfMeasurementMassT OldIndex { get; }
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.MassT.IConfigurationT Configuration { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.MassT GetVar();
      }
      #endregion 

      #region Velocity
      public partial interface IVelocityT
      {
        /// <summary>
        /// Velocity uses the same layout, with types specific to velocity.
        /// </summary>
        CMAXVarsT.TypeSystemOfMeasurementVelocityT Index { get; }
        CMAXVarsT.TypeSystemOfMeasurementVelocityT OldIndex { get; }
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.VelocityT.IConfigurationT Configuration { get; }

        CMAXVarsT.TypeSystemOfMeasurementT.VelocityT GetVar();
      }
      #endregion

      #region Acceleration
      public partial interface IAccelerationT
      {
        /// <summary>
        /// Acceleration uses the same layout, with types specific to acceleration.
        /// </summary>
        CMAXVarsT.TypeSystemOfMeasurementAccelerationT Index {get;}
        CMAXVarsT.TypeSystemOfMeasurementAccelerationT OldIndex { get;}
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor {get;}
        CMAXVarsT.TypeSystemOfMeasurementT.AccelerationT.IConfigurationT Configuration {get;}
        CMAXVarsT.TypeSystemOfMeasurementT.AccelerationT GetVar();
      }
      #endregion 
 
      #region Force
      public partial interface IForceT
      {
        /// <summary>
        /// Force uses the same layout, with types specific to force.
        /// </summary>
        CMAXVarsT.TypeSystemOfMeasurementForceT Index { get; }
        CMAXVarsT.TypeSystemOfMeasurementForceT OldIndex { get; }
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.ForceT.IConfigurationT Configuration { get; }

        CMAXVarsT.TypeSystemOfMeasurementT.ForceT GetVar();
      }
      #endregion

      #region ForceRamp
      public partial interface IForceRampT
      {
        /// <summary>
        /// ForceRamp uses the same layout, with types specific to the force ramp.
        /// </summary>
        CMAXVarsT.TypeSystemOfMeasurementForceRampT Index { get; }
        CMAXVarsT.TypeSystemOfMeasurementForceRampT OldIndex { get; }
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT.IConfigurationT Configuration { get; }

        CMAXVarsT.TypeSystemOfMeasurementT.ForceRampT GetVar();
      }
      #endregion
 
      #region Pressure
      public partial interface IPressureT
      {
        /// <summary>
        /// Pressure uses the same layout; its Configuration is the nested ConfigurationT defined
        /// below.
        /// </summary>
        CMAXVarsT.TypeSystemOfMeasurementPressureT Index { get; }
        CMAXVarsT.TypeSystemOfMeasurementPressureT OldIndex { get; }
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.PressureT.IConfigurationT Configuration { get; }

        CMAXVarsT.TypeSystemOfMeasurementT.PressureT GetVar();
      }

      public partial class PressureT : GenBaseComplexVar, IPressureT
      {

        /// <summary>
        /// Returns the configuration field of this PressureT, typed as PressureT's own nested
        /// IConfigurationT rather than the diameter's interface of the same name.
        /// </summary>
        IConfigurationT IPressureT.Configuration
        {
          get { return this.configuration; }
        }

        /// <summary>
        /// Returns this, so the interface and the concrete PressureT refer to the same object.
        /// </summary>
        PressureT IPressureT.GetVar()
        {
          return this;
        }

        #region Configuration
        public partial interface IConfigurationT
        {
          CMAXVarsT.TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
          /// <summary>
          /// Unit is typed as TypeSystemOfMeasurementUnitPressureT here, whereas the diameter's
          /// configuration uses a plain IntVar.
          /// </summary>
          CMAXVarsT.TypeSystemOfMeasurementUnitPressureT Unit { get; }

          /// <summary>
          /// Within the nesting, ConfigurationT resolves to PressureT.ConfigurationT, so this
          /// GetVar is distinct from the diameter's GetVar.
          /// </summary>
          ConfigurationT GetVar();
        }

        public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
        {
          private TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
          private TypeSystemOfMeasurementUnitPressureT unit;

          /// <summary>
          /// Same construction order as the diameter configuration: set DefaultSaveData, add the
          /// two children, then set Fixed.
          /// </summary>
          public ConfigurationT(string name, VariantFactory varFactory)
            : base(name)
          {
            this.DefaultSaveData = true;

            this.Add(this.decimalPlaces = new TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
            // The pressure unit is built through varFactory, and the constructor does not set
            // DefaultSaveData on it separately, unlike the diameter's IntVar unit.
            this.Add(this.unit = new TypeSystemOfMeasurementUnitPressureT("Unit", varFactory));

            this.Fixed = true;
          }

          /// <summary>
          /// Copies through the base and re-binds both fields; the copied fields would otherwise
          /// stay null.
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
          /// The casts require "Unit" to hold a TypeSystemOfMeasurementUnitPressureT; a plain
          /// IntVar stored under that name would throw InvalidCastException.
          /// </summary>
          private void SetFields()
          {
            this.decimalPlaces = (TypeSystemOfMeasurementDecimalPlacesT)this.Members[@"DecimalPlaces"];
            this.unit = (TypeSystemOfMeasurementUnitPressureT)this.Members[@"Unit"];
          }

          #region IConfigurationT Members

          TypeSystemOfMeasurementDecimalPlacesT IConfigurationT.DecimalPlaces
          {
            get { return this.decimalPlaces; }
          }

          /// <summary>
          /// Returns the unit as its pressure-specific type without any conversion.
          /// </summary>
          TypeSystemOfMeasurementUnitPressureT IConfigurationT.Unit
          {
            get
            {
              return this.unit;
            }
          }
          #endregion

          #region IVar Members

          /// <summary>
          /// Returns this, typed as PressureT.ConfigurationT.
          /// </summary>
          ConfigurationT IConfigurationT.GetVar()
          {
            return this;
          }

          #endregion
        }
        #endregion
      }
      #endregion


      #region FittingPosition
      public partial interface IFittingPositionT
      {
        /// <summary>
        /// FittingPosition, like Diameter, exposes only Factor and Configuration, with no Index or
        /// OldIndex.
        /// </summary>
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT.IConfigurationT Configuration { get; }

        CMAXVarsT.TypeSystemOfMeasurementT.FittingPositionT GetVar();
      }
      #endregion

      #region Amplification
      public partial interface IAmplificationT
      {
        /// <summary>
        /// Amplification exposes only Factor and Configuration.
        /// </summary>
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.AmplificationT.IConfigurationT Configuration { get; }

        CMAXVarsT.TypeSystemOfMeasurementT.AmplificationT GetVar();
      }
      #endregion

      #region Time
      public partial interface ITimeT
      {
        /// <summary>
        /// Time exposes only Factor and Configuration.
        /// </summary>
        CMAXVarsT.ITypeSystemOfMeasurementFactorT Factor { get; }
        CMAXVarsT.TypeSystemOfMeasurementT.TimeT.IConfigurationT Configuration { get; }

        CMAXVarsT.TypeSystemOfMeasurementT.TimeT GetVar();
      }
      #endregion
    }
    #endregion

    #region base types 
    #region TypePositionBaseT
    public partial class TypePositionBaseT : DoubleVar
    {
      /// <summary>
      /// Hands only the name to DoubleVar and marks the variable with DefaultSaveData. Every base
      /// type below repeats this constructor shape for its own quantity.
      /// </summary>
      public TypePositionBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      /// <summary>
      /// Has no fields of its own, so no re-binding step is needed after the base copy.
      /// </summary>
      public TypePositionBaseT(TypePositionBaseT source)
        : base(source)
      {
      }

      /// <summary>
      /// Used by the protected constructor of TypePositionUnlimitedT to pass beginInit and
      /// excludeExpressions down to DoubleVar.
      /// </summary>
      protected TypePositionBaseT(TypePositionBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypeLengthBaseT
    public partial class TypeLengthBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape as TypePositionBaseT; TypeLengthUnlimitedT builds on it.
      /// </summary>
      public TypeLengthBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeLengthBaseT(TypeLengthBaseT source)
        : base(source)
      {
      }

      protected TypeLengthBaseT(TypeLengthBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypeDiameterBaseT
    public partial class TypeDiameterBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape; TypeDiameterUnlimitedT builds on it.
      /// </summary>
      public TypeDiameterBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeDiameterBaseT(TypeDiameterBaseT source)
        : base(source)
      {
      }

      protected TypeDiameterBaseT(TypeDiameterBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypeVelocityBaseT
    public partial class TypeVelocityBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape; TypeVelocityUnlimitedT builds on it.
      /// </summary>
      public TypeVelocityBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeVelocityBaseT(TypeVelocityBaseT source)
        : base(source)
      {
      }

      protected TypeVelocityBaseT(TypeVelocityBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypeAccelerationBaseT
    public partial class TypeAccelerationBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape; TypeAccelerationUnlimitedT builds on it.
      /// </summary>
      public TypeAccelerationBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeAccelerationBaseT(TypeAccelerationBaseT source)
        : base(source)
      {
      }

      protected TypeAccelerationBaseT(TypeAccelerationBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypeMassBaseT
    public partial class TypeMassBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape; TypeMassUnlimitedT builds on it.
      /// </summary>
      public TypeMassBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeMassBaseT(TypeMassBaseT source)
        : base(source)
      {
      }

      protected TypeMassBaseT(TypeMassBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypePressureBaseT
    public partial class TypePressureBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape; TypePressureUnlimitedT builds on it.
      /// </summary>
      public TypePressureBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypePressureBaseT(TypePressureBaseT source)
        : base(source)
      {
      }

      protected TypePressureBaseT(TypePressureBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypeFittingPositionBaseT
    public partial class TypeFittingPositionBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape; TypeFittingPositionUnlimitedT builds on it.
      /// </summary>
      public TypeFittingPositionBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeFittingPositionBaseT(TypeFittingPositionBaseT source)
        : base(source)
      {
      }

      protected TypeFittingPositionBaseT(TypeFittingPositionBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypeAmplificationBaseT
    public partial class TypeAmplificationBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape as the other base types; no unlimited variant in this file derives from it.
      /// </summary>
      public TypeAmplificationBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeAmplificationBaseT(TypeAmplificationBaseT source)
        : base(source)
      {
      }

      protected TypeAmplificationBaseT(TypeAmplificationBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion
    
    #region TypeTimeBaseT
    public partial class TypeTimeBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape; no unlimited variant in this file derives from it.
      /// </summary>
      public TypeTimeBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeTimeBaseT(TypeTimeBaseT source)
        : base(source)
      {
      }

      protected TypeTimeBaseT(TypeTimeBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypeForceBaseT
    public partial class TypeForceBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape; no unlimited variant in this file derives from it.
      /// </summary>
      public TypeForceBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeForceBaseT(TypeForceBaseT source)
        : base(source)
      {
      }

      protected TypeForceBaseT(TypeForceBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion

    #region TypeForceRampBaseT
    public partial class TypeForceRampBaseT : DoubleVar
    {
      /// <summary>
      /// Same shape; no unlimited variant in this file derives from it.
      /// </summary>
      public TypeForceRampBaseT(string name, VariantFactory varFactory)
        : base(name)
      {
        this.DefaultSaveData = true;
      }

      public TypeForceRampBaseT(TypeForceRampBaseT source)
        : base(source)
      {
      }

      protected TypeForceRampBaseT(TypeForceRampBaseT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion
    #endregion

    #region unlimited types 
    #region TypePositionUnlimitedT
    public partial class TypePositionUnlimitedT : TypePositionBaseT
    {
      /// <summary>
      /// Chains to the name constructor of TypePositionBaseT, which already sets DefaultSaveData;
      /// this constructor sets the flag again.
      /// </summary>
      public TypePositionUnlimitedT(string name, VariantFactory varFactory)
        : base(name, varFactory)
      {
        this.DefaultSaveData = true;
      }

      public TypePositionUnlimitedT(TypePositionUnlimitedT source)
        : base(source)
      {
      }

      /// <summary>
      /// The fully qualified parameter names the same nested type as the public copy constructor;
      /// this overload only forwards its flags.
      /// </summary>
      protected TypePositionUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypePositionUnlimitedT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Runs the base initialisation first and only then adds the range validator, so the
      /// validator is built with the same calculator factory.
      /// </summary>
      protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        // Both comparisons are inclusive and joined by &. For example, with Minimum -10 and
        // Maximum 250 on the axis chosen by GetAxisIndex(this), the value 250 passes, but 300
        // makes the second comparison false and so fails the whole check.
        this.AddValidator(new Validator(@"{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Position.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Position.Maximum}",
          @"LimitTechnicalPosition", null, true, calcFactory));
      }
    }
    #endregion

    #region TypeVelocityUnlimitedT
    public partial class TypeVelocityUnlimitedT : TypeVelocityBaseT
    {
      public TypeVelocityUnlimitedT(string name, VariantFactory varFactory)
        : base(name, varFactory)
      {
        this.DefaultSaveData = true;
      }

      public TypeVelocityUnlimitedT(TypeVelocityUnlimitedT source)
        : base(source)
      {
      }

      protected TypeVelocityUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypeVelocityUnlimitedT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Same order as the position type: base DoInit, then the velocity limit validator.
      /// </summary>
      protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        // Checks the value against the velocity Minimum and Maximum of the same axis entry. For
        // example, with a range of 0 to 500, the value 0 passes and -1 fails the first comparison.
        this.AddValidator(new Validator(@"{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Velocity.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Velocity.Maximum}",
          @"LimitTechnicalVelocity", null, true, calcFactory));
      }
    }
    #endregion

    #region TypeAccelerationUnlimitedT
    public partial class TypeAccelerationUnlimitedT : TypeAccelerationBaseT
    {
      public TypeAccelerationUnlimitedT(string name, VariantFactory varFactory)
        : base(name, varFactory)
      {
        this.DefaultSaveData = true;
      }

      public TypeAccelerationUnlimitedT(TypeAccelerationUnlimitedT source)
        : base(source)
      {
      }

      protected TypeAccelerationUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypeAccelerationUnlimitedT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Adds the acceleration range validator after the base initialisation.
      /// </summary>
      protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        // Inclusive check against the acceleration limits of the axis returned by
        // GetAxisIndex(this), named LimitTechnicalAcceleration.
        this.AddValidator(new Validator(@"{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Acceleration.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Acceleration.Maximum}",
          @"LimitTechnicalAcceleration", null, true, calcFactory));
      }
    }
    #endregion

    #region TypeLengthUnlimitedT
    public partial class TypeLengthUnlimitedT : TypeLengthBaseT
    {
      public TypeLengthUnlimitedT(string name, VariantFactory varFactory)
        : base(name, varFactory)
      {
        this.DefaultSaveData = true;
      }

      public TypeLengthUnlimitedT(TypeLengthUnlimitedT source)
        : base(source)
      {
      }

      protected TypeLengthUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypeLengthUnlimitedT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Adds the length range validator after the base initialisation.
      /// </summary>
      protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        // Inclusive check against Limits.Technical.Length; a value equal to either bound passes.
        this.AddValidator(new Validator(@"{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Length.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Length.Maximum}",
          @"LimitTechnicalLength", null, true, calcFactory));
      }
    }
    #endregion

    #region TypeDiameterUnlimitedT
    public partial class TypeDiameterUnlimitedT : TypeDiameterBaseT
    {
      public TypeDiameterUnlimitedT(string name, VariantFactory varFactory)
        : base(name, varFactory)
      {
        this.DefaultSaveData = true;
      }

      public TypeDiameterUnlimitedT(TypeDiameterUnlimitedT source)
        : base(source)
      {
      }

      protected TypeDiameterUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypeDiameterUnlimitedT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Adds the diameter range validator after the base initialisation.
      /// </summary>
      protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        // Inclusive check against Limits.Technical.Diameter of the resolved axis.
        this.AddValidator(new Validator(@"{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Diameter.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Diameter.Maximum}",
          @"LimitTechnicalDiameter", null, true, calcFactory));
      }
    }
    #endregion

    #region TypeMassUnlimitedT
    public partial class TypeMassUnlimitedT : TypeMassBaseT
    {
      public TypeMassUnlimitedT(string name, VariantFactory varFactory)
        : base(name, varFactory)
      {
        this.DefaultSaveData = true;
      }

      public TypeMassUnlimitedT(TypeMassUnlimitedT source)
        : base(source)
      {
      }

      protected TypeMassUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypeMassUnlimitedT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Adds the mass range validator after the base initialisation.
      /// </summary>
      protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        // Inclusive check against Limits.Technical.Mass. For example, with bounds 1 and 20, the
        // value 0.5 fails the first comparison.
        this.AddValidator(new Validator(@"{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Mass.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Mass.Maximum}",
          @"LimitTechnicalMass", null, true, calcFactory));
      }
    }
    #endregion

    #region TypePressureUnlimitedT
    public partial class TypePressureUnlimitedT : TypePressureBaseT
    {
      public TypePressureUnlimitedT(string name, VariantFactory varFactory)
        : base(name, varFactory)
      {
        this.DefaultSaveData = true;
      }

      public TypePressureUnlimitedT(TypePressureUnlimitedT source)
        : base(source)
      {
      }

      protected TypePressureUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypePressureUnlimitedT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }

      /// <summary>
      /// Adds the pressure range validator after the base initialisation.
      /// </summary>
      protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
      {
        base.DoInit(calcFactory);

        // Inclusive check against Limits.Technical.Pressure of the axis resolved from this
        // variable.
        this.AddValidator(new Validator(@"{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Pressure.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Pressure.Maximum}",
          @"LimitTechnicalPressure", null, true, calcFactory));
      }
    }
    #endregion

    #region TypeFittingPositionUnlimitedT
    public partial class TypeFittingPositionUnlimitedT : TypeFittingPositionBaseT
    {
      /// <summary>
      /// Chains to TypeFittingPositionBaseT and sets DefaultSaveData again.
      /// </summary>
      public TypeFittingPositionUnlimitedT(string name, VariantFactory varFactory)
        : base(name, varFactory)
      {
        this.DefaultSaveData = true;
      }

      public TypeFittingPositionUnlimitedT(TypeFittingPositionUnlimitedT source)
        : base(source)
      {
      }

      /// <summary>
      /// Forwards the copy flags to the base type. This class overrides no DoInit, so it attaches
      /// no technical-limit validator of its own.
      /// </summary>
      protected TypeFittingPositionUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.TypeFittingPositionUnlimitedT source, bool beginInit, bool excludeExpressions)
        : base(source, beginInit, excludeExpressions)
      {
      }
    }
    #endregion
    #endregion
  }

  #endregion CMAXVars
}
