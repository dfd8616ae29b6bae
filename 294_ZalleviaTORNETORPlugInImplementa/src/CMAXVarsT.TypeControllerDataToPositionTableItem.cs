/*
 * Defines parameter records for a CMAX drive: the position-controller settings, a set of
 * enumerated integer types, and the member list of one position-table entry. Each complex record
 * adds its named children in its constructor, flags them for saving, and then sets Fixed. The copy
 * constructors rely on the base copy and then call SetFields, which looks up each child in Members
 * by the same name and stores it in a typed field. DoInit calls the base first and then attaches
 * expressions that derive boolean flags from bit 0 of a settings value, plus one firmware
 * validator. The enum types attach a ParaEnum table and expose both a typed Value and the raw
 * IntValue.
 */
using System.Drawing.Design;

using Zallevia.Common;
using Zallevia.Common.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Adapter;
using Zallevia.EditorSDK.Application;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Interfaces;
using System.Runtime.CompilerServices;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data.Saving;
using Zallevia.TORNETOR.PlugInBase;



namespace Zallevia.TORNETOR.PlugInImplementation.CMAX {
  public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT {

    #region controller data class

    public partial class TypeControllerDataT : GenBaseComplexVar, CMAXVarsT.ITypeControllerDataT {

      #region position controller class

      public class PositionControlT : GenBaseComplexVar, IPositionControlT {

        #region identification class

        public class IdentificationT : GenBaseComplexVar, IIdentificationT {

          #region Fields

          /// <summary>
          /// Typed handle onto the "OnlyStatic" child; the constructor sets it through Add, and
          /// SetFields sets it in copies, so it always points at this record's own member.
          /// </summary>
          private BoolVar    onlyStatic;

          #endregion

          #region Constructor/Destructor

          /// Constructor of IdentificationT.
          /// <param name="name">Name of the Parameter Record.</param>
          public IdentificationT(string name, VariantFactory varFactory) : base ( name)  {

            // Marks the record itself for saving; each child's DefaultSaveData is set separately
            // below.
            this.DefaultSaveData = true;

            // The name passed here is the key SetFields later reads from Members, so the two
            // strings must stay identical or copies lose the binding.
            this.Add(onlyStatic    = new BoolVar ( "OnlyStatic"));

            // Set save mode to finished.
            onlyStatic.DefaultSaveData    = true;

            // Set only after the single child has been added.
            this.Fixed = true;
          }

          /// Copy constructor of IdentificationT - do not use to clone members that are owned by a container!
          /// <param name="source">The source variable.</param>
          public IdentificationT(IdentificationT source) : base ( source) {
            // A constructor that chains to base(source) does not run the named constructor, so
            // onlyStatic would stay null here without SetFields rebinding it to the copied member.
            SetFields ();
          }

          /// <summary>
          /// Constructor of IdentificationT.
          /// </summary>
          protected IdentificationT(IdentificationT source, bool beginInit,  bool excludeExpressions)
            : base(source, beginInit, excludeExpressions) {
            // The beginInit and excludeExpressions flags go to the base unchanged; the typed field
            // still has to be rebound afterwards, just as in the public copy constructor.
            SetFields ();
          }

          #endregion

          #region Methods of class GenBaseComplexVar

          /// <summary>
          /// Runs when the calculator factory is supplied, which is where expressions can be
          /// compiled.
          /// </summary>
          protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory) {

            // Base initialisation runs before this record adds its own expression.
            base.DoInit(calcFactory);

            // Masks bit 0 of {IdentificationSettings}: a value of 5 (binary 101) gives 1, so true,
            // while 6 (binary 110) gives 0, so false; the higher bits are ignored.
            onlyStatic.AddExpression("({IdentificationSettings} & 0x01)", calcFactory);
          }

          #endregion

          #region Helpers 

          /// <summary>
          /// The explicit cast throws InvalidCastException if the member stored under "OnlyStatic"
          /// is not a BoolVar.
          /// </summary>
          private void SetFields () {

            onlyStatic     = (BoolVar) (Members["OnlyStatic"]);
          }

          #endregion

          #region Properties of IIdentification

          /// <summary>
          /// Explicit interface implementation, reachable only through an IIdentificationT
          /// reference.
          /// </summary>
          BoolVar          IIdentificationT.OnlyStatic { get { return onlyStatic; } }

          #endregion

          #region Methods of IIdentification

          /// <summary>
          /// Hands an interface holder the concrete record, for example to reach members the
          /// interface does not expose.
          /// </summary>
          IdentificationT  IIdentificationT.GetVar () { return this; }

          #endregion
        }
      
        #endregion

        /// <summary>
        /// Read-only view of the identification record used by IPositionControlT.Identification.
        /// </summary>
        public interface IIdentificationT {

          BoolVar                     OnlyStatic { get; }

          IdentificationT             GetVar();
        }

        #region Fields

        /// <summary>
        /// Typed handles onto named children in Members; each is assigned in the constructor by Add
        /// and again in copies by SetFields.
        /// </summary>
        private TypeAmplificationPositionT   gainFactor;
        private TypeAmplificationPositionT   dampingFactor;
        private TypeAmplificationPositionT   filterFactor;
        private TypeAttentionTimeT           attentionTime;

        private TypeTimeOutT                 positioningTimeOut;

        /// <summary>
        /// Bound to bit 0 of {AdaptionSettings} in DoInit.
        /// </summary>
        private BoolVar                      adaption;
        /// <summary>
        /// Nested complex record that carries its own OnlyStatic child.
        /// </summary>
        private IdentificationT              identification;
        /// <summary>
        /// Bound to bit 0 of {DeactivateStandstillControlSettings} and checked by a
        /// firmware-support validator in DoInit.
        /// </summary>
        private BoolVar                      deactivateStandstillControl;
        /// <summary>
        /// Given SaveModes.NoSave in the constructor, unlike the other flags.
        /// </summary>
        private BoolVar                      expertMode;

        #endregion

        #region Constructor/Destructor

        /// Constructor of PositionControlT.
        /// <param name="name">Name of the Parameter Record.</param>
        public PositionControlT(string name, VariantFactory varFactory) : base ( name)  {

          // Marks the record for saving; the children's flags are set individually below.
          this.DefaultSaveData = true;

          // Each Add name is also the Members key read by SetFields, so renaming one requires the
          // same change there.
          this.Add(gainFactor            = new TypeAmplificationPositionT ("GainFactor", varFactory));
          this.Add(dampingFactor         = new TypeAmplificationPositionT ("DampingFactor", varFactory));
          this.Add(filterFactor          = new TypeAmplificationPositionT ("FilterFactor", varFactory));
          this.Add(attentionTime         = new TypeAttentionTimeT          ("AttentionTime", varFactory));
          this.Add(positioningTimeOut    = new TypeTimeOutT                ("PositioningTimeOut", varFactory));
          this.Add(adaption              = new BoolVar                     ("Adaption"));
          // varFactory is passed on to the nested record, which builds its own OnlyStatic child.
          this.Add(identification        = new IdentificationT             ("Identification", varFactory));
          this.Add(deactivateStandstillControl = new BoolVar              ("DeactivateStandstillControl"));
          this.Add(expertMode            = new BoolVar                     ("ExpertMode"));

          // Set save mode to finished.
          deactivateStandstillControl.DefaultSaveData = true;
          // Only the three BoolVar children get DefaultSaveData here; the amplification, time and
          // timeout children keep whatever their own types set.
          adaption.DefaultSaveData = true;
          expertMode.DefaultSaveData = true;
          // SaveMode is set in addition to DefaultSaveData, which was set to true on the line
          // above and stays true.
          expertMode.SaveMode = EditorSDK.Data.Variable.SaveModes.NoSave ;

          // Set only after all nine children have been added.
          this.Fixed = true;
        }

        /// Copy constructor of PositionControlT - do not use to clone members that are owned by a container!
        /// <param name="source">The source variable.</param>
        public PositionControlT(PositionControlT source) : base ( source) {
          // Rebinds all nine typed fields to the copied members; otherwise they would stay null in
          // the copy.
          SetFields ();
        }

        /// <summary>
        /// Constructor of PositionControlT.
        /// </summary>
        protected PositionControlT(PositionControlT source, bool beginInit,  bool excludeExpressions)
          : base(source, beginInit, excludeExpressions) {
          // Same rebinding after the base copy that uses the beginInit and excludeExpressions
          // flags.
          SetFields ();
        }

        #endregion

        #region Methods of class GenBaseComplexVar

        /// <summary>
        /// Compiles the derived flag expressions and the validator against calcFactory.
        /// </summary>
        protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory) {

          // Base initialisation runs before this record's own expressions are added.
          base.DoInit(calcFactory);

          // Standstill control 
          // Lowest bit of value DeactivateStandstillControlSettings indicates the deactivation
          deactivateStandstillControl.AddExpression("({DeactivateStandstillControlSettings} & 0x01)", calcFactory);
          // The condition is an OR: when the device reports support (1), it holds whatever the
          // flag is; when support is 0, it holds only while {this} is false. So only an enabled
          // flag on an unsupported device reports "NotSupportedByFirmwareVersion". The third
          // expression and the true flag are passed to Validator as given.
          deactivateStandstillControl.AddValidator(new Validator("{Runtime.DeviceSupports.DeactivateStandstillControl} | !{this}", "NotSupportedByFirmwareVersion",
            "{Runtime.CheckFirmwareCompatibility}", true, calcFactory));

          // Adaption
          // Lowest bit indicates "Adaption active" status
          adaption.AddExpression("({AdaptionSettings} & 0x01)", calcFactory);
        }

        #endregion

        #region Helpers 

        /// <summary>
        /// Reads nine members by the names used in the constructor's Add calls; each cast throws
        /// InvalidCastException if the stored member has another type.
        /// </summary>
        private void SetFields () {

          gainFactor              = (TypeAmplificationPositionT) (Members["GainFactor"]);
          dampingFactor           = (TypeAmplificationPositionT) (Members["DampingFactor"]);
          filterFactor            = (TypeAmplificationPositionT) (Members["FilterFactor"]);
          attentionTime           = (TypeAttentionTimeT) (Members["AttentionTime"]);
          positioningTimeOut      = (TypeTimeOutT) (Members["PositioningTimeOut"]);
          adaption                = (BoolVar) (Members["Adaption"]);
          identification          = (IdentificationT) (Members["Identification"]);
          deactivateStandstillControl = (BoolVar) (Members["DeactivateStandstillControl"]);
          expertMode              = (BoolVar) (Members["ExpertMode"]);
        }
        #endregion

        #region Properties of IPositionControl

        /// <summary>
        /// Explicit implementations that return the bound fields, so they reflect whichever members
        /// SetFields or the constructor assigned.
        /// </summary>
        TypeAmplificationPositionT    IPositionControlT.GainFactor { get { return gainFactor; } }
        TypeAmplificationPositionT    IPositionControlT.DampingFactor { get { return dampingFactor; } }
        TypeAmplificationPositionT    IPositionControlT.FilterFactor { get { return filterFactor; } }
        TypeAttentionTimeT            IPositionControlT.AttentionTime { get { return attentionTime; } }

        TypeTimeOutT                  IPositionControlT.PositioningTimeOut { get { return positioningTimeOut; } }

        BoolVar                       IPositionControlT.Adaption { get { return adaption; } }
        IIdentificationT              IPositionControlT.Identification { get { return identification; } }
        /// <summary>
        /// Returns the same BoolVar that carries the bit-0 expression and the firmware validator.
        /// </summary>
        BoolVar                       IPositionControlT.DeactivateStandstillControl { 
                                        get { 
                                                return deactivateStandstillControl; 
                                            } 
                                      }
        BoolVar                       IPositionControlT.ExpertMode { get { return expertMode; } }

        #endregion

        #region Methods of IPositionControl

        /// <summary>
        /// Returns the concrete record to callers that hold only the interface.
        /// </summary>
        PositionControlT               IPositionControlT.GetVar () { return this; }

        #endregion
      }
      #endregion 

