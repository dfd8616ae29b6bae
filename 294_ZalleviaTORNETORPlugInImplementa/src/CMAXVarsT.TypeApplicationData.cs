/*
 * Builds the fixed composite variable that holds an axis's application data. The first constructor
 * creates each member and registers it under a name. The copy constructors let the base class copy
 * the members, then look them up by those same names to rebind the typed fields. DoInit runs after
 * construction and attaches expressions. These make each Valid member follow its input member, and
 * compute MassInfo from this axis's configuration and application values.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXVarsT : PlugInBase.Drives.DrivesVarsT, ICMAXVarsT
	{
		/// <summary>Specific drive plugin data</summary>
		public partial class TypeApplicationDataT : EditorSDK.Data.GenBaseComplexVar, ITypeApplicationDataT
		{
			#region Constructors...
			/// <summary>
			/// Each member is stored in its field and added under a name. SetFields and the DoInit
			/// expressions use the same names, so renaming a member means changing all three
			/// places.
			/// </summary>
			public TypeApplicationDataT(string name, EditorSDK.Data.VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				Add(massWithoutWorkPiece = new TypeMassWithoutWorkPieceT("MassWithoutWorkPiece", varFactory));
				Add(validMassWithoutWorkPiece = new TypeMassWithoutWorkPieceT("ValidMassWithoutWorkPiece", varFactory));
				Add(supplyPressure = new TypePressureT("SupplyPressure", varFactory));
				Add(validSupplyPressure = new TypePressureT("ValidSupplyPressure", varFactory));
				Add(fittingPosition = new TypeFittingPositionT("FittingPosition", varFactory));
				Add(validFittingPosition = new TypeFittingPositionT("ValidFittingPosition", varFactory));
				Add(workPieceLoadedAtPowerOn = new EditorSDK.Data.BoolVar("WorkPieceLoadedAtPowerOn"));
				Add(stopRamp = new TypeAccelerationT("StopRamp", varFactory));
				Add(defaults = new TypeDefaultsT("Defaults", varFactory));
				Add(massInfo = new TypeMassInfoT("MassInfo", varFactory));

				// MassInfo is left out of automatic saving because DoInit derives its value from
				// other members.
				workPieceLoadedAtPowerOn.DefaultSaveData = true;
				massInfo.SaveMode = EditorSDK.Data.Variable.SaveModes.NoAutoSave;

				// Set only after every member has been added.
				Fixed = true;
			}

			/// <summary>
			/// The base copies the members, but the typed fields start unset in the new object.
			/// SetFields points them at the copied members; without it, every interface getter
			/// would return null.
			/// </summary>
			public TypeApplicationDataT(TypeApplicationDataT source)
				: base(source)
			{
				SetFields();
			}

			/// <summary>
			/// Same rebinding as the public copy constructor; beginInit and excludeExpressions are
			/// only passed through to the base.
			/// </summary>
			protected TypeApplicationDataT(TypeApplicationDataT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			#endregion

			/// <summary>
			/// The base initialisation runs before any expression is added. Each Valid member gets
			/// an expression naming only its sibling, so it takes that sibling's value.
			/// </summary>
			protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
			{
				#region Standard auto-generated content...
				base.DoInit(calcFactory);
				#endregion

				validMassWithoutWorkPiece.AddExpression("{MassWithoutWorkPiece}", calcFactory);
				validSupplyPressure.AddExpression("{SupplyPressure}", calcFactory);
				validFittingPosition.AddExpression("{FittingPosition}", calcFactory);
				// Paths starting at CMAX.Axis[GetAxisIndex(this)] reach values of the axis owning
				// this instance, while bare names refer to sibling members. The seven arguments
				// are positional, so their order must stay as written.
				massInfo.AddExpression("GetMassInfo(" +
					"{CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.SystemOfUnitsTable}" + ", " +
					"{CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Diameter}" + ", " +
					"{FittingPosition}" + ", " +
					"{MassWithoutWorkPiece}" + ", " +
					"{CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.WorkPieceMass}" + ", " +
					"{CMAX.Axis[GetAxisIndex(this)].Configuration.DoubleAxis}" + ", " +
					"{CMAX.Axis[GetAxisIndex(this)].ApplicationData.SupplyPressure}" + ")"
					, calcFactory);
       		}

			/// <summary>
			/// Each lookup is followed by a cast, so a member stored under one of these names with
			/// another type fails with an InvalidCastException.
			/// </summary>
			private void SetFields()
			{
				massWithoutWorkPiece = (TypeMassWithoutWorkPieceT)Members["MassWithoutWorkPiece"];
				validMassWithoutWorkPiece = (TypeMassWithoutWorkPieceT)Members["ValidMassWithoutWorkPiece"];
				supplyPressure = (TypePressureT)Members["SupplyPressure"];
				validSupplyPressure = (TypePressureT)Members["ValidSupplyPressure"];
				fittingPosition = (TypeFittingPositionT)Members["FittingPosition"];
				validFittingPosition = (TypeFittingPositionT)Members["ValidFittingPosition"];
				workPieceLoadedAtPowerOn = (EditorSDK.Data.BoolVar)Members["WorkPieceLoadedAtPowerOn"];
				stopRamp = (TypeAccelerationT)Members["StopRamp"];
				defaults = (TypeDefaultsT)Members["Defaults"];
				massInfo = (TypeMassInfoT)Members["MassInfo"];
			}

			#region ITypeApplicationDataT Members...
			/// <summary>
			/// These explicit implementations expose the members only through
			/// ITypeApplicationDataT.
			/// </summary>
			TypeMassWithoutWorkPieceT ITypeApplicationDataT.MassWithoutWorkPiece
			{
				get { return massWithoutWorkPiece; }
			}

			TypeMassWithoutWorkPieceT ITypeApplicationDataT.ValidMassWithoutWorkPiece
			{
				get { return validMassWithoutWorkPiece; }
			}

			TypePressureT ITypeApplicationDataT.SupplyPressure
			{
				get { return supplyPressure; }
			}

			TypePressureT ITypeApplicationDataT.ValidSupplyPressure
			{
				get { return validSupplyPressure; }
			}

			TypeFittingPositionT ITypeApplicationDataT.FittingPosition
			{
				get { return fittingPosition; }
			}

			TypeFittingPositionT ITypeApplicationDataT.ValidFittingPosition
			{
				get { return validFittingPosition; }
			}

			EditorSDK.Data.BoolVar ITypeApplicationDataT.WorkPieceLoadedAtPowerOn
			{
				get { return workPieceLoadedAtPowerOn; }
			}

			TypeAccelerationT ITypeApplicationDataT.StopRamp
			{
				get { return stopRamp; }
			}

			/// <summary>
			/// The member is stored as TypeDefaultsT but handed out through its interface type.
			/// </summary>
			ITypeDefaultsT ITypeApplicationDataT.Defaults
			{
				get { return defaults; }
			}

			TypeMassInfoT ITypeApplicationDataT.MassInfo
			{
				get { return massInfo; }
			}

			/// <summary>
			/// Lets a holder of the interface reach the concrete instance.
			/// </summary>
			TypeApplicationDataT ITypeApplicationDataT.GetVar()
			{
				return this;
			}
			#endregion
		}
	}
}
