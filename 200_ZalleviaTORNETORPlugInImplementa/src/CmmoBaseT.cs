/*
 * Defines nested variable types for a CMMO device model, all built on GenBaseComplexVar.
 * InterfaceT creates two child variables, IP and Port, gives them starting values and save
 * settings, and then marks itself Fixed. Its copy constructors let the base class build the
 * instance from the source and then re-read both fields from Members by name. DeviceDataT holds a
 * long list of private fields for device parameters, typed as IntVar, UIntVar, StringVar or nested
 * complex types. Callers reach InterfaceT's children only through the explicitly implemented
 * IInterfaceT members.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	public partial class EXCMVarsT
	{
		/// <summary>
		/// CMMO base type
		/// </summary>
		public partial class CmmoBaseT : GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
		{
			#region Class InterfaceT
			public partial class InterfaceT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IInterfaceT
			{
				#region Constructors
				/// <summary>
				/// Builds a new instance from scratch: it adds both children, sets their save flags
				/// and starting values, and sets Fixed only after both children exist and hold
				/// values.
				/// </summary>
				public InterfaceT(string name, VariantFactory varFactory)
					: base(name)
				{
					// Save flag for the container itself; each child gets its own DefaultSaveData
					// below.
					DefaultSaveData = true;
					// Assigning inside the Add call makes the field and the member list refer to
					// the same object, so later changes through either are seen by both.
					this.Add(this.iP = new LongVar("IP"));
					this.Add(this.port = new IntVar("Port"));
					this.port.DefaultSaveData = true;
					// The starting value is passed as text, and null is passed as the second
					// argument.
					this.port.SetValue("7508", null);
					this.iP.DefaultSaveData = true;
					// Only IP gets the permanent save mode; Port keeps whatever SaveMode its
					// variable type starts with.
					this.iP.SaveMode = Variable.SaveModes.permanent;
					// Given as a hexadecimal string literal, passed as text like the Port value
					// above.
					this.iP.SetValue("0xC0A8B201", null);
					this.Fixed = true;
				}
				/// <summary>
				/// Copy path: base(source) builds the instance from source, but iP and port stay
				/// null until SetFields runs, and the IInterfaceT getters would return null without
				/// that call.
				/// </summary>
				public InterfaceT(InterfaceT source)
					: base(source)
				{
					this.SetFields();
				}
				/// <summary>
				/// Same as the public copy constructor, except beginInit and excludeExpressions are
				/// passed unchanged to the base constructor; the fields are then bound the same
				/// way.
				/// </summary>
				protected InterfaceT(InterfaceT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					this.SetFields();
				}
				/// <summary>
				/// Adds nothing beyond the base initialisation; children get no extra calculator
				/// setup here.
				/// </summary>
				protected override void DoInit(CalculatorFactory calcFactory)
				{
					base.DoInit(calcFactory);
				}
				#endregion
				/// <summary>
				/// Rebinds both fields by looking up the exact names "IP" and "Port" used in the
				/// first constructor. Renaming a member in one place but not the other breaks this
				/// lookup. A member of a different type makes the cast throw InvalidCastException.
				/// </summary>
				private void SetFields()
				{
					this.iP = (LongVar)this.Members["IP"];
					this.port = (IntVar)this.Members["Port"];
				}
				#region Properties
				#region IInterfaceT Members
				/// <summary>
				/// Explicit interface implementations: an InterfaceT reference must be cast to
				/// IInterfaceT to reach IP, Port or GetVar.
				/// </summary>
				LongVar EXCMVarsT.CmmoBaseT.IInterfaceT.IP { get { return this.iP; } }
				IntVar EXCMVarsT.CmmoBaseT.IInterfaceT.Port { get { return this.port; } }
				/// <summary>
				/// Returns the same instance, so code holding only the interface can get back the
				/// concrete InterfaceT.
				/// </summary>
				EXCMVarsT.CmmoBaseT.InterfaceT EXCMVarsT.CmmoBaseT.IInterfaceT.GetVar()
				{
					return this;
				}
				#endregion
				#endregion
			}
			#endregion
    
			#region Class DeviceDataT
			public partial class DeviceDataT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDeviceDataT
			{
				#region Attributes
				/// <summary>
				/// The fields are grouped by shared name prefixes; within each group, scalar values
				/// use IntVar or UIntVar, text uses StringVar, and names ending in T are separate
				/// complex types.
				/// </summary>
				private IntVar antriebsfunktionenAchsNullPunkt;
				private UIntVar antriebsfunktionenBetriebsFunktionen;
				private IntVar antriebsfunktionenDrehrichtung;
				private UIntVar antriebsfunktionenExtGetriebeNenner;
				private UIntVar antriebsfunktionenExtGetriebeZaehler;
				private UIntVar antriebsfunktionenGetriebeFaktNenner;
				private UIntVar antriebsfunktionenGetriebeFaktZaehler;
				private UIntVar antriebsfunktionenMassSystemBasisEinh;
				private IntVar antriebsfunktionenMassSystemZPotenz;
				private UIntVar antriebsfunktionenMCBerZeit;
				private IntVar antriebsfunktionenMCFensterGeschw;
				private IntVar antriebsfunktionenMCFensterKraft;
				private IntVar antriebsfunktionenMCFensterPos;
				private IntVar antriebsfunktionenNothaltVerz;
				/// <summary>
				/// First field typed with a nested complex type instead of a scalar variable; that
				/// type must resolve within EXCMVarsT for this class to compile.
				/// </summary>
				private AntriebsfunktionenPositionZielAktuellT antriebsfunktionenPositionZielAktuell;
				private UIntVar antriebsfunktionenRefAnschlagBerZeit;
				private IntVar antriebsfunktionenRefAnschlagFLimit;
				private IntVar antriebsfunktionenRefAnschlagVLimit;
				private IntVar antriebsfunktionenRefBeschlMax;
				private IntVar antriebsfunktionenReferenzMethode;
				private IntVar antriebsfunktionenRefGeschwANP;
				private IntVar antriebsfunktionenRefGeschwIndex;
				private IntVar antriebsfunktionenRefGeschwSchalter;
				private UIntVar antriebsfunktionenRefNullfahrt;
				private UIntVar antriebsfunktionenRefTimeout;
				private UIntVar antriebsfunktionenRegelAbwBerZeit;
				private UIntVar antriebsfunktionenStillstandBerZeit;
				private IntVar antriebsfunktionenStillstandFenster;
				private IntVar antriebsfunktionenSwEndlageNeg;
				private IntVar antriebsfunktionenSwEndlagePos;
				private UIntVar antriebsfunktionenTeachZiel;
				private IntVar antriebsfunktionenTippBeschlMax;
				private UIntVar antriebsfunktionenTippDauerPh1;
				private IntVar antriebsfunktionenTippGeschwPh1;
				private IntVar antriebsfunktionenTippGeschwPh2;
				private UIntVar antriebsfunktionenTippSchleppfBerZeit;
				private IntVar antriebsfunktionenTippSchleppfMax;
				private UIntVar antriebsfunktionenVorschubKonstNenner;
				private UIntVar antriebsfunktionenVorschubKonstZaehler;
				/// <summary>
				/// Names with and without the Ist suffix, such as canOpenBaudrate and
				/// canOpenBaudrateIst, are separate UIntVar fields, so each holds its own value.
				/// </summary>
				private UIntVar canOpenBaudrate;
				private UIntVar canOpenBaudrateIst;
				private UIntVar canOpenBusZustand;
				private UIntVar canOpenNodeId;
				private UIntVar canOpenNodeIdIst;
				private UIntVar canOpenProfil;
				private UIntVar canOpenProfilIst;
				private UIntVar eABusAusgaenge;
				private UIntVar eABusAutoReferenzfahrt;
				private UIntVar eABusEaMode;
				private UIntVar eABusEingaenge;
				private UIntVar eABusTeachAutoSave;
				/// <summary>
				/// The tornetorDaten group mixes IntVar, UIntVar, StringVar and two nested version
				/// types.
				/// </summary>
				private IntVar tornetorDatenAchsId;
				private IntVar tornetorDatenArbeitshub;
				private IntVar tornetorDatenGetriebeId;
				private UIntVar tornetorDatenKonfigBitfeld;
				private TornetorDatenLetztePlugInVersionT tornetorDatenLetztePlugInVersion;
				private TornetorDatenMinPlugInVersionT tornetorDatenMinPlugInVersion;
				private IntVar tornetorDatenMotorId;
				private StringVar tornetorDatenProjektIdentifier;
				/// <summary>
				/// The tornetorInterface group stores its IPV4 address, gateway and subnet values
				/// as UIntVar, while InterfaceT.IP above is a LongVar; code that moves values
				/// between the two must handle the different types.
				/// </summary>
				private UIntVar tornetorInterfaceAnzahlRxPakete;
				private UIntVar tornetorInterfaceAnzahlTxPakete;
				private UIntVar tornetorInterfaceTornetorTcpPort;
				private UIntVar tornetorInterfaceTornetorVerbTimeout;
				private UIntVar tornetorInterfaceIPModusIst;
				/// <summary>
				/// Soll and Ist variants of the IP mode, address, gateway and subnet are declared
				/// in pairs of the same type.
				/// </summary>
				private UIntVar tornetorInterfaceIPModusSoll;
				private UIntVar tornetorInterfaceIPV4AdresseIst;
				private UIntVar tornetorInterfaceIPV4AdresseSoll;
				private UIntVar tornetorInterfaceIPV4GatewayIst;
				private UIntVar tornetorInterfaceIPV4GatewaySoll;
				private UIntVar tornetorInterfaceIPV4SubnetzIst;
				private UIntVar tornetorInterfaceIPV4SubnetzSoll;
				private UIntVar tornetorInterfaceSveTcpPort;
				private UIntVar tornetorInterfaceWinken;
				private UIntVar fehlerhandlerAktFehlerLoeschbar;
				/// <summary>
				/// The fehlerhandler group holds several of its values as nested complex types,
				/// declared next to plain UIntVar counters and limits.
				/// </summary>
				private FehlerhandlerAktiveFehlerT fehlerhandlerAktiveFehler;
				private FehlerhandlerAktiveStoerungenT fehlerhandlerAktiveStoerungen;
				private FehlerhandlerAktiveWarnungenT fehlerhandlerAktiveWarnungen;
				private UIntVar fehlerhandlerAktuellerFehler;
				private UIntVar fehlerhandlerAktuelleWarnung;
				private FehlerhandlerFehlerReaktion01T fehlerhandlerFehlerReaktion01;
				private FehlerhandlerFehlerReaktZul01T fehlerhandlerFehlerReaktZul01;
				private FehlerhandlerI2tMotFuellstandT fehlerhandlerI2tMotFuellstand;
				private UIntVar fehlerhandlerI2tMotGrenzeFehler;
				private UIntVar fehlerhandlerI2tMotGrenzeWarnung;
				private UIntVar fehlerhandlerI2tMotorZeitkonstAb;
				private UIntVar fehlerhandlerI2tMotorZeitkonstAuf;
				private UIntVar fehlerhandlerKonfigGeaendert;
				private FehlerhandlerStoerbehandlung01T fehlerhandlerStoerbehandlung01;
				/// <summary>
				/// The fhpp group mixes IntVar, UIntVar and nested complex types; the position and
				/// endlage values here are complex types, while the antriebsfunktionen endlage
				/// values above are IntVar.
				/// </summary>
				private IntVar fhppBahnBeschl;
				private FhppControlWT fhppControlW;
				private FhppKmZaehlerT fhppKmZaehler;
				private UIntVar fhppLageNullPunkt;
				private FhppPositionIstT fhppPositionIst;
				private FhppPositionSollT fhppPositionSoll;
				private FhppPositionZielT fhppPositionZiel;
				private FhppProjektNullPunktT fhppProjektNullPunkt;
				private IntVar fhppSchleppfMax;
				private FhppStatusWT fhppStatusW;
				private FhppSWEndlageNegT fhppSWEndlageNeg;
				private FhppSWEndlagePosT fhppSWEndlagePos;
				private UIntVar fhppVersion;
				private UIntVar haltebremseVerzoegerungAus;
				private UIntVar haltebremseVerzoegerungEin;
				/// <summary>
				/// The identifikation group is mostly UIntVar, with several StringVar fields and
				/// two nested complex types.
				/// </summary>
				private IdentifikationAchslaengeT identifikationAchslaenge;
				private StringVar identifikationAnwenderGeraeteName;
				private UIntVar identifikationAnzahlPhasen;
				private UIntVar identifikationAusfuehrung;
				private UIntVar identifikationBaugroesse;
				private UIntVar identifikationBedienfeld;
				private UIntVar identifikationBremse;
				private UIntVar identifikationBusprotokoll;
				private UIntVar identifikationEingangsspannung;
				private UIntVar identifikationElektrAnschluss;
				private UIntVar identifikationFbgDigitalFCC;
				private UIntVar identifikationFbgDigitalRevision;
				private UIntVar identifikationFbgDigitalSmdDatum;
				private UIntVar identifikationFbgDigitalTestDatum;
				private UIntVar identifikationFbgDigitalTnr;
				private UIntVar identifikationZalleviaTeileNummer;
				private StringVar identifikationZalleviaWebAdresse;
				private IdentifikationFirmwareVersionT identifikationFirmwareVersion;
				private UIntVar identifikationFlanschgroesse;
				private StringVar identifikationHerstellerName;
				private StringVar identifikationKatalogbezeichnung;
				private UIntVar identifikationKundenspezifischeFw;
				private UIntVar identifikationMesseinheit;
				private UIntVar identifikationMotortechnologie;
				private UIntVar identifikationNennstrom;
				private StringVar identifikationProductCode;
				private UIntVar identifikationProduktart;
				private UIntVar identifikationSchalteinausgang;
				/// <summary>
				/// The messdaten group is UIntVar apart from the mask and source fields, which are
				/// nested complex types.
				/// </summary>
				private UIntVar messdatenAbtastzeit;
				private UIntVar messdatenAnzahlVorlaufWerte;
				private UIntVar messdatenAnzahlWerteGesamt;
				private MessdatenMesswertMaskeT messdatenMesswertMaske;
				private MessdatenMesswertQuelleT messdatenMesswertQuelle;
				private UIntVar messdatenMessZustand;
				private UIntVar messdatenTriggerKonfig;
				private UIntVar messdatenTriggerQuelle;
				private UIntVar messdatenTriggerSchwelle;
				/// <summary>
				/// The motor group uses IntVar and UIntVar only; signed and unsigned fields sit
				/// side by side, so the declared type of each field decides what values it can
				/// take.
				/// </summary>
				private UIntVar motorAnzahlMotorPolpaare;
				private UIntVar motorEncoderAufloesung;
				private UIntVar motorGesteuertGeregelt;
				private IntVar motorKwvGeschwEnde;
				private IntVar motorKwvGeschwStart;
				private IntVar motorKwvMaxWinkel;
				private UIntVar motorMotorInduktivitaet;
				private IntVar motorMotorNennmoment;
				private IntVar motorMotorNennstrom;
				private IntVar motorMotorStromMax;
				private UIntVar motorMotorTyp;
				private UIntVar motorMotorWiderstand;
				private IntVar motorVorsteuerwinkelMax;
				/// <summary>
				/// The regelung group pairs Z and N fields of the same UIntVar type, such as
				/// regelungMomVorstFaktBasisZ and regelungMomVorstFaktBasisN.
				/// </summary>
				private RegelungAktuelleBahngenPhaseT regelungAktuelleBahngenPhase;
				private UIntVar regelungGeschwKi;
				private UIntVar regelungGeschwKp;
				private UIntVar regelungGeschwFilterKonst;
				private IntVar regelungKorrekturGeschwMax;
				private UIntVar regelungMomVorstFaktBasisN;
				private UIntVar regelungMomVorstFaktBasisZ;
				private UIntVar regelungMomVorstFaktGewN;
				private UIntVar regelungMomVorstFaktGewZ;
				private UIntVar regelungPosKp;
				private RegelungSpannungStrangSollT regelungSpannungStrangSoll;
				private UIntVar regelungStromKi;
				private UIntVar regelungStromKp;
				/// <summary>
				/// The largest group: Ist and Soll variants, and Min and Max variants, are declared
				/// as separate fields, sometimes as IntVar or UIntVar and sometimes as nested
				/// complex types.
				/// </summary>
				private UIntVar systemAktiverFeldbus;
				private SystemBeschlIstT systemBeschlIst;
				private SystemBeschlSollT systemBeschlSoll;
				private IntVar systemBeschlVerzMax;
				private UIntVar systemBlockMode;
				private UIntVar systemCaptureMode;
				private SystemCapturePositionT systemCapturePosition;
				private IntVar systemControllerStromMax;
				private IntVar systemDeratingSteigung;
				private IntVar systemDeratingTempStart;
				private UIntVar systemEinbaulageRefschalt;
				private SystemEncoderPosT systemEncoderPos;
				private SystemFunktionBasisAusgT systemFunktionBasisAusg;
				private SystemGeschwBahnSollT systemGeschwBahnSoll;
				private SystemGeschwIstT systemGeschwIst;
				private IntVar systemGeschwMax;
				private IntVar systemGeschwMaxUpm;
				private SystemGeschwSollT systemGeschwSoll;
				private IntVar systemHaltekraft;
				private UIntVar systemHardwareFreigabe;
				private IntVar systemKraftIst;
				private IntVar systemKraftSoll;
				private UIntVar systemLogikSpannung;
				private UIntVar systemLogikSpannungMax;
				private UIntVar systemLogikSpannungMin;
				private UIntVar systemMGrund;
				private UIntVar systemMinMaxVerwPruefung;
				private IntVar systemMotorMomentIst;
				private UIntVar systemPasswortStatus;
				private IntVar systemPositionEinschalt;
				private SystemPositionIstT systemPositionIst;
				private SystemPositionIstAnpT systemPositionIstAnp;
				private IntVar systemPositionIstIntern;
				private SystemPositionSollT systemPositionSoll;
				private SystemPositionSollAnpT systemPositionSollAnp;
				private SystemRegelabwGeschwIstT systemRegelabwGeschwIst;
				private IntVar systemRegelabwKraftIst;
				private SystemRegelabwStromIstT systemRegelabwStromIst;
				private UIntVar systemSchalterKonfig;
				private UIntVar systemSchalterZustand;
				private SystemSchleppfehlerIstT systemSchleppfehlerIst;
				private SystemSpeicherZugriffAdrT systemSpeicherZugriffAdr;
				private SystemSpeicherZugriffDataT systemSpeicherZugriffData;
				private UIntVar systemSteuerhoheit;
				private UIntVar systemSteuerhoheitSperre;
				private UIntVar systemStromBegrQuelle;
				private SystemStromIstT systemStromIst;
				private SystemStromIstStrangT systemStromIstStrang;
				private SystemStromSollT systemStromSoll;
				private IntVar systemTempCpu;
				private IntVar systemTempCpuMax;
				private IntVar systemTempCpuMin;
				private IntVar systemTempEndstufe;
				private IntVar systemTempEndstufeMax;
				private IntVar systemTempEndstufeMin;
				/// <summary>
				/// The three systemZkSpannung fields, like the logic-voltage and temperature
				/// triples above, keep the current, maximum and minimum values in separate fields
				/// of the same type.
				/// </summary>
				private UIntVar systemZkSpannung;
				private UIntVar systemZkSpannungMax;
				private UIntVar systemZkSpannungMin;
				private UIntVar systemZustandBasisAusg;
				private UIntVar systemZustandBasisEing;
				/// <summary>
				/// Nearly every verfahrsatz field is a nested complex type; only verfahrsatzSatzNr
				/// and verfahrsatzSatzNrIst are plain UIntVar.
				/// </summary>
				private VerfahrsatzBeschlMaxT verfahrsatzBeschlMax;
				private VerfahrsatzFolgeSatzNrT verfahrsatzFolgeSatzNr;
				private VerfahrsatzGeschwEndT verfahrsatzGeschwEnd;
				private VerfahrsatzGeschwMaxT verfahrsatzGeschwMax;
				private VerfahrsatzKommentarT verfahrsatzKommentar;
				private VerfahrsatzKraftMaxT verfahrsatzKraftMax;
				private VerfahrsatzMCWeiterschaltT verfahrsatzMCWeiterschalt;
				private VerfahrsatzMomentenVorstAnteilT verfahrsatzMomentenVorstAnteil;
				private VerfahrsatzMZusatzT verfahrsatzMZusatz;
				private VerfahrsatzPositionZielXT verfahrsatzPositionZielX;
				private VerfahrsatzPositionZielYT verfahrsatzPositionZielY;
				private VerfahrsatzRegelabwMaxT verfahrsatzRegelabwMax;
				private VerfahrsatzRuckBeschlMaxT verfahrsatzRuckBeschlMax;
				private VerfahrsatzRuckVerzMaxT verfahrsatzRuckVerzMax;
				private UIntVar verfahrsatzSatzNr;
				private UIntVar verfahrsatzSatzNrIst;
				private VerfahrsatzSatzStartVerzT verfahrsatzSatzStartVerz;
				private VerfahrsatzSatztypT verfahrsatzSatztyp;
				private VerfahrsatzStartbedingungT verfahrsatzStartbedingung;
				private VerfahrsatzVerzMaxT verfahrsatzVerzMax;
				private VerfahrsatzWeiterschaltBedT verfahrsatzWeiterschaltBed;
				/// <summary>
				/// zustandsautomatBetriebsart and zustandsautomatBetriebsartIst are both signed
				/// IntVar, while the control and status word fields below are unsigned UIntVar.
				/// </summary>
				private IntVar zustandsautomatBetriebsart;
				private IntVar zustandsautomatBetriebsartIst;
				private UIntVar zustandsautomatKontrollwort;
				private UIntVar zustandsautomatStatuswort;
				#endregion
			}
			#endregion
		}
	}
}
