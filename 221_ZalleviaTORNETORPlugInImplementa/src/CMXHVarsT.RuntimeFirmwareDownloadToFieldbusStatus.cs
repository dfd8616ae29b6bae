/*
 * Builds a named tree of editor variables for a drive's runtime data: firmware file details,
 * record table view state, usable stroke measurements, print gear text and fieldbus status. Every
 * nested class follows one pattern. Its name-taking constructor creates its child variables, adds
 * them, flags them for saving and sets Fixed. Its copy constructors pass the source to the base
 * class and then rebind the typed private fields by looking the children up in Members by name.
 * Only MeasurementsT's DoInit attaches expressions; the other overrides here just call the base,
 * and children are exposed read-only through explicitly implemented interfaces.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	using System.Linq.Expressions;
	using Zallevia.EditorSDK.Data;
	using Zallevia.EditorSDK.UI;
	using Zallevia.EditorSDK.UI.ControlData;
	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Drives;
	using Zallevia.TORNETOR.PlugInBase.Drives.UI;
	using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
	using Zallevia.TORNETOR.PlugInImplementation.Cmxh;
	
	public partial class CMXHVarsT: DrivesVarsT, ICMXHVarsT
	{
		public partial class CmmoBaseT: GenBaseComplexVar, ICmmoBaseT
		{
			public partial class RuntimeT: GenBaseComplexVar, IRuntimeT
			{
				public partial class FirmwareDownloadT: GenBaseComplexVar, IFirmwareDownloadT
				{
					public partial class FirmwareFileT: GenBaseComplexVar, IFirmwareFileT
					{
						/// <summary>
						/// Creates the fourteen text members describing a firmware file, each under
						/// the name string given here. SetFields later looks the members up by
						/// these same strings, so renaming one here needs the identical change
						/// there.
						/// </summary>
						public FirmwareFileT(string name, VariantFactory varFactory): base(name)
						{
							DefaultSaveData = true;
							this.Add(this.firmwareVersion = new EditorSDK.Data.StringVar("FirmwareVersion"));
							this.Add(this.firmwareCreationDate = new EditorSDK.Data.StringVar("FirmwareCreationDate"));
							this.Add(this.devicePartNumber = new EditorSDK.Data.StringVar("DevicePartNumber"));
							this.Add(this.minPluginVersion = new EditorSDK.Data.StringVar("MinPluginVersion"));
							this.Add(this.circuitBoardPartNumber = new EditorSDK.Data.StringVar("CircuitBoardPartNumber"));
							this.Add(this.circuitBoardFCCMin = new EditorSDK.Data.StringVar("CircuitBoardFCCMin"));
							this.Add(this.circuitBoardFCCMax = new EditorSDK.Data.StringVar("CircuitBoardFCCMax"));
							this.Add(this.busProtocol = new EditorSDK.Data.StringVar("BusProtocol"));
							this.Add(this.powerCircuitBoardPartNumber = new EditorSDK.Data.StringVar("PowerCircuitBoardPartNumber"));
							this.Add(this.powerCircuitBoardFCCMin = new EditorSDK.Data.StringVar("PowerCircuitBoardFCCMin"));
							this.Add(this.powerCircuitBoardFCCMax = new EditorSDK.Data.StringVar("PowerCircuitBoardFCCMax"));
							this.Add(this.encoderCircuitBoardPartNumber = new EditorSDK.Data.StringVar("EncoderCircuitBoardPartNumber"));
							this.Add(this.encoderCircuitBoardFCCMin = new EditorSDK.Data.StringVar("EncoderCircuitBoardFCCMin"));
							this.Add(this.encoderCircuitBoardFCCMax = new EditorSDK.Data.StringVar("EncoderCircuitBoardFCCMax"));
							// Each of the fourteen members is flagged for saving as well as the
							// container itself. The order differs from the Add order but covers
							// the same set, so a new member needs its own line here.
							devicePartNumber.DefaultSaveData = true;
							firmwareCreationDate.DefaultSaveData = true;
							busProtocol.DefaultSaveData = true;
							powerCircuitBoardPartNumber.DefaultSaveData = true;
							circuitBoardPartNumber.DefaultSaveData = true;
							encoderCircuitBoardFCCMin.DefaultSaveData = true;
							encoderCircuitBoardFCCMax.DefaultSaveData = true;
							powerCircuitBoardFCCMin.DefaultSaveData = true;
							powerCircuitBoardFCCMax.DefaultSaveData = true;
							firmwareVersion.DefaultSaveData = true;
							encoderCircuitBoardPartNumber.DefaultSaveData = true;
							circuitBoardFCCMin.DefaultSaveData = true;
							minPluginVersion.DefaultSaveData = true;
							circuitBoardFCCMax.DefaultSaveData = true;
							// Fixed is set after every Add in each constructor of this file; new
							// members belong above it.
							this.Fixed = true;
						}
						/// <summary>
						/// The base constructor cannot assign this class's private fields, so
						/// SetFields runs afterwards to point them at the entries found in Members.
						/// </summary>
						public FirmwareFileT(CMXHVarsT.CmmoBaseT.RuntimeT.FirmwareDownloadT.FirmwareFileT source): base(source)
						{
							this.SetFields();
						}
						/// <summary>
						/// Same rebinding as the public copy constructor; beginInit and
						/// excludeExpressions are only forwarded to the base.
						/// </summary>
						protected FirmwareFileT(CMXHVarsT.CmmoBaseT.RuntimeT.FirmwareDownloadT.FirmwareFileT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}
						/// <summary>
						/// No expressions are attached to the firmware members, so this adds
						/// nothing to the base initialisation.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}
						/// <summary>
						/// Each lookup key must equal the name used in the name-taking constructor.
						/// If a child of another type sits under one of these names, the cast
						/// throws InvalidCastException.
						/// </summary>
						private void SetFields()
						{
							this.firmwareVersion = (EditorSDK.Data.StringVar) this.Members["FirmwareVersion"];
							this.firmwareCreationDate = (EditorSDK.Data.StringVar) this.Members["FirmwareCreationDate"];
							this.devicePartNumber = (EditorSDK.Data.StringVar) this.Members["DevicePartNumber"];
							this.minPluginVersion = (EditorSDK.Data.StringVar) this.Members["MinPluginVersion"];
							this.circuitBoardPartNumber = (EditorSDK.Data.StringVar) this.Members["CircuitBoardPartNumber"];
							this.circuitBoardFCCMin = (EditorSDK.Data.StringVar) this.Members["CircuitBoardFCCMin"];
							this.circuitBoardFCCMax = (EditorSDK.Data.StringVar) this.Members["CircuitBoardFCCMax"];
							this.busProtocol = (EditorSDK.Data.StringVar) this.Members["BusProtocol"];
							this.powerCircuitBoardPartNumber = (EditorSDK.Data.StringVar) this.Members["PowerCircuitBoardPartNumber"];
							this.powerCircuitBoardFCCMin = (EditorSDK.Data.StringVar) this.Members["PowerCircuitBoardFCCMin"];
							this.powerCircuitBoardFCCMax = (EditorSDK.Data.StringVar) this.Members["PowerCircuitBoardFCCMax"];
							this.encoderCircuitBoardPartNumber = (EditorSDK.Data.StringVar) this.Members["EncoderCircuitBoardPartNumber"];
							this.encoderCircuitBoardFCCMin = (EditorSDK.Data.StringVar) this.Members["EncoderCircuitBoardFCCMin"];
							this.encoderCircuitBoardFCCMax = (EditorSDK.Data.StringVar) this.Members["EncoderCircuitBoardFCCMax"];
						}
						/// <summary>
						/// These are explicit interface implementations, so the members are
						/// reachable only through an IFirmwareFileT reference, not through the
						/// class type.
						/// </summary>
						StringVar IFirmwareFileT.FirmwareVersion { get { return this.firmwareVersion; } }
						StringVar IFirmwareFileT.FirmwareCreationDate { get { return this.firmwareCreationDate; } }
						StringVar IFirmwareFileT.DevicePartNumber { get { return this.devicePartNumber; } }
						StringVar IFirmwareFileT.MinPluginVersion { get { return this.minPluginVersion; } }
						StringVar IFirmwareFileT.CircuitBoardPartNumber { get { return this.circuitBoardPartNumber; } }
						StringVar IFirmwareFileT.CircuitBoardFCCMin { get { return this.circuitBoardFCCMin; } }
						StringVar IFirmwareFileT.CircuitBoardFCCMax { get { return this.circuitBoardFCCMax; } }
						StringVar IFirmwareFileT.BusProtocol { get { return this.busProtocol; } }
						StringVar IFirmwareFileT.PowerCircuitBoardPartNumber { get { return this.powerCircuitBoardPartNumber; } }
						StringVar IFirmwareFileT.PowerCircuitBoardFCCMin { get { return this.powerCircuitBoardFCCMin; } }
						StringVar IFirmwareFileT.PowerCircuitBoardFCCMax { get { return this.powerCircuitBoardFCCMax; } }
						StringVar IFirmwareFileT.EncoderCircuitBoardPartNumber { get { return this.encoderCircuitBoardPartNumber; } }
						StringVar IFirmwareFileT.EncoderCircuitBoardFCCMin { get { return this.encoderCircuitBoardFCCMin; } }
						StringVar IFirmwareFileT.EncoderCircuitBoardFCCMax { get { return this.encoderCircuitBoardFCCMax; } }
						/// <summary>
						/// Lets a caller holding only the interface get back the concrete variable
						/// object.
						/// </summary>
						CMXHVarsT.CmmoBaseT.RuntimeT.FirmwareDownloadT.FirmwareFileT IFirmwareFileT.GetVar()
						{
							return this;
						}
					}
					/// <summary>
					/// Read-only view of a firmware file's members; it has no setters, so callers
					/// cannot replace the member objects through it.
					/// </summary>
					public interface IFirmwareFileT
					{
						StringVar FirmwareVersion { get; }
						StringVar FirmwareCreationDate { get; }
						StringVar DevicePartNumber { get; }
						StringVar MinPluginVersion { get; }
						StringVar CircuitBoardPartNumber { get; }
						StringVar CircuitBoardFCCMin { get; }
						StringVar CircuitBoardFCCMax { get; }
						StringVar BusProtocol { get; }
						StringVar PowerCircuitBoardPartNumber { get; }
						StringVar PowerCircuitBoardFCCMin { get; }
						StringVar PowerCircuitBoardFCCMax { get; }
						StringVar EncoderCircuitBoardPartNumber { get; }
						StringVar EncoderCircuitBoardFCCMin { get; }
						StringVar EncoderCircuitBoardFCCMax { get; }
						CMXHVarsT.CmmoBaseT.RuntimeT.FirmwareDownloadT.FirmwareFileT GetVar();
					}
				}
				public partial class RecordTableT: GenBaseComplexVar, IRecordTableT
				{
					/// <summary>
					/// View state for a record table: where it is scrolled, whether it is selected,
					/// and which cell is selected.
					/// </summary>
					private ScrollPositionT scrollPosition;
					private EditorSDK.Data.BoolVar selected;
					private SelectionT selection;
					public partial class SelectionT: GenBaseComplexVar, ISelectionT
					{
						private EditorSDK.Data.IntVar row;
						private EditorSDK.Data.IntVar column;
						/// <summary>
						/// Row and Column are plain IntVars with no range or expression attached
						/// here; both are flagged for saving.
						/// </summary>
						public SelectionT(string name, VariantFactory varFactory): base(name)
						{
							DefaultSaveData = true;
							this.Add(this.row = new EditorSDK.Data.IntVar("Row"));
							this.Add(this.column = new EditorSDK.Data.IntVar("Column"));
							column.DefaultSaveData = true;
							row.DefaultSaveData = true;
							this.Fixed = true;
						}
						public SelectionT(CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.SelectionT source): base(source)
						{
							this.SetFields();
						}
						protected SelectionT(CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.SelectionT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}
						/// <summary>
						/// The keys "Row" and "Column" must match the names passed to Add in the
						/// name-taking constructor.
						/// </summary>
						private void SetFields()
						{
							this.row = (EditorSDK.Data.IntVar) this.Members["Row"];
							this.column = (EditorSDK.Data.IntVar) this.Members["Column"];
						}
						IntVar ISelectionT.Row { get { return this.row; } }
						IntVar ISelectionT.Column { get { return this.column; } }
						/// <summary>
						/// Returns this instance, typed concretely, for callers that only hold
						/// ISelectionT.
						/// </summary>
						CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.SelectionT ISelectionT.GetVar()
						{
							return this;
						}
					}
					public partial class ScrollPositionT: GenBaseComplexVar, IScrollPositionT
					{
						private EditorSDK.Data.IntVar horizontal;
						private EditorSDK.Data.IntVar vertical;
						/// <summary>
						/// Horizontal and Vertical hold the two scroll offsets as IntVars, both
						/// flagged for saving.
						/// </summary>
						public ScrollPositionT(string name, VariantFactory varFactory): base(name)
						{
							DefaultSaveData = true;
							this.Add(this.horizontal = new EditorSDK.Data.IntVar("Horizontal"));
							this.Add(this.vertical = new EditorSDK.Data.IntVar("Vertical"));
							vertical.DefaultSaveData = true;
							horizontal.DefaultSaveData = true;
							this.Fixed = true;
						}
						public ScrollPositionT(CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.ScrollPositionT source): base(source)
						{
							this.SetFields();
						}
						protected ScrollPositionT(CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.ScrollPositionT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
						{
							this.SetFields();
						}
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}
						/// <summary>
						/// The keys "Horizontal" and "Vertical" must match the names passed to Add
						/// above.
						/// </summary>
						private void SetFields()
						{
							this.horizontal = (EditorSDK.Data.IntVar) this.Members["Horizontal"];
							this.vertical = (EditorSDK.Data.IntVar) this.Members["Vertical"];
						}
						IntVar IScrollPositionT.Horizontal { get { return this.horizontal; } }
						IntVar IScrollPositionT.Vertical { get { return this.vertical; } }
						CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.ScrollPositionT IScrollPositionT.GetVar()
						{
							return this;
						}
					}
					/// <summary>
					/// Read access to the scroll offsets, plus GetVar to reach the concrete
					/// ScrollPositionT.
					/// </summary>
					public interface IScrollPositionT
					{
						IntVar Horizontal { get; }
						IntVar Vertical { get; }
						CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.ScrollPositionT GetVar();
					}
					public interface ISelectionT
					{
						IntVar Row { get; }
						IntVar Column { get; }
						CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.SelectionT GetVar();
					}
					/// <summary>
					/// Only selected is flagged for saving here. ScrollPositionT and SelectionT set
					/// DefaultSaveData on themselves and on their own children in their
					/// constructors. varFactory is handed down to both nested constructors.
					/// </summary>
					public RecordTableT(string name, VariantFactory varFactory): base(name)
					{
						DefaultSaveData = true;
						this.Add(this.scrollPosition = new ScrollPositionT("ScrollPosition", varFactory));
						this.Add(this.selected = new EditorSDK.Data.BoolVar("Selected"));
						this.Add(this.selection = new SelectionT("Selection", varFactory));
						selected.DefaultSaveData = true;
						this.Fixed = true;
					}
					public RecordTableT(CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT source): base(source)
					{
						this.SetFields();
					}
					protected RecordTableT(CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					/// <summary>
					/// The casts to ScrollPositionT and SelectionT expect the nested complex types
					/// created in the name-taking constructor; a plain variable under those names
					/// would fail the cast.
					/// </summary>
					private void SetFields()
					{
						this.scrollPosition = (ScrollPositionT) this.Members["ScrollPosition"];
						this.selected = (EditorSDK.Data.BoolVar) this.Members["Selected"];
						this.selection = (SelectionT) this.Members["Selection"];
					}
					/// <summary>
					/// The nested members are returned through their interfaces, so a caller going
					/// through IRecordTableT sees only their read-only properties and GetVar.
					/// </summary>
					CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.IScrollPositionT IRecordTableT.ScrollPosition { get { return this.scrollPosition; } }
					EditorSDK.Data.BoolVar IRecordTableT.Selected { get { return this.selected; } }
					CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT.ISelectionT IRecordTableT.Selection { get { return this.selection; } }
					CMXHVarsT.CmmoBaseT.RuntimeT.RecordTableT IRecordTableT.GetVar()
					{
						return this;
					}
				}
				public partial class MeasurementsT: GenBaseComplexVar, IMeasurementsT
				{
					/// <summary>
					/// Both strokes are computed values; DoInit attaches the expressions that
					/// derive them.
					/// </summary>
					private EditorSDK.Data.DoubleVar usableStrokeX;
					private EditorSDK.Data.DoubleVar usableStrokeY;
					/// <summary>
					/// Creates the two stroke members and flags them for saving; they get no
					/// expression until DoInit runs.
					/// </summary>
					public MeasurementsT(string name, VariantFactory varFactory): base(name)
					{
						DefaultSaveData = true;
						this.Add(this.usableStrokeX = new EditorSDK.Data.DoubleVar("UsableStrokeX"));
						this.Add(this.usableStrokeY = new EditorSDK.Data.DoubleVar("UsableStrokeY"));
						usableStrokeY.DefaultSaveData = true;
						usableStrokeX.DefaultSaveData = true;
						this.Fixed = true;
					}
					public MeasurementsT(CMXHVarsT.CmmoBaseT.RuntimeT.MeasurementsT source): base(source)
					{
						this.SetFields();
					}
					protected MeasurementsT(CMXHVarsT.CmmoBaseT.RuntimeT.MeasurementsT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}
					/// <summary>
					/// Base initialisation runs first, then each stroke gets an expression. The
					/// braced paths name the positive and negative software limits of the matching
					/// axis, and calcFactory is passed along to evaluate them.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
						// Usable stroke is the positive limit minus the negative limit. For
						// example, limits of 150 and -5 give 150 - (-5) = 155, and limits of 200
						// and 20 give 180.
						this.usableStrokeY.AddExpression("{CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY} - {CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY}", calcFactory);
						// X uses the same formula as Y but reads the X limits; each axis only ever
						// uses its own pair.
						this.usableStrokeX.AddExpression("{CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX} - {CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX}", calcFactory);
					}
					private void SetFields()
					{
						this.usableStrokeX = (EditorSDK.Data.DoubleVar) this.Members["UsableStrokeX"];
						this.usableStrokeY = (EditorSDK.Data.DoubleVar) this.Members["UsableStrokeY"];
					}
					DoubleVar IMeasurementsT.UsableStrokeX { get { return this.usableStrokeX; } }
					DoubleVar IMeasurementsT.UsableStrokeY { get { return this.usableStrokeY; } }
					CMXHVarsT.CmmoBaseT.RuntimeT.MeasurementsT IMeasurementsT.GetVar()
					{
						return this;
					}
				}
				public partial class PrintT: GenBaseComplexVar, IPrintT
				{
					/// <summary>
					/// Text for the internal and external gear; no expression derives either value.
					/// </summary>
					private EditorSDK.Data.StringVar internalGear;
					private EditorSDK.Data.StringVar externalGear;
					/// <summary>
					/// Both members are flagged for saving along with the container.
					/// </summary>
					public PrintT(string name, VariantFactory varFactory): base(name)
					{
						DefaultSaveData = true;
						this.Add(this.internalGear = new EditorSDK.Data.StringVar("InternalGear"));
						this.Add(this.externalGear = new EditorSDK.Data.StringVar("ExternalGear"));
						externalGear.DefaultSaveData = true;
						internalGear.DefaultSaveData = true;
						this.Fixed = true;
					}
					public PrintT(CMXHVarsT.CmmoBaseT.RuntimeT.PrintT source): base(source)
					{
						this.SetFields();
					}
					protected PrintT(CMXHVarsT.CmmoBaseT.RuntimeT.PrintT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					/// <summary>
					/// The keys "InternalGear" and "ExternalGear" must match the names passed to
					/// Add above.
					/// </summary>
					private void SetFields()
					{
						this.internalGear = (EditorSDK.Data.StringVar) this.Members["InternalGear"];
						this.externalGear = (EditorSDK.Data.StringVar) this.Members["ExternalGear"];
					}
					StringVar IPrintT.InternalGear { get { return this.internalGear; } }
					StringVar IPrintT.ExternalGear { get { return this.externalGear; } }
					CMXHVarsT.CmmoBaseT.RuntimeT.PrintT IPrintT.GetVar()
					{
						return this;
					}
				}
				public partial class FieldbusStatusT: GenBaseComplexVar, IFieldbusStatusT
				{
					/// <summary>
					/// Fieldbus status is a pair of complex members, the profile and the CANopen
					/// details, each added under its own name.
					/// </summary>
					private FhppProfilesT profile;
					private CanOpenT canOpen;
					public partial class CanOpenT: GenBaseComplexVar, ICanOpenT
					{
						private EditorSDK.Data.UIntVar busState;
						private CanOpenBaudratesT baudrate;
						private TypeCanOpenNodeIdLimitedT canID;
					}
					/// <summary>
					/// Unlike the other constructors here, this one sets no per-member
					/// DefaultSaveData after adding the children. Both children receive the same
					/// varFactory.
					/// </summary>
					public FieldbusStatusT(string name, VariantFactory varFactory): base(name)
					{
						DefaultSaveData = true;
						this.Add(this.profile = new FhppProfilesT("Profile", varFactory));
						this.Add(this.canOpen = new CanOpenT("CanOpen", varFactory));
						this.Fixed = true;
					}
					public FieldbusStatusT(CMXHVarsT.CmmoBaseT.RuntimeT.FieldbusStatusT source): base(source)
					{
						this.SetFields();
					}
					protected FieldbusStatusT(CMXHVarsT.CmmoBaseT.RuntimeT.FieldbusStatusT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}
					/// <summary>
					/// The keys "Profile" and "CanOpen" must match those used when the members were
					/// added, and the casts expect FhppProfilesT and CanOpenT.
					/// </summary>
					private void SetFields()
					{
						this.profile = (FhppProfilesT) this.Members["Profile"];
						this.canOpen = (CanOpenT) this.Members["CanOpen"];
					}
					/// <summary>
					/// Profile is exposed as its concrete FhppProfilesT type, while CanOpen is
					/// exposed only through ICanOpenT.
					/// </summary>
					FhppProfilesT IFieldbusStatusT.Profile { get { return this.profile; } }
					CMXHVarsT.CmmoBaseT.RuntimeT.FieldbusStatusT.ICanOpenT IFieldbusStatusT.CanOpen { get { return this.canOpen; } }
					/// <summary>
					/// Returns this instance for callers that only hold IFieldbusStatusT.
					/// </summary>
					CMXHVarsT.CmmoBaseT.RuntimeT.FieldbusStatusT IFieldbusStatusT.GetVar()
					{
						return this;
					}
				}
			}
		}
	}
}
