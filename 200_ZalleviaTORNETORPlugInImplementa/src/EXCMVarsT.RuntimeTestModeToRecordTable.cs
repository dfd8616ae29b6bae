/*
 * Builds the Runtime branch of the EXCM drive's CmmoBase variable tree as nested complex
 * variables: CAN settings, an FHPP+ request/response pair, firmware-file string data, and the
 * record table's scroll and selection integers. Each class with constructors here has two creation
 * paths. The name-and-factory constructor marks itself for default saving, creates and adds its
 * named children, and sets Fixed last. The copy constructors let the base class duplicate the
 * children and then call SetFields to rebind the private fields to those copies by name. Children
 * are exposed only through explicit interface properties, and each GetVar returns the object
 * itself so an interface holder can reach the concrete class.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	/// <summary>
	/// Vars for the EXCM drive
	/// </summary>
	public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
	{
		/// <summary>
		/// The var CmmoBase
		/// </summary>
		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
		{
			/// <summary>
			///  The branch Runtime
			/// </summary>
			public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
			{
				/// <summary>
				/// The Test mode
				/// </summary>
				public partial class TestModeT : GenBaseComplexVar, RuntimeT.ITestModeT
				{
					/// <summary>
					/// Returns this instance, so code that holds only the ITestModeT interface can
					/// reach the concrete TestModeT.
					/// </summary>
					CmmoBaseT.RuntimeT.TestModeT CmmoBaseT.RuntimeT.ITestModeT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// CanOpenSettings of CmmoBaseVars
				/// </summary>
				public class CanOpenSettingsT : GenBaseComplexVar, RuntimeT.ICanOpenSettingsT
				{
					/// <summary>
					/// Cached references to the three children created in the constructor; they
					/// must point at members of this instance, which is why the copy constructors
					/// refresh them through SetFields.
					/// </summary>
					private CanOpenBaudratesT baudrate;

					private TypeCanOpenNodeIdLimitedT canID;

					private CanOpenProfilesT profile;

					/// <summary>
					/// Create a new instance. Only to be used by owner of variables tree.
					/// </summary>
					public CanOpenSettingsT(string name, VariantFactory varFactory)
						: base(name)
					{
						// Marks this group for default saving; unlike the leaf variables in
						// FirmwareFileT and RecordTableT, the three children get no flag set here.
						base.DefaultSaveData = true;
						((Variable)(object)this).Add((Variable)(object)(baudrate = new CanOpenBaudratesT("Baudrate", varFactory)));
						((Variable)(object)this).Add((Variable)(object)(canID = new TypeCanOpenNodeIdLimitedT("CanID", varFactory)));
						((Variable)(object)this).Add((Variable)(object)(profile = new CanOpenProfilesT("Profile", varFactory)));
						// Set only after all three children have been added, so the group is
						// marked Fixed with its full member set in place.
						base.Fixed = true;
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source"></param>
					public CanOpenSettingsT(CanOpenSettingsT source)
						: base(source)
					{
						// The base copy constructor duplicates the members, but these private
						// fields are not set by it; SetFields rebinds them to the new children so
						// the interface properties return the copy's members rather than null.
						SetFields();
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source"></param>
					/// <param name="beginInit"></param>
					/// <param name="excludeExpressions"></param>
					protected CanOpenSettingsT(CanOpenSettingsT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{

						// Same rebinding as the public copy constructor; beginInit and
						// excludeExpressions are only passed on to the base class.
						SetFields();
					}

					/// <summary>
					/// Looks up each child by the exact name used in the creating constructor, e.g.
					/// "CanID" for the node-id child, and casts it to its concrete type; a member
					/// of another type makes the cast throw InvalidCastException.
					/// </summary>
					private void SetFields()
					{
						baudrate = (CanOpenBaudratesT)(base.Members["Baudrate"]);
						canID = (TypeCanOpenNodeIdLimitedT)(base.Members["CanID"]);
						profile = (CanOpenProfilesT)(base.Members["Profile"]);
					}


					/// <summary>
					/// Explicit implementations, so Baudrate, CanID and Profile are reachable only
					/// through ICanOpenSettingsT, not through a CanOpenSettingsT reference.
					/// </summary>
					CanOpenBaudratesT RuntimeT.ICanOpenSettingsT.Baudrate { get { return baudrate; } }
					TypeCanOpenNodeIdLimitedT RuntimeT.ICanOpenSettingsT.CanID { get { return canID; } }
					CanOpenProfilesT RuntimeT.ICanOpenSettingsT.Profile { get { return profile; } }


					/// <summary>
					/// Returns this instance, giving holders of ICanOpenSettingsT the concrete
					/// class.
					/// </summary>
					CmmoBaseT.RuntimeT.CanOpenSettingsT RuntimeT.ICanOpenSettingsT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// Pairs two FHPP+ messages, Request and Response, both of the shared
				/// DrivesVarsT.FHPPPlusMessageT type, under one Runtime variable.
				/// </summary>
				public class FHPPPlusTelegramT : GenBaseComplexVar, RuntimeT.IFHPPPlusTelegramT
				{
					/// <summary>
					/// Both fields have the same type, so only their member names, "Request" and
					/// "Response", tell them apart in SetFields.
					/// </summary>
					private DrivesVarsT.FHPPPlusMessageT request;
					private DrivesVarsT.FHPPPlusMessageT response;

					/// <summary>
					/// Create a new instance. Only to be used by owner of variables tree.
					/// </summary>
					public FHPPPlusTelegramT(string name, VariantFactory varFactory)
						: base(name)
					{
						// Flags this pair for default saving; both messages are created with the
						// same VariantFactory the parent received.
						base.DefaultSaveData = true;
						((Variable)(object)this).Add((Variable)(object)(DrivesVarsT.FHPPPlusMessageT)(request = new DrivesVarsT.FHPPPlusMessageT("Request", varFactory)));
						((Variable)(object)this).Add((Variable)(object)(DrivesVarsT.FHPPPlusMessageT)(response = new DrivesVarsT.FHPPPlusMessageT("Response", varFactory)));
						// Fixed is set once both messages are in place.
						base.Fixed = true;
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source"></param>
					public FHPPPlusTelegramT(FHPPPlusTelegramT source)
						: base(source)
					{
						// Rebinds request and response to the copied members; without this both
						// fields stay null in the copy.
						SetFields();
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source"></param>
					/// <param name="beginInit"></param>
					/// <param name="excludeExpressions"></param>
					protected FHPPPlusTelegramT(FHPPPlusTelegramT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{

						// Same as the public copy constructor, with the two init flags forwarded
						// to the base.
						SetFields();
					}

					private void SetFields()
					{
						// The names must match those given in the creating constructor; swapping
						// them would expose the response as Request.
						request = (DrivesVarsT.FHPPPlusMessageT)(base.Members["Request"]);
						response = (DrivesVarsT.FHPPPlusMessageT)(base.Members["Response"]);
					}


					/// <summary>
					/// The interface exposes the messages as IFHPPPlusMessageT, so callers do not
					/// see the concrete type.
					/// </summary>
					DrivesVarsT.IFHPPPlusMessageT RuntimeT.IFHPPPlusTelegramT.Request { get { return request; } }
					DrivesVarsT.IFHPPPlusMessageT RuntimeT.IFHPPPlusTelegramT.Response { get { return response; } }


					/// <summary>
					/// Returns this instance for holders of IFHPPPlusTelegramT.
					/// </summary>
					CmmoBaseT.RuntimeT.FHPPPlusTelegramT RuntimeT.IFHPPPlusTelegramT.GetVar()
					{
						return this;
					}
				}

				/// <summary>
				/// FirmwareDownload of Commo
				/// </summary>
				public class FirmwareDownloadT : GenBaseComplexVar, RuntimeT.IFirmwareDownloadT
				{
					/// <summary>
					/// The only child of this group; it holds fourteen string values describing a
					/// firmware file.
					/// </summary>
					private FirmwareFileT firmwareFile;

					/// <summary>
					/// Create a new instance. Only to be used by owner of variables tree.
					/// </summary>
					public FirmwareDownloadT(string name, VariantFactory varFactory)
						: base(name)
					{
						// Marks the download group for default saving and adds its single
						// FirmwareFile child before Fixed is set.
						base.DefaultSaveData = true;
						((Variable)(object)this).Add((Variable)(object)(firmwareFile = new FirmwareFileT("FirmwareFile", varFactory)));
						base.Fixed = true;
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source"></param>
					public FirmwareDownloadT(FirmwareDownloadT source)
						: base(source)
					{
						// Rebinds firmwareFile to the copied child; without this it would stay
						// null.
						SetFields();
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source"></param>
					/// <param name="beginInit"></param>
					/// <param name="excludeExpressions"></param>
					protected FirmwareDownloadT(FirmwareDownloadT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{

						SetFields();
					}

					private void SetFields()
					{
						// Uses the member name "FirmwareFile" given in the creating constructor.
						firmwareFile = (FirmwareFileT)(base.Members["FirmwareFile"]);
					}


					/// <summary>
					/// Returned through the IFirmwareFileT interface declared inside this class, so
					/// callers see only its string getters and GetVar.
					/// </summary>
					FirmwareDownloadT.IFirmwareFileT RuntimeT.IFirmwareDownloadT.FirmwareFile { get { return firmwareFile; } }


					/// <summary>
					/// Returns this instance for holders of IFirmwareDownloadT.
					/// </summary>
					FirmwareDownloadT RuntimeT.IFirmwareDownloadT.GetVar()
					{
						return this;
					}

					/// <summary>
					/// Groups fourteen string values about one firmware file: version, creation
					/// date, device part number, minimum plugin version, bus protocol, and a part
					/// number with FCC min and max for each of the circuit board, power circuit
					/// board and encoder circuit board.
					/// </summary>
					public class FirmwareFileT : GenBaseComplexVar, FirmwareDownloadT.IFirmwareFileT
					{
						/// <summary>
						/// Each field caches one StringVar child; the order matches the order in
						/// which they are added in the constructor and read in SetFields.
						/// </summary>
						private StringVar firmwareVersion;
						private StringVar firmwareCreationDate;
						private StringVar devicePartNumber;
						private StringVar minPluginVersion;
						private StringVar circuitBoardPartNumber;
						private StringVar circuitBoardFCCMin;
						private StringVar circuitBoardFCCMax;
						private StringVar busProtocol;
						private StringVar powerCircuitBoardPartNumber;
						private StringVar powerCircuitBoardFCCMin;
						private StringVar powerCircuitBoardFCCMax;
						private StringVar encoderCircuitBoardPartNumber;
						private StringVar encoderCircuitBoardFCCMin;
						private StringVar encoderCircuitBoardFCCMax;

						/// <summary>
						/// Create a new instance. Only to be used by owner of variables tree.
						/// </summary>
						public FirmwareFileT(string name, VariantFactory varFactory)
							: base(name)
						{
							// Children are plain StringVars built from their names alone; after
							// all are added, each of the fourteen strings also gets
							// DefaultSaveData set, as does the group itself here.
							base.DefaultSaveData = true;
							((Variable)(object)this).Add((Variable)(object)(firmwareVersion = new StringVar("FirmwareVersion")));
							((Variable)(object)this).Add((Variable)(object)(firmwareCreationDate = new StringVar("FirmwareCreationDate")));
							((Variable)(object)this).Add((Variable)(object)(devicePartNumber = new StringVar("DevicePartNumber")));
							((Variable)(object)this).Add((Variable)(object)(minPluginVersion = new StringVar("MinPluginVersion")));
							((Variable)(object)this).Add((Variable)(object)(circuitBoardPartNumber = new StringVar("CircuitBoardPartNumber")));
							((Variable)(object)this).Add((Variable)(object)(circuitBoardFCCMin = new StringVar("CircuitBoardFCCMin")));
							((Variable)(object)this).Add((Variable)(object)(circuitBoardFCCMax = new StringVar("CircuitBoardFCCMax")));
							((Variable)(object)this).Add((Variable)(object)(busProtocol = new StringVar("BusProtocol")));
							((Variable)(object)this).Add((Variable)(object)(powerCircuitBoardPartNumber = new StringVar("PowerCircuitBoardPartNumber")));
							((Variable)(object)this).Add((Variable)(object)(powerCircuitBoardFCCMin = new StringVar("PowerCircuitBoardFCCMin")));
							((Variable)(object)this).Add((Variable)(object)(powerCircuitBoardFCCMax = new StringVar("PowerCircuitBoardFCCMax")));
							((Variable)(object)this).Add((Variable)(object)(encoderCircuitBoardPartNumber = new StringVar("EncoderCircuitBoardPartNumber")));
							((Variable)(object)this).Add((Variable)(object)(encoderCircuitBoardFCCMin = new StringVar("EncoderCircuitBoardFCCMin")));
							((Variable)(object)this).Add((Variable)(object)(encoderCircuitBoardFCCMax = new StringVar("EncoderCircuitBoardFCCMax")));
							((Variable)devicePartNumber).DefaultSaveData = true;
							((Variable)firmwareCreationDate).DefaultSaveData = true;
							((Variable)firmwareVersion).DefaultSaveData = true;
							((Variable)encoderCircuitBoardFCCMax).DefaultSaveData = true;
							((Variable)encoderCircuitBoardFCCMin).DefaultSaveData = true;
							((Variable)encoderCircuitBoardPartNumber).DefaultSaveData = true;
							((Variable)powerCircuitBoardFCCMax).DefaultSaveData = true;
							((Variable)powerCircuitBoardFCCMin).DefaultSaveData = true;
							((Variable)powerCircuitBoardPartNumber).DefaultSaveData = true;
							((Variable)busProtocol).DefaultSaveData = true;
							((Variable)circuitBoardFCCMax).DefaultSaveData = true;
							((Variable)circuitBoardFCCMin).DefaultSaveData = true;
							((Variable)circuitBoardPartNumber).DefaultSaveData = true;
							((Variable)minPluginVersion).DefaultSaveData = true;
							// Fixed is set only after all fourteen strings have been added and
							// flagged: 14 Add calls followed by 14 DefaultSaveData assignments.
							base.Fixed = true;
						}

						/// <summary>
						/// Copy constructor
						/// </summary>
						/// <param name="source"></param>
						public FirmwareFileT(FirmwareFileT source)
							: base(source)
						{
							// Rebinds all fourteen fields to the copy's children by name.
							SetFields();
						}

						/// <summary>
						/// Copy constructor
						/// </summary>
						/// <param name="source"></param>
						/// <param name="beginInit"></param>
						/// <param name="excludeExpressions"></param>
						protected FirmwareFileT(FirmwareFileT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{

							// Same rebinding, with beginInit and excludeExpressions forwarded to
							// the base copy.
							SetFields();
						}

						/// <summary>
						/// Adds no behaviour of its own; initialization with the calculator factory
						/// is left wholly to the base class.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Each name must match the one given to its StringVar in the constructor,
						/// e.g. "PowerCircuitBoardFCCMin" for powerCircuitBoardFCCMin; a child of a
						/// type other than StringVar makes its cast throw.
						/// </summary>
						private void SetFields()
						{
							firmwareVersion = (StringVar)(base.Members["FirmwareVersion"]);
							firmwareCreationDate = (StringVar)(base.Members["FirmwareCreationDate"]);
							devicePartNumber = (StringVar)(base.Members["DevicePartNumber"]);
							minPluginVersion = (StringVar)(base.Members["MinPluginVersion"]);
							circuitBoardPartNumber = (StringVar)(base.Members["CircuitBoardPartNumber"]);
							circuitBoardFCCMin = (StringVar)(base.Members["CircuitBoardFCCMin"]);
							circuitBoardFCCMax = (StringVar)(base.Members["CircuitBoardFCCMax"]);
							busProtocol = (StringVar)(base.Members["BusProtocol"]);
							powerCircuitBoardPartNumber = (StringVar)(base.Members["PowerCircuitBoardPartNumber"]);
							powerCircuitBoardFCCMin = (StringVar)(base.Members["PowerCircuitBoardFCCMin"]);
							powerCircuitBoardFCCMax = (StringVar)(base.Members["PowerCircuitBoardFCCMax"]);
							encoderCircuitBoardPartNumber = (StringVar)(base.Members["EncoderCircuitBoardPartNumber"]);
							encoderCircuitBoardFCCMin = (StringVar)(base.Members["EncoderCircuitBoardFCCMin"]);
							encoderCircuitBoardFCCMax = (StringVar)(base.Members["EncoderCircuitBoardFCCMax"]);
						}


						/// <summary>
						/// Explicit implementations, so these fourteen getters are visible only
						/// through IFirmwareFileT.
						/// </summary>
						StringVar FirmwareDownloadT.IFirmwareFileT.FirmwareVersion { get { return firmwareVersion; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.FirmwareCreationDate { get { return firmwareCreationDate; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.DevicePartNumber { get { return devicePartNumber; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.MinPluginVersion { get { return minPluginVersion; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.CircuitBoardPartNumber { get { return circuitBoardPartNumber; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.CircuitBoardFCCMin { get { return circuitBoardFCCMin; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.CircuitBoardFCCMax { get { return circuitBoardFCCMax; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.BusProtocol { get { return busProtocol; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.PowerCircuitBoardPartNumber { get { return powerCircuitBoardPartNumber; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.PowerCircuitBoardFCCMin { get { return powerCircuitBoardFCCMin; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.PowerCircuitBoardFCCMax { get { return powerCircuitBoardFCCMax; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.EncoderCircuitBoardPartNumber { get { return encoderCircuitBoardPartNumber; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.EncoderCircuitBoardFCCMin { get { return encoderCircuitBoardFCCMin; } }
						StringVar FirmwareDownloadT.IFirmwareFileT.EncoderCircuitBoardFCCMax { get { return encoderCircuitBoardFCCMax; } }


						/// <summary>
						/// Returns this instance for holders of IFirmwareFileT.
						/// </summary>
						FirmwareDownloadT.FirmwareFileT FirmwareDownloadT.IFirmwareFileT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// Read-only view of a FirmwareFileT: fourteen StringVar getters plus GetVar
					/// for the concrete object.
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
						/// <summary>
						/// Lets callers move from the interface back to the concrete FirmwareFileT.
						/// </summary>
						FirmwareDownloadT.FirmwareFileT GetVar();
					}
				}

				/// <summary>
				/// RecordTable
				/// </summary>
				public class RecordTableT : GenBaseComplexVar, RuntimeT.IRecordTableT
				{
					/// <summary>
					/// Caches the three children: a scroll-position group, a Selected flag and a
					/// selection group.
					/// </summary>
					private ScrollPositionT scrollPosition;
					private BoolVar selected;
					private SelectionT selection;

					/// <summary>
					/// Create a new instance. Only to be used by owner of variables tree.
					/// </summary>
					public RecordTableT(string name, VariantFactory varFactory)
						: base(name)
					{
						// Only the BoolVar is flagged here; ScrollPositionT and SelectionT set the
						// flag on themselves and their integer children in their own constructors.
						base.DefaultSaveData = true;
						((Variable)(object)this).Add((Variable)(object)(scrollPosition = new ScrollPositionT("ScrollPosition", varFactory)));
						((Variable)(object)this).Add((Variable)(object)(selected = new BoolVar("Selected")));
						((Variable)(object)this).Add((Variable)(object)(selection = new SelectionT("Selection", varFactory)));
						((Variable)selected).DefaultSaveData = true;
						// Fixed follows all three Add calls.
						base.Fixed = true;
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source"></param>
					public RecordTableT(RecordTableT source)
						: base(source)
					{
						// Rebinds the three fields to the copied children, so the copy's
						// ScrollPosition and Selection return the copy's groups.
						SetFields();
					}

					/// <summary>
					/// Copy constructor
					/// </summary>
					/// <param name="source"></param>
					/// <param name="beginInit"></param>
					/// <param name="excludeExpressions"></param>
					protected RecordTableT(RecordTableT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{

						// Same rebinding; the two flags only go to the base copy constructor.
						SetFields();
					}

					/// <summary>
					/// Delegates to the base class only.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}

					/// <summary>
					/// Names must match the constructor's: "ScrollPosition", "Selected" and
					/// "Selection".
					/// </summary>
					private void SetFields()
					{
						scrollPosition = (ScrollPositionT)(base.Members["ScrollPosition"]);
						selected = (BoolVar)(base.Members["Selected"]);
						selection = (SelectionT)(base.Members["Selection"]);
					}


					/// <summary>
					/// The two groups are exposed through the nested interfaces IScrollPositionT
					/// and ISelectionT; Selected is returned as the BoolVar itself.
					/// </summary>
					RecordTableT.IScrollPositionT RuntimeT.IRecordTableT.ScrollPosition { get { return scrollPosition; } }
					BoolVar RuntimeT.IRecordTableT.Selected { get { return selected; } }
					RecordTableT.ISelectionT RuntimeT.IRecordTableT.Selection { get { return selection; } }


					/// <summary>
					/// Returns this instance for holders of IRecordTableT.
					/// </summary>
					RecordTableT RuntimeT.IRecordTableT.GetVar()
					{
						return this;
					}

					/// <summary>
					/// Two integer offsets, Horizontal and Vertical, grouped under the record
					/// table's ScrollPosition.
					/// </summary>
					public class ScrollPositionT : GenBaseComplexVar, RecordTableT.IScrollPositionT
					{
						/// <summary>
						/// No range is enforced here; the values are plain IntVars.
						/// </summary>
						private IntVar horizontal;
						private IntVar vertical;

						/// <summary>
						/// Create a new instance. Only to be used by owner of variables tree.
						/// </summary>
						public ScrollPositionT(string name, VariantFactory varFactory)
							: base(name)
						{
							// Flags the group and both integers for default saving, so a path such
							// as RecordTable.ScrollPosition.Vertical is flagged at the
							// RecordTable, ScrollPosition and Vertical levels.
							base.DefaultSaveData = true;
							((Variable)(object)this).Add((Variable)(object)(horizontal = new IntVar("Horizontal")));
							((Variable)(object)this).Add((Variable)(object)(vertical = new IntVar("Vertical")));
							((Variable)vertical).DefaultSaveData = true;
							((Variable)horizontal).DefaultSaveData = true;
							// Fixed follows both Add calls.
							base.Fixed = true;
						}

						/// <summary>
						/// Copy constructor
						/// </summary>
						/// <param name="source"></param>
						public ScrollPositionT(ScrollPositionT source)
							: base(source)
						{
							// Rebinds horizontal and vertical to the copied integers.
							SetFields();
						}

						/// <summary>
						/// Copy constructor
						/// </summary>
						/// <param name="source"></param>
						/// <param name="beginInit"></param>
						/// <param name="excludeExpressions"></param>
						protected ScrollPositionT(ScrollPositionT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{

							SetFields();
						}

						/// <summary>
						/// Delegates to the base class only.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Reads the children named "Horizontal" and "Vertical", matching the
						/// constructor.
						/// </summary>
						private void SetFields()
						{
							horizontal = (IntVar)(base.Members["Horizontal"]);
							vertical = (IntVar)(base.Members["Vertical"]);
						}


						/// <summary>
						/// Explicit, so visible only through IScrollPositionT.
						/// </summary>
						IntVar RecordTableT.IScrollPositionT.Horizontal { get { return horizontal; } }
						IntVar RecordTableT.IScrollPositionT.Vertical { get { return vertical; } }


						/// <summary>
						/// Returns this instance for holders of IScrollPositionT.
						/// </summary>
						RecordTableT.ScrollPositionT RecordTableT.IScrollPositionT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// Row and Column integers grouped under the record table's Selection.
					/// </summary>
					public class SelectionT : GenBaseComplexVar, RecordTableT.ISelectionT
					{
						/// <summary>
						/// Plain IntVars; no bounds against the table's size are checked here.
						/// </summary>
						private IntVar row;
						private IntVar column;

						/// <summary>
						/// Create a new instance. Only to be used by owner of variables tree.
						/// </summary>
						public SelectionT(string name, VariantFactory varFactory)
							: base(name)
						{
							// Flags the group and both integers for default saving, mirroring
							// ScrollPositionT.
							base.DefaultSaveData = true;
							((Variable)(object)this).Add((Variable)(object)(row = new IntVar("Row")));
							((Variable)(object)this).Add((Variable)(object)(column = new IntVar("Column")));
							((Variable)column).DefaultSaveData = true;
							((Variable)row).DefaultSaveData = true;
							// Fixed follows both Add calls.
							base.Fixed = true;
						}

						/// <summary>
						/// Copy constructor
						/// </summary>
						/// <param name="source"></param>
						public SelectionT(SelectionT source)
							: base(source)
						{
							// Rebinds row and column to the copied integers; without this both
							// stay null in the copy.
							SetFields();
						}

						/// <summary>
						/// Copy constructor
						/// </summary>
						/// <param name="source"></param>
						/// <param name="beginInit"></param>
						/// <param name="excludeExpressions"></param>
						protected SelectionT(SelectionT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{

							SetFields();
						}

						/// <summary>
						/// Delegates to the base class only.
						/// </summary>
						protected override void DoInit(CalculatorFactory calcFactory)
						{
							base.DoInit(calcFactory);
						}

						/// <summary>
						/// Names "Row" and "Column" must match those given in the constructor.
						/// </summary>
						private void SetFields()
						{
							row = (IntVar)(base.Members["Row"]);
							column = (IntVar)(base.Members["Column"]);
						}


						/// <summary>
						/// Explicit, so visible only through ISelectionT.
						/// </summary>
						IntVar RecordTableT.ISelectionT.Row { get { return row; } }
						IntVar RecordTableT.ISelectionT.Column { get { return column; } }


						/// <summary>
						/// Returns this instance for holders of ISelectionT.
						/// </summary>
						RecordTableT.SelectionT RecordTableT.ISelectionT.GetVar()
						{
							return this;
						}
					}

					/// <summary>
					/// Read-only view of a ScrollPositionT, as returned by
					/// IRecordTableT.ScrollPosition.
					/// </summary>
					public interface IScrollPositionT
					{
						IntVar Horizontal { get; }
						IntVar Vertical { get; }
						RecordTableT.ScrollPositionT GetVar();
					}

					/// <summary>
					/// Read-only view of a SelectionT, as returned by IRecordTableT.Selection.
					/// </summary>
					public interface ISelectionT
					{
						IntVar Row { get; }
						IntVar Column { get; }
						RecordTableT.SelectionT GetVar();
					}
				}
			}
		}
	}
}
