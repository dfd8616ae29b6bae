/*
 * Defines one part of a nested tree of editor data variables: an I/O bus status block with an
 * inputs group and an outputs group, a connection information block, and a value mapping block
 * holding two feed constant groups. Every group is a GenBaseComplexVar whose name-and-factory
 * constructor creates its members, registers each under a fixed string name with Add, marks them
 * for saving and then sets Fixed. The copy constructors leave building the member collection to
 * the base class and then call SetFields, which re-reads each private field from Members by that
 * same string name, so the names used in Add and in SetFields must stay identical. Callers reach
 * members through explicitly implemented interfaces, and each interface's GetVar returns the
 * object itself so the concrete type can be recovered.
 */
using System.Drawing.Design;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using ZalleviaUIControl = Zallevia.EditorSDK.UIControl;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
#pragma warning disable 1591

	public partial class CMXHVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXHVarsT, TORNETOR.PlugInBase.Drives.IDrivesVarsT, TORNETOR.PlugInBase.IPlugInVars
	{
		#region class CmmoBaseT
		public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.ICmmoBaseT
		{
			#region class DeviceT
			public partial class DeviceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.IDeviceT
			{
				#region class StatusT
				public partial class StatusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.IStatusT
				{
					#region class IOBusT
					public partial class IOBusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IIOBusT
					{
						#region class OutputsT
						/// <summary>
						/// Outputs group of the I/O bus: five boolean members, each one marked for
						/// saving in the first constructor.
						/// </summary>
						public class OutputsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT
						{
							#region private fields
							/// <summary>
							/// These fields back the interface getters and nothing else; they must
							/// point at the objects registered in Members, so every constructor
							/// either assigns them while adding members or re-binds them through
							/// SetFields.
							/// </summary>
							private Zallevia.EditorSDK.Data.BoolVar ready;
							private Zallevia.EditorSDK.Data.BoolVar fault;
							private Zallevia.EditorSDK.Data.BoolVar ackStart;
							private Zallevia.EditorSDK.Data.BoolVar motionComplete;
							private Zallevia.EditorSDK.Data.BoolVar loadVoltage;
							#endregion private fields

							#region construction and initialization
							/// <summary>
							/// Builds the group from scratch in a fixed order: flag the group for
							/// saving, create and register each member, flag each member, then set
							/// Fixed. Each assignment inside Add both fills the field and hands the
							/// same object to the member collection, so field and registered member
							/// start out as one instance.
							/// </summary>
							public OutputsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								// Marks the group object itself; the flags for its members are set
								// one by one further down.
								base.DefaultSaveData = true;
								// The string passed here is the key that SetFields later uses;
								// renaming it in only one of the two places breaks the lookup when
								// a copy is made.
								this.Add((ready = new Zallevia.EditorSDK.Data.BoolVar("Ready")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((fault = new Zallevia.EditorSDK.Data.BoolVar("Fault")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((ackStart = new Zallevia.EditorSDK.Data.BoolVar("AckStart")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((motionComplete = new Zallevia.EditorSDK.Data.BoolVar("MotionComplete")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((loadVoltage = new Zallevia.EditorSDK.Data.BoolVar("LoadVoltage")) as Zallevia.EditorSDK.Data.Variable);
								// Flags are set only after all five members exist; each line
								// touches a different member, so their order does not affect the
								// result.
								ready.DefaultSaveData = true;
								loadVoltage.DefaultSaveData = true;
								ackStart.DefaultSaveData = true;
								motionComplete.DefaultSaveData = true;
								fault.DefaultSaveData = true;
								// Comes after the last Add; keep any new member above this line so
								// the member set is complete before the group is marked fixed.
								Fixed = true;
							}

							/// <summary>
							/// Copy constructor: the base constructor fills the member collection
							/// from source, and SetFields then binds this object's fields to the
							/// members found under the registered names.
							/// </summary>
							public OutputsT(CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT source)
								: base(source)
							{
								// Without this call the fields of the new object would stay null,
								// since a copy never runs the Add assignments, and every interface
								// getter would return null.
								SetFields();
							}

							/// <summary>
							/// Same as the public copy constructor, except that the beginInit and
							/// excludeExpressions flags are handed to the base copy unchanged.
							/// </summary>
							protected OutputsT(CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions)
							{
								SetFields();
							}

							/// <summary>
							/// Adds no work of its own; initialisation is entirely the base
							/// implementation's.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
							}

							/// <summary>
							/// Looks each field up in Members by name and casts it; if the member
							/// under a name has another type the explicit cast throws, so names and
							/// types here must match the Add calls in the first constructor.
							/// </summary>
							private void SetFields()
							{
								this.ready = (Zallevia.EditorSDK.Data.BoolVar)this.Members["Ready"];
								this.fault = (Zallevia.EditorSDK.Data.BoolVar)this.Members["Fault"];
								this.ackStart = (Zallevia.EditorSDK.Data.BoolVar)this.Members["AckStart"];
								this.motionComplete = (Zallevia.EditorSDK.Data.BoolVar)this.Members["MotionComplete"];
								this.loadVoltage = (Zallevia.EditorSDK.Data.BoolVar)this.Members["LoadVoltage"];
							}
							#endregion construction and initialization

							#region IOutputsT Members

							/// <summary>
							/// Explicit implementation, reachable only through IOutputsT; it
							/// returns the registered member object, not a snapshot of its value.
							/// </summary>
							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Ready
							{
								get
								{
									return this.ready;
								}
							}

							/// <summary>
							/// Returns the field bound either in the first constructor or by
							/// SetFields in a copy.
							/// </summary>
							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Fault
							{
								get
								{
									return this.fault;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.AckStart
							{
								get
								{
									return this.ackStart;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.MotionComplete
							{
								get
								{
									return this.motionComplete;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.LoadVoltage
							{
								get
								{
									return this.loadVoltage;
								}
							}

							/// <summary>
							/// Returns this object typed as the concrete OutputsT, so code holding
							/// only IOutputsT can reach the full variable.
							/// </summary>
							CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.GetVar()
							{
								return this;
							}
							#endregion
						}
						#endregion class OutputsT

						#region class InputsT
						/// <summary>
						/// Inputs group: six RecordSelection flags, five further boolean flags and
						/// one integer RecordNumber, giving twelve members that are all marked for
						/// saving.
						/// </summary>
						public class InputsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT
						{
							#region private fields
							private Zallevia.EditorSDK.Data.BoolVar recordSelection1;
							private Zallevia.EditorSDK.Data.BoolVar recordSelection2;
							private Zallevia.EditorSDK.Data.BoolVar recordSelection3;
							private Zallevia.EditorSDK.Data.BoolVar recordSelection4;
							private Zallevia.EditorSDK.Data.BoolVar recordSelection5;
							private Zallevia.EditorSDK.Data.BoolVar recordSelection6;
							private Zallevia.EditorSDK.Data.BoolVar start;
							private Zallevia.EditorSDK.Data.BoolVar enable;
							private Zallevia.EditorSDK.Data.BoolVar reset;
							private Zallevia.EditorSDK.Data.BoolVar qStop;
							private Zallevia.EditorSDK.Data.BoolVar openBrake;
							/// <summary>
							/// The only member that is not a BoolVar; SetFields and the interface
							/// both treat it as IntVar.
							/// </summary>
							private Zallevia.EditorSDK.Data.IntVar recordNumber;
							#endregion private fields

							#region construction and initialization
							/// <summary>
							/// Creates the twelve members in a fixed sequence, flags each one for
							/// saving and only then sets Fixed.
							/// </summary>
							public InputsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								base.DefaultSaveData = true;
								this.Add((recordSelection1 = new Zallevia.EditorSDK.Data.BoolVar("RecordSelection1")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((recordSelection2 = new Zallevia.EditorSDK.Data.BoolVar("RecordSelection2")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((recordSelection3 = new Zallevia.EditorSDK.Data.BoolVar("RecordSelection3")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((recordSelection4 = new Zallevia.EditorSDK.Data.BoolVar("RecordSelection4")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((recordSelection5 = new Zallevia.EditorSDK.Data.BoolVar("RecordSelection5")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((recordSelection6 = new Zallevia.EditorSDK.Data.BoolVar("RecordSelection6")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((start = new Zallevia.EditorSDK.Data.BoolVar("Start")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((enable = new Zallevia.EditorSDK.Data.BoolVar("Enable")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((reset = new Zallevia.EditorSDK.Data.BoolVar("Reset")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((qStop = new Zallevia.EditorSDK.Data.BoolVar("QStop")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((openBrake = new Zallevia.EditorSDK.Data.BoolVar("OpenBrake")) as Zallevia.EditorSDK.Data.Variable);
								this.Add((recordNumber = new Zallevia.EditorSDK.Data.IntVar("RecordNumber")) as Zallevia.EditorSDK.Data.Variable);
								// The flags are assigned in a different sequence from the Add
								// calls; each line targets its own member and all twelve appear
								// once, so every member ends up flagged.
								recordSelection2.DefaultSaveData = true;
								recordSelection3.DefaultSaveData = true;
								recordSelection5.DefaultSaveData = true;
								reset.DefaultSaveData = true;
								recordSelection4.DefaultSaveData = true;
								qStop.DefaultSaveData = true;
								recordSelection6.DefaultSaveData = true;
								openBrake.DefaultSaveData = true;
								start.DefaultSaveData = true;
								recordSelection1.DefaultSaveData = true;
								enable.DefaultSaveData = true;
								recordNumber.DefaultSaveData = true;
								// Placed after every Add and every flag; new members belong above
								// it.
								Fixed = true;
							}

							/// <summary>
							/// Copy constructor; the fields get their values only from SetFields,
							/// by name.
							/// </summary>
							public InputsT(CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT source)
								: base(source)
							{
								SetFields();
							}

							/// <summary>
							/// Protected variant that passes beginInit and excludeExpressions to
							/// the base copy and then re-binds the fields the same way.
							/// </summary>
							protected InputsT(CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT source, bool beginInit, bool excludeExpressions)
								: base(source, beginInit, excludeExpressions)
							{
								SetFields();
							}

							/// <summary>
							/// Forwards to the base class only.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory);
							}

							/// <summary>
							/// Twelve lookups matching the twelve Add calls. For example, dropping
							/// the Reset line would leave reset null in every copy, and
							/// IInputsT.Reset would return null there while still working on
							/// freshly built objects.
							/// </summary>
							private void SetFields()
							{
								this.recordSelection1 = (Zallevia.EditorSDK.Data.BoolVar)this.Members["RecordSelection1"];
								this.recordSelection2 = (Zallevia.EditorSDK.Data.BoolVar)this.Members["RecordSelection2"];
								this.recordSelection3 = (Zallevia.EditorSDK.Data.BoolVar)this.Members["RecordSelection3"];
								this.recordSelection4 = (Zallevia.EditorSDK.Data.BoolVar)this.Members["RecordSelection4"];
								this.recordSelection5 = (Zallevia.EditorSDK.Data.BoolVar)this.Members["RecordSelection5"];
								this.recordSelection6 = (Zallevia.EditorSDK.Data.BoolVar)this.Members["RecordSelection6"];
								this.start = (Zallevia.EditorSDK.Data.BoolVar)this.Members["Start"];
								this.enable = (Zallevia.EditorSDK.Data.BoolVar)this.Members["Enable"];
								this.reset = (Zallevia.EditorSDK.Data.BoolVar)this.Members["Reset"];
								this.qStop = (Zallevia.EditorSDK.Data.BoolVar)this.Members["QStop"];
								this.openBrake = (Zallevia.EditorSDK.Data.BoolVar)this.Members["OpenBrake"];
								// Cast to IntVar, matching how RecordNumber was created.
								this.recordNumber = (Zallevia.EditorSDK.Data.IntVar)this.Members["RecordNumber"];
							}
							#endregion construction and initialization

							#region IInputsT Members

							/// <summary>
							/// Returns the field, which is the same object that Members holds under
							/// "RecordSelection1".
							/// </summary>
							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection1
							{
								get
								{
									return this.recordSelection1;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection2
							{
								get
								{
									return this.recordSelection2;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection3
							{
								get
								{
									return this.recordSelection3;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection4
							{
								get
								{
									return this.recordSelection4;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection5
							{
								get
								{
									return this.recordSelection5;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection6
							{
								get
								{
									return this.recordSelection6;
								}
							}

							/// <summary>
							/// Read-only access; callers cannot swap the Start member through this
							/// interface.
							/// </summary>
							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.Start
							{
								get
								{
									return this.start;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.Enable
							{
								get
								{
									return this.enable;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.Reset
							{
								get
								{
									return this.reset;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.QStop
							{
								get
								{
									return this.qStop;
								}
							}

							Zallevia.EditorSDK.Data.BoolVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.OpenBrake
							{
								get
								{
									return this.openBrake;
								}
							}

							/// <summary>
							/// Exposed as IntVar, the only integer-typed property of IInputsT.
							/// </summary>
							Zallevia.EditorSDK.Data.IntVar CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordNumber
							{
								get
								{
									return this.recordNumber;
								}
							}

							/// <summary>
							/// Hands back the concrete InputsT behind IInputsT.
							/// </summary>
							CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.GetVar()
							{
								return this;
							}
							#endregion
						}
						#endregion class InputsT

						/// <summary>
						/// Binds the bus's inputs and outputs fields from the members registered as
						/// "Inputs" and "Outputs"; the casts require those members to be InputsT
						/// and OutputsT.
						/// </summary>
						private void SetFields()
						{
							this.inputs = (CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT)this.Members["Inputs"];
							this.outputs = (CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT)this.Members["Outputs"];
						}
						#region IIOBusT Members

						/// <summary>
						/// Exposes the inputs group by its interface type, so callers reach its
						/// members only through IInputsT.
						/// </summary>
						CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IIOBusT.Inputs
						{
							get
							{
								return this.inputs;
							}
						}

						/// <summary>
						/// Exposes the outputs group the same way through IOutputsT.
						/// </summary>
						CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IIOBusT.Outputs
						{
							get
							{
								return this.outputs;
							}
						}

						/// <summary>
						/// Returns the concrete bus object.
						/// </summary>
						CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IIOBusT.GetVar()
						{
							return this;
						}
						#endregion

						#region interfaces
						/// <summary>
						/// Contract for the outputs group: get-only access to each member variable
						/// plus GetVar for the concrete object.
						/// </summary>
						public interface IOutputsT
						{
							Zallevia.EditorSDK.Data.BoolVar Ready { get; }

							Zallevia.EditorSDK.Data.BoolVar Fault { get; }

							Zallevia.EditorSDK.Data.BoolVar AckStart { get; }

							Zallevia.EditorSDK.Data.BoolVar MotionComplete { get; }

							Zallevia.EditorSDK.Data.BoolVar LoadVoltage { get; }

							CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT GetVar();
						}

						/// <summary>
						/// Contract for the inputs group; every property is get-only, so a caller
						/// cannot replace a member through it.
						/// </summary>
						public interface IInputsT
						{
							Zallevia.EditorSDK.Data.BoolVar RecordSelection1 { get; }

							Zallevia.EditorSDK.Data.BoolVar RecordSelection2 { get; }

							Zallevia.EditorSDK.Data.BoolVar RecordSelection3 { get; }

							Zallevia.EditorSDK.Data.BoolVar RecordSelection4 { get; }

							Zallevia.EditorSDK.Data.BoolVar RecordSelection5 { get; }

							Zallevia.EditorSDK.Data.BoolVar RecordSelection6 { get; }

							Zallevia.EditorSDK.Data.BoolVar Start { get; }

							Zallevia.EditorSDK.Data.BoolVar Enable { get; }

							Zallevia.EditorSDK.Data.BoolVar Reset { get; }

							Zallevia.EditorSDK.Data.BoolVar QStop { get; }

							Zallevia.EditorSDK.Data.BoolVar OpenBrake { get; }

							Zallevia.EditorSDK.Data.IntVar RecordNumber { get; }

							CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT GetVar();
						}
						#endregion interfaces
					}
					#endregion class IOBusT

					#region interfaces
					/// <summary>
					/// Contract for the bus: both groups by their interfaces and the concrete bus
					/// via GetVar.
					/// </summary>
					public interface IIOBusT
					{
						CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT Inputs { get; }

						CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT Outputs { get; }

						CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IOBusT GetVar();
					}
					#endregion interfaces
				}
				#endregion class StatusT
				#region class ConnectionInformationT
				/// <summary>
				/// Connection information group: two integer protocol version members, an unsigned
				/// MaximumDataLength and a nested ConnectionStatusT.
				/// </summary>
				public class ConnectionInformationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.IConnectionInformationT
				{
					#region private fields
					private Zallevia.EditorSDK.Data.IntVar protocolMajorVersion;
					private Zallevia.EditorSDK.Data.IntVar protocolMinorVersion;
					private Zallevia.EditorSDK.Data.UIntVar maximumDataLength;
					/// <summary>
					/// A composite member, built with the variant factory rather than from a name
					/// alone.
					/// </summary>
					private CMXHVarsT.ConnectionStatusT connectionStatus;
					#endregion private fields

					#region construction and initialization
					/// <summary>
					/// varFactory is passed only to the nested ConnectionStatusT constructor; the
					/// three scalar members are created from their names.
					/// </summary>
					public ConnectionInformationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						this.Add((protocolMajorVersion = new Zallevia.EditorSDK.Data.IntVar("ProtocolMajorVersion")) as Zallevia.EditorSDK.Data.Variable);
						this.Add((protocolMinorVersion = new Zallevia.EditorSDK.Data.IntVar("ProtocolMinorVersion")) as Zallevia.EditorSDK.Data.Variable);
						this.Add((maximumDataLength = new Zallevia.EditorSDK.Data.UIntVar("MaximumDataLength")) as Zallevia.EditorSDK.Data.Variable);
						this.Add((connectionStatus = new CMXHVarsT.ConnectionStatusT("ConnectionStatus", varFactory)) as Zallevia.EditorSDK.Data.Variable);
						// Only the three scalar members are flagged here; the ConnectionStatus
						// member receives no flag in this constructor.
						maximumDataLength.DefaultSaveData = true;
						protocolMajorVersion.DefaultSaveData = true;
						protocolMinorVersion.DefaultSaveData = true;
						// Set after all four Add calls, so the composite member is included before
						// the group is fixed.
						Fixed = true;
					}

					/// <summary>
					/// Copy constructor; SetFields re-binds all four fields, including the
					/// composite one.
					/// </summary>
					public ConnectionInformationT(CMXHVarsT.CmmoBaseT.DeviceT.ConnectionInformationT source)
						: base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Passes beginInit and excludeExpressions to the base copy, then binds the
					/// fields.
					/// </summary>
					protected ConnectionInformationT(CMXHVarsT.CmmoBaseT.DeviceT.ConnectionInformationT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Forwards to the base class only.
					/// </summary>
					protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// Each cast matches the type used when the member was created: IntVar for the
					/// version members, UIntVar for MaximumDataLength and ConnectionStatusT for
					/// ConnectionStatus.
					/// </summary>
					private void SetFields()
					{
						this.protocolMajorVersion = (Zallevia.EditorSDK.Data.IntVar)this.Members["ProtocolMajorVersion"];
						this.protocolMinorVersion = (Zallevia.EditorSDK.Data.IntVar)this.Members["ProtocolMinorVersion"];
						this.maximumDataLength = (Zallevia.EditorSDK.Data.UIntVar)this.Members["MaximumDataLength"];
						this.connectionStatus = (CMXHVarsT.ConnectionStatusT)this.Members["ConnectionStatus"];
					}
					#endregion construction and initialization

					#region IConnectionInformationT Members

					Zallevia.EditorSDK.Data.IntVar CMXHVarsT.CmmoBaseT.DeviceT.IConnectionInformationT.ProtocolMajorVersion
					{
						get 
						{
							return this.protocolMajorVersion; 
						}
					}

					Zallevia.EditorSDK.Data.IntVar CMXHVarsT.CmmoBaseT.DeviceT.IConnectionInformationT.ProtocolMinorVersion
					{
						get 
						{
							return this.protocolMinorVersion; 
						}
					}

					Zallevia.EditorSDK.Data.UIntVar CMXHVarsT.CmmoBaseT.DeviceT.IConnectionInformationT.MaximumDataLength
					{
						get 
						{
							return this.maximumDataLength; 
						}
					}

					/// <summary>
					/// Returns the nested composite as its concrete type, not through an interface.
					/// </summary>
					CMXHVarsT.ConnectionStatusT CMXHVarsT.CmmoBaseT.DeviceT.IConnectionInformationT.ConnectionStatus
					{
						get 
						{
							return this.connectionStatus; 
						}
					}

					/// <summary>
					/// Returns the concrete connection information object.
					/// </summary>
					CMXHVarsT.CmmoBaseT.DeviceT.ConnectionInformationT CMXHVarsT.CmmoBaseT.DeviceT.IConnectionInformationT.GetVar()
					{
						return this;
					}
					#endregion
				}
				#endregion class ConnectionInformationT

				#region class ValueMappingT
				/// <summary>
				/// Value mapping group holding two feed constant groups of identical shape.
				/// </summary>
				public class ValueMappingT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.IValueMappingT
				{
					#region class FeedConstantM2T
					/// <summary>
					/// Pairs a TypeFeedConstantT numerator with an unsigned denominator;
					/// FeedConstantM1T is laid out the same way.
					/// </summary>
					public class FeedConstantM2T : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T
					{
						#region private fields
						private CMXHVarsT.TypeFeedConstantT numerator;
						/// <summary>
						/// Unsigned, so a denominator can never hold a negative value.
						/// </summary>
						private Zallevia.EditorSDK.Data.UIntVar denominator;
						#endregion private fields

						#region construction and initialization
						/// <summary>
						/// varFactory goes to the numerator's constructor only; here only the
						/// denominator gets a per-member save flag.
						/// </summary>
						public FeedConstantM2T(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							base.DefaultSaveData = true;
							this.Add((numerator = new CMXHVarsT.TypeFeedConstantT("Numerator", varFactory)) as Zallevia.EditorSDK.Data.Variable);
							this.Add((denominator = new Zallevia.EditorSDK.Data.UIntVar("Denominator")) as Zallevia.EditorSDK.Data.Variable);
							denominator.DefaultSaveData = true;
							// Set after both Add calls.
							Fixed = true;
						}

						/// <summary>
						/// Copy constructor; SetFields restores both fields from Members by name.
						/// </summary>
						public FeedConstantM2T(CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T source)
							: base(source)
						{
							SetFields();
						}

						protected FeedConstantM2T(CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// The numerator cast targets TypeFeedConstantT and the denominator cast
						/// UIntVar, as in the first constructor.
						/// </summary>
						private void SetFields()
						{
							this.numerator = (CMXHVarsT.TypeFeedConstantT)this.Members["Numerator"];
							this.denominator = (Zallevia.EditorSDK.Data.UIntVar)this.Members["Denominator"];
						}
						#endregion construction and initialization

						#region IFeedConstantM2T Members

						CMXHVarsT.TypeFeedConstantT CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T.Numerator
						{
							get 
							{
								return this.numerator; 
							}
						}

						Zallevia.EditorSDK.Data.UIntVar CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T.Denominator
						{
							get 
							{
								return this.denominator; 
							}
						}

						/// <summary>
						/// Returns the concrete FeedConstantM2T behind its interface.
						/// </summary>
						CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T.GetVar()
						{
							return this;
						}
						#endregion
					}
					#endregion class FeedConstantM2T

					#region class FeedConstantM1T
					/// <summary>
					/// Same layout as FeedConstantM2T but a separate type with its own interface,
					/// so the two cannot stand in for each other where a specific type is required.
					/// </summary>
					public class FeedConstantM1T : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T
					{
						#region private fields
						private CMXHVarsT.TypeFeedConstantT numerator;
						private Zallevia.EditorSDK.Data.UIntVar denominator;
						#endregion private fields

						#region construction and initialization
						public FeedConstantM1T(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							base.DefaultSaveData = true;
							// The numerator is composite and receives the variant factory, exactly
							// as in FeedConstantM2T.
							this.Add((numerator = new CMXHVarsT.TypeFeedConstantT("Numerator", varFactory)) as Zallevia.EditorSDK.Data.Variable);
							this.Add((denominator = new Zallevia.EditorSDK.Data.UIntVar("Denominator")) as Zallevia.EditorSDK.Data.Variable);
							denominator.DefaultSaveData = true;
							Fixed = true;
						}

						public FeedConstantM1T(CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T source)
							: base(source)
						{
							SetFields();
						}

						protected FeedConstantM1T(CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}

						protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Same two lookups as in FeedConstantM2T; both names must match the Add
						/// calls above.
						/// </summary>
						private void SetFields()
						{
							this.numerator = (CMXHVarsT.TypeFeedConstantT)this.Members["Numerator"];
							this.denominator = (Zallevia.EditorSDK.Data.UIntVar)this.Members["Denominator"];
						}
						#endregion construction and initialization

						#region IFeedConstantM1T Members

						CMXHVarsT.TypeFeedConstantT CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T.Numerator
						{
							get 
							{
								return this.numerator; 
							}
						}

						Zallevia.EditorSDK.Data.UIntVar CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T.Denominator
						{
							get 
							{
								return this.denominator; 
							}
						}

						/// <summary>
						/// Returns the concrete FeedConstantM1T behind its interface.
						/// </summary>
						CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T.GetVar()
						{
							return this;
						}
						#endregion
					}
					#endregion class FeedConstantM1T
					#region private fields
					/// <summary>
					/// Fields for the two nested groups; unlike the other groups shown,
					/// ValueMappingT has no DoInit override.
					/// </summary>
					private CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T feedConstantM1;
					private CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T feedConstantM2;
					#endregion private fields

					#region construction and initialization
					/// <summary>
					/// Creates both feed constant groups, passing the factory down, then sets
					/// Fixed; no member flag is set here, because each nested constructor sets
					/// DefaultSaveData on its own group.
					/// </summary>
					public ValueMappingT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						this.Add((feedConstantM1 = new CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T("FeedConstantM1", varFactory)) as Zallevia.EditorSDK.Data.Variable);
						this.Add((feedConstantM2 = new CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T("FeedConstantM2", varFactory)) as Zallevia.EditorSDK.Data.Variable);
						Fixed = true;
					}

					/// <summary>
					/// Copy constructor; SetFields binds both nested groups from Members.
					/// </summary>
					public ValueMappingT(CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT source)
						: base(source)
					{
						SetFields();
					}

					/// <summary>
					/// Passes beginInit and excludeExpressions to the base copy, then binds both
					/// nested groups.
					/// </summary>
					protected ValueMappingT(CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						SetFields();
					}

					/// <summary>
					/// Casts to the concrete nested types; a member registered under
					/// "FeedConstantM1" with another type makes the cast throw.
					/// </summary>
					private void SetFields()
					{
						this.feedConstantM1 = (CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T)this.Members["FeedConstantM1"];
						this.feedConstantM2 = (CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T)this.Members["FeedConstantM2"];
					}
					#endregion construction and initialization

					#region IValueMappingT Members

					/// <summary>
					/// Returns the nested group through IFeedConstantM1T, so callers reach
					/// numerator and denominator only through that interface.
					/// </summary>
					CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T CMXHVarsT.CmmoBaseT.DeviceT.IValueMappingT.FeedConstantM1
					{
						get
						{
							return this.feedConstantM1;
						}
					}

					CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T CMXHVarsT.CmmoBaseT.DeviceT.IValueMappingT.FeedConstantM2
					{
						get
						{
							return this.feedConstantM2;
						}
					}

					/// <summary>
					/// Returns the concrete value mapping object.
					/// </summary>
					CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT CMXHVarsT.CmmoBaseT.DeviceT.IValueMappingT.GetVar()
					{
						return this;
					}
					#endregion

					#region interfaces
					/// <summary>
					/// Contract for the first feed constant group; it differs from IFeedConstantM2T
					/// only in the return type of GetVar.
					/// </summary>
					public interface IFeedConstantM1T
					{
						CMXHVarsT.TypeFeedConstantT Numerator { get; }

						Zallevia.EditorSDK.Data.UIntVar Denominator { get; }

						CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T GetVar();
					}

					/// <summary>
					/// Contract for the second feed constant group, with the same get-only
					/// numerator and denominator.
					/// </summary>
					public interface IFeedConstantM2T
					{
						CMXHVarsT.TypeFeedConstantT Numerator { get; }

						Zallevia.EditorSDK.Data.UIntVar Denominator { get; }

						CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T GetVar();
					}
					#endregion interfaces
				}
				#endregion class ValueMappingT
			}
			#endregion class DeviceT
		}
		#endregion class CmmoBaseT
	}

#pragma warning restore 1591
}
