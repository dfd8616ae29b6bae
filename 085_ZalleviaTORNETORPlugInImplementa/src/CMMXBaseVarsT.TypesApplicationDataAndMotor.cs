/*
 * Builds nested, named trees of configuration variables for a drive's application data (messages
 * and operation modes) and its motor. Each node is a GenBaseComplexVar that holds typed child
 * variables. Every node has a constructor taking a name and a factory: it creates and adds its
 * children, then sets Fixed. The copy constructors instead let the base class copy the tree, then
 * call SetFields to rebind the private typed fields to the copied children by name. Interfaces
 * expose those children read-only through explicit implementations, and GetVar hands back the
 * concrete node. DoInit overrides attach validators and expressions that refer to other members by
 * path, so they depend on the tree shape built here.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
	{
		public partial class TypeApplicationDataT : GenBaseComplexVar, ITypeApplicationDataT
		{
			public partial class MessagesT : GenBaseComplexVar, IMessagesT
			{
				public partial class ToleranceWindowT : GenBaseComplexVar, IToleranceWindowT
				{
					/// <summary>
					/// Points the typed fields at the children stored under these exact names. The
					/// keys must match the names the children were created with. A child of another
					/// type makes the cast throw InvalidCastException.
					/// </summary>
					private void SetFields()
					{
						distance = (TypeMessagesPositionT)this.Members["Distance"];
						dampingTime = (TypeMessagesTimeT)this.Members["DampingTime"];
					}
					/// <summary>
					/// These are explicit implementations, so the children can be reached only
					/// through IToleranceWindowT. They return whatever SetFields or a constructor
					/// last bound.
					/// </summary>
					TypeMessagesPositionT IToleranceWindowT.Distance { get { return distance; } }
					TypeMessagesTimeT IToleranceWindowT.DampingTime { get { return dampingTime; } }

					/// <summary>
					/// Returns this same instance, not a copy, so code holding only the interface
					/// can get back to the concrete node.
					/// </summary>
					ToleranceWindowT IToleranceWindowT.GetVar() { return this; }
				}
				/// <summary>
				/// Node with a position child and a time child. The name constructor creates both,
				/// and both copy constructors rebind them through SetFields.
				/// </summary>
				public class FollowingErrorT : GenBaseComplexVar, IFollowingErrorT
				{
					private TypeMessagesPositionT distance;
					private TypeMessagesTimeT messageDelay;

					public FollowingErrorT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;
						// The field is assigned inside the Add call, so the field and the stored
						// member are the same object from the start and need no lookup.
						this.Add(distance = new TypeMessagesPositionT("Distance", varFactory));
						this.Add(messageDelay = new TypeMessagesTimeT("MessageDelay", varFactory));
						
						// Fixed is set only after every child has been added. New children belong
						// above this line, matching the order used by every constructor in this
						// document.
						this.Fixed = true;
					}
					
					/// <summary>
					/// The base copy cannot assign these private fields, so they start as null.
					/// SetFields points them at the copied children; without it, both interface
					/// getters would return null.
					/// </summary>
					public FollowingErrorT(FollowingErrorT source) : base(source)
					{
						SetFields();
					}
					
					/// <summary>
					/// Does the same rebinding as the public copy constructor. The two flags are
					/// only passed through to the base class.
					/// </summary>
					protected FollowingErrorT(FollowingErrorT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}
					
					/// <summary>
					/// The keys "Distance" and "MessageDelay" must stay identical to the names
					/// given in the constructor. Renaming only one side breaks every copy.
					/// </summary>
					private void SetFields()
					{
						distance = (TypeMessagesPositionT)Members["Distance"];
						messageDelay = (TypeMessagesTimeT)Members["MessageDelay"];
					}
					
					TypeMessagesPositionT IFollowingErrorT.Distance { get { return distance; } }
					TypeMessagesTimeT IFollowingErrorT.MessageDelay { get { return messageDelay; } }

					FollowingErrorT IFollowingErrorT.GetVar() { return this; }
				}
				/// <summary>
				/// Follows the same build-then-rebind pattern as FollowingErrorT, with a signed
				/// velocity child and a velocity window child.
				/// </summary>
				public class MotorVelocityMessageT : GenBaseComplexVar, IMotorVelocityMessageT
				{
					private TypeVelocityPositiveNegativeT declaredVelocity;
					private TypeMessagesVelocityT messageWindow;

					public MotorVelocityMessageT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;
						this.Add(declaredVelocity = new TypeVelocityPositiveNegativeT("DeclaredVelocity", varFactory));
						this.Add(messageWindow = new TypeMessagesVelocityT("MessageWindow", varFactory));
						
						this.Fixed = true;
					}
					
					public MotorVelocityMessageT(MotorVelocityMessageT source) : base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Both copy paths end in SetFields, so a copied node never keeps references to
					/// the children of its source.
					/// </summary>
					protected MotorVelocityMessageT(MotorVelocityMessageT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Rebinds by the names used in the name constructor, "DeclaredVelocity" and
					/// "MessageWindow". A mismatch fails the cast, or leaves a copy pointing at the
					/// wrong member.
					/// </summary>
					private void SetFields()
					{
						declaredVelocity = (TypeVelocityPositiveNegativeT)Members["DeclaredVelocity"];
						messageWindow = (TypeMessagesVelocityT)Members["MessageWindow"];
					}

					TypeVelocityPositiveNegativeT IMotorVelocityMessageT.DeclaredVelocity { get { return declaredVelocity; } }
					TypeMessagesVelocityT IMotorVelocityMessageT.MessageWindow { get { return messageWindow; } }

					MotorVelocityMessageT IMotorVelocityMessageT.GetVar() { return this; }
				}
				///<summary>
				///MessagesT used by: ApplicationData
				///</summary>
				public interface IToleranceWindowT
				{
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.ToleranceWindow.Distance</para></summary>
					TypeMessagesPositionT Distance { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.ToleranceWindow.DampingTime</para></summary>
					TypeMessagesTimeT DampingTime { get; }

					ToleranceWindowT GetVar();
				}
				///<summary>
				///MessagesT used by: ApplicationData
				///</summary>
				public interface IFollowingErrorT
				{
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.FollowingError.Distance</para></summary>
					TypeMessagesPositionT Distance { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.FollowingError.MessageDelay</para></summary>
					TypeMessagesTimeT MessageDelay { get; }

					FollowingErrorT GetVar();
				}
				///<summary>
				///MessagesT used by: ApplicationData
				///</summary>
				public interface IMotorVelocityMessageT
				{
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.MotorVelocityMessage.DeclaredVelocity</para></summary>
					TypeVelocityPositiveNegativeT DeclaredVelocity { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.MotorVelocityMessage.MessageWindow</para></summary>
					TypeMessagesVelocityT MessageWindow { get; }

					MotorVelocityMessageT GetVar();
				}
			}
			/// <summary>
			/// Node for the operation settings: the ControlInterface value and the
			/// OperationModeData subtree. The subtree's DirectMode expression reads this node's
			/// ControlInterface.
			/// </summary>
			public class OperationT : GenBaseComplexVar, IOperationT
			{
				private TypeApplicationDataControlInterfaceT controlInterface;
				private OperationModeDataT operationModeData;

				public OperationT(string name, VariantFactory varFactory) : base(name)
				{
					this.DefaultSaveData = true;
					// ControlInterface is added first. DoInit later attaches validators to this
					// same instance through the field.
					this.Add(controlInterface = new TypeApplicationDataControlInterfaceT("ControlInterface", varFactory));
					this.Add(operationModeData = new OperationModeDataT("OperationModeData", varFactory));
					
					this.Fixed = true;
				}
				
				public OperationT(OperationT source) : base(source)
				{
					SetFields();
				}
				
				protected OperationT(OperationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
				{
					SetFields();
				}
				
				/// <summary>
				/// Runs the base initialisation first, then adds two validators to
				/// ControlInterface. Each pairs a test on the value with a condition read from
				/// Cmmx.Configuration. For example, with DeactivateValidator false and OptionSlot0
				/// at 0x0230, the first condition is true (0x0230 differs from 0x0200) and the
				/// second is false. Both use the message key InvalidControlInterface, so the key
				/// alone does not tell which test was reported.
				/// </summary>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
					controlInterface.AddValidator(new Validator("{this} != 0x0100", "InvalidControlInterface", "!{Cmmx.Configuration.DeactivateValidator} & ({Cmmx.Configuration.OptionSlot0} != 0x0200)", true, calcFactory));
					controlInterface.AddValidator(new Validator("{this} != 0x0300", "InvalidControlInterface", "!{Cmmx.Configuration.DeactivateValidator} & ({Cmmx.Configuration.OptionSlot0} != 0x0230)", true, calcFactory));
				}
				
				/// <summary>
				/// Rebinds ControlInterface before DoInit can use the field. DoInit adds validators
				/// through controlInterface, so on a copied node a null field would fail there.
				/// </summary>
				private void SetFields()
				{
					controlInterface = (TypeApplicationDataControlInterfaceT)this.Members["ControlInterface"];
					operationModeData = (OperationModeDataT)this.Members["OperationModeData"];
				}
				TypeApplicationDataControlInterfaceT IOperationT.ControlInterface { get { return controlInterface; } }
				/// <summary>
				/// The field has the concrete type, but callers receive only the
				/// IOperationModeDataT view of it.
				/// </summary>
				IOperationModeDataT IOperationT.OperationModeData { get { return operationModeData; } }

				OperationT IOperationT.GetVar() { return this; }
				/// <summary>
				/// Holds eleven children. Seven of them share the type
				/// TypeApplicationDataOperationModeDataT; DirectMode and JogMode are nested nodes
				/// defined below; FlyingMeasureEdge and EncoderSyncVariants have their own types.
				/// </summary>
				public class OperationModeDataT : GenBaseComplexVar, IOperationModeDataT
				{
					private TypeApplicationDataOperationModeDataT profilePositionMode;
					private TypeApplicationDataOperationModeDataT homingMode;
					private TypeApplicationDataOperationModeDataT interpolatedPositionMode;
					private TypeApplicationDataOperationModeDataT profileVelocityMode;
					private TypeApplicationDataOperationModeDataT profileTorqueMode;
					private TypeApplicationDataOperationModeDataT encoderSyncMode;
					private DirectModeT directMode;
					private JogModeT jogMode;
					private TypeApplicationDataOperationModeDataT flyingMeasure;
					private TypeFlyingMeasureEdgeT flyingMeasureEdge;
					private TypeEncoderSyncVariantsT encoderSyncVariants;

					/// <summary>
					/// Children are added in a fixed order, and each is created through the shared
					/// factory except where the nested node types take it as well.
					/// </summary>
					public OperationModeDataT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;
						this.Add(profilePositionMode = new TypeApplicationDataOperationModeDataT("ProfilePositionMode", varFactory));
						this.Add(homingMode = new TypeApplicationDataOperationModeDataT("HomingMode", varFactory));
						this.Add(interpolatedPositionMode = new TypeApplicationDataOperationModeDataT("InterpolatedPositionMode", varFactory));
						this.Add(profileVelocityMode = new TypeApplicationDataOperationModeDataT("ProfileVelocityMode", varFactory));
						this.Add(profileTorqueMode = new TypeApplicationDataOperationModeDataT("ProfileTorqueMode", varFactory));
						this.Add(encoderSyncMode = new TypeApplicationDataOperationModeDataT("EncoderSyncMode", varFactory));
						// DirectMode is built here as the grandchild of OperationT. Its expression
						// climbs the parent chain to reach ControlInterface, so this nesting depth
						// must be kept.
						this.Add(directMode = new DirectModeT("DirectMode", varFactory));
						this.Add(jogMode = new JogModeT("JogMode", varFactory));
						this.Add(flyingMeasure = new TypeApplicationDataOperationModeDataT("FlyingMeasure", varFactory));
						this.Add(flyingMeasureEdge = new TypeFlyingMeasureEdgeT("FlyingMeasureEdge", varFactory));
						this.Add(encoderSyncVariants = new TypeEncoderSyncVariantsT("EncoderSyncVariants", varFactory));
						
						this.Fixed = true;
					}
					
					public OperationModeDataT(OperationModeDataT source) : base(source)
					{
						SetFields();
					}

					protected OperationModeDataT(OperationModeDataT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Looks up all eleven children by the same names the name constructor used.
					/// Adding a child means updating the constructor, this method, the field list
					/// and IOperationModeDataT together.
					/// </summary>
					private void SetFields()
					{
						profilePositionMode = (TypeApplicationDataOperationModeDataT)Members["ProfilePositionMode"];
						homingMode = (TypeApplicationDataOperationModeDataT)Members["HomingMode"];
						interpolatedPositionMode = (TypeApplicationDataOperationModeDataT)Members["InterpolatedPositionMode"];
						profileVelocityMode = (TypeApplicationDataOperationModeDataT)Members["ProfileVelocityMode"];
						profileTorqueMode = (TypeApplicationDataOperationModeDataT)Members["ProfileTorqueMode"];
						encoderSyncMode = (TypeApplicationDataOperationModeDataT)Members["EncoderSyncMode"];
						directMode = (DirectModeT)Members["DirectMode"];
						jogMode = (JogModeT)Members["JogMode"];
						flyingMeasure = (TypeApplicationDataOperationModeDataT)Members["FlyingMeasure"];
						flyingMeasureEdge = (TypeFlyingMeasureEdgeT)Members["FlyingMeasureEdge"];
						encoderSyncVariants = (TypeEncoderSyncVariantsT)Members["EncoderSyncVariants"];
					}
					
					ITypeApplicationDataOperationModeDataT IOperationModeDataT.ProfilePositionMode { get { return profilePositionMode; } }
					ITypeApplicationDataOperationModeDataT IOperationModeDataT.HomingMode { get { return homingMode; } }
					ITypeApplicationDataOperationModeDataT IOperationModeDataT.InterpolatedPositionMode { get { return interpolatedPositionMode; } }
					ITypeApplicationDataOperationModeDataT IOperationModeDataT.ProfileVelocityMode { get { return profileVelocityMode; } }
					ITypeApplicationDataOperationModeDataT IOperationModeDataT.ProfileTorqueMode { get { return profileTorqueMode; } }
					ITypeApplicationDataOperationModeDataT IOperationModeDataT.EncoderSyncMode { get { return encoderSyncMode; } }
					IDirectModeT IOperationModeDataT.DirectMode { get { return directMode; } }
					IJogModeT IOperationModeDataT.JogMode { get { return jogMode; } }
					ITypeApplicationDataOperationModeDataT IOperationModeDataT.FlyingMeasure { get { return flyingMeasure; } }
					TypeFlyingMeasureEdgeT IOperationModeDataT.FlyingMeasureEdge { get { return flyingMeasureEdge; } }
					TypeEncoderSyncVariantsT IOperationModeDataT.EncoderSyncVariants { get { return encoderSyncVariants; } }

					OperationModeDataT IOperationModeDataT.GetVar() { return this; }
					/// <summary>
					/// Node whose only child, Used, starts as true. DoInit then attaches an
					/// expression over ControlInterface to it.
					/// </summary>
					public class DirectModeT : GenBaseComplexVar, IDirectModeT
					{
						private BoolVar used;

						public DirectModeT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;
							// Used is a plain BoolVar created without the factory, and it is
							// marked to save by default like its parent.
							this.Add(used = new BoolVar("Used"));
							used.DefaultSaveData = true;
							// Stores the starting value "true" before DoInit runs. The second
							// argument is passed as null.
							used.SetValue("true", null);
							
							this.Fixed = true;
						}
						
						public DirectModeT(DirectModeT source) : base(source)
						{
							SetFields();
						}

						protected DirectModeT(DirectModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						/// <summary>
						/// The path climbs from Used through DirectMode and OperationModeData to
						/// the OperationT node and reads its ControlInterface child. The expression
						/// is true only when that value is 0x0100, 0x0200 or 0x0300. For example,
						/// 0x0200 gives true and 0x0230 gives false. Moving DirectMode to another
						/// depth would break the path.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
							used.AddExpression("({parent.parent.parent.ControlInterface} == 0x0100) | ({parent.parent.parent.ControlInterface} == 0x0200) | ({parent.parent.parent.ControlInterface} == 0x0300)", calcFactory);
						}

						private void SetFields()
						{
							// Rebinds Used after a copy, so that DoInit attaches the expression to
							// the copied BoolVar rather than to null.
							used = (BoolVar)Members["Used"];
						}
						BoolVar IDirectModeT.Used { get { return used; } }

						DirectModeT IDirectModeT.GetVar() { return this; }
					}
					/// <summary>
					/// Has the same shape as DirectModeT, but its DoInit attaches nothing, so Used
					/// keeps the value "true" from the constructor unless it is changed through the
					/// variable.
					/// </summary>
					public class JogModeT : GenBaseComplexVar, IJogModeT
					{
						private BoolVar used;

						public JogModeT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;
							this.Add(used = new BoolVar("Used"));
							used.DefaultSaveData = true;
							used.SetValue("true", null);
							
							this.Fixed = true;
						}
						
						public JogModeT(JogModeT source) : base(source)
						{
							SetFields();
						}

						protected JogModeT(JogModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						/// <summary>
						/// Only delegates to the base class. No expression is added, unlike
						/// DirectModeT.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						private void SetFields()
						{
							used = (BoolVar)Members["Used"];
						}
						BoolVar IJogModeT.Used { get { return used; } }

						JogModeT IJogModeT.GetVar() { return this; }
					}
					///<summary>
					///OperationModeDataT used by: ApplicationData.Operation
					///</summary>
					public interface IDirectModeT
					{
						///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.DirectMode.Used</para></summary>
						BoolVar Used { get; }

						DirectModeT GetVar();
					}
					///<summary>
					///OperationModeDataT used by: ApplicationData.Operation
					///</summary>
					public interface IJogModeT
					{
						///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.JogMode.Used</para></summary>
						BoolVar Used { get; }

						JogModeT GetVar();
					}
				}
				///<summary>
				///OperationT used by: ApplicationData
				///</summary>
				public interface IOperationModeDataT
				{
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.ProfilePositionMode</para></summary>
					ITypeApplicationDataOperationModeDataT ProfilePositionMode { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.HomingMode</para></summary>
					ITypeApplicationDataOperationModeDataT HomingMode { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.InterpolatedPositionMode</para></summary>
					ITypeApplicationDataOperationModeDataT InterpolatedPositionMode { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.ProfileVelocityMode</para></summary>
					ITypeApplicationDataOperationModeDataT ProfileVelocityMode { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.ProfileTorqueMode</para></summary>
					ITypeApplicationDataOperationModeDataT ProfileTorqueMode { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.EncoderSyncMode</para></summary>
					ITypeApplicationDataOperationModeDataT EncoderSyncMode { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.DirectMode</para></summary>
					OperationModeDataT.IDirectModeT DirectMode { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.JogMode</para></summary>
					OperationModeDataT.IJogModeT JogMode { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.FlyingMeasure</para></summary>
					ITypeApplicationDataOperationModeDataT FlyingMeasure { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.FlyingMeasureEdge</para></summary>
					TypeFlyingMeasureEdgeT FlyingMeasureEdge { get; }
					///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation.OperationModeData.EncoderSyncVariants</para></summary>
					TypeEncoderSyncVariantsT EncoderSyncVariants { get; }

					OperationModeDataT GetVar();
				}
			}
			///<summary>
			///TypeApplicationDataT used by: ApplicationData
			///</summary>
			public interface IEnvironmentT
			{
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Environment.Orientation</para></summary>
				TypeApplicationDataOrientationT Orientation { get; }
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Environment.PolarityInverse</para></summary>
				BoolVar PolarityInverse { get; }
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Environment.TotalLoad</para></summary>
				TypeWeightPositiveUnlimitedT TotalLoad { get; }

				EnvironmentT GetVar();
			}
			///<summary>
			///TypeApplicationDataT used by: ApplicationData
			///</summary>
			public interface IMessagesT
			{
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.ToleranceWindow</para></summary>
				MessagesT.IToleranceWindowT ToleranceWindow { get; }
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.FollowingError</para></summary>
				MessagesT.IFollowingErrorT FollowingError { get; }
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.MotorVelocityMessage</para></summary>
				MessagesT.IMotorVelocityMessageT MotorVelocityMessage { get; }
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.RemainingDistance</para></summary>
				TypeMessagesPositionT RemainingDistance { get; }
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Messages.ForceAchieved</para></summary>
				TypeTorqueT ForceAchieved { get; }

				MessagesT GetVar();
			}
			///<summary>
			///TypeApplicationDataT used by: ApplicationData
			///</summary>
			public interface IOperationT
			{
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation</para></summary>
				TypeApplicationDataControlInterfaceT ControlInterface { get; }
				///<summary><para xml:space="preserve">More information about this member and PLC Var: Operation</para></summary>
				OperationT.IOperationModeDataT OperationModeData { get; }

				OperationT GetVar();
			}
		}
		public partial class TypeMotorT : GenBaseComplexVar, ITypeMotorT
		{
			private BoolVar expertMode;
			private CurrentT current;
			private FieldReductionT fieldReduction;
			private BrakeT brake;
			private DataT data;
			private EncoderT encoder;
			private ResonanceFilterT resonanceFilter;

			public TypeMotorT(string name, VariantFactory varFactory) : base(name)
			{
				this.DefaultSaveData = true;
				// ExpertMode is the only child built without the factory. Its DefaultSaveData flag
				// is set after all the children have been added.
				this.Add(expertMode = new BoolVar("ExpertMode"));
				this.Add(current = new CurrentT("Current", varFactory));
				this.Add(fieldReduction = new FieldReductionT("FieldReduction", varFactory));
				this.Add(brake = new BrakeT("Brake", varFactory));
				this.Add(data = new DataT("Data", varFactory));
				this.Add(encoder = new EncoderT("Encoder", varFactory));
				this.Add(resonanceFilter = new ResonanceFilterT("ResonanceFilter", varFactory));
				
				// Marks ExpertMode to save by default, matching how Used is handled in the mode
				// nodes.
				expertMode.DefaultSaveData = true;
				this.Fixed = true;
			}
			
			/// <summary>
			/// As in the other nodes, the base copy leaves the seven private fields null until
			/// SetFields binds them to the copied children.
			/// </summary>
			public TypeMotorT(TypeMotorT source) : base(source)
			{
				SetFields();
			}
			
			protected TypeMotorT(TypeMotorT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}
			
			/// <summary>
			/// Adds nothing beyond the base initialisation.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			/// <summary>
			/// The seven keys must match the names passed to Add in the name constructor. The cast
			/// to each nested type throws if a stored member has another type.
			/// </summary>
			private void SetFields()
			{
				expertMode = (BoolVar)this.Members["ExpertMode"];
				current = (CurrentT)this.Members["Current"];
				fieldReduction = (FieldReductionT)this.Members["FieldReduction"];
				brake = (BrakeT)this.Members["Brake"];
				data = (DataT)this.Members["Data"];
				encoder = (EncoderT)this.Members["Encoder"];
				resonanceFilter = (ResonanceFilterT)this.Members["ResonanceFilter"];
			}
			/// <summary>
			/// Both getters return the fields bound by the constructor or by SetFields, so they are
			/// null only if that binding was skipped.
			/// </summary>
			BoolVar ITypeMotorT.ExpertMode { get { return expertMode; } }
			ICurrentT ITypeMotorT.Current { get { return current; } }
		}
	}
}