      #region force controller class

      public partial class ForceControlT : GenBaseComplexVar, IForceControlT {

        #region Properties of IForceControl

        /// <summary>
        /// Explicit mappings of the force-controller fields onto IForceControlT.
        /// </summary>
        TypeTimeOutT                  IForceControlT.TimeOut { get { return timeOut; } }
        TypeStrokeLimitT              IForceControlT.StrokeLimit { get { return strokeLimit; } }
        TypeVelocityMaxPermittedT     IForceControlT.MaxPermittedVelocity { get { return maxPermittedVelocity; } }
        BoolVar                       IForceControlT.ExpertMode { get { return expertMode; } }

        #endregion

        #region Methods of IForceControl

        /// <summary>
        /// Returns the concrete record to callers that hold only IForceControlT.
        /// </summary>
        ForceControlT                  IForceControlT.GetVar () { return this; }

        #endregion
      }
      #endregion 

      /// <summary>
      /// Read-only access to the position-controller children, implemented explicitly by
      /// PositionControlT.
      /// </summary>
      public interface IPositionControlT {

        TypeAmplificationPositionT    GainFactor { get; }
        TypeAmplificationPositionT    DampingFactor { get; }
        TypeAmplificationPositionT    FilterFactor { get; }
        TypeAttentionTimeT            AttentionTime { get; }

