/*
 * Defines the homing settings of an axis. TypeHomingMethodT is an integer variable whose text keys
 * map to HomingMethodEnum values, with typed and raw accessors. TypeHomingDataT follows the same
 * composite pattern: the constructor creates the named members, copies rebind the fields by name,
 * and DoInit attaches expressions afterwards. These expressions enable homing based on the sensor
 * type and pick the auxiliary mass from the axis default or this member's own value. They also
 * compute the mass info from this axis's application data.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	using System;

	public partial class CMAXVarsT : PlugInBase.Drives.DrivesVarsT, ICMAXVarsT
	{
		public class TypeHomingMethodT : EditorSDK.Data.IntVar
		{
			#region Constructors...
			/// <summary>
			/// The enum entries attach a text key to each HomingMethodEnum value.
			/// </summary>
			public TypeHomingMethodT(string name, EditorSDK.Data.VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;

				#region EnumEntries
				Common.Parameter.ParaEnum eEnum = new Common.Parameter.ParaEnum(false);
				eEnum.Add("Homing.Method.CurrentPosition", (int)HomingMethodEnum.CurrentPosition);
				eEnum.Add("Homing.Method.BlockNegative", (int)HomingMethodEnum.BlockNegative);
				eEnum.Add("Homing.Method.BlockPositive", (int)HomingMethodEnum.BlockPositive);

				EnumEntries = eEnum;
				#endregion

				// The starting value is set as text through SetValue, not through the typed Value
				// property.
				SetValue("-17");
			}

			public TypeHomingMethodT(TypeHomingMethodT source)
				: base(source)
			{ }

			protected TypeHomingMethodT(TypeHomingMethodT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{ }
			#endregion

			/// <summary>
			/// Both directions are plain casts, so an integer outside HomingMethodEnum comes back
			/// as an unnamed enum value without error.
			/// </summary>
			public HomingMethodEnum Value
			{
				set
				{
					base.Value = (int)value;
				}

				get
				{
					return (HomingMethodEnum)base.Value;
				}
			}

			/// <summary>
			/// Raw integer access without the enum cast.
			/// </summary>
			public int IntValue
			{
				set
				{
					base.Value = value;
				}

				get
				{
					return base.Value;
				}
			}
		}

		/// <summary>Specific drive plugin data</summary>
		public class TypeHomingDataT : EditorSDK.Data.GenBaseComplexVar, ITypeHomingDataT
		{
			/// <summary>
			/// Typed references to the members added in the constructor; SetFields rebinds them in
			/// copies.
			/// </summary>
			private EditorSDK.Data.LongVar directModeParameterControl;
			private TypeHomingMethodT method;
			private TypeOffsetAxisZeroPointT offsetAxisZeroPoint;
			private TypeVelocityHomingT velocity;
			private EditorSDK.Data.BoolVar enable;
			private TypeMassT auxiliaryMass;
			private EditorSDK.Data.BoolVar isDefaultAuxiliaryMass;
			private TypeMassInfoT massInfo;

			#region Constructors...
			public TypeHomingDataT(string name, EditorSDK.Data.VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;

				Add(directModeParameterControl = new EditorSDK.Data.LongVar("DirectModeParameterControl"));
				Add(method = new TypeHomingMethodT("Method", varFactory));
				Add(offsetAxisZeroPoint = new TypeOffsetAxisZeroPointT("OffsetAxisZeroPoint", varFactory));
				Add(velocity = new TypeVelocityHomingT("Velocity", varFactory));
				Add(enable = new EditorSDK.Data.BoolVar("Enable"));
				Add(auxiliaryMass = new TypeMassT("AuxiliaryMass", varFactory));
				Add(isDefaultAuxiliaryMass = new EditorSDK.Data.BoolVar("IsDefaultAuxiliaryMass"));
				Add(massInfo = new TypeMassInfoT("MassInfo", varFactory));

				enable.DefaultSaveData = true;
				// Enable is kept out of automatic saving because DoInit derives it from the sensor
				// type.
				enable.SaveMode = EditorSDK.Data.Variable.SaveModes.NoAutoSave;
				directModeParameterControl.DefaultSaveData = true;
				isDefaultAuxiliaryMass.DefaultSaveData = true;
				isDefaultAuxiliaryMass.SetValue("true");		// Default is Auto
				massInfo.SaveMode = EditorSDK.Data.Variable.SaveModes.NoAutoSave;

				Fixed = true;
			}

			public TypeHomingDataT(TypeHomingDataT source)
				: base(source)
			{
				SetFields();
			}

			protected TypeHomingDataT(TypeHomingDataT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			#endregion

			#region Overrides
			protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
			{
				#region Standard auto-generated content...
				base.DoInit(calcFactory);
				#endregion

				// parent.parent walks two levels up to the axis. Enable is true exactly when the
				// sensor type equals 4.
				enable.AddExpression("({parent.parent.Configuration.Sensor.Type} == 4)", calcFactory);
				offsetAxisZeroPoint.AddExpression("{MeasureData.Position.OffsetAxisZeroPoint}", calcFactory);
				// ToInt of the flag works as a selector. With the flag true, the result is 1 ×
				// ValidWorkPieceMass + 0 × this, so a default of 2.5 and an own value of 1.0 give
				// 2.5. With the flag false, the terms swap and this member keeps its own value of
				// 1.0.
				auxiliaryMass.AddExpression("ToInt(IsDefaultAuxiliaryMass({DirectModeParameterControl})) * {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.ValidWorkPieceMass} + ToInt(!IsDefaultAuxiliaryMass({DirectModeParameterControl})) * this", calcFactory);
				// Uses the same call as the AuxiliaryMass selector, so the stored flag always
				// matches the branch taken there.
				isDefaultAuxiliaryMass.AddExpression("IsDefaultAuxiliaryMass({DirectModeParameterControl})", calcFactory);
				// Takes this axis's application data plus this member's own AuxiliaryMass and
				// flag. The eight positional arguments must keep this order.
				massInfo.AddExpression("GetMassInfoDefault(" +
					"{CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.SystemOfUnitsTable}" + ", " +
					"{CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Diameter}" + ", " +
					"{CMAX.Axis[GetAxisIndex(this)].ApplicationData.FittingPosition}" + ", " +
					"{CMAX.Axis[GetAxisIndex(this)].ApplicationData.MassWithoutWorkPiece}" + ", " +
					"{AuxiliaryMass}" + ", " +
					"{CMAX.Axis[GetAxisIndex(this)].Configuration.DoubleAxis}" + ", " +
					"{CMAX.Axis[GetAxisIndex(this)].ApplicationData.SupplyPressure}" + ", " +
					"{IsDefaultAuxiliaryMass}" + ")"
					, calcFactory);
			}
			#endregion

			/// <summary>
			/// Name lookups must match the names given in the constructor, and a type mismatch
			/// throws on the cast.
			/// </summary>
			private void SetFields()
			{
				directModeParameterControl = (EditorSDK.Data.LongVar)Members["DirectModeParameterControl"];
				method = (TypeHomingMethodT)Members["Method"];
				offsetAxisZeroPoint = (TypeOffsetAxisZeroPointT)Members["OffsetAxisZeroPoint"];
				velocity = (TypeVelocityHomingT)Members["Velocity"];
				enable = (EditorSDK.Data.BoolVar)Members["Enable"];
				auxiliaryMass = (TypeMassT)Members["AuxiliaryMass"];
				isDefaultAuxiliaryMass = (EditorSDK.Data.BoolVar)Members["IsDefaultAuxiliaryMass"];
				massInfo = (TypeMassInfoT)Members["MassInfo"];
			}

			#region ITypeHomingDataT Members...
			EditorSDK.Data.LongVar ITypeHomingDataT.DirectModeParameterControl
			{
				get { return directModeParameterControl; }
			}

			TypeHomingMethodT ITypeHomingDataT.Method
			{
				get { return method; }
			}

			TypeOffsetAxisZeroPointT ITypeHomingDataT.OffsetAxisZeroPoint
			{
				get { return offsetAxisZeroPoint; }
			}

			TypeVelocityHomingT ITypeHomingDataT.Velocity
			{
				get { return velocity; }
			}

			EditorSDK.Data.BoolVar ITypeHomingDataT.Enable
			{
				get { return enable; }
			}

			TypeMassT ITypeHomingDataT.AuxiliaryMass
			{
				get { return auxiliaryMass; }
			}

			EditorSDK.Data.BoolVar ITypeHomingDataT.IsDefaultAuxiliaryMass
			{
				get { return isDefaultAuxiliaryMass; }
			}

			TypeMassInfoT ITypeHomingDataT.MassInfo
			{
				get { return massInfo; }
			}

			/// <summary>
			/// Lets a holder of ITypeHomingDataT reach the concrete instance.
			/// </summary>
			TypeHomingDataT ITypeHomingDataT.GetVar()
			{
				return this;
			}
			#endregion
		}
	}
}
