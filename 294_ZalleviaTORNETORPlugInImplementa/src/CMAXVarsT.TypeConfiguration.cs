#region Using directives
// Framework using directives
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Workbench.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.VC;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	/// <summary>
    /// CMAX variables
    /// </summary>
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        #region TypeConfigurationT
        /// <summary>
        /// Type configuration complex var
        /// </summary>
        public partial class TypeConfigurationT : GenBaseComplexVar, ITypeConfigurationT
        {
            #region CylinderT
            /// <summary>
            /// Cylinder complex var
            /// </summary>
            public partial class CylinderT : GenBaseComplexVar, ICylinderT
            {
                /// <summary>
                /// The cylinder's child variables are kept as typed fields so code can reach them
                /// without looking them up by name. The name constructor fills them through Add,
                /// and the copy constructors rebind them through SetFields.
                /// </summary>
                private IntVar pictureIndex;
                private IntVar measurePictureIndex;
                private TypeCylinderTypeT type;

                private TypeDiameterBaseT diameter;
                private TypeDiameterBaseT validDiameter;
                private TypeCylinderDiameterFixedT diameterFixed;
                private TypeLengthBaseT length;
                private TypeLengthDeviceT validlength;
                private TypeCylinderLengthFixedT lengthFixed;
                private BoolVar isLinear;
                private TypeDiameterBaseT pistonRodDiameter;
                private BoolVar throughPistonRod;

                /// <summary>
                /// Initializes a new instance of the <see cref="CylinderT"/> class.
                /// </summary>
                /// <param name="name">The name.</param>
                /// <param name="varFactory">The variable factory.</param>
                public CylinderT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // The cylinder node is marked DefaultSaveData before its children are added.
                    // Each child that needs the same flag gets it set explicitly further down.
                    this.DefaultSaveData = true;

                    // Each Add both registers the child under its string name and stores the typed
                    // reference in one expression. The string names are the keys that later
                    // lookups in Members use when a copy rebinds its fields, so renaming one here
                    // breaks copying.
                    this.Add(this.pictureIndex = new IntVar("PictureIndex"));
                    this.Add(this.measurePictureIndex = new IntVar("MeasurePictureIndex"));
                    this.Add(this.type = new TypeCylinderTypeT("Type", varFactory));

                    this.Add(this.diameter = new TypeDiameterBaseT("Diameter", varFactory));
                    this.Add(this.validDiameter = new TypeDiameterBaseT("ValidDiameter", varFactory));
                    this.Add(this.diameterFixed = new TypeCylinderDiameterFixedT("DiameterFixed", varFactory));
                    this.Add(this.length = new TypeLengthBaseT("Length", varFactory));
                    this.Add(this.validlength = new TypeLengthDeviceT("Validlength", varFactory));
                    this.Add(this.lengthFixed = new TypeCylinderLengthFixedT("LengthFixed", varFactory));
                    this.Add(this.isLinear = new BoolVar("IsLinear"));
                    this.Add(this.pistonRodDiameter = new TypeDiameterBaseT("PistonRodDiameter", varFactory));
                    this.Add(this.throughPistonRod = new BoolVar("ThroughPistonRod"));

                    // Both picture indices get DefaultSaveData together with SaveModes.False.
                    // ThroughPistonRod and IsLinear get only DefaultSaveData, and the remaining
                    // children keep whatever save settings their own types give them.
                    this.measurePictureIndex.DefaultSaveData = true;
                    this.measurePictureIndex.SaveMode = Variable.SaveModes.False;
                    this.throughPistonRod.DefaultSaveData = true;
                    this.pictureIndex.DefaultSaveData = true;
                    this.pictureIndex.SaveMode = Variable.SaveModes.False;
                    this.isLinear.DefaultSaveData = true;

                    // Fixed is set only after every child has been added, so the member list is
                    // complete before it is locked.
                    this.Fixed = true;
                }	// CylinderT()

                /// <summary>
                /// Initializes a new instance of the <see cref="CylinderT"/> class.
                /// </summary>
                /// <param name="source">The source.</param>
                public CylinderT(CylinderT source)
                    : base(source)
                {
                    // The base copy constructor copies the members but not this class's private
                    // fields, which would stay null. SetFields re-reads them from Members, so it
                    // must run after base(source) has finished.
                    this.SetFields();
                }	// CylinderT()

                /// <summary>
                /// Initializes a new instance of the <see cref="CylinderT"/> class.
                /// </summary>
                /// <param name="source">Source variable</param>
                /// <param name="beginInit">Init BeginInit/EndInit or not</param>
                /// <param name="excludeExpressions">Exclude expressions or not</param>
                protected CylinderT(CylinderT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // The protected copy variant takes the same path. The beginInit and
                    // excludeExpressions flags are only passed on to the base copy, and the fields
                    // are then rebound in the same way.
                    this.SetFields();
                }	// CylinderT()
            }	// class CylinderT
            #endregion

            #region SensorT
            /// <summary>
            /// Sensor complex var
            /// </summary>
            public class SensorT : GenBaseComplexVar, ISensorT
            {
                /// <summary>
                /// The sensor's child variables are cached here: type, length, fixed length, a
                /// computed internal length and a serial number. Every one of them is registered in
                /// the constructor and looked up again by the same key in SetFields.
                /// </summary>
                private TypeSensorTypeT type;
                private TypeLengthBaseT length;
                private TypeSensorLengthFixedT lengthFixed;
                private DoubleVar lengthInternal;
                private UIntVar serialNumber;

                /// <summary>
                /// Initializes a new instance of the <see cref="SensorT"/> class.
                /// </summary>
                /// <param name="name">The name.</param>
                /// <param name="varFactory">The variable factory.</param>
                public SensorT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // The member names passed here must match the keys read in SetFields: "Type",
                    // "Length", "LengthFixed", "LengthInternal" and "SerialNumber". A mismatch
                    // makes a copied SensorT fail while it rebinds its fields.
                    this.DefaultSaveData = true;
                    this.Add(this.type = new TypeSensorTypeT("Type", varFactory));
                    this.Add(this.length = new TypeLengthBaseT("Length", varFactory));
                    this.Add(this.lengthFixed = new TypeSensorLengthFixedT("LengthFixed", varFactory));
                    this.Add(this.lengthInternal = new DoubleVar("LengthInternal"));
                    this.Add(this.serialNumber = new UIntVar("SerialNumber"));

                    // LengthInternal is a computed value set up in DoInit. It is given
                    // SaveModes.False like the picture indices, while SerialNumber only gets
                    // DefaultSaveData.
                    this.lengthInternal.DefaultSaveData = true;
                    this.lengthInternal.SaveMode = Variable.SaveModes.False;
                    this.serialNumber.DefaultSaveData = true;

                    this.Fixed = true;
                }	// SensorT()

                /// <summary>
                /// Initializes a new instance of the <see cref="SensorT"/> class.
                /// </summary>
                /// <param name="source">The source.</param>
                public SensorT(SensorT source)
                    : base(source)
                {
                    // The field is rebound from the copied Members because the base copy
                    // constructor does not set the private fields of this class.
                    this.SetFields();
                }	// SensorT()

                /// <summary>
                /// Initializes a new instance of the <see cref="SensorT"/> class.
                /// </summary>
                /// <param name="source">Source variable</param>
                /// <param name="beginInit">Init BeginInit/EndInit or not</param>
                /// <param name="excludeExpressions">Exclude expressions or not</param>
                protected SensorT(SensorT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }	// SensorT()

                /// <summary>
                /// Initializes the variable.
                /// </summary>
                /// <param name="calcFactory">Calculator factory.</param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // The base initialisation runs first, and only then are this sensor's
                    // expression and validators added on top of it.
                    base.DoInit(calcFactory);

                    // LengthInternal is derived from the sensor's own Length and Type.
                    // MapSensorLengthToDeviceValue converts the pair, and MapToDisplayValue
                    // converts the result back for display, each with a factor of 1.0. It updates
                    // through the expression rather than by direct assignment.
                    this.lengthInternal.AddExpression("MapToDisplayValue(MapSensorLengthToDeviceValue({Length},{Type}, 1.0), 1.0)", calcFactory);

                    // A sensor type of 0 is rejected with InvalidSensorType. This validator has no
                    // condition, so it always applies.
                    this.type.AddValidator(new Validator("{this} != 0", "InvalidSensorType", null, true, calcFactory));
                    // Seen from Length, parent is the SensorT and parent.parent is the
                    // TypeConfigurationT, which is how the rules reach the cylinder type. This
                    // minimum check and the maximum check below are gated so that they apply only
                    // when the cylinder type is not 1, 2 or 5. The limits come from the
                    // application limits of the axis that GetAxisIndex(this) resolves.
                    this.length.AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Length.Minimum}", "LimitLengthMinMaxAbsolute", "({parent.parent.Cylinder.Type} != 1) & ({parent.parent.Cylinder.Type} != 2) & ({parent.parent.Cylinder.Type} != 5)", true, calcFactory));
                    this.length.AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Length.Maximum}", "LimitLengthMinMaxAbsolute", "({parent.parent.Cylinder.Type} != 1) & ({parent.parent.Cylinder.Type} != 2) & ({parent.parent.Cylinder.Type} != 5)", true, calcFactory));
                    // For cylinder types 3, 4, 6 and 7, the sensor length must equal the cylinder
                    // length. These types also fall under both absolute limit checks above. For
                    // example, with type 4, cylinder length 500 and sensor length 480, only
                    // LimitSensorLengthEqual fails.
                    this.length.AddValidator(new Validator("{this} == parent.parent.Cylinder.Length", "LimitSensorLengthEqual", "({parent.parent.Cylinder.Type} == 3)|(parent.parent.Cylinder.Type == 4)|(parent.parent.Cylinder.Type == 6)|(parent.parent.Cylinder.Type == 7)", true, calcFactory));
                    // For cylinder types 1 and 2, the lower bound still comes from the axis
                    // minimum, but the upper bound is the fixed 10000.0 on the next line instead
                    // of the axis maximum. For example, with type 2 a length of 12000 fails
                    // LimitSensorLengthKSKSL.
                    this.length.AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Length.Minimum}", "LimitSensorLengthKSKSL", "({parent.parent.Cylinder.Type} == 1)|(parent.parent.Cylinder.Type == 2)", true, calcFactory));
                    this.length.AddValidator(new Validator("{this} <= 10000.0", "LimitSensorLengthKSKSL", "({parent.parent.Cylinder.Type} == 1)|(parent.parent.Cylinder.Type == 2)", true, calcFactory));
                    // For cylinder type 5, the only accepted sensor length is exactly 290.0, and
                    // the absolute axis limits do not apply. A length of 300 with type 5 therefore
                    // fails LimitSensorLengthDSMI and nothing else.
                    this.length.AddValidator(new Validator("{this} == 290.0", "LimitSensorLengthDSMI", "({parent.parent.Cylinder.Type} == 5)", true, calcFactory));
                }	// DoInit()

                /// <summary>
                /// SetFields rebinds every cached field by its member key and casts it to the
                /// expected type. A member that was copied with a different type makes the cast
                /// throw during copy construction.
                /// </summary>
                private void SetFields()
                {
                    this.type = (TypeSensorTypeT)this.Members["Type"];
                    this.length = (TypeLengthBaseT)this.Members["Length"];
                    this.lengthFixed = (TypeSensorLengthFixedT)this.Members["LengthFixed"];
                    this.lengthInternal = (DoubleVar)this.Members["LengthInternal"];
                    this.serialNumber = (UIntVar)this.Members["SerialNumber"];
                }	// SensorT.SetFields()

                #region ISensorT Members
                /// <summary>
                /// The interface members are implemented explicitly, so the children are reachable
                /// only through an ISensorT reference and not through the class's own public
                /// surface.
                /// </summary>
                TypeSensorTypeT ISensorT.Type
                {
                    get { return this.type; }
                }
                TypeLengthBaseT ISensorT.Length
                {
                    get { return this.length; }
                }
                TypeSensorLengthFixedT ISensorT.LengthFixed
                {
                    get { return this.lengthFixed; }
                }
                DoubleVar ISensorT.LengthInternal
                {
                    get { return this.lengthInternal; }
                }
                UIntVar ISensorT.SerialNumber
                {
                    get { return this.serialNumber; }
                }
                /// <summary>
                /// GetVar hands back the concrete SensorT, so a caller holding only the interface
                /// can reach the full variable object.
                /// </summary>
                TypeConfigurationT.SensorT ISensorT.GetVar()
                {
                    return this;
                }
                #endregion
            }	//	class SensorT
            #endregion

			#region ValveT
			/// <summary>
			/// Valve complex var
			/// </summary>
			public class ValveT : GenBaseComplexVar, IValveT
			{
				/// <summary>
				/// The valve caches only its type and serial number. Both are registered in the
				/// constructor and rebound by the same keys in SetFields.
				/// </summary>
				private TypeValveTypeT type;
				private UIntVar serialNumber;

				/// <summary>
				/// Initializes a new instance of the <see cref="ValveT"/> class.
				/// </summary>
				/// <param name="name">The name.</param>
				/// <param name="varFactory">The variable factory.</param>
				public ValveT(string name, VariantFactory varFactory)
					: base(name)
				{
					// The valve node, and separately its SerialNumber, are flagged
					// DefaultSaveData. The node is then made Fixed once both children exist.
					this.DefaultSaveData = true;
					this.Add(this.type = new TypeValveTypeT("Type", varFactory));
					this.Add(this.serialNumber = new UIntVar("SerialNumber"));

					this.serialNumber.DefaultSaveData = true;

					this.Fixed = true;
				}	// ValveT()

				/// <summary>
				/// Initializes a new instance of the <see cref="ValveT"/> class.
				/// </summary>
				/// <param name="source">The source.</param>
				public ValveT(ValveT source)
					: base(source)
				{
					// The cached fields are rebound from the copied Members, because the base copy
					// leaves them unset.
					this.SetFields();
				}	// ValveT()

				/// <summary>
				/// Initializes a new instance of the <see cref="ValveT"/> class.
				/// </summary>
				/// <param name="source">Source variable</param>
				/// <param name="beginInit">Init BeginInit/EndInit or not</param>
				/// <param name="excludeExpressions">Exclude expressions or not</param>
				protected ValveT(ValveT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					// The field-rebinding step is identical after the protected copy variant,
					// whatever values beginInit and excludeExpressions carry.
					this.SetFields();
				}	// ValveT()

				/// <summary>
				/// Initializes the variable.
				/// </summary>
				/// <param name="calcFactory">Calculator factory.</param>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					// The base initialisation runs before the valve's own rule is attached.
					base.DoInit(calcFactory);

					// A valve type of 0 is rejected with InvalidValveType, unconditionally, in the
					// same way as the sensor type.
					this.type.AddValidator(new Validator("{this} != 0", "InvalidValveType", null, true, calcFactory));
				}	// DoInit()

				private void SetFields()
				{
					// The keys "Type" and "SerialNumber" must match the names used in the name
					// constructor.
					this.type = (TypeValveTypeT)this.Members["Type"];
					this.serialNumber = (UIntVar)this.Members["SerialNumber"];
				}	// ValveT.SetFields()

				#region IValveT Members
				/// <summary>
				/// The IValveT members are explicit implementations that return the cached fields.
				/// They stay valid after copying only because SetFields has run.
				/// </summary>
				TypeValveTypeT IValveT.Type
				{
					get { return this.type; }
				}
				UIntVar IValveT.SerialNumber
				{
					get { return this.serialNumber; }
				}
				/// <summary>
				/// GetVar exposes the concrete ValveT behind the IValveT interface.
				/// </summary>
				TypeConfigurationT.ValveT IValveT.GetVar()
				{
					return this;
				}
				#endregion
			}	// class ValveT
			#endregion

			/// <summary>
			/// Initializes a new instance of the <see cref="TypeConfigurationT"/> class.
			/// </summary> 
			/// <param name="name">The name.</param>
			/// <param name="varFactory">The variable factory.</param>
			public TypeConfigurationT(string name, VariantFactory varFactory)
				: base(name)
			{
				// The configuration root holds the three device nodes (cylinder, sensor and
				// valve), a set of option flags and a construction picture index. The three device
				// nodes are added first, so they exist before the flag validators in DoInit refer
				// to them by path.
				this.DefaultSaveData = true;
				// Each device node is built with the same variable factory, and its name becomes
				// the key used in the Cylinder/Sensor/Valve path segments. The sensor validators
				// depend on these segments, for example parent.parent.Cylinder.Type, so renaming
				// "Cylinder" here would break those expressions.
				this.Add(this.cylinder = new CylinderT("Cylinder", varFactory));
				this.Add(this.sensor = new SensorT("Sensor", varFactory));
				this.Add(this.valve = new ValveT("Valve", varFactory));
				this.Add(this.doubleAxis = new BoolVar("DoubleAxis"));
				this.Add(this.installedClampingUnit = new BoolVar("InstalledClampingUnit"));
				this.Add(this.integratedClampingUnit = new BoolVar("IntegratedClampingUnit"));
				this.Add(this.additionalSlideOnLeft = new BoolVar("AdditionalSlideOnLeft"));
				this.Add(this.additionalSlideOnRight = new BoolVar("AdditionalSlideOnRight"));
				this.Add(this.lubricationAdapter = new BoolVar("LubricationAdapter"));
				this.Add(this.protectedRecirculatingBallBearingGuide = new BoolVar("ProtectedRecirculatingBallBearingGuide"));

				this.Add(this.constructionPictureIndex = new IntVar("ConstructionPictureIndex"));

				// All seven option flags and the construction picture index are flagged
				// DefaultSaveData. The device nodes set the flag on themselves in their own
				// constructors.
				this.installedClampingUnit.DefaultSaveData = true;
				this.integratedClampingUnit.DefaultSaveData = true;
				this.additionalSlideOnRight.DefaultSaveData = true;
				this.additionalSlideOnLeft.DefaultSaveData = true;
				this.doubleAxis.DefaultSaveData = true;
				this.lubricationAdapter.DefaultSaveData = true;
				this.protectedRecirculatingBallBearingGuide.DefaultSaveData = true;
				this.constructionPictureIndex.DefaultSaveData = true;
				// The configuration is locked with Fixed only after all children, including the
				// construction picture index, have been added.
				this.Fixed = true;
			}	// TypeConfigurationT()


			/// <summary>
			/// Initializes a new instance of the <see cref="TypeConfigurationT"/> class.
			/// </summary>
			/// <param name="source">The source.</param>
			public TypeConfigurationT(TypeConfigurationT source)
				: base(source)
			{
				// The typed fields are restored from the copied Members, including the three
				// nested device nodes, which are cast back to CylinderT, SensorT and ValveT.
				this.SetFields();
			}	// TypeConfigurationT()


			/// <summary>
			/// Initializes a new instance of the <see cref="TypeConfigurationT"/> class.
			/// </summary>
			/// <param name="source">Source variable</param>
			/// <param name="beginInit">Init BeginInit/EndInit or not</param>
			/// <param name="excludeExpressions">Exclude expressions or not</param>
			protected TypeConfigurationT(TypeConfigurationT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				// The protected copy constructor rebinds the fields the same way after the base
				// copy has finished.
				this.SetFields();
			}	// TypeConfigurationT()

			/// <summary>
			/// Initializes the variable.
			/// </summary>
			/// <param name="calcFactory">Calculator factory.</param>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				// The base initialisation runs before the option-flag rules are added.
				base.DoInit(calcFactory);

				// Each rule is gated by "{this}", so it is checked only while its own flag is
				// true. An integrated clamping unit is incompatible with both additional slides
				// and with the protected ball bearing guide.
				this.integratedClampingUnit.AddValidator(new Validator("!{AdditionalSlideOnLeft} & !{AdditionalSlideOnRight}", "NotSupportedClampingUnitAndAdditionalSlide", "{this}", true, calcFactory));
				this.integratedClampingUnit.AddValidator(new Validator("!{ProtectedRecirculatingBallBearingGuide}", "NotSupportedClampingUnitAndBallBearingGuide", "{this}", true, calcFactory));

				// The exclusions are declared on both sides of each pair. For example, with
				// IntegratedClampingUnit and AdditionalSlideOnRight both true, this rule fails on
				// the slide and the matching rule fails on the clamping unit, so the conflict is
				// reported wherever the user looks.
				this.additionalSlideOnRight.AddValidator(new Validator("!{IntegratedClampingUnit}", "NotSupportedAdditionalSlideAndClampingUnit", "{this}", true, calcFactory));
				// While the option is set, the axis's measured positive hardware limit must be
				// strictly greater than its negative one. For example, limits of 200 and 200 fail
				// LimitCylinderLengthDGCIOptions. The same check is repeated for the left slide,
				// the lubrication adapter and the ball bearing guide.
				this.additionalSlideOnRight.AddValidator(new Validator("{CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitPositive} > {CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitNegative}", "LimitCylinderLengthDGCIOptions", "{this}", true, calcFactory));

				this.additionalSlideOnLeft.AddValidator(new Validator("!{IntegratedClampingUnit}", "NotSupportedAdditionalSlideAndClampingUnit", "{this}", true, calcFactory));
				this.additionalSlideOnLeft.AddValidator(new Validator("{CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitPositive} > {CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitNegative}", "LimitCylinderLengthDGCIOptions", "{this}", true, calcFactory));

                // The lubrication adapter and the protected ball bearing guide exclude each other,
                // and each side has its own message key.
                this.lubricationAdapter.AddValidator(new Validator("!{ProtectedRecirculatingBallBearingGuide}", "NotSupportedLubricationAdapterAndBallBearingGuide", "{this}", true, calcFactory));
                this.lubricationAdapter.AddValidator(new Validator("{CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitPositive} > {CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitNegative}", "LimitCylinderLengthDGCIOptions", "{this}", true, calcFactory));

                // The ball bearing guide is checked against both the lubrication adapter and the
                // integrated clamping unit. This mirrors the rules already placed on those two
                // flags.
                this.protectedRecirculatingBallBearingGuide.AddValidator(new Validator("!{LubricationAdapter}", "NotSupportedBallBearingGuideAndLubricationAdapter", "{this}", true, calcFactory));
                this.protectedRecirculatingBallBearingGuide.AddValidator(new Validator("!{IntegratedClampingUnit}", "NotSupportedBallBearingGuideAndClampingUnit", "{this}", true, calcFactory));
				this.protectedRecirculatingBallBearingGuide.AddValidator(new Validator("{CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitPositive} > {CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.HardwareLimitNegative}", "LimitCylinderLengthDGCIOptions", "{this}", true, calcFactory));
			}	// DoInit()

			/// <summary>
			/// The keys read here must equal the names given in the name constructor. A cast throws
			/// if a copied member has a different type, for example if "Sensor" is not a SensorT.
			/// </summary>
			private void SetFields()
			{
				this.cylinder = (CylinderT)this.Members["Cylinder"];
				this.sensor = (SensorT)this.Members["Sensor"];
				this.valve = (ValveT)this.Members["Valve"];
				this.doubleAxis = (BoolVar)this.Members["DoubleAxis"];
				this.installedClampingUnit = (BoolVar)this.Members["InstalledClampingUnit"];
				this.integratedClampingUnit = (BoolVar)this.Members["IntegratedClampingUnit"];
				this.additionalSlideOnLeft = (BoolVar)this.Members["AdditionalSlideOnLeft"];
				this.additionalSlideOnRight = (BoolVar)this.Members["AdditionalSlideOnRight"];
				this.lubricationAdapter = (BoolVar)this.Members["LubricationAdapter"];
				this.protectedRecirculatingBallBearingGuide = (BoolVar)this.Members["ProtectedRecirculatingBallBearingGuide"];
				this.constructionPictureIndex = (IntVar)this.Members["ConstructionPictureIndex"];
			}	// SetFields()

		#region ITypeConfigurationT Members
		/// <summary>
		/// The interface exposes each nested device through its own interface type, ICylinderT,
		/// ISensorT or IValveT. Callers can reach the concrete object through that device's GetVar.
		/// </summary>
		ICylinderT ITypeConfigurationT.Cylinder
		{
			get { return this.cylinder; }
		}
		ISensorT ITypeConfigurationT.Sensor
		{
			get { return this.sensor; }
		}
		IValveT ITypeConfigurationT.Valve
		{
			get { return this.valve; }
		}
		/// <summary>
		/// The option flags and the picture index are returned as the cached variables, so a caller
		/// can read them or attach to them without a lookup by name.
		/// </summary>
		BoolVar ITypeConfigurationT.DoubleAxis
		{
			get { return this.doubleAxis; }
		}
		BoolVar ITypeConfigurationT.InstalledClampingUnit
		{
			get { return this.installedClampingUnit; }
		}
		BoolVar ITypeConfigurationT.IntegratedClampingUnit
		{
			get { return this.integratedClampingUnit; }
		}
		BoolVar ITypeConfigurationT.AdditionalSlideOnLeft
		{
			get { return this.additionalSlideOnLeft; }
		}
		BoolVar ITypeConfigurationT.AdditionalSlideOnRight
		{
			get { return this.additionalSlideOnRight; }
		}
		BoolVar ITypeConfigurationT.LubricationAdapter
		{
			get { return this.lubricationAdapter; }
		}
		BoolVar ITypeConfigurationT.ProtectedRecirculatingBallBearingGuide
		{
			get { return this.protectedRecirculatingBallBearingGuide; }
		}
		IntVar ITypeConfigurationT.ConstructionPictureIndex
		{
			get { return this.constructionPictureIndex; }
		}
		/// <summary>
		/// GetVar returns the concrete TypeConfigurationT behind the ITypeConfigurationT interface.
		/// </summary>
		TypeConfigurationT ITypeConfigurationT.GetVar()
		{
			return this;
		}
		#endregion
		}	// class TypeConfigurationT
        #endregion
    }
}