        TypeTimeOutT                  PositioningTimeOut { get; }

        BoolVar                       Adaption { get; }
        /// <summary>
        /// Typed as the nested identification interface, so callers reach OnlyStatic without the
        /// concrete class.
        /// </summary>
        PositionControlT.IIdentificationT  Identification { get; }
        BoolVar                       DeactivateStandstillControl { get; }

        // Expert mode switch (no persistent saving)
        BoolVar                       ExpertMode { get; }

        PositionControlT              GetVar();
      }

      /// <summary>
      /// Read-only access to the force-controller children, with GetVar returning the concrete
      /// record.
      /// </summary>
      public interface IForceControlT {

        TypeAmplificationForceT       GainFactor { get; }
        TypeAmplificationForceT       DynamicAmplification { get; }
        TypeAmplificationForceT       FilterFactor { get; }
        TypeAttentionTimeT            AttentionTime { get; }

        TypeTimeOutT                  TimeOut { get; }
        TypeStrokeLimitT              StrokeLimit { get; }
        TypeVelocityMaxPermittedT     MaxPermittedVelocity { get; }
        BoolVar                       ExpertMode { get; }

        ForceControlT                 GetVar();
      }
    }

    #endregion

    #region enumeration types

    /// <summary>
    /// Integer parameter restricted by an enum table to position (0) and force (1).
    /// </summary>
    public class TypeControlTypeT : IntVar {
      #region Constructor/Destructor

      /// Constructor of TypeControlTypeT.
      /// <param name="name">Name of the Parameter Record.</param>
      public TypeControlTypeT (string name, VariantFactory varFactory) : base ( name) {
        this.DefaultSaveData = true;
        // The false argument is passed to ParaEnum as given.
        ParaEnum paraEnum = new ParaEnum (false);
        // Each key pairs a text key with the stored integer; Value casts that integer to
        // ControlTypeEnum.
        paraEnum.Add ("ControlType.Position", 0);
        paraEnum.Add ("ControlType.Force", 1);
        EnumEntries = paraEnum;
      }

      /// Copy constructor of TypeControlTypeT - do not use to clone members that are owned by a container!
      /// <param name="source">The source variable.</param>
      public TypeControlTypeT (TypeControlTypeT source) : base ( source) { }

      /// <summary>
      /// Constructor of TypeControlTypeT.
      /// </summary>
      protected TypeControlTypeT (TypeControlTypeT source, bool beginInit,  bool excludeExpressions)
        : base(source, beginInit, excludeExpressions) {
      }

      #endregion

      #region Properties

      /// <summary>
      /// Typed wrapper over the base integer; an integer outside the table still casts, for example
      /// 7 becomes (ControlTypeEnum)7.
      /// </summary>
      public CMAXVarsT.ControlTypeEnum Value {

        get { return (CMAXVarsT.ControlTypeEnum)base.Value; }
        set { base.Value = (int) value; }
      }

      /// <summary>
      /// Raw integer access with no enum cast, for code that works with the stored number directly.
      /// </summary>
      public int IntValue {

        get { return base.Value; }
        set { base.Value = value; }
      }

      #endregion
    }

    /// <summary>
    /// Integer parameter with a two-entry table: standard (0) and optimized (1).
    /// </summary>
    public class TypeDriveProfileT : IntVar {
      #region Constructor/Destructor

      /// Constructor of TypeDriveProfileT.
      /// <param name="name">Name of the Parameter Record.</param>
      public TypeDriveProfileT (string name, VariantFactory varFactory) : base ( name) {
        this.DefaultSaveData = true;
        ParaEnum paraEnum = new ParaEnum (false);
        paraEnum.Add ("DriveProfile.Standard", 0);
        paraEnum.Add ("DriveProfile.Optimized", 1);
        EnumEntries = paraEnum;
      }

      /// Copy constructor of TypeDriveProfileT - do not use to clone members that are owned by a container!
      /// <param name="source">The source variable.</param>
      public TypeDriveProfileT (TypeDriveProfileT source) : base ( source) { }

      /// <summary>
      /// Constructor of TypeDriveProfileT.
      /// </summary>
      protected TypeDriveProfileT (TypeDriveProfileT source, bool beginInit,  bool excludeExpressions)
        : base(source, beginInit, excludeExpressions) {
      }

      #endregion

      #region Properties

      /// <summary>
      /// Casts the stored integer to DriveProfileEnum; the setter stores the enum's integer value.
      /// </summary>
      public CMAXVarsT.DriveProfileEnum Value {

        get { return (CMAXVarsT.DriveProfileEnum)base.Value; }
        set { base.Value = (int) value; }
      }

      /// <summary>
      /// Raw integer access without the enum cast.
      /// </summary>
      public int IntValue {

        get { return base.Value; }
        set { base.Value = value; }
      }

      #endregion
    }

    /// <summary>
    /// Integer parameter with a two-entry table: absolute (0) and relative (1).
    /// </summary>
    public class TypeReferenceT : IntVar {
      #region Constructor/Destructor

      /// Constructor of TypeReferenceT.
      /// <param name="name">Name of the Parameter Record.</param>
      public TypeReferenceT (string name, VariantFactory varFactory) : base ( name) {
        this.DefaultSaveData = true;
        ParaEnum paraEnum = new ParaEnum (false);
        paraEnum.Add ("Reference.Absolute", 0);
        paraEnum.Add ("Reference.Relative", 1);
        EnumEntries = paraEnum;
      }

      /// Copy constructor of TypeReferenceT - do not use to clone members that are owned by a container!
      /// <param name="source">The source variable.</param>
      public TypeReferenceT (TypeReferenceT source) : base ( source) { }

      /// <summary>
      /// Constructor of TypeReferenceT.
      /// </summary>
      protected TypeReferenceT (TypeReferenceT source, bool beginInit,  bool excludeExpressions)
        : base(source, beginInit, excludeExpressions) {
      }

      #endregion

      #region Properties

      /// <summary>
      /// Casts the stored integer to ReferenceEnum; the setter stores the enum's integer value.
      /// </summary>
      public CMAXVarsT.ReferenceEnum Value {

        get { return (CMAXVarsT.ReferenceEnum)base.Value; }
        set { base.Value = (int) value; }
      }

      /// <summary>
      /// Raw integer access without the enum cast.
      /// </summary>
      public int IntValue {

        get { return base.Value; }
        set { base.Value = value; }
      }

      #endregion
    }

    /// <summary>
    /// Integer parameter whose table codes are not contiguous: 0, 2 to 5 and 11 to 14 are listed,
    /// while 1 and 6 to 10 have no entry.
    /// </summary>
    public class TypeStepConditionT : IntVar {
      #region Constructor/Destructor

      /// Constructor of TypeStepConditionT.
      /// <param name="name">Name of the Parameter Record.</param>
      public TypeStepConditionT (string name, VariantFactory varFactory) : base ( name) {
        this.DefaultSaveData = true;
        ParaEnum paraEnum = new ParaEnum (false);
        paraEnum.Add ("StepCondition.No", 0);
        // The codes are written as given; no entry uses 1.
        paraEnum.Add ("StepCondition.Position", 2);
        paraEnum.Add ("StepCondition.Force", 3);
        paraEnum.Add ("StepCondition.Stop", 4);
        paraEnum.Add ("StepCondition.Time", 5);
        paraEnum.Add ("StepCondition.Stroke", 11);
        paraEnum.Add ("StepCondition.MC", 12);
        paraEnum.Add ("StepCondition.StrokeAfterForce", 13);
        paraEnum.Add ("StepCondition.PositionAtForce", 14);
        EnumEntries = paraEnum;
      }

      /// Copy constructor of TypeStepConditionT - do not use to clone members that are owned by a container!
      /// <param name="source">The source variable.</param>
      public TypeStepConditionT (TypeStepConditionT source) : base ( source) { }

      /// <summary>
      /// Constructor of TypeStepConditionT.
      /// </summary>
      protected TypeStepConditionT (TypeStepConditionT source, bool beginInit,  bool excludeExpressions)
        : base(source, beginInit, excludeExpressions) {
      }

      #endregion

      #region Properties

      /// <summary>
      /// Casts the stored integer to StepConditionEnum; an unlisted code such as 1 still casts
      /// without error.
      /// </summary>
      public CMAXVarsT.StepConditionEnum Value {

        get { return (CMAXVarsT.StepConditionEnum)base.Value; }
        set { base.Value = (int) value; }
      }

      /// <summary>
      /// Raw integer access without the enum cast.
      /// </summary>
      public int IntValue {

        get { return base.Value; }
        set { base.Value = value; }
      }

      #endregion
    }

    /// <summary>
    /// Integer parameter with a two-entry table: exact stop (0) and fast stop (1).
    /// </summary>
    public class TypeQualityClassT : IntVar {
      #region Constructor/Destructor

      /// Constructor of TypeQualityClassT.
      /// <param name="name">Name of the Parameter Record.</param>
      public TypeQualityClassT (string name, VariantFactory varFactory) : base ( name) {
        this.DefaultSaveData = true;
        ParaEnum paraEnum = new ParaEnum (false);
        paraEnum.Add ("QualityClass.ExactStop", 0);
        paraEnum.Add ("QualityClass.FastStop", 1);
        EnumEntries = paraEnum;
      }

      /// Copy constructor of TypeQualityClassT - do not use to clone members that are owned by a container!
      /// <param name="source">The source variable.</param>
      public TypeQualityClassT (TypeQualityClassT source) : base ( source) { }


      /// <summary>
      /// Constructor of TypeQualityClassT.
      /// </summary>
      protected TypeQualityClassT (TypeQualityClassT source, bool beginInit,  bool excludeExpressions)
        : base(source, beginInit, excludeExpressions) {
      }

      #endregion

      #region Properties

      /// <summary>
      /// Casts the stored integer to QualityClassEnum; the setter stores the enum's integer value.
      /// </summary>
      public CMAXVarsT.QualityClassEnum Value {

        get { return (CMAXVarsT.QualityClassEnum)base.Value; }
        set { base.Value = (int) value; }
      }

      /// <summary>
      /// Raw integer access without the enum cast.
      /// </summary>
      public int IntValue {

        get { return base.Value; }
        set { base.Value = value; }
      }

      #endregion
    }

    #endregion

    #region table class

    public partial class TypePositionTableItemT : GenBaseComplexVar, ITypePositionTableItemT {

      #region Members

      /// <summary>
      /// Typed handles for one position-table entry, declared like the controller records' fields.
      /// </summary>
      private IntVar                number;
      private BoolVar               active;

      private StringVar             comment;

      private TypeControlTypeT      controlType;
      private TypeDriveProfileT     driveProfile;
      private TypeReferenceT        reference;

      /// <summary>
      /// Nested types of TypePositionTableItemT, written with the outer name as a qualifier.
      /// </summary>
      private TypePositionTableItemT.SetPointT         setPoint;
      private TypePositionTableItemT.VelocityT         velocity;

      private TypeMassBaseT         auxiliaryMass;
      private TypeMassInfoT         massInfo;
      private TypeAccelerationBaseT acceleration;
      private TypeAccelerationBaseT deceleration;

      private TypeForceRampBaseT    forceRamp;

      private TypeQualityClassT     qualityClass;
      private TypePositionTableItemT.ToleranceT        tolerance;

      private BoolVar               velocityMonitoring;
      private BoolVar               positionMonitoring;

      private BoolVar               conditionLocked;

      private TypePositionTableItemT.PreselectionT     preselection;

      private TypeStepConditionT    stepCondition;

      /// <summary>
      /// Integer and long members whose names are kept as they stand.
      /// </summary>
      private IntVar                pNU401;
      private IntVar                pNU402;
      private LongVar               pNU406;
      private LongVar               pNU407;
      private LongVar               pNU408;
      private LongVar               pNU410;
      private LongVar               pNU412;

      /// <summary>
      /// Declared apart from the LongVar group above, though it has the same type.
      /// </summary>
      private LongVar               pNU403;

      private BoolVar               displayEnable;

      /// <summary>
      /// Three boolean members kept with the entry alongside its settings.
      /// </summary>
      private BoolVar               initialized;
      private BoolVar               changed;
      private BoolVar               moved;


      private BoolVar               positionMode;
      /// <summary>
      /// One boolean per name-matched setting, covering velocity, position and force velocity,
      /// acceleration, deceleration, mass, the tolerances and the force ramp.
      /// </summary>
      private BoolVar               isDefaultVelocity;
      private BoolVar               isDefaultPositionVelocity;
      private BoolVar               isDefaultForceVelocity;
      private BoolVar               isDefaultAcceleration;
      private BoolVar               isDefaultDeceleration;
      private BoolVar               isDefaultMass;
      private BoolVar               isDefaultTolerance;
      private BoolVar               isDefaultPositionTolerance;
      private BoolVar               isDefaultForceTolerance;
      private BoolVar               isDefaultForceRamp;

      #endregion
    }

    #endregion
  }
}
