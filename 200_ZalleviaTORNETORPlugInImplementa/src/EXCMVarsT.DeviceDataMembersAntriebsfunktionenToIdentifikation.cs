/*
 * Gives read access to the device-data variables of DeviceDataT through the interface
 * EXCMVarsT.CmmoBaseT.IDeviceDataT, with one read-only property per variable. Each getter returns
 * its private field exactly as stored. No getter computes, converts, validates, caches or writes
 * anything, so reading has no side effects and needs no particular order. All members are explicit
 * interface implementations, so callers reach them only through a reference typed as that
 * interface. The members are grouped by shared name prefix (Antriebsfunktionen, CanOpen, EABus,
 * TornetorDaten, TornetorInterface, Fehlerhandler, Fhpp, Haltebremse, Identifikation), and each
 * group returns fields of the same kinds.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    using Zallevia.EditorSDK.Data;
     using Zallevia.TORNETOR.PlugInBase;
     using Zallevia.TORNETOR.PlugInBase.Drives;
     
       /// <summary>
    /// Represents the EXCM - specific variables and its associations to the TORNETOR infrastructure.
    /// </summary>
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region class CmmoBaseT
        /// <summary>
        /// Represents the CmmoBaseT in EXCM.
        /// </summary>
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region class DeviceDataT
            /// <summary>
            /// Represents the DeviceData in CmmoBaseT.
            /// </summary>
            public partial class DeviceDataT : GenBaseComplexVar, IDeviceDataT
            {
                #region IDeviceDataT Members
  /// <summary>
  /// Every member in this block is written with the full interface qualifier, so it is an explicit
  /// implementation. Its name and return type must match the interface declaration exactly, and
  /// changing either on one side only breaks compilation. Code holding a plain DeviceDataT
  /// reference cannot call these members without casting to the interface first.
  /// </summary>
  IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenAchsNullPunkt { get { return this.antriebsfunktionenAchsNullPunkt; } }
      /// <summary>
      /// The variable types IntVar, UIntVar and StringVar are fixed per member by the interface.
      /// This getter returns UIntVar while its neighbour above returns IntVar, so the type of the
      /// field read here has to stay compatible with UIntVar.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenBetriebsFunktionen { get { return this.antriebsfunktionenBetriebsFunktionen; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenDrehrichtung { get { return this.antriebsfunktionenDrehrichtung; } }
      /// <summary>
      /// The Nenner and Zaehler members come in pairs, and each getter returns only its own field.
      /// No ratio is formed or checked here, so a zero in either value reaches the caller
      /// unchanged.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenExtGetriebeNenner { get { return this.antriebsfunktionenExtGetriebeNenner; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenExtGetriebeZaehler { get { return this.antriebsfunktionenExtGetriebeZaehler; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenGetriebeFaktNenner { get { return this.antriebsfunktionenGetriebeFaktNenner; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenGetriebeFaktZaehler { get { return this.antriebsfunktionenGetriebeFaktZaehler; } }
      /// <summary>
      /// The MassSystem pair mixes types: the BasisEinh member is UIntVar and the ZPotenz member on
      /// the next line is IntVar. Keep them as they are when editing, because each one must match
      /// its own interface declaration.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenMassSystemBasisEinh { get { return this.antriebsfunktionenMassSystemBasisEinh; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenMassSystemZPotenz { get { return this.antriebsfunktionenMassSystemZPotenz; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenMCBerZeit { get { return this.antriebsfunktionenMCBerZeit; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenMCFensterGeschw { get { return this.antriebsfunktionenMCFensterGeschw; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenMCFensterKraft { get { return this.antriebsfunktionenMCFensterKraft; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenMCFensterPos { get { return this.antriebsfunktionenMCFensterPos; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenNothaltVerz { get { return this.antriebsfunktionenNothaltVerz; } }
      /// <summary>
      /// This is the first member whose declared type is an interface rather than a variable class.
      /// The field is returned typed as IAntriebsfunktionenPositionZielAktuellT, so callers see
      /// only that interface's members, and the field's type must convert to it implicitly.
      /// </summary>
      IAntriebsfunktionenPositionZielAktuellT EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenPositionZielAktuell { get { return this.antriebsfunktionenPositionZielAktuell; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRefAnschlagBerZeit { get { return this.antriebsfunktionenRefAnschlagBerZeit; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRefAnschlagFLimit { get { return this.antriebsfunktionenRefAnschlagFLimit; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRefAnschlagVLimit { get { return this.antriebsfunktionenRefAnschlagVLimit; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRefBeschlMax { get { return this.antriebsfunktionenRefBeschlMax; } }
      /// <summary>
      /// The getter hands back the stored field with no default or fallback, so whatever the field
      /// currently holds is exactly what the caller receives.
      /// </summary>
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenReferenzMethode { get { return this.antriebsfunktionenReferenzMethode; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRefGeschwANP { get { return this.antriebsfunktionenRefGeschwANP; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRefGeschwIndex { get { return this.antriebsfunktionenRefGeschwIndex; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRefGeschwSchalter { get { return this.antriebsfunktionenRefGeschwSchalter; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRefNullfahrt { get { return this.antriebsfunktionenRefNullfahrt; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRefTimeout { get { return this.antriebsfunktionenRefTimeout; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenRegelAbwBerZeit { get { return this.antriebsfunktionenRegelAbwBerZeit; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenStillstandBerZeit { get { return this.antriebsfunktionenStillstandBerZeit; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenStillstandFenster { get { return this.antriebsfunktionenStillstandFenster; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenSwEndlageNeg { get { return this.antriebsfunktionenSwEndlageNeg; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenSwEndlagePos { get { return this.antriebsfunktionenSwEndlagePos; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenTeachZiel { get { return this.antriebsfunktionenTeachZiel; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenTippBeschlMax { get { return this.antriebsfunktionenTippBeschlMax; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenTippDauerPh1 { get { return this.antriebsfunktionenTippDauerPh1; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenTippGeschwPh1 { get { return this.antriebsfunktionenTippGeschwPh1; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenTippGeschwPh2 { get { return this.antriebsfunktionenTippGeschwPh2; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenTippSchleppfBerZeit { get { return this.antriebsfunktionenTippSchleppfBerZeit; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenTippSchleppfMax { get { return this.antriebsfunktionenTippSchleppfMax; } }
      /// <summary>
      /// The Vorschub pair follows the same pattern as the Getriebe pairs above. The Nenner and
      /// Zaehler values are exposed separately as UIntVar, and nothing here keeps them in step.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenVorschubKonstNenner { get { return this.antriebsfunktionenVorschubKonstNenner; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.AntriebsfunktionenVorschubKonstZaehler { get { return this.antriebsfunktionenVorschubKonstZaehler; } }
      /// <summary>
      /// The CanOpen group starts here. Baudrate, NodeId and Profil each have a plain member and a
      /// member with the suffix Ist, and every one of them has its own field. Reading one never
      /// touches its partner, so any link between the two values is not kept in this code.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.CanOpenBaudrate { get { return this.canOpenBaudrate; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.CanOpenBaudrateIst { get { return this.canOpenBaudrateIst; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.CanOpenBusZustand { get { return this.canOpenBusZustand; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.CanOpenNodeId { get { return this.canOpenNodeId; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.CanOpenNodeIdIst { get { return this.canOpenNodeIdIst; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.CanOpenProfil { get { return this.canOpenProfil; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.CanOpenProfilIst { get { return this.canOpenProfilIst; } }
      /// <summary>
      /// The EABus members are all UIntVar getters with no logic. Adding a member to this group
      /// means declaring it in the interface and adding a getter here with the same qualifier and
      /// type.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.EABusAusgaenge { get { return this.eABusAusgaenge; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.EABusAutoReferenzfahrt { get { return this.eABusAutoReferenzfahrt; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.EABusEaMode { get { return this.eABusEaMode; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.EABusEingaenge { get { return this.eABusEingaenge; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.EABusTeachAutoSave { get { return this.eABusTeachAutoSave; } }
      /// <summary>
      /// The TornetorDaten group mixes IntVar, UIntVar, StringVar and two interface-typed members.
      /// Each getter still only returns its field.
      /// </summary>
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorDatenAchsId { get { return this.tornetorDatenAchsId; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorDatenArbeitshub { get { return this.tornetorDatenArbeitshub; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorDatenGetriebeId { get { return this.tornetorDatenGetriebeId; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorDatenKonfigBitfeld { get { return this.tornetorDatenKonfigBitfeld; } }
      /// <summary>
      /// The two plug-in version members on this line and the next each use their own interface
      /// type. Neither getter compares them with the other.
      /// </summary>
      ITornetorDatenLetztePlugInVersionT EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorDatenLetztePlugInVersion { get { return this.tornetorDatenLetztePlugInVersion; } }
      ITornetorDatenMinPlugInVersionT EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorDatenMinPlugInVersion { get { return this.tornetorDatenMinPlugInVersion; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorDatenMotorId { get { return this.tornetorDatenMotorId; } }
      /// <summary>
      /// This member returns a StringVar, one of the few string-typed entries in the block. Its
      /// field type must stay StringVar to match the interface.
      /// </summary>
      StringVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorDatenProjektIdentifier { get { return this.tornetorDatenProjektIdentifier; } }
      /// <summary>
      /// The Rx and Tx packet members read separate fields. Reading either one does not reset or
      /// advance the other.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceAnzahlRxPakete { get { return this.tornetorInterfaceAnzahlRxPakete; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceAnzahlTxPakete { get { return this.tornetorInterfaceAnzahlTxPakete; } }
      /// <summary>
      /// The two TCP port members (this one and SveTcpPort further down) and the timeout member are
      /// plain UIntVar getters. Any range rule for them is not applied in these getters.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceTornetorTcpPort { get { return this.tornetorInterfaceTornetorTcpPort; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceTornetorVerbTimeout { get { return this.tornetorInterfaceTornetorVerbTimeout; } }
      /// <summary>
      /// From here the TornetorInterface members come in Ist and Soll pairs for IPModus,
      /// IPV4Adresse, IPV4Gateway and IPV4Subnetz. Each pair is two independent fields, and nothing
      /// here copies one value into its partner or compares the two.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceIPModusIst { get { return this.tornetorInterfaceIPModusIst; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceIPModusSoll { get { return this.tornetorInterfaceIPModusSoll; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceIPV4AdresseIst { get { return this.tornetorInterfaceIPV4AdresseIst; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceIPV4AdresseSoll { get { return this.tornetorInterfaceIPV4AdresseSoll; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceIPV4GatewayIst { get { return this.tornetorInterfaceIPV4GatewayIst; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceIPV4GatewaySoll { get { return this.tornetorInterfaceIPV4GatewaySoll; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceIPV4SubnetzIst { get { return this.tornetorInterfaceIPV4SubnetzIst; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceIPV4SubnetzSoll { get { return this.tornetorInterfaceIPV4SubnetzSoll; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceSveTcpPort { get { return this.tornetorInterfaceSveTcpPort; } }
      /// <summary>
      /// This getter exposes its field like every other getter here. Reading it does not trigger
      /// anything, because the property only returns the stored value.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.TornetorInterfaceWinken { get { return this.tornetorInterfaceWinken; } }
      /// <summary>
      /// The Fehlerhandler group starts here. It mixes UIntVar values with interface-typed members
      /// for the active error, fault and warning collections and for the numbered reaction and
      /// handling entries.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerAktFehlerLoeschbar { get { return this.fehlerhandlerAktFehlerLoeschbar; } }
      IFehlerhandlerAktiveFehlerT EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerAktiveFehler { get { return this.fehlerhandlerAktiveFehler; } }
      IFehlerhandlerAktiveStoerungenT EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerAktiveStoerungen { get { return this.fehlerhandlerAktiveStoerungen; } }
      IFehlerhandlerAktiveWarnungenT EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerAktiveWarnungen { get { return this.fehlerhandlerAktiveWarnungen; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerAktuellerFehler { get { return this.fehlerhandlerAktuellerFehler; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerAktuelleWarnung { get { return this.fehlerhandlerAktuelleWarnung; } }
      /// <summary>
      /// The suffix 01 is part of the member and interface names on this line and the next. Only
      /// entry 01 is implemented in this block, under the exact names the interface declares.
      /// </summary>
      IFehlerhandlerFehlerReaktion01T EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerFehlerReaktion01 { get { return this.fehlerhandlerFehlerReaktion01; } }
      IFehlerhandlerFehlerReaktZul01T EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerFehlerReaktZul01 { get { return this.fehlerhandlerFehlerReaktZul01; } }
      /// <summary>
      /// The I2t members combine one interface-typed member with four UIntVar limits and time
      /// constants. The getters neither check the limits against each other nor against the member
      /// on this line.
      /// </summary>
      IFehlerhandlerI2tMotFuellstandT EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerI2tMotFuellstand { get { return this.fehlerhandlerI2tMotFuellstand; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerI2tMotGrenzeFehler { get { return this.fehlerhandlerI2tMotGrenzeFehler; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerI2tMotGrenzeWarnung { get { return this.fehlerhandlerI2tMotGrenzeWarnung; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerI2tMotorZeitkonstAb { get { return this.fehlerhandlerI2tMotorZeitkonstAb; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerI2tMotorZeitkonstAuf { get { return this.fehlerhandlerI2tMotorZeitkonstAuf; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerKonfigGeaendert { get { return this.fehlerhandlerKonfigGeaendert; } }
      IFehlerhandlerStoerbehandlung01T EXCMVarsT.CmmoBaseT.IDeviceDataT.FehlerhandlerStoerbehandlung01 { get { return this.fehlerhandlerStoerbehandlung01; } }
      /// <summary>
      /// The Fhpp group mixes IntVar, UIntVar and many interface-typed members. The ones typed as
      /// interfaces (control and status words, counter, positions, zero point and limits) give
      /// callers only the members of their own interface types.
      /// </summary>
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppBahnBeschl { get { return this.fhppBahnBeschl; } }
      IFhppControlWT EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppControlW { get { return this.fhppControlW; } }
      IFhppKmZaehlerT EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppKmZaehler { get { return this.fhppKmZaehler; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppLageNullPunkt { get { return this.fhppLageNullPunkt; } }
      /// <summary>
      /// The Ist, Soll and Ziel position members each have their own field and interface type.
      /// Nothing here derives one position from another.
      /// </summary>
      IFhppPositionIstT EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppPositionIst { get { return this.fhppPositionIst; } }
      IFhppPositionSollT EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppPositionSoll { get { return this.fhppPositionSoll; } }
      IFhppPositionZielT EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppPositionZiel { get { return this.fhppPositionZiel; } }
      IFhppProjektNullPunktT EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppProjektNullPunkt { get { return this.fhppProjektNullPunkt; } }
      IntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppSchleppfMax { get { return this.fhppSchleppfMax; } }
      IFhppStatusWT EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppStatusW { get { return this.fhppStatusW; } }
      IFhppSWEndlageNegT EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppSWEndlageNeg { get { return this.fhppSWEndlageNeg; } }
      IFhppSWEndlagePosT EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppSWEndlagePos { get { return this.fhppSWEndlagePos; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.FhppVersion { get { return this.fhppVersion; } }
      /// <summary>
      /// The two Haltebremse delay members are separate UIntVar fields. Neither getter checks them
      /// against the other.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.HaltebremseVerzoegerungAus { get { return this.haltebremseVerzoegerungAus; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.HaltebremseVerzoegerungEin { get { return this.haltebremseVerzoegerungEin; } }
      /// <summary>
      /// The Identifikation group starts with an interface-typed member, followed mostly by UIntVar
      /// values and a few StringVar values. Each getter returns its own field and nothing else.
      /// </summary>
      IIdentifikationAchslaengeT EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationAchslaenge { get { return this.identifikationAchslaenge; } }
      StringVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationAnwenderGeraeteName { get { return this.identifikationAnwenderGeraeteName; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationAnzahlPhasen { get { return this.identifikationAnzahlPhasen; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationAusfuehrung { get { return this.identifikationAusfuehrung; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationBaugroesse { get { return this.identifikationBaugroesse; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationBedienfeld { get { return this.identifikationBedienfeld; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationBremse { get { return this.identifikationBremse; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationBusprotokoll { get { return this.identifikationBusprotokoll; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationEingangsspannung { get { return this.identifikationEingangsspannung; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationElektrAnschluss { get { return this.identifikationElektrAnschluss; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationFbgDigitalFCC { get { return this.identifikationFbgDigitalFCC; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationFbgDigitalRevision { get { return this.identifikationFbgDigitalRevision; } }
      /// <summary>
      /// The two date-named members on this line and the next are typed UIntVar. The getters return
      /// the variable objects only and do not convert them to any date form.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationFbgDigitalSmdDatum { get { return this.identifikationFbgDigitalSmdDatum; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationFbgDigitalTestDatum { get { return this.identifikationFbgDigitalTestDatum; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationFbgDigitalTnr { get { return this.identifikationFbgDigitalTnr; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationZalleviaTeileNummer { get { return this.identifikationZalleviaTeileNummer; } }
      StringVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationZalleviaWebAdresse { get { return this.identifikationZalleviaWebAdresse; } }
      /// <summary>
      /// The firmware version member is interface-typed like the plug-in version members in the
      /// TornetorDaten group. The two are separate fields and are never compared here.
      /// </summary>
      IIdentifikationFirmwareVersionT EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationFirmwareVersion { get { return this.identifikationFirmwareVersion; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationFlanschgroesse { get { return this.identifikationFlanschgroesse; } }
      StringVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationHerstellerName { get { return this.identifikationHerstellerName; } }
      StringVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationKatalogbezeichnung { get { return this.identifikationKatalogbezeichnung; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationKundenspezifischeFw { get { return this.identifikationKundenspezifischeFw; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationMesseinheit { get { return this.identifikationMesseinheit; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationMotortechnologie { get { return this.identifikationMotortechnologie; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationNennstrom { get { return this.identifikationNennstrom; } }
      StringVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationProductCode { get { return this.identifikationProductCode; } }
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationProduktart { get { return this.identifikationProduktart; } }
      /// <summary>
      /// This is the last getter in the block. Every non-default member of the interface needs a
      /// matching implementation in this class, otherwise compilation fails, so any member added to
      /// the interface needs its getter added to the class.
      /// </summary>
      UIntVar EXCMVarsT.CmmoBaseT.IDeviceDataT.IdentifikationSchalteinausgang { get { return this.identifikationSchalteinausgang; } }

                #endregion
               
                    }
          #endregion //DeviceDataT
 }
        #endregion //CmmoBaseT
    }
}
