/*
 * Describes axis settings as editor variables: a teach-mode integer whose stored values are
 * labelled through TeachModeEnum, and a measure-data tree of position and force values. Each
 * composite is built in two ways. The name-and-factory constructor creates and adds its child
 * variables, and the copy constructors rebuild the private child references with SetFields by
 * looking up those same member names. DoInit attaches the formulas and validators that derive the
 * force values from other CMAX axis data.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXVarsT : PlugInBase.Drives.DrivesVarsT, ICMAXVarsT
	{
		/// <summary>
		/// Stores a TeachModeEnum as a plain int so the editor can show and save it through named
		/// enum entries.
		/// </summary>
		public class TypeTeachModeT : EditorSDK.Data.IntVar
		{
			#region Constructors...
			public TypeTeachModeT(string name, EditorSDK.Data.VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;

				#region EnumEntries
				// The display labels differ from the enum member names, for example
				// "ProjectZeroPoint" stores ReferencePosition. Renaming either side does not
				// update the other.
				Common.Parameter.ParaEnum p = new Common.Parameter.ParaEnum(false);
				p.Add("None", (int)TeachModeEnum.None);
				p.Add("ProjectZeroPoint", (int)TeachModeEnum.ReferencePosition);
				p.Add("SoftwareLimitNegative", (int)TeachModeEnum.NegativeLimit);
				p.Add("SoftwareLimitPositive", (int)TeachModeEnum.PositiveLimit);
				p.Add("PositionTable", (int)TeachModeEnum.PositionTable);

				EnumEntries = p;
				#endregion
			}

			public TypeTeachModeT(TypeTeachModeT source)
				: base(source)
			{ }

			protected TypeTeachModeT(TypeTeachModeT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{ }
			#endregion

			public TeachModeEnum Value
			{
				set
				{
					base.Value = (int)value;
				}

				get
				{
					// The cast does not check the stored int against the enum, so a value with no
					// entry comes back as an unnamed TeachModeEnum without any exception.
					return (TeachModeEnum)base.Value;
				}
			}

			/// <summary>
			/// Reads and writes the raw int, bypassing the enum cast in Value.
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

		#region MeasureData...
		/// <summary>Specific drive plugin data</summary>
		public partial class TypeMeasureDataT : EditorSDK.Data.GenBaseComplexVar, ITypeMeasureDataT
		{
            #region Position
            private PositionT position;
            #endregion

			private ForceT force;

			#region Force
			/// <summary>Drive linear axes specific force data</summary>
			public partial class ForceT : EditorSDK.Data.GenBaseComplexVar, IForceT
			{
                private EditorSDK.Data.DoubleVar fittingPositionInRad;
                /// <summary>
                /// Holds the gravity share of the axis load. Both direction sub-trees subtract it
                /// from their pressure part.
                /// </summary>
                private TypeForceUnlimitedT massPart;

				#region PositiveDirection...
				public partial class PositiveDirectionT : EditorSDK.Data.GenBaseComplexVar, IPositiveDirectionT
				{
					private TypeForceUnlimitedT pressurePart;
					private TypeForceUnlimitedT maximumForce;
					private TypeForceT permissibleForce;

					#region Constructors...
					public PositiveDirectionT(string name, EditorSDK.Data.VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;

						Add(pressurePart = new TypeForceUnlimitedT("PressurePart", varFactory));
						Add(maximumForce = new TypeForceUnlimitedT("MaximumForce", varFactory));
						Add(permissibleForce = new TypeForceT("PermissibleForce", varFactory));

						Fixed = true;
					}

					public PositiveDirectionT(PositiveDirectionT source)
						: base(source)
					{
						SetFields();
					}

					protected PositiveDirectionT(PositiveDirectionT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					#endregion
				}
				#endregion
				#region NegativeDirection...
				public class NegativeDirectionT : EditorSDK.Data.GenBaseComplexVar, INegativeDirectionT
				{
					private TypeForceUnlimitedT pressurePart;
					private TypeForceUnlimitedT maximumForce;
					private TypeForceT permissibleForce;

					#region Constructors...
					public NegativeDirectionT(string name, EditorSDK.Data.VariantFactory varFactory)
						: base(name)
					{
						DefaultSaveData = true;

						Add(pressurePart = new TypeForceUnlimitedT("PressurePart", varFactory));
						Add(maximumForce = new TypeForceUnlimitedT("MaximumForce", varFactory));
						Add(permissibleForce = new TypeForceT("PermissibleForce", varFactory));

						Fixed = true;
					}

					public NegativeDirectionT(NegativeDirectionT source)
						: base(source)
					{
						SetFields();
					}

					protected NegativeDirectionT(NegativeDirectionT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					#endregion

					protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
					{
						#region Standard auto-generated content...
						base.DoInit(calcFactory);
						#endregion

						// Negative pressure is 90 percent of the negative maximum force, with its
						// sign flipped. The SIFactor divides and then multiplies, so it cancels
						// arithmetically: a limit of 1000 gives -900.
						pressurePart.AddExpression("(-0.9 * {CMAX.Axis[GetAxisIndex(this)].Limits.Auxiliary.MaximumForceNegativeDirection} / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.SIFactor}) * CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.SIFactor", calcFactory);
						// When MaximumForce is at most 0, PermissibleForce must be exactly 0 or
						// lie between MaximumForce and 0. With MaximumForce -1017.68, the value
						// -500 passes and -1100 fails. parent.parent refers to the enclosing
						// ForceT.
						permissibleForce.AddValidator(new EditorSDK.Data.Validator("(({this} == 0) | (({this} <= 0) & ({this} >= {parent.parent.NegativeDirection.MaximumForce})))", "LimitForceNegativeMinMax", "({parent.parent.NegativeDirection.MaximumForce} <= 0)", true, calcFactory));
						// This validator carries the complementary condition, MaximumForce > 0. In
						// that case PermissibleForce only has to be non-positive.
						permissibleForce.AddValidator(new EditorSDK.Data.Validator("({this} <= 0)", "LimitForceNegativeMin", "({parent.parent.NegativeDirection.MaximumForce} > 0)", true, calcFactory));
						// Subtracts the mass part and rounds to Log10(DeviceFactor) decimal
						// places. With a device factor of 100, the inputs -900 and 117.68 give
						// -1017.68.
						maximumForce.AddExpression("Round(({PressurePart} - {MassPart}), Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.DeviceFactor))", calcFactory);
						// A non-positive result is required. A mass part large enough to push the
						// value above zero raises "ForceOverloaded".
						maximumForce.AddValidator(new EditorSDK.Data.Validator("(({this} <= 0))", "ForceOverloaded", null, true, calcFactory));
					}

					/// <summary>
					/// The keys must match the names used in the name-based constructor, because
					/// copies reach their children only through Members. A child of a different
					/// type fails the cast.
					/// </summary>
					private void SetFields()
					{
						pressurePart = (TypeForceUnlimitedT)Members["PressurePart"];
						maximumForce = (TypeForceUnlimitedT)Members["MaximumForce"];
						permissibleForce = (TypeForceT)Members["PermissibleForce"];
					}

					#region INegativeDirectionT Members...
					TypeForceUnlimitedT INegativeDirectionT.PressurePart
					{
						get { return pressurePart; }
					}

					TypeForceUnlimitedT INegativeDirectionT.MaximumForce
					{
						get { return maximumForce; }
					}

					TypeForceT INegativeDirectionT.PermissibleForce
					{
						get { return permissibleForce; }
					}

					/// <summary>
					/// Returns this instance as its concrete type, so callers holding only the
					/// interface can reach the full variable.
					/// </summary>
					NegativeDirectionT INegativeDirectionT.GetVar()
					{
						return this;
					}
					#endregion
				}
				#endregion

				private PositiveDirectionT positiveDirection;
				private NegativeDirectionT negativeDirection;

				#region Constructors...
				public ForceT(string name, EditorSDK.Data.VariantFactory varFactory)
					: base(name)
				{
					DefaultSaveData = true;

                    // The angle child is added before MassPart because the MassPart formula reads
                    // {FittingPositionInRad}.
                    Add(fittingPositionInRad = new EditorSDK.Data.DoubleVar("FittingPositionInRad"));
                    Add(massPart = new TypeForceUnlimitedT("MassPart", varFactory));
                    Add(positiveDirection = new PositiveDirectionT("PositiveDirection", varFactory));
					Add(negativeDirection = new NegativeDirectionT("NegativeDirection", varFactory));

                    // This line marks only the angle child as saved by default. The other children
                    // set DefaultSaveData in their own constructors.
                    fittingPositionInRad.DefaultSaveData = true;

                    Fixed = true;
				}

				public ForceT(ForceT source)
					: base(source)
				{
					SetFields();
				}

				protected ForceT(ForceT source, bool beginInit, bool excludeExpressions)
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

                    // Combines the axis mass and the workpiece mass, converts the total to SI,
                    // multiplies by standard gravity and by the sine of the fitting angle, then
                    // converts back to the force unit. With 10 kg plus 2 kg at 90 degrees and
                    // factors of 1, the result is about 117.68.
                    massPart.AddExpression("( (({CMAX.Axis[GetAxisIndex(this)].ApplicationData.MassWithoutWorkPiece} + {CMAX.Axis[GetAxisIndex(this)].ApplicationData.Defaults.WorkPieceMass}) / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Mass.Factor.SIFactor}) * 9.80665 * sin({FittingPositionInRad})) * CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Force.Factor.SIFactor", calcFactory);
					// Converts the fitting position from its own unit to radians using the
					// degree-to-radian factor. A fitting position of 90 with an SIFactor of 1
					// gives about 1.5708.
					fittingPositionInRad.AddExpression("0.017453293 *({CMAX.Axis[GetAxisIndex(this)].ApplicationData.FittingPosition} / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.FittingPosition.Factor.SIFactor})", calcFactory);
				}
				#endregion

				private void SetFields()
				{
                    // Restores every child reference that the name-based constructor assigned, so
                    // the explicit interface properties below never return null on a copy.
                    fittingPositionInRad = (EditorSDK.Data.DoubleVar)Members["FittingPositionInRad"];
                    massPart = (TypeForceUnlimitedT)Members["MassPart"];
					positiveDirection = (PositiveDirectionT)Members["PositiveDirection"];
					negativeDirection = (NegativeDirectionT)Members["NegativeDirection"];
				}

				#region IForceT Members...
                EditorSDK.Data.DoubleVar IForceT.FittingPositionInRad
                {
                    get { return fittingPositionInRad; }
                }

                TypeForceUnlimitedT IForceT.MassPart
                {
                    get { return massPart; }
                }

                IPositiveDirectionT IForceT.PositiveDirection
				{
					get { return positiveDirection; }
				}

				INegativeDirectionT IForceT.NegativeDirection
				{
					get { return negativeDirection; }
				}

				ForceT IForceT.GetVar()
				{
					return this;
				}
				#endregion
			}
			#endregion

			#region Constructors...
			/// <summary>
			/// Position and Force are the only children. Both copy constructors recover them by
			/// these names.
			/// </summary>
			public TypeMeasureDataT(string name, EditorSDK.Data.VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;

				Add(position = new PositionT("Position", varFactory));
				Add(force = new ForceT("Force", varFactory));

				Fixed = true;
			}

			public TypeMeasureDataT(TypeMeasureDataT source)
				: base(source)
			{
				SetFields();
			}

			protected TypeMeasureDataT(TypeMeasureDataT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			#endregion

			/// <summary>
			/// The keys "Position" and "Force" must stay identical to the names passed in the
			/// constructor above.
			/// </summary>
			private void SetFields()
			{
				position = (PositionT)Members["Position"];
				force = (ForceT)Members["Force"];
			}

			#region ITypeMeasureDataT Members...
			IPositionT ITypeMeasureDataT.Position
			{
				get { return position; }
			}

			IForceT ITypeMeasureDataT.Force
			{
				get { return force; }
			}

			/// <summary>
			/// Like the nested GetVar methods, this returns the concrete TypeMeasureDataT behind
			/// its interface.
			/// </summary>
			TypeMeasureDataT ITypeMeasureDataT.GetVar()
			{
				return this;
			}
			#endregion
		}
		#endregion
	}
}
