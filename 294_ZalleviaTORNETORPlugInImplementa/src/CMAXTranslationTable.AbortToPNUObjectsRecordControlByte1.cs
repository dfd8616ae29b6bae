/*
 * Extends DrivesTranslationTable with read-only TranslationItem properties for
 * CMAXTranslationTable, and each property simply returns one backing field unchanged. The items
 * fall into groups: measurement and transmission states, view and trace modes, sample resolutions
 * and autostart choices, trace parameters and status signals, trace descriptions, message-box
 * texts, limit messages and PNU object labels. No getter computes, caches or checks anything, so
 * what a caller receives is whatever the matching field holds at the moment of the read. The
 * getters share no state with each other, need no call order, and reading one never changes what
 * another returns.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXTranslationTable : DrivesTranslationTable
	{
		/// <summary>
		/// Like stop below, this getter reads an underscore-prefixed field. Every other getter here
		/// reads a field spelled like its property with only the first letter lowered, so a rename
		/// must keep both names in step.
		/// </summary>
		public TranslationItem abort
		{
			// With only a get accessor, callers cannot swap the item through this property. Any
			// change to the field inside the class shows up on every later read, because nothing
			// is copied or cached here.
			get
			{
				return this._abort;
			}
		}

		/// <summary>
		/// Lower-case names such as abort and stop are the public names callers bind to. Renaming
		/// either changes the class's public surface, even though the value returned is unchanged.
		/// </summary>
		public TranslationItem stop
		{
			get
			{
				return this._stop;
			}
		}

		/// <summary>
		/// Six status labels follow, up to Uploadcomplete. No property here ties a label to a real
		/// measurement state, so choosing which label to show, and when, is up to the caller.
		/// </summary>
		public TranslationItem Measurementisrunning
		{
			get
			{
				return this.measurementisrunning;
			}
		}

		public TranslationItem Measurementcompleted
		{
			get
			{
				return this.measurementcompleted;
			}
		}

		public TranslationItem Measurementsleft
		{
			get
			{
				return this.measurementsleft;
			}
		}

		/// <summary>
		/// Although it sits among the measurement labels, this item has its own field like the
		/// rest. Changing it leaves the measurement texts untouched.
		/// </summary>
		public TranslationItem Transmissionisrunning
		{
			get
			{
				return this.transmissionisrunning;
			}
		}

		public TranslationItem Measurementisaborted
		{
			get
			{
				return this.measurementisaborted;
			}
		}

		public TranslationItem Uploadcomplete
		{
			get
			{
				return this.uploadcomplete;
			}
		}

		/// <summary>
		/// NewView and ActiveView are two independent items. Nothing here treats them as a pair or
		/// enforces that only one applies at a time.
		/// </summary>
		public TranslationItem NewView
		{
			get
			{
				return this.newView;
			}
		}

		public TranslationItem ActiveView
		{
			get
			{
				return this.activeView;
			}
		}

		/// <summary>
		/// Replace and Overlay are likewise separate items. The getters return labels only and
		/// carry no flag or mode value a caller could test against.
		/// </summary>
		public TranslationItem Replace
		{
			get
			{
				return this.replace;
			}
		}

		public TranslationItem Overlay
		{
			get
			{
				return this.overlay;
			}
		}

		/// <summary>
		/// The property type is TranslationItem rather than string, so callers receive the item
		/// object itself. Any text lookup happens through that type, not in these getters.
		/// </summary>
		public TranslationItem TraceRepeat
		{
			get
			{
				return this.traceRepeat;
			}
		}

		/// <summary>
		/// None, Automatic and Manual are three unrelated fields. The class does not mark them as
		/// one set of exclusive choices, so any grouping in a list or drop-down is built by the
		/// caller.
		/// </summary>
		public TranslationItem None
		{
			get
			{
				return this.none;
			}
		}

		public TranslationItem Automatic
		{
			get
			{
				return this.automatic;
			}
		}

		public TranslationItem Manual
		{
			get
			{
				return this.manual;
			}
		}

		/// <summary>
		/// Four resolution labels run from VeryFine down to Crude. The getters carry no number, so
		/// any mapping from a chosen label to an actual sampling setting lives outside these
		/// properties.
		/// </summary>
		public TranslationItem TraceSampleResolutionVeryFine
		{
			get
			{
				return this.traceSampleResolutionVeryFine;
			}
		}

		public TranslationItem TraceSampleResolutionFine
		{
			get
			{
				return this.traceSampleResolutionFine;
			}
		}

		public TranslationItem TraceSampleResolutionMedium
		{
			get
			{
				return this.traceSampleResolutionMedium;
			}
		}

		public TranslationItem TraceSampleResolutionCrude
		{
			get
			{
				return this.traceSampleResolutionCrude;
			}
		}

		/// <summary>
		/// The two autostart labels are separate items. There is no default between them here, and
		/// which one is shown first depends on how the caller arranges them.
		/// </summary>
		public TranslationItem TraceAutostartNoAutostart
		{
			get
			{
				return this.traceAutostartNoAutostart;
			}
		}

		public TranslationItem TraceAutostartAutostartAtTurnOn
		{
			get
			{
				return this.traceAutostartAutostartAtTurnOn;
			}
		}

		/// <summary>
		/// The trace-parameter labels start here with position, velocity, acceleration, input and
		/// force items. Each has its own field, so editing one name's text never affects another in
		/// the group.
		/// </summary>
		public TranslationItem TraceParameterTargetPosition
		{
			get
			{
				return this.traceParameterTargetPosition;
			}
		}

		public TranslationItem TraceParameterNominalPosition
		{
			get
			{
				return this.traceParameterNominalPosition;
			}
		}

		public TranslationItem TraceParameterActualPosition
		{
			get
			{
				return this.traceParameterActualPosition;
			}
		}

		public TranslationItem TraceParameterContouringError
		{
			get
			{
				return this.traceParameterContouringError;
			}
		}

		public TranslationItem TraceParameterNominalVelocity
		{
			get
			{
				return this.traceParameterNominalVelocity;
			}
		}

		public TranslationItem TraceParameterActualVelocity
		{
			get
			{
				return this.traceParameterActualVelocity;
			}
		}

		public TranslationItem TraceParameterNominalAcceleration
		{
			get
			{
				return this.traceParameterNominalAcceleration;
			}
		}

		public TranslationItem TraceParameterActualAcceleration
		{
			get
			{
				return this.traceParameterActualAcceleration;
			}
		}

		/// <summary>
		/// A lone label sits between the acceleration items and the force items. Its place in the
		/// declaration order has no effect on lookup, because callers reach every property by name.
		/// </summary>
		public TranslationItem TraceParameterInputSignal
		{
			get
			{
				return this.traceParameterInputSignal;
			}
		}

		public TranslationItem TraceParameterTargetForce
		{
			get
			{
				return this.traceParameterTargetForce;
			}
		}

		public TranslationItem TraceParameterNominalForce
		{
			get
			{
				return this.traceParameterNominalForce;
			}
		}

		public TranslationItem TraceParameterActualForce
		{
			get
			{
				return this.traceParameterActualForce;
			}
		}

		/// <summary>
		/// Twenty numbered test-signal items run from 1 to 20 with no gap. Each number has a
		/// dedicated field and getter, so a further signal needs both a new field and a new
		/// property in the same pattern.
		/// </summary>
		public TranslationItem TraceParameterControllerTestSignal1
		{
			get
			{
				return this.traceParameterControllerTestSignal1;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal2
		{
			get
			{
				return this.traceParameterControllerTestSignal2;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal3
		{
			get
			{
				return this.traceParameterControllerTestSignal3;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal4
		{
			get
			{
				return this.traceParameterControllerTestSignal4;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal5
		{
			get
			{
				return this.traceParameterControllerTestSignal5;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal6
		{
			get
			{
				return this.traceParameterControllerTestSignal6;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal7
		{
			get
			{
				return this.traceParameterControllerTestSignal7;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal8
		{
			get
			{
				return this.traceParameterControllerTestSignal8;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal9
		{
			get
			{
				return this.traceParameterControllerTestSignal9;
			}
		}

		/// <summary>
		/// From 10 onward the number in each name has two digits. Code that builds the property
		/// name from an index must produce the suffix without padding, for example 9 and 10 rather
		/// than 09 and 10.
		/// </summary>
		public TranslationItem TraceParameterControllerTestSignal10
		{
			get
			{
				return this.traceParameterControllerTestSignal10;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal11
		{
			get
			{
				return this.traceParameterControllerTestSignal11;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal12
		{
			get
			{
				return this.traceParameterControllerTestSignal12;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal13
		{
			get
			{
				return this.traceParameterControllerTestSignal13;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal14
		{
			get
			{
				return this.traceParameterControllerTestSignal14;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal15
		{
			get
			{
				return this.traceParameterControllerTestSignal15;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal16
		{
			get
			{
				return this.traceParameterControllerTestSignal16;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal17
		{
			get
			{
				return this.traceParameterControllerTestSignal17;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal18
		{
			get
			{
				return this.traceParameterControllerTestSignal18;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal19
		{
			get
			{
				return this.traceParameterControllerTestSignal19;
			}
		}

		public TranslationItem TraceParameterControllerTestSignal20
		{
			get
			{
				return this.traceParameterControllerTestSignal20;
			}
		}

		/// <summary>
		/// The deceleration pair lists the actual item before the nominal one, the reverse of the
		/// earlier position and velocity pairs. Declaration order makes no difference to how
		/// properties are resolved.
		/// </summary>
		public TranslationItem TraceParameterActualDeceleration
		{
			get
			{
				return this.traceParameterActualDeceleration;
			}
		}

		public TranslationItem TraceParameterNominalDeceleration
		{
			get
			{
				return this.traceParameterNominalDeceleration;
			}
		}

		/// <summary>
		/// ControlSignals and StatusSignals are group labels. The individual signal items that
		/// follow are separate properties and are not reachable through these two.
		/// </summary>
		public TranslationItem TraceParameterControlSignals
		{
			get
			{
				return this.traceParameterControlSignals;
			}
		}

		public TranslationItem TraceParameterStatusSignals
		{
			get
			{
				return this.traceParameterStatusSignals;
			}
		}

		/// <summary>
		/// The status-signal items are named by an upper-case prefix and suffix kept exactly as
		/// written. Seven begin with CCON, seven with CPOS and seven with CDIR, followed by the
		/// SCON, SPOS, SDIR and RSB groups.
		/// </summary>
		public TranslationItem TraceParameterStatusSignalCCONENABLE
		{
			get
			{
				return this.traceParameterStatusSignalCCONENABLE;
			}
		}

		public TranslationItem TraceParameterStatusSignalCCONSTOP
		{
			get
			{
				return this.traceParameterStatusSignalCCONSTOP;
			}
		}

		public TranslationItem TraceParameterStatusSignalCCONBRAKE
		{
			get
			{
				return this.traceParameterStatusSignalCCONBRAKE;
			}
		}

		public TranslationItem TraceParameterStatusSignalCCONRESET
		{
			get
			{
				return this.traceParameterStatusSignalCCONRESET;
			}
		}

		public TranslationItem TraceParameterStatusSignalCCONLOCK
		{
			get
			{
				return this.traceParameterStatusSignalCCONLOCK;
			}
		}

		/// <summary>
		/// OPM1 and OPM2 appear in both the CCON and SCON groups, but as four distinct fields.
		/// Changing the text of one leaves the other group's items as they were.
		/// </summary>
		public TranslationItem TraceParameterStatusSignalCCONOPM1
		{
			get
			{
				return this.traceParameterStatusSignalCCONOPM1;
			}
		}

		public TranslationItem TraceParameterStatusSignalCCONOPM2
		{
			get
			{
				return this.traceParameterStatusSignalCCONOPM2;
			}
		}

		/// <summary>
		/// The HALT and TEACH suffixes recur later under SPOS. As with every other shared suffix
		/// here, each occurrence is backed by its own field.
		/// </summary>
		public TranslationItem TraceParameterStatusSignalCPOSHALT
		{
			get
			{
				return this.traceParameterStatusSignalCPOSHALT;
			}
		}

		public TranslationItem TraceParameterStatusSignalCPOSSTART
		{
			get
			{
				return this.traceParameterStatusSignalCPOSSTART;
			}
		}

		public TranslationItem TraceParameterStatusSignalCPOSHOME
		{
			get
			{
				return this.traceParameterStatusSignalCPOSHOME;
			}
		}

		public TranslationItem TraceParameterStatusSignalCPOSJOGP
		{
			get
			{
				return this.traceParameterStatusSignalCPOSJOGP;
			}
		}

		public TranslationItem TraceParameterStatusSignalCPOSJOGN
		{
			get
			{
				return this.traceParameterStatusSignalCPOSJOGN;
			}
		}

		public TranslationItem TraceParameterStatusSignalCPOSTEACH
		{
			get
			{
				return this.traceParameterStatusSignalCPOSTEACH;
			}
		}

		public TranslationItem TraceParameterStatusSignalCPOSCLEAR
		{
			get
			{
				return this.traceParameterStatusSignalCPOSCLEAR;
			}
		}

		public TranslationItem TraceParameterStatusSignalCDIRABS
		{
			get
			{
				return this.traceParameterStatusSignalCDIRABS;
			}
		}

		public TranslationItem TraceParameterStatusSignalCDIRCOM1
		{
			get
			{
				return this.traceParameterStatusSignalCDIRCOM1;
			}
		}

		public TranslationItem TraceParameterStatusSignalCDIRCOM2
		{
			get
			{
				return this.traceParameterStatusSignalCDIRCOM2;
			}
		}

		public TranslationItem TraceParameterStatusSignalCDIRCONT
		{
			get
			{
				return this.traceParameterStatusSignalCDIRCONT;
			}
		}

		public TranslationItem TraceParameterStatusSignalCDIRVLIM
		{
			get
			{
				return this.traceParameterStatusSignalCDIRVLIM;
			}
		}

		public TranslationItem TraceParameterStatusSignalCDIRXLIM
		{
			get
			{
				return this.traceParameterStatusSignalCDIRXLIM;
			}
		}

		public TranslationItem TraceParameterStatusSignalCDIRFAST
		{
			get
			{
				return this.traceParameterStatusSignalCDIRFAST;
			}
		}

		/// <summary>
		/// The SCON group has eight items, one more than each C-prefixed group. The suffixes are
		/// used verbatim in both the property and field names.
		/// </summary>
		public TranslationItem TraceParameterStatusSignalSCONENABLED
		{
			get
			{
				return this.traceParameterStatusSignalSCONENABLED;
			}
		}

		public TranslationItem TraceParameterStatusSignalSCONOPEN
		{
			get
			{
				return this.traceParameterStatusSignalSCONOPEN;
			}
		}

		public TranslationItem TraceParameterStatusSignalSCONWARN
		{
			get
			{
				return this.traceParameterStatusSignalSCONWARN;
			}
		}

		public TranslationItem TraceParameterStatusSignalSCONFAULT
		{
			get
			{
				return this.traceParameterStatusSignalSCONFAULT;
			}
		}

		/// <summary>
		/// The 24VL suffix begins with digits, which is allowed here only because it follows the
		/// prefix. An identifier in the same style cannot start with a digit.
		/// </summary>
		public TranslationItem TraceParameterStatusSignalSCON24VL
		{
			get
			{
				return this.traceParameterStatusSignalSCON24VL;
			}
		}

		public TranslationItem TraceParameterStatusSignalSCONFCTMMI
		{
			get
			{
				return this.traceParameterStatusSignalSCONFCTMMI;
			}
		}

		public TranslationItem TraceParameterStatusSignalSCONOPM1
		{
			get
			{
				return this.traceParameterStatusSignalSCONOPM1;
			}
		}

		public TranslationItem TraceParameterStatusSignalSCONOPM2
		{
			get
			{
				return this.traceParameterStatusSignalSCONOPM2;
			}
		}

		/// <summary>
		/// The SPOS group also has eight items, and only HALT and TEACH share a suffix with the
		/// CPOS group.
		/// </summary>
		public TranslationItem TraceParameterStatusSignalSPOSHALT
		{
			get
			{
				return this.traceParameterStatusSignalSPOSHALT;
			}
		}

		public TranslationItem TraceParameterStatusSignalSPOSACK
		{
			get
			{
				return this.traceParameterStatusSignalSPOSACK;
			}
		}

		public TranslationItem TraceParameterStatusSignalSPOSMC
		{
			get
			{
				return this.traceParameterStatusSignalSPOSMC;
			}
		}

		public TranslationItem TraceParameterStatusSignalSPOSTEACH
		{
			get
			{
				return this.traceParameterStatusSignalSPOSTEACH;
			}
		}

		public TranslationItem TraceParameterStatusSignalSPOSMOV
		{
			get
			{
				return this.traceParameterStatusSignalSPOSMOV;
			}
		}

		public TranslationItem TraceParameterStatusSignalSPOSDEV
		{
			get
			{
				return this.traceParameterStatusSignalSPOSDEV;
			}
		}

		public TranslationItem TraceParameterStatusSignalSPOSSTILL
		{
			get
			{
				return this.traceParameterStatusSignalSPOSSTILL;
			}
		}

		public TranslationItem TraceParameterStatusSignalSPOSREF
		{
			get
			{
				return this.traceParameterStatusSignalSPOSREF;
			}
		}

		/// <summary>
		/// The six SDIR items reuse six of the seven CDIR suffixes, all except FAST. Each is still
		/// an independent field, so editing an SDIR label does not change its CDIR counterpart.
		/// </summary>
		public TranslationItem TraceParameterStatusSignalSDIRABS
		{
			get
			{
				return this.traceParameterStatusSignalSDIRABS;
			}
		}

		public TranslationItem TraceParameterStatusSignalSDIRCOM1
		{
			get
			{
				return this.traceParameterStatusSignalSDIRCOM1;
			}
		}

		public TranslationItem TraceParameterStatusSignalSDIRCOM2
		{
			get
			{
				return this.traceParameterStatusSignalSDIRCOM2;
			}
		}

		public TranslationItem TraceParameterStatusSignalSDIRCONT
		{
			get
			{
				return this.traceParameterStatusSignalSDIRCONT;
			}
		}

		public TranslationItem TraceParameterStatusSignalSDIRVLIM
		{
			get
			{
				return this.traceParameterStatusSignalSDIRVLIM;
			}
		}

		public TranslationItem TraceParameterStatusSignalSDIRXLIM
		{
			get
			{
				return this.traceParameterStatusSignalSDIRXLIM;
			}
		}

		/// <summary>
		/// The six RSB items close the status-signal run. COM1, VLIM and XLIM repeat suffixes from
		/// the direction groups, again as separate fields.
		/// </summary>
		public TranslationItem TraceParameterStatusSignalRSBRC1
		{
			get
			{
				return this.traceParameterStatusSignalRSBRC1;
			}
		}

		public TranslationItem TraceParameterStatusSignalRSBRCC
		{
			get
			{
				return this.traceParameterStatusSignalRSBRCC;
			}
		}

		public TranslationItem TraceParameterStatusSignalRSBCOM1
		{
			get
			{
				return this.traceParameterStatusSignalRSBCOM1;
			}
		}

		public TranslationItem TraceParameterStatusSignalRSBRCE
		{
			get
			{
				return this.traceParameterStatusSignalRSBRCE;
			}
		}

		public TranslationItem TraceParameterStatusSignalRSBVLIM
		{
			get
			{
				return this.traceParameterStatusSignalRSBVLIM;
			}
		}

		public TranslationItem TraceParameterStatusSignalRSBXLIM
		{
			get
			{
				return this.traceParameterStatusSignalRSBXLIM;
			}
		}

		/// <summary>
		/// Three pressure labels follow the signal groups. They are plain getters like the rest,
		/// with no unit or value attached in this class.
		/// </summary>
		public TranslationItem TraceParameterPressureChamber1
		{
			get
			{
				return this.traceParameterPressureChamber1;
			}
		}

		public TranslationItem TraceParameterPressureChamber2
		{
			get
			{
				return this.traceParameterPressureChamber2;
			}
		}

		public TranslationItem TraceParameterSupplyPressure
		{
			get
			{
				return this.traceParameterSupplyPressure;
			}
		}

		/// <summary>
		/// The four recording-option labels cover read and write by SPS and by TORNETOR. Each
		/// combination is a separate item.
		/// </summary>
		public TranslationItem TraceParameterRecordingOptionReadBySPS
		{
			get
			{
				return this.traceParameterRecordingOptionReadBySPS;
			}
		}

		public TranslationItem TraceParameterRecordingOptionWriteBySPS
		{
			get
			{
				return this.traceParameterRecordingOptionWriteBySPS;
			}
		}

		public TranslationItem TraceParameterRecordingOptionReadByTORNETOR
		{
			get
			{
				return this.traceParameterRecordingOptionReadByTORNETOR;
			}
		}

		public TranslationItem TraceParameterRecordingOptionWriteByTORNETOR
		{
			get
			{
				return this.traceParameterRecordingOptionWriteByTORNETOR;
			}
		}

		/// <summary>
		/// Ten trace-description items follow. Start and Stop are separate from StartTrace and
		/// StopTrace, so the two pairs can carry different texts.
		/// </summary>
		public TranslationItem TraceDescriptionStart
		{
			get
			{
				return this.traceDescriptionStart;
			}
		}

		public TranslationItem TraceDescriptionStop
		{
			get
			{
				return this.traceDescriptionStop;
			}
		}

		public TranslationItem TraceDescriptionStartTrace
		{
			get
			{
				return this.traceDescriptionStartTrace;
			}
		}

		public TranslationItem TraceDescriptionStopTrace
		{
			get
			{
				return this.traceDescriptionStopTrace;
			}
		}

		/// <summary>
		/// The ring-buffer and buffer-end descriptions are independent items. Nothing here enforces
		/// that both are shown together.
		/// </summary>
		public TranslationItem TraceDescriptionRingbuffer
		{
			get
			{
				return this.traceDescriptionRingbuffer;
			}
		}

		public TranslationItem TraceDescriptionBufferEnd
		{
			get
			{
				return this.traceDescriptionBufferEnd;
			}
		}

		public TranslationItem TraceDescriptionSetStart
		{
			get
			{
				return this.traceDescriptionSetStart;
			}
		}

		public TranslationItem TraceDescriptionStartShoulder
		{
			get
			{
				return this.traceDescriptionStartShoulder;
			}
		}

		public TranslationItem TraceDescriptionMotionComplete
		{
			get
			{
				return this.traceDescriptionMotionComplete;
			}
		}

		public TranslationItem TraceDescriptionForthcomingFault
		{
			get
			{
				return this.traceDescriptionForthcomingFault;
			}
		}

		/// <summary>
		/// Each of the two count messages uses a pair of items, one ending in Title and one
		/// without. A caller building a message box reads both, typically one for the caption and
		/// one for the body.
		/// </summary>
		public TranslationItem MessageBoxExceedMaxMeasurementCountTitle
		{
			get
			{
				return this.messageBoxExceedMaxMeasurementCountTitle;
			}
		}

		public TranslationItem MessageBoxExceedMaxMeasurementCount
		{
			get
			{
				return this.messageBoxExceedMaxMeasurementCount;
			}
		}

		/// <summary>
		/// The minimum-count pair mirrors the maximum-count pair above, with its own two fields, so
		/// the two messages can be worded independently.
		/// </summary>
		public TranslationItem MessageBoxMinMeasurementCountTitle
		{
			get
			{
				return this.messageBoxMinMeasurementCountTitle;
			}
		}

		public TranslationItem MessageBoxMinMeasurementCount
		{
			get
			{
				return this.messageBoxMinMeasurementCount;
			}
		}

		/// <summary>
		/// Six limit messages follow. The three trigger-condition items differ only by suffix, and
		/// each resolves to its own field.
		/// </summary>
		public TranslationItem LimitTriggerConditionValueRecord
		{
			get
			{
				return this.limitTriggerConditionValueRecord;
			}
		}

		public TranslationItem LimitTriggerConditionValueRecordExtension
		{
			get
			{
				return this.limitTriggerConditionValueRecordExtension;
			}
		}

		public TranslationItem LimitTriggerConditionValueFault
		{
			get
			{
				return this.limitTriggerConditionValueFault;
			}
		}

		public TranslationItem LimitTriggerTimeValue
		{
			get
			{
				return this.limitTriggerTimeValue;
			}
		}

		/// <summary>
		/// LimitTriggerTimeValueOld is a separate item from LimitTriggerTimeValue. Reading one
		/// never yields the other's text.
		/// </summary>
		public TranslationItem LimitTriggerTimeValueOld
		{
			get
			{
				return this.limitTriggerTimeValueOld;
			}
		}

		public TranslationItem LimitAutostartNotSupported
		{
			get
			{
				return this.limitAutostartNotSupported;
			}
		}

		/// <summary>
		/// The PNU object labels begin here. Their fields start with a lower-case p followed by
		/// upper-case NU, so the one-letter case rule used for renaming still holds.
		/// </summary>
		public TranslationItem PNUObjectsManufacturerHardwareVersion
		{
			get
			{
				return this.pNUObjectsManufacturerHardwareVersion;
			}
		}

		public TranslationItem PNUObjectsManufacturerFirmwareVersion
		{
			get
			{
				return this.pNUObjectsManufacturerFirmwareVersion;
			}
		}

		public TranslationItem PNUObjectsVersionFHPP
		{
			get
			{
				return this.pNUObjectsVersionFHPP;
			}
		}

		/// <summary>
		/// Like the version labels around it, this getter returns a label item only. It does not
		/// read or format any build information.
		/// </summary>
		public TranslationItem PNUObjectsBuildDate
		{
			get
			{
				return this.pNUObjectsBuildDate;
			}
		}

		public TranslationItem PNUObjectsSoftwareVersionsMinimumVersion
		{
			get
			{
				return this.pNUObjectsSoftwareVersionsMinimumVersion;
			}
		}

		public TranslationItem PNUObjectsSoftwareVersionsRecommendedVersion
		{
			get
			{
				return this.pNUObjectsSoftwareVersionsRecommendedVersion;
			}
		}

		public TranslationItem PNUObjectsBootloaderVersion
		{
			get
			{
				return this.pNUObjectsBootloaderVersion;
			}
		}

		public TranslationItem PNUObjectsVariantCode
		{
			get
			{
				return this.pNUObjectsVariantCode;
			}
		}

		public TranslationItem PNUObjectsVariantName
		{
			get
			{
				return this.pNUObjectsVariantName;
			}
		}

		public TranslationItem PNUObjectsProjectFirmwareVersion
		{
			get
			{
				return this.pNUObjectsProjectFirmwareVersion;
			}
		}

		public TranslationItem PNUObjectsControllerSerialNumber
		{
			get
			{
				return this.pNUObjectsControllerSerialNumber;
			}
		}

		/// <summary>
		/// TORNETOR and Zallevia are kept verbatim inside several PNU property names. Because those
		/// names are public, changing them affects every caller.
		/// </summary>
		public TranslationItem PNUObjectsTORNETORProjectIdentifier
		{
			get
			{
				return this.pNUObjectsTORNETORProjectIdentifier;
			}
		}

		public TranslationItem PNUObjectsManufacturerDeviceName
		{
			get
			{
				return this.pNUObjectsManufacturerDeviceName;
			}
		}

		public TranslationItem PNUObjectsUserDeviceName
		{
			get
			{
				return this.pNUObjectsUserDeviceName;
			}
		}

		public TranslationItem PNUObjectsDriveManufacturer
		{
			get
			{
				return this.pNUObjectsDriveManufacturer;
			}
		}

		public TranslationItem PNUObjectsHTTPDriveCatalogAddress
		{
			get
			{
				return this.pNUObjectsHTTPDriveCatalogAddress;
			}
		}

		public TranslationItem PNUObjectsZalleviaOrderNumber
		{
			get
			{
				return this.pNUObjectsZalleviaOrderNumber;
			}
		}

		/// <summary>
		/// PNUObjectsPassword and PNUObjectsSystemPassword are two separate items. Like every
		/// getter here, each returns a TranslationItem and nothing else.
		/// </summary>
		public TranslationItem PNUObjectsPassword
		{
			get
			{
				return this.pNUObjectsPassword;
			}
		}

		public TranslationItem PNUObjectsSystemPassword
		{
			get
			{
				return this.pNUObjectsSystemPassword;
			}
		}

		/// <summary>
		/// The operating-days and milliseconds-of-day labels are independent items. Nothing in this
		/// class combines them into a single time value.
		/// </summary>
		public TranslationItem PNUObjectsSystemTimeCountOperatingDays
		{
			get
			{
				return this.pNUObjectsSystemTimeCountOperatingDays;
			}
		}

		public TranslationItem PNUObjectsSystemTimeMillisecondsOfTheDay
		{
			get
			{
				return this.pNUObjectsSystemTimeMillisecondsOfTheDay;
			}
		}

		public TranslationItem PNUObjectsLanguage
		{
			get
			{
				return this.pNUObjectsLanguage;
			}
		}

		public TranslationItem PNUObjectsSupportedLanguages
		{
			get
			{
				return this.pNUObjectsSupportedLanguages;
			}
		}

		public TranslationItem PNUObjectsNameOfAxis
		{
			get
			{
				return this.pNUObjectsNameOfAxis;
			}
		}

		/// <summary>
		/// PNUObjectsReserviert is used as it stands. It is an ordinary getter with its own field,
		/// like its neighbours.
		/// </summary>
		public TranslationItem PNUObjectsReserviert
		{
			get
			{
				return this.pNUObjectsReserviert;
			}
		}

		public TranslationItem PNUObjectsDiagnosticEvent
		{
			get
			{
				return this.pNUObjectsDiagnosticEvent;
			}
		}

		public TranslationItem PNUObjectsDiagnosticCode
		{
			get
			{
				return this.pNUObjectsDiagnosticCode;
			}
		}

		/// <summary>
		/// The two time-stamp labels are declared apart, with other items between them. Because
		/// properties are resolved by name, this separation has no effect.
		/// </summary>
		public TranslationItem PNUObjectsTimeStampTimeOfDay
		{
			get
			{
				return this.pNUObjectsTimeStampTimeOfDay;
			}
		}

		public TranslationItem PNUObjectsAdditionalInformation
		{
			get
			{
				return this.pNUObjectsAdditionalInformation;
			}
		}

		public TranslationItem PNUObjectsClearMemory
		{
			get
			{
				return this.pNUObjectsClearMemory;
			}
		}

		/// <summary>
		/// The entry-count and unread-count labels are separate items. Neither getter counts
		/// anything, and both only return their field.
		/// </summary>
		public TranslationItem PNUObjectsNumberOfEntries
		{
			get
			{
				return this.pNUObjectsNumberOfEntries;
			}
		}

		public TranslationItem PNUObjectsNumberOfUnreadEntries
		{
			get
			{
				return this.pNUObjectsNumberOfUnreadEntries;
			}
		}

		public TranslationItem PNUObjectsCurrentErrors
		{
			get
			{
				return this.pNUObjectsCurrentErrors;
			}
		}

		public TranslationItem PNUObjectsCurrentWarnings
		{
			get
			{
				return this.pNUObjectsCurrentWarnings;
			}
		}

		public TranslationItem PNUObjectsTimeStampDayOfOperation
		{
			get
			{
				return this.pNUObjectsTimeStampDayOfOperation;
			}
		}

		/// <summary>
		/// The current-error labels and the TORNETOR-specific error and warning labels are all
		/// distinct fields, so a caller can word each one differently.
		/// </summary>
		public TranslationItem PNUObjectsCurrentErrorOnDisplay
		{
			get
			{
				return this.pNUObjectsCurrentErrorOnDisplay;
			}
		}

		public TranslationItem PNUObjectsCurrentErrorLevel
		{
			get
			{
				return this.pNUObjectsCurrentErrorLevel;
			}
		}

		public TranslationItem PNUObjectsCurrentWarningToDisplayInTORNETOR
		{
			get
			{
				return this.pNUObjectsCurrentWarningToDisplayInTORNETOR;
			}
		}

		public TranslationItem PNUObjectsErrorStatusForTORNETOR
		{
			get
			{
				return this.pNUObjectsErrorStatusForTORNETOR;
			}
		}

		public TranslationItem PNUObjectsFilterDiagnosticEvents
		{
			get
			{
				return this.pNUObjectsFilterDiagnosticEvents;
			}
		}

		public TranslationItem PNUObjectsFilterErrorsAndWarnings
		{
			get
			{
				return this.pNUObjectsFilterErrorsAndWarnings;
			}
		}

		public TranslationItem PNUObjectsErrorBehaviourConfiguration
		{
			get
			{
				return this.pNUObjectsErrorBehaviourConfiguration;
			}
		}

		/// <summary>
		/// The position, force and pressure value labels follow the same plain pattern. Each
		/// returns its own item with no unit attached.
		/// </summary>
		public TranslationItem PNUObjectsPositionValues
		{
			get
			{
				return this.pNUObjectsPositionValues;
			}
		}

		public TranslationItem PNUObjectsForceValues
		{
			get
			{
				return this.pNUObjectsForceValues;
			}
		}

		public TranslationItem PNUObjectsPressureValues
		{
			get
			{
				return this.pNUObjectsPressureValues;
			}
		}

		public TranslationItem PNUObjectsCountOfPositioningCommands
		{
			get
			{
				return this.pNUObjectsCountOfPositioningCommands;
			}
		}

		public TranslationItem PNUObjectsCountOfForceCommands
		{
			get
			{
				return this.pNUObjectsCountOfForceCommands;
			}
		}

		public TranslationItem PNUObjectsCumulatedStrokeLength
		{
			get
			{
				return this.pNUObjectsCumulatedStrokeLength;
			}
		}

		/// <summary>
		/// The fraction label has its own field, apart from the cumulated stroke length label, so
		/// the two texts can be changed independently.
		/// </summary>
		public TranslationItem PNUObjectsCumulatedStrokeLengthFraction
		{
			get
			{
				return this.pNUObjectsCumulatedStrokeLengthFraction;
			}
		}

		public TranslationItem PNUObjectsCurrentVelocity
		{
			get
			{
				return this.pNUObjectsCurrentVelocity;
			}
		}

		public TranslationItem PNUObjectsAdditionalAxisStatus
		{
			get
			{
				return this.pNUObjectsAdditionalAxisStatus;
			}
		}

		/// <summary>
		/// The digits and letters in this property name are part of the identifier. The getter
		/// returns a TranslationItem and does no numeric conversion.
		/// </summary>
		public TranslationItem PNUObjectsValveOutputValue12BitDACValue
		{
			get
			{
				return this.pNUObjectsValveOutputValue12BitDACValue;
			}
		}

		/// <summary>
		/// The four record labels close the class. Their getters only return stored items and do
		/// not read record numbers, status bytes or control bytes from any device.
		/// </summary>
		public TranslationItem PNUObjectsRequestedRecordNo
		{
			get
			{
				return this.pNUObjectsRequestedRecordNo;
			}
		}

		public TranslationItem PNUObjectsActualRecordNo
		{
			get
			{
				return this.pNUObjectsActualRecordNo;
			}
		}

		public TranslationItem PNUObjectsRecordStatusByte
		{
			get
			{
				return this.pNUObjectsRecordStatusByte;
			}
		}

		public TranslationItem PNUObjectsRecordControlByte1
		{
			get
			{
				return this.pNUObjectsRecordControlByte1;
			}
		}
	}
}
