/*
 * Builds the fixed set of named child variables held by the device-data container that is nested
 * in the CMM-O base class of the EXCM variable container. The constructor first sets the
 * container's own save settings. It then creates each child, stores it in a field and registers it
 * with Add. A child is either a primitive IntVar, UIntVar or StringVar built from its name alone,
 * or a nested composite type that also receives the VariantFactory. A second pass sets
 * DefaultSaveData on every primitive child, in reverse order of creation, and skips all composite
 * children. Fixed is set as the very last step.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    using Zallevia.EditorSDK.Data;

    /// <summary>
    /// Implements a container for variables of the type EXCM.
    /// </summary>
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Excm.IEXCMVarsT
    {
        /// <summary>
        /// Implements a container for variables of the CMM-O-base class.
        /// </summary>
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.ICmmoBaseT
        {
            /// <summary>
            /// Implements a container for the device data variables.
            /// </summary>
            public partial class DeviceDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.IDeviceDataT
            {
                /// <summary>
                /// Initializes a new instance of the <see cref="DeviceDataT"/> class.
                /// </summary>
                /// <param name="name">The name of the class instance.</param>
                /// <param name="varFactory">Factory for creating optimized variant containers.</param>
                public DeviceDataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name)
                {
// The container's own DefaultSaveData and SaveMode are set before any child exists, so neither
// assignment depends on the children. SaveModes.SaveEnabled is assigned only to the container
// itself. No child has its SaveMode assigned anywhere in this constructor; the children receive
// only DefaultSaveData, and only the primitive ones, in the pass further down.
this.DefaultSaveData = true;
this.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.SaveEnabled;
// Every child follows the same two-step pattern: the field is assigned first, then the same object
// is passed to Add. The field must be assigned here because the flag pass below reads it again; a
// field that was never assigned would still be null there, and the DefaultSaveData access would
// throw a NullReferenceException. The name string follows the form "Group_Member", while the field
// uses the group with a lower-case first letter: "Antriebsfunktionen_AchsNullPunkt" becomes
// antriebsfunktionenAchsNullPunkt.
antriebsfunktionenAchsNullPunkt = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_AchsNullPunkt");
this.Add(antriebsfunktionenAchsNullPunkt);
// The variable class differs from child to child even within one group: this child is a UIntVar,
// while the one before it is an IntVar. Each class must fit the declared type of the field it is
// stored in, so changing the class used for a child also means changing the type of that field.
// Otherwise the assignment no longer compiles.
antriebsfunktionenBetriebsFunktionen = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_BetriebsFunktionen");
this.Add(antriebsfunktionenBetriebsFunktionen);
antriebsfunktionenDrehrichtung = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_Drehrichtung");
this.Add(antriebsfunktionenDrehrichtung);
// These are two separate UIntVar children with their own names and fields. The constructor does
// not relate their values to each other. Each one is only created, added and later flagged on its
// own, like every other primitive child.
antriebsfunktionenExtGetriebeNenner = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_ExtGetriebeNenner");
this.Add(antriebsfunktionenExtGetriebeNenner);
antriebsfunktionenExtGetriebeZaehler = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_ExtGetriebeZaehler");
this.Add(antriebsfunktionenExtGetriebeZaehler);
antriebsfunktionenGetriebeFaktNenner = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_GetriebeFaktNenner");
this.Add(antriebsfunktionenGetriebeFaktNenner);
antriebsfunktionenGetriebeFaktZaehler = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_GetriebeFaktZaehler");
this.Add(antriebsfunktionenGetriebeFaktZaehler);
antriebsfunktionenMassSystemBasisEinh = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_MassSystemBasisEinh");
this.Add(antriebsfunktionenMassSystemBasisEinh);
antriebsfunktionenMassSystemZPotenz = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_MassSystemZPotenz");
this.Add(antriebsfunktionenMassSystemZPotenz);
// The MC children come next: MCBerZeit is a UIntVar and the three MCFenster children are IntVars.
// They are created in the order written, and each Add call sets where its child falls in the
// sequence of additions to this container.
antriebsfunktionenMCBerZeit = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_MCBerZeit");
this.Add(antriebsfunktionenMCBerZeit);
antriebsfunktionenMCFensterGeschw = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_MCFensterGeschw");
this.Add(antriebsfunktionenMCFensterGeschw);
antriebsfunktionenMCFensterKraft = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_MCFensterKraft");
this.Add(antriebsfunktionenMCFensterKraft);
antriebsfunktionenMCFensterPos = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_MCFensterPos");
this.Add(antriebsfunktionenMCFensterPos);
antriebsfunktionenNothaltVerz = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_NothaltVerz");
this.Add(antriebsfunktionenNothaltVerz);
// This is the first composite child. Its type is nested in DeviceDataT and is named after the
// field with a T suffix, so antriebsfunktionenPositionZielAktuell is built from
// AntriebsfunktionenPositionZielAktuellT. Unlike the primitives, it receives varFactory as well as
// its name. It is added in the same way but never appears in the flag pass below. varFactory is
// forwarded unchanged and is not checked for null here, so a null factory reaches every composite
// child as is.
antriebsfunktionenPositionZielAktuell = new EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT("Antriebsfunktionen_PositionZielAktuell", varFactory);
this.Add(antriebsfunktionenPositionZielAktuell);
antriebsfunktionenRefAnschlagBerZeit = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_RefAnschlagBerZeit");
this.Add(antriebsfunktionenRefAnschlagBerZeit);
antriebsfunktionenRefAnschlagFLimit = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_RefAnschlagFLimit");
this.Add(antriebsfunktionenRefAnschlagFLimit);
antriebsfunktionenRefAnschlagVLimit = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_RefAnschlagVLimit");
this.Add(antriebsfunktionenRefAnschlagVLimit);
antriebsfunktionenRefBeschlMax = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_RefBeschlMax");
this.Add(antriebsfunktionenRefBeschlMax);
// ReferenzMethode is spelled out in full, while its neighbours use the shorter Ref prefix. The
// name string and the field both keep that spelling, so a lookup by
// "Antriebsfunktionen_RefMethode" would not match this child.
antriebsfunktionenReferenzMethode = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_ReferenzMethode");
this.Add(antriebsfunktionenReferenzMethode);
antriebsfunktionenRefGeschwANP = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_RefGeschwANP");
this.Add(antriebsfunktionenRefGeschwANP);
antriebsfunktionenRefGeschwIndex = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_RefGeschwIndex");
this.Add(antriebsfunktionenRefGeschwIndex);
antriebsfunktionenRefGeschwSchalter = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_RefGeschwSchalter");
this.Add(antriebsfunktionenRefGeschwSchalter);
antriebsfunktionenRefNullfahrt = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_RefNullfahrt");
this.Add(antriebsfunktionenRefNullfahrt);
antriebsfunktionenRefTimeout = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_RefTimeout");
this.Add(antriebsfunktionenRefTimeout);
antriebsfunktionenRegelAbwBerZeit = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_RegelAbwBerZeit");
this.Add(antriebsfunktionenRegelAbwBerZeit);
antriebsfunktionenStillstandBerZeit = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_StillstandBerZeit");
this.Add(antriebsfunktionenStillstandBerZeit);
antriebsfunktionenStillstandFenster = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_StillstandFenster");
this.Add(antriebsfunktionenStillstandFenster);
antriebsfunktionenSwEndlageNeg = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_SwEndlageNeg");
this.Add(antriebsfunktionenSwEndlageNeg);
antriebsfunktionenSwEndlagePos = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_SwEndlagePos");
this.Add(antriebsfunktionenSwEndlagePos);
antriebsfunktionenTeachZiel = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_TeachZiel");
this.Add(antriebsfunktionenTeachZiel);
// The Tipp children mix IntVar and UIntVar in the same way as the rest of the group. They keep the
// Ph1 and Ph2 suffixes exactly as written in both the field and the name string.
antriebsfunktionenTippBeschlMax = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_TippBeschlMax");
this.Add(antriebsfunktionenTippBeschlMax);
antriebsfunktionenTippDauerPh1 = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_TippDauerPh1");
this.Add(antriebsfunktionenTippDauerPh1);
antriebsfunktionenTippGeschwPh1 = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_TippGeschwPh1");
this.Add(antriebsfunktionenTippGeschwPh1);
antriebsfunktionenTippGeschwPh2 = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_TippGeschwPh2");
this.Add(antriebsfunktionenTippGeschwPh2);
antriebsfunktionenTippSchleppfBerZeit = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_TippSchleppfBerZeit");
this.Add(antriebsfunktionenTippSchleppfBerZeit);
antriebsfunktionenTippSchleppfMax = new Zallevia.EditorSDK.Data.IntVar("Antriebsfunktionen_TippSchleppfMax");
this.Add(antriebsfunktionenTippSchleppfMax);
antriebsfunktionenVorschubKonstNenner = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_VorschubKonstNenner");
this.Add(antriebsfunktionenVorschubKonstNenner);
antriebsfunktionenVorschubKonstZaehler = new Zallevia.EditorSDK.Data.UIntVar("Antriebsfunktionen_VorschubKonstZaehler");
this.Add(antriebsfunktionenVorschubKonstZaehler);
// The CanOpen group holds only UIntVar children. The name string uses the prefix "CanOpen_" and
// the field uses canOpen. Renaming the field leaves the child's name unchanged and the reverse,
// because the string passed to the constructor is the only thing that names the child.
canOpenBaudrate = new Zallevia.EditorSDK.Data.UIntVar("CanOpen_Baudrate");
this.Add(canOpenBaudrate);
// Several groups hold a child and a twin whose name ends in Ist, such as Baudrate and BaudrateIst
// here. Each twin is an independent variable with its own field; nothing in the constructor ties
// the two together.
canOpenBaudrateIst = new Zallevia.EditorSDK.Data.UIntVar("CanOpen_BaudrateIst");
this.Add(canOpenBaudrateIst);
canOpenBusZustand = new Zallevia.EditorSDK.Data.UIntVar("CanOpen_BusZustand");
this.Add(canOpenBusZustand);
canOpenNodeId = new Zallevia.EditorSDK.Data.UIntVar("CanOpen_NodeId");
this.Add(canOpenNodeId);
canOpenNodeIdIst = new Zallevia.EditorSDK.Data.UIntVar("CanOpen_NodeIdIst");
this.Add(canOpenNodeIdIst);
canOpenProfil = new Zallevia.EditorSDK.Data.UIntVar("CanOpen_Profil");
this.Add(canOpenProfil);
canOpenProfilIst = new Zallevia.EditorSDK.Data.UIntVar("CanOpen_ProfilIst");
this.Add(canOpenProfilIst);
// The group prefix "EABus" starts with two capitals, and only the first of them is lowered in the
// field name, which gives eABusAusgaenge. New children of this group must use the same eABus field
// prefix if they are to match the existing ones.
eABusAusgaenge = new Zallevia.EditorSDK.Data.UIntVar("EABus_Ausgaenge");
this.Add(eABusAusgaenge);
eABusAutoReferenzfahrt = new Zallevia.EditorSDK.Data.UIntVar("EABus_AutoReferenzfahrt");
this.Add(eABusAutoReferenzfahrt);
eABusEaMode = new Zallevia.EditorSDK.Data.UIntVar("EABus_EaMode");
this.Add(eABusEaMode);
eABusEingaenge = new Zallevia.EditorSDK.Data.UIntVar("EABus_Eingaenge");
this.Add(eABusEingaenge);
eABusTeachAutoSave = new Zallevia.EditorSDK.Data.UIntVar("EABus_TeachAutoSave");
this.Add(eABusTeachAutoSave);
// The TornetorDaten group mixes all four kinds of children: IntVar, UIntVar, two composite version
// children and one StringVar. The composite ones are constructed with varFactory in the middle of
// the group, between KonfigBitfeld and MotorId.
tornetorDatenAchsId = new Zallevia.EditorSDK.Data.IntVar("TornetorDaten_AchsId");
this.Add(tornetorDatenAchsId);
tornetorDatenArbeitshub = new Zallevia.EditorSDK.Data.IntVar("TornetorDaten_Arbeitshub");
this.Add(tornetorDatenArbeitshub);
tornetorDatenGetriebeId = new Zallevia.EditorSDK.Data.IntVar("TornetorDaten_GetriebeId");
this.Add(tornetorDatenGetriebeId);
tornetorDatenKonfigBitfeld = new Zallevia.EditorSDK.Data.UIntVar("TornetorDaten_KonfigBitfeld");
this.Add(tornetorDatenKonfigBitfeld);
// The two plug-in version children are composite types built like every other composite. They take
// their name and the shared varFactory, and the field and the name string keep the same member
// part after the group prefix.
tornetorDatenLetztePlugInVersion = new EXCMVarsT.CmmoBaseT.DeviceDataT.TornetorDatenLetztePlugInVersionT("TornetorDaten_LetztePlugInVersion", varFactory);
this.Add(tornetorDatenLetztePlugInVersion);
tornetorDatenMinPlugInVersion = new EXCMVarsT.CmmoBaseT.DeviceDataT.TornetorDatenMinPlugInVersionT("TornetorDaten_MinPlugInVersion", varFactory);
this.Add(tornetorDatenMinPlugInVersion);
tornetorDatenMotorId = new Zallevia.EditorSDK.Data.IntVar("TornetorDaten_MotorId");
this.Add(tornetorDatenMotorId);
// A StringVar is built from its name alone, exactly like the numeric primitives, and is registered
// with the same Add call. The constructor sets no initial value on it, or on any other child.
tornetorDatenProjektIdentifier = new Zallevia.EditorSDK.Data.StringVar("TornetorDaten_ProjektIdentifier");
this.Add(tornetorDatenProjektIdentifier);
// Every child in the TornetorInterface group is a UIntVar, including the IPV4 address, gateway and
// subnet children. The constructor gives none of them a value; it only creates, adds and later
// flags them.
tornetorInterfaceAnzahlRxPakete = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_AnzahlRxPakete");
this.Add(tornetorInterfaceAnzahlRxPakete);
tornetorInterfaceAnzahlTxPakete = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_AnzahlTxPakete");
this.Add(tornetorInterfaceAnzahlTxPakete);
tornetorInterfaceTornetorTcpPort = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_TornetorTcpPort");
this.Add(tornetorInterfaceTornetorTcpPort);
tornetorInterfaceTornetorVerbTimeout = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_TornetorVerbTimeout");
this.Add(tornetorInterfaceTornetorVerbTimeout);
// The IPModus and IPV4 children are created after TornetorVerbTimeout rather than in alphabetical
// order. They still come before SveTcpPort and Winken. Moving these lines changes only where they
// fall in the sequence of Add calls.
tornetorInterfaceIPModusIst = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_IPModusIst");
this.Add(tornetorInterfaceIPModusIst);
tornetorInterfaceIPModusSoll = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_IPModusSoll");
this.Add(tornetorInterfaceIPModusSoll);
tornetorInterfaceIPV4AdresseIst = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_IPV4AdresseIst");
this.Add(tornetorInterfaceIPV4AdresseIst);
tornetorInterfaceIPV4AdresseSoll = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_IPV4AdresseSoll");
this.Add(tornetorInterfaceIPV4AdresseSoll);
tornetorInterfaceIPV4GatewayIst = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_IPV4GatewayIst");
this.Add(tornetorInterfaceIPV4GatewayIst);
tornetorInterfaceIPV4GatewaySoll = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_IPV4GatewaySoll");
this.Add(tornetorInterfaceIPV4GatewaySoll);
tornetorInterfaceIPV4SubnetzIst = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_IPV4SubnetzIst");
this.Add(tornetorInterfaceIPV4SubnetzIst);
tornetorInterfaceIPV4SubnetzSoll = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_IPV4SubnetzSoll");
this.Add(tornetorInterfaceIPV4SubnetzSoll);
tornetorInterfaceSveTcpPort = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_SveTcpPort");
this.Add(tornetorInterfaceSveTcpPort);
tornetorInterfaceWinken = new Zallevia.EditorSDK.Data.UIntVar("TornetorInterface_Winken");
this.Add(tornetorInterfaceWinken);
// The Fehlerhandler group mixes primitives with composite children. The composite ones are
// AktiveFehler, AktiveStoerungen, AktiveWarnungen, FehlerReaktion01, FehlerReaktZul01,
// I2tMotFuellstand and Stoerbehandlung01; each receives varFactory and is left out of the flag
// pass.
fehlerhandlerAktFehlerLoeschbar = new Zallevia.EditorSDK.Data.UIntVar("Fehlerhandler_AktFehlerLoeschbar");
this.Add(fehlerhandlerAktFehlerLoeschbar);
fehlerhandlerAktiveFehler = new EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT("Fehlerhandler_AktiveFehler", varFactory);
this.Add(fehlerhandlerAktiveFehler);
fehlerhandlerAktiveStoerungen = new EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT("Fehlerhandler_AktiveStoerungen", varFactory);
this.Add(fehlerhandlerAktiveStoerungen);
fehlerhandlerAktiveWarnungen = new EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveWarnungenT("Fehlerhandler_AktiveWarnungen", varFactory);
this.Add(fehlerhandlerAktiveWarnungen);
fehlerhandlerAktuellerFehler = new Zallevia.EditorSDK.Data.UIntVar("Fehlerhandler_AktuellerFehler");
this.Add(fehlerhandlerAktuellerFehler);
fehlerhandlerAktuelleWarnung = new Zallevia.EditorSDK.Data.UIntVar("Fehlerhandler_AktuelleWarnung");
this.Add(fehlerhandlerAktuelleWarnung);
// The 01 suffix is part of both the composite type name and the child name string. A child with a
// different suffix would need its own type, field, name and Add call.
fehlerhandlerFehlerReaktion01 = new EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T("Fehlerhandler_FehlerReaktion01", varFactory);
this.Add(fehlerhandlerFehlerReaktion01);
fehlerhandlerFehlerReaktZul01 = new EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktZul01T("Fehlerhandler_FehlerReaktZul01", varFactory);
this.Add(fehlerhandlerFehlerReaktZul01);
fehlerhandlerI2tMotFuellstand = new EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerI2tMotFuellstandT("Fehlerhandler_I2tMotFuellstand", varFactory);
this.Add(fehlerhandlerI2tMotFuellstand);
fehlerhandlerI2tMotGrenzeFehler = new Zallevia.EditorSDK.Data.UIntVar("Fehlerhandler_I2tMotGrenzeFehler");
this.Add(fehlerhandlerI2tMotGrenzeFehler);
fehlerhandlerI2tMotGrenzeWarnung = new Zallevia.EditorSDK.Data.UIntVar("Fehlerhandler_I2tMotGrenzeWarnung");
this.Add(fehlerhandlerI2tMotGrenzeWarnung);
fehlerhandlerI2tMotorZeitkonstAb = new Zallevia.EditorSDK.Data.UIntVar("Fehlerhandler_I2tMotorZeitkonstAb");
this.Add(fehlerhandlerI2tMotorZeitkonstAb);
fehlerhandlerI2tMotorZeitkonstAuf = new Zallevia.EditorSDK.Data.UIntVar("Fehlerhandler_I2tMotorZeitkonstAuf");
this.Add(fehlerhandlerI2tMotorZeitkonstAuf);
fehlerhandlerKonfigGeaendert = new Zallevia.EditorSDK.Data.UIntVar("Fehlerhandler_KonfigGeaendert");
this.Add(fehlerhandlerKonfigGeaendert);
fehlerhandlerStoerbehandlung01 = new EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerStoerbehandlung01T("Fehlerhandler_Stoerbehandlung01", varFactory);
this.Add(fehlerhandlerStoerbehandlung01);
// Most children of the Fhpp group are composite. Only BahnBeschl, LageNullPunkt, SchleppfMax and
// Version are primitives, and these four are the only Fhpp children that the flag pass reaches.
fhppBahnBeschl = new Zallevia.EditorSDK.Data.IntVar("Fhpp_BahnBeschl");
this.Add(fhppBahnBeschl);
fhppControlW = new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppControlWT("Fhpp_ControlW", varFactory);
this.Add(fhppControlW);
fhppKmZaehler = new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppKmZaehlerT("Fhpp_KmZaehler", varFactory);
this.Add(fhppKmZaehler);
fhppLageNullPunkt = new Zallevia.EditorSDK.Data.UIntVar("Fhpp_LageNullPunkt");
this.Add(fhppLageNullPunkt);
fhppPositionIst = new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT("Fhpp_PositionIst", varFactory);
this.Add(fhppPositionIst);
fhppPositionSoll = new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT("Fhpp_PositionSoll", varFactory);
this.Add(fhppPositionSoll);
fhppPositionZiel = new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT("Fhpp_PositionZiel", varFactory);
this.Add(fhppPositionZiel);
fhppProjektNullPunkt = new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT("Fhpp_ProjektNullPunkt", varFactory);
this.Add(fhppProjektNullPunkt);
fhppSchleppfMax = new Zallevia.EditorSDK.Data.IntVar("Fhpp_SchleppfMax");
this.Add(fhppSchleppfMax);
fhppStatusW = new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT("Fhpp_StatusW", varFactory);
this.Add(fhppStatusW);
// Fhpp_SWEndlageNeg and Fhpp_SWEndlagePos are composite children that are separate from the IntVar
// children Antriebsfunktionen_SwEndlageNeg and Antriebsfunktionen_SwEndlagePos. They also differ
// in the case of SW versus Sw. Changing one pair leaves the other untouched.
fhppSWEndlageNeg = new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppSWEndlageNegT("Fhpp_SWEndlageNeg", varFactory);
this.Add(fhppSWEndlageNeg);
fhppSWEndlagePos = new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppSWEndlagePosT("Fhpp_SWEndlagePos", varFactory);
this.Add(fhppSWEndlagePos);
fhppVersion = new Zallevia.EditorSDK.Data.UIntVar("Fhpp_Version");
this.Add(fhppVersion);
// The Haltebremse group holds two UIntVar children created back to back. Both are flagged later as
// a pair, in the reverse order of their creation.
haltebremseVerzoegerungAus = new Zallevia.EditorSDK.Data.UIntVar("Haltebremse_VerzoegerungAus");
this.Add(haltebremseVerzoegerungAus);
haltebremseVerzoegerungEin = new Zallevia.EditorSDK.Data.UIntVar("Haltebremse_VerzoegerungEin");
this.Add(haltebremseVerzoegerungEin);
// The Identifikation group begins with the composite Achslaenge and has a second composite,
// FirmwareVersion, in the middle of it. Every other child of the group is a primitive, and several
// of them are StringVar children.
identifikationAchslaenge = new EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationAchslaengeT("Identifikation_Achslaenge", varFactory);
this.Add(identifikationAchslaenge);
identifikationAnwenderGeraeteName = new Zallevia.EditorSDK.Data.StringVar("Identifikation_AnwenderGeraeteName");
this.Add(identifikationAnwenderGeraeteName);
identifikationAnzahlPhasen = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_AnzahlPhasen");
this.Add(identifikationAnzahlPhasen);
identifikationAusfuehrung = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Ausfuehrung");
this.Add(identifikationAusfuehrung);
identifikationBaugroesse = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Baugroesse");
this.Add(identifikationBaugroesse);
identifikationBedienfeld = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Bedienfeld");
this.Add(identifikationBedienfeld);
identifikationBremse = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Bremse");
this.Add(identifikationBremse);
identifikationBusprotokoll = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Busprotokoll");
this.Add(identifikationBusprotokoll);
identifikationEingangsspannung = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Eingangsspannung");
this.Add(identifikationEingangsspannung);
identifikationElektrAnschluss = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_ElektrAnschluss");
this.Add(identifikationElektrAnschluss);
identifikationFbgDigitalFCC = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_FbgDigitalFCC");
this.Add(identifikationFbgDigitalFCC);
identifikationFbgDigitalRevision = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_FbgDigitalRevision");
this.Add(identifikationFbgDigitalRevision);
identifikationFbgDigitalSmdDatum = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_FbgDigitalSmdDatum");
this.Add(identifikationFbgDigitalSmdDatum);
identifikationFbgDigitalTestDatum = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_FbgDigitalTestDatum");
this.Add(identifikationFbgDigitalTestDatum);
identifikationFbgDigitalTnr = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_FbgDigitalTnr");
this.Add(identifikationFbgDigitalTnr);
// The two Zallevia children sit between FbgDigitalTnr and FirmwareVersion rather than in
// alphabetical position. The flag pass mirrors that placement in reverse order.
identifikationZalleviaTeileNummer = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_ZalleviaTeileNummer");
this.Add(identifikationZalleviaTeileNummer);
identifikationZalleviaWebAdresse = new Zallevia.EditorSDK.Data.StringVar("Identifikation_ZalleviaWebAdresse");
this.Add(identifikationZalleviaWebAdresse);
identifikationFirmwareVersion = new EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT("Identifikation_FirmwareVersion", varFactory);
this.Add(identifikationFirmwareVersion);
identifikationFlanschgroesse = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Flanschgroesse");
this.Add(identifikationFlanschgroesse);
identifikationHerstellerName = new Zallevia.EditorSDK.Data.StringVar("Identifikation_HerstellerName");
this.Add(identifikationHerstellerName);
identifikationKatalogbezeichnung = new Zallevia.EditorSDK.Data.StringVar("Identifikation_Katalogbezeichnung");
this.Add(identifikationKatalogbezeichnung);
identifikationKundenspezifischeFw = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_KundenspezifischeFw");
this.Add(identifikationKundenspezifischeFw);
identifikationMesseinheit = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Messeinheit");
this.Add(identifikationMesseinheit);
identifikationMotortechnologie = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Motortechnologie");
this.Add(identifikationMotortechnologie);
identifikationNennstrom = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Nennstrom");
this.Add(identifikationNennstrom);
identifikationProductCode = new Zallevia.EditorSDK.Data.StringVar("Identifikation_ProductCode");
this.Add(identifikationProductCode);
identifikationProduktart = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Produktart");
this.Add(identifikationProduktart);
identifikationSchalteinausgang = new Zallevia.EditorSDK.Data.UIntVar("Identifikation_Schalteinausgang");
this.Add(identifikationSchalteinausgang);
// In the Messdaten group, MesswertMaske and MesswertQuelle are composite and take varFactory. The
// remaining Messdaten children are UIntVar primitives.
messdatenAbtastzeit = new Zallevia.EditorSDK.Data.UIntVar("Messdaten_Abtastzeit");
this.Add(messdatenAbtastzeit);
messdatenAnzahlVorlaufWerte = new Zallevia.EditorSDK.Data.UIntVar("Messdaten_AnzahlVorlaufWerte");
this.Add(messdatenAnzahlVorlaufWerte);
messdatenAnzahlWerteGesamt = new Zallevia.EditorSDK.Data.UIntVar("Messdaten_AnzahlWerteGesamt");
this.Add(messdatenAnzahlWerteGesamt);
messdatenMesswertMaske = new EXCMVarsT.CmmoBaseT.DeviceDataT.MessdatenMesswertMaskeT("Messdaten_MesswertMaske", varFactory);
this.Add(messdatenMesswertMaske);
messdatenMesswertQuelle = new EXCMVarsT.CmmoBaseT.DeviceDataT.MessdatenMesswertQuelleT("Messdaten_MesswertQuelle", varFactory);
this.Add(messdatenMesswertQuelle);
messdatenMessZustand = new Zallevia.EditorSDK.Data.UIntVar("Messdaten_MessZustand");
this.Add(messdatenMessZustand);
messdatenTriggerKonfig = new Zallevia.EditorSDK.Data.UIntVar("Messdaten_TriggerKonfig");
this.Add(messdatenTriggerKonfig);
messdatenTriggerQuelle = new Zallevia.EditorSDK.Data.UIntVar("Messdaten_TriggerQuelle");
this.Add(messdatenTriggerQuelle);
messdatenTriggerSchwelle = new Zallevia.EditorSDK.Data.UIntVar("Messdaten_TriggerSchwelle");
this.Add(messdatenTriggerSchwelle);
// The Motor group holds only primitives, so every Motor child reappears in the flag pass. IntVar
// and UIntVar are mixed within the group.
motorAnzahlMotorPolpaare = new Zallevia.EditorSDK.Data.UIntVar("Motor_AnzahlMotorPolpaare");
this.Add(motorAnzahlMotorPolpaare);
motorEncoderAufloesung = new Zallevia.EditorSDK.Data.UIntVar("Motor_EncoderAufloesung");
this.Add(motorEncoderAufloesung);
motorGesteuertGeregelt = new Zallevia.EditorSDK.Data.UIntVar("Motor_GesteuertGeregelt");
this.Add(motorGesteuertGeregelt);
motorKwvGeschwEnde = new Zallevia.EditorSDK.Data.IntVar("Motor_KwvGeschwEnde");
this.Add(motorKwvGeschwEnde);
motorKwvGeschwStart = new Zallevia.EditorSDK.Data.IntVar("Motor_KwvGeschwStart");
this.Add(motorKwvGeschwStart);
motorKwvMaxWinkel = new Zallevia.EditorSDK.Data.IntVar("Motor_KwvMaxWinkel");
this.Add(motorKwvMaxWinkel);
motorMotorInduktivitaet = new Zallevia.EditorSDK.Data.UIntVar("Motor_MotorInduktivitaet");
this.Add(motorMotorInduktivitaet);
motorMotorNennmoment = new Zallevia.EditorSDK.Data.IntVar("Motor_MotorNennmoment");
this.Add(motorMotorNennmoment);
motorMotorNennstrom = new Zallevia.EditorSDK.Data.IntVar("Motor_MotorNennstrom");
this.Add(motorMotorNennstrom);
motorMotorStromMax = new Zallevia.EditorSDK.Data.IntVar("Motor_MotorStromMax");
this.Add(motorMotorStromMax);
motorMotorTyp = new Zallevia.EditorSDK.Data.UIntVar("Motor_MotorTyp");
this.Add(motorMotorTyp);
motorMotorWiderstand = new Zallevia.EditorSDK.Data.UIntVar("Motor_MotorWiderstand");
this.Add(motorMotorWiderstand);
motorVorsteuerwinkelMax = new Zallevia.EditorSDK.Data.IntVar("Motor_VorsteuerwinkelMax");
this.Add(motorVorsteuerwinkelMax);
// In the Regelung group, AktuelleBahngenPhase and SpannungStrangSoll are composite. The other
// Regelung children are UIntVar or IntVar primitives.
regelungAktuelleBahngenPhase = new EXCMVarsT.CmmoBaseT.DeviceDataT.RegelungAktuelleBahngenPhaseT("Regelung_AktuelleBahngenPhase", varFactory);
this.Add(regelungAktuelleBahngenPhase);
// This name string keeps an extra underscore that the field name lacks: "Regelung_Geschw_Ki" is
// stored in regelungGeschwKi. The same holds for Geschw_Kp, Pos_Kp, Strom_Ki and Strom_Kp. Name
// strings therefore cannot be rebuilt mechanically from field names, and existing strings must be
// copied exactly as they are.
regelungGeschwKi = new Zallevia.EditorSDK.Data.UIntVar("Regelung_Geschw_Ki");
this.Add(regelungGeschwKi);
regelungGeschwKp = new Zallevia.EditorSDK.Data.UIntVar("Regelung_Geschw_Kp");
this.Add(regelungGeschwKp);
regelungGeschwFilterKonst = new Zallevia.EditorSDK.Data.UIntVar("Regelung_GeschwFilterKonst");
this.Add(regelungGeschwFilterKonst);
regelungKorrekturGeschwMax = new Zallevia.EditorSDK.Data.IntVar("Regelung_KorrekturGeschwMax");
this.Add(regelungKorrekturGeschwMax);
regelungMomVorstFaktBasisN = new Zallevia.EditorSDK.Data.UIntVar("Regelung_MomVorstFaktBasisN");
this.Add(regelungMomVorstFaktBasisN);
regelungMomVorstFaktBasisZ = new Zallevia.EditorSDK.Data.UIntVar("Regelung_MomVorstFaktBasisZ");
this.Add(regelungMomVorstFaktBasisZ);
regelungMomVorstFaktGewN = new Zallevia.EditorSDK.Data.UIntVar("Regelung_MomVorstFaktGewN");
this.Add(regelungMomVorstFaktGewN);
regelungMomVorstFaktGewZ = new Zallevia.EditorSDK.Data.UIntVar("Regelung_MomVorstFaktGewZ");
this.Add(regelungMomVorstFaktGewZ);
regelungPosKp = new Zallevia.EditorSDK.Data.UIntVar("Regelung_Pos_Kp");
this.Add(regelungPosKp);
regelungSpannungStrangSoll = new EXCMVarsT.CmmoBaseT.DeviceDataT.RegelungSpannungStrangSollT("Regelung_SpannungStrangSoll", varFactory);
this.Add(regelungSpannungStrangSoll);
regelungStromKi = new Zallevia.EditorSDK.Data.UIntVar("Regelung_Strom_Ki");
this.Add(regelungStromKi);
regelungStromKp = new Zallevia.EditorSDK.Data.UIntVar("Regelung_Strom_Kp");
this.Add(regelungStromKp);
// The System group is long and alternates between primitive and composite children. Each composite
// child is constructed with varFactory and is absent from the flag pass, while every primitive
// child of the group is flagged there.
systemAktiverFeldbus = new Zallevia.EditorSDK.Data.UIntVar("System_AktiverFeldbus");
this.Add(systemAktiverFeldbus);
systemBeschlIst = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemBeschlIstT("System_BeschlIst", varFactory);
this.Add(systemBeschlIst);
systemBeschlSoll = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemBeschlSollT("System_BeschlSoll", varFactory);
this.Add(systemBeschlSoll);
systemBeschlVerzMax = new Zallevia.EditorSDK.Data.IntVar("System_BeschlVerzMax");
this.Add(systemBeschlVerzMax);
systemBlockMode = new Zallevia.EditorSDK.Data.UIntVar("System_BlockMode");
this.Add(systemBlockMode);
systemCaptureMode = new Zallevia.EditorSDK.Data.UIntVar("System_CaptureMode");
this.Add(systemCaptureMode);
systemCapturePosition = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemCapturePositionT("System_CapturePosition", varFactory);
this.Add(systemCapturePosition);
systemControllerStromMax = new Zallevia.EditorSDK.Data.IntVar("System_ControllerStromMax");
this.Add(systemControllerStromMax);
systemDeratingSteigung = new Zallevia.EditorSDK.Data.IntVar("System_DeratingSteigung");
this.Add(systemDeratingSteigung);
systemDeratingTempStart = new Zallevia.EditorSDK.Data.IntVar("System_DeratingTempStart");
this.Add(systemDeratingTempStart);
systemEinbaulageRefschalt = new Zallevia.EditorSDK.Data.UIntVar("System_EinbaulageRefschalt");
this.Add(systemEinbaulageRefschalt);
systemEncoderPos = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemEncoderPosT("System_EncoderPos", varFactory);
this.Add(systemEncoderPos);
systemFunktionBasisAusg = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemFunktionBasisAusgT("System_FunktionBasisAusg", varFactory);
this.Add(systemFunktionBasisAusg);
systemGeschwBahnSoll = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT("System_GeschwBahnSoll", varFactory);
this.Add(systemGeschwBahnSoll);
systemGeschwIst = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT("System_GeschwIst", varFactory);
this.Add(systemGeschwIst);
systemGeschwMax = new Zallevia.EditorSDK.Data.IntVar("System_GeschwMax");
this.Add(systemGeschwMax);
systemGeschwMaxUpm = new Zallevia.EditorSDK.Data.IntVar("System_GeschwMaxUpm");
this.Add(systemGeschwMaxUpm);
systemGeschwSoll = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT("System_GeschwSoll", varFactory);
this.Add(systemGeschwSoll);
systemHaltekraft = new Zallevia.EditorSDK.Data.IntVar("System_Haltekraft");
this.Add(systemHaltekraft);
systemHardwareFreigabe = new Zallevia.EditorSDK.Data.UIntVar("System_HardwareFreigabe");
this.Add(systemHardwareFreigabe);
systemKraftIst = new Zallevia.EditorSDK.Data.IntVar("System_KraftIst");
this.Add(systemKraftIst);
systemKraftSoll = new Zallevia.EditorSDK.Data.IntVar("System_KraftSoll");
this.Add(systemKraftSoll);
systemLogikSpannung = new Zallevia.EditorSDK.Data.UIntVar("System_LogikSpannung");
this.Add(systemLogikSpannung);
systemLogikSpannungMax = new Zallevia.EditorSDK.Data.UIntVar("System_LogikSpannungMax");
this.Add(systemLogikSpannungMax);
systemLogikSpannungMin = new Zallevia.EditorSDK.Data.UIntVar("System_LogikSpannungMin");
this.Add(systemLogikSpannungMin);
// MGrund and MinMaxVerwPruefung are UIntVar primitives created between the LogikSpannung children
// and MotorMomentIst. All of them are flagged later.
systemMGrund = new Zallevia.EditorSDK.Data.UIntVar("System_MGrund");
this.Add(systemMGrund);
systemMinMaxVerwPruefung = new Zallevia.EditorSDK.Data.UIntVar("System_MinMaxVerwPruefung");
this.Add(systemMinMaxVerwPruefung);
systemMotorMomentIst = new Zallevia.EditorSDK.Data.IntVar("System_MotorMomentIst");
this.Add(systemMotorMomentIst);
systemPasswortStatus = new Zallevia.EditorSDK.Data.UIntVar("System_PasswortStatus");
this.Add(systemPasswortStatus);
systemPositionEinschalt = new Zallevia.EditorSDK.Data.IntVar("System_PositionEinschalt");
this.Add(systemPositionEinschalt);
// PositionIst, PositionIstAnp, PositionSoll and PositionSollAnp are composite children.
// PositionIstIntern, created between them, is an IntVar. That primitive is therefore flagged
// later, while the composite children around it are not.
systemPositionIst = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT("System_PositionIst", varFactory);
this.Add(systemPositionIst);
systemPositionIstAnp = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT("System_PositionIstAnp", varFactory);
this.Add(systemPositionIstAnp);
systemPositionIstIntern = new Zallevia.EditorSDK.Data.IntVar("System_PositionIstIntern");
this.Add(systemPositionIstIntern);
systemPositionSoll = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionSollT("System_PositionSoll", varFactory);
this.Add(systemPositionSoll);
systemPositionSollAnp = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionSollAnpT("System_PositionSollAnp", varFactory);
this.Add(systemPositionSollAnp);
systemRegelabwGeschwIst = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwGeschwIstT("System_RegelabwGeschwIst", varFactory);
this.Add(systemRegelabwGeschwIst);
systemRegelabwKraftIst = new Zallevia.EditorSDK.Data.IntVar("System_RegelabwKraftIst");
this.Add(systemRegelabwKraftIst);
systemRegelabwStromIst = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT("System_RegelabwStromIst", varFactory);
this.Add(systemRegelabwStromIst);
systemSchalterKonfig = new Zallevia.EditorSDK.Data.UIntVar("System_SchalterKonfig");
this.Add(systemSchalterKonfig);
systemSchalterZustand = new Zallevia.EditorSDK.Data.UIntVar("System_SchalterZustand");
this.Add(systemSchalterZustand);
systemSchleppfehlerIst = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemSchleppfehlerIstT("System_SchleppfehlerIst", varFactory);
this.Add(systemSchleppfehlerIst);
// The two SpeicherZugriff children are composite types built with varFactory. Like every
// composite, they are only created and added here.
systemSpeicherZugriffAdr = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemSpeicherZugriffAdrT("System_SpeicherZugriffAdr", varFactory);
this.Add(systemSpeicherZugriffAdr);
systemSpeicherZugriffData = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemSpeicherZugriffDataT("System_SpeicherZugriffData", varFactory);
this.Add(systemSpeicherZugriffData);
systemSteuerhoheit = new Zallevia.EditorSDK.Data.UIntVar("System_Steuerhoheit");
this.Add(systemSteuerhoheit);
systemSteuerhoheitSperre = new Zallevia.EditorSDK.Data.UIntVar("System_SteuerhoheitSperre");
this.Add(systemSteuerhoheitSperre);
systemStromBegrQuelle = new Zallevia.EditorSDK.Data.UIntVar("System_StromBegrQuelle");
this.Add(systemStromBegrQuelle);
// StromIst, StromIstStrang and StromSoll are three distinct composite children with their own
// types. They are separate from StromBegrQuelle, which is a UIntVar.
systemStromIst = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemStromIstT("System_StromIst", varFactory);
this.Add(systemStromIst);
systemStromIstStrang = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemStromIstStrangT("System_StromIstStrang", varFactory);
this.Add(systemStromIstStrang);
systemStromSoll = new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemStromSollT("System_StromSoll", varFactory);
this.Add(systemStromSoll);
systemTempCpu = new Zallevia.EditorSDK.Data.IntVar("System_TempCpu");
this.Add(systemTempCpu);
systemTempCpuMax = new Zallevia.EditorSDK.Data.IntVar("System_TempCpuMax");
this.Add(systemTempCpuMax);
systemTempCpuMin = new Zallevia.EditorSDK.Data.IntVar("System_TempCpuMin");
this.Add(systemTempCpuMin);
systemTempEndstufe = new Zallevia.EditorSDK.Data.IntVar("System_TempEndstufe");
this.Add(systemTempEndstufe);
systemTempEndstufeMax = new Zallevia.EditorSDK.Data.IntVar("System_TempEndstufeMax");
this.Add(systemTempEndstufeMax);
systemTempEndstufeMin = new Zallevia.EditorSDK.Data.IntVar("System_TempEndstufeMin");
this.Add(systemTempEndstufeMin);
systemZkSpannung = new Zallevia.EditorSDK.Data.UIntVar("System_ZkSpannung");
this.Add(systemZkSpannung);
systemZkSpannungMax = new Zallevia.EditorSDK.Data.UIntVar("System_ZkSpannungMax");
this.Add(systemZkSpannungMax);
systemZkSpannungMin = new Zallevia.EditorSDK.Data.UIntVar("System_ZkSpannungMin");
this.Add(systemZkSpannungMin);
systemZustandBasisAusg = new Zallevia.EditorSDK.Data.UIntVar("System_ZustandBasisAusg");
this.Add(systemZustandBasisAusg);
systemZustandBasisEing = new Zallevia.EditorSDK.Data.UIntVar("System_ZustandBasisEing");
this.Add(systemZustandBasisEing);
// In the Verfahrsatz group, every child is composite except SatzNr and SatzNrIst, which are
// UIntVar primitives. Those two are the only Verfahrsatz children that the flag pass touches.
verfahrsatzBeschlMax = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT("Verfahrsatz_BeschlMax", varFactory);
this.Add(verfahrsatzBeschlMax);
verfahrsatzFolgeSatzNr = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzFolgeSatzNrT("Verfahrsatz_FolgeSatzNr", varFactory);
this.Add(verfahrsatzFolgeSatzNr);
verfahrsatzGeschwEnd = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzGeschwEndT("Verfahrsatz_GeschwEnd", varFactory);
this.Add(verfahrsatzGeschwEnd);
verfahrsatzGeschwMax = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzGeschwMaxT("Verfahrsatz_GeschwMax", varFactory);
this.Add(verfahrsatzGeschwMax);
verfahrsatzKommentar = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzKommentarT("Verfahrsatz_Kommentar", varFactory);
this.Add(verfahrsatzKommentar);
verfahrsatzKraftMax = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzKraftMaxT("Verfahrsatz_KraftMax", varFactory);
this.Add(verfahrsatzKraftMax);
verfahrsatzMCWeiterschalt = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzMCWeiterschaltT("Verfahrsatz_MCWeiterschalt", varFactory);
this.Add(verfahrsatzMCWeiterschalt);
verfahrsatzMomentenVorstAnteil = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzMomentenVorstAnteilT("Verfahrsatz_MomentenVorstAnteil", varFactory);
this.Add(verfahrsatzMomentenVorstAnteil);
verfahrsatzMZusatz = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzMZusatzT("Verfahrsatz_MZusatz", varFactory);
this.Add(verfahrsatzMZusatz);
verfahrsatzPositionZielX = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielXT("Verfahrsatz_PositionZielX", varFactory);
this.Add(verfahrsatzPositionZielX);
verfahrsatzPositionZielY = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT("Verfahrsatz_PositionZielY", varFactory);
this.Add(verfahrsatzPositionZielY);
verfahrsatzRegelabwMax = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzRegelabwMaxT("Verfahrsatz_RegelabwMax", varFactory);
this.Add(verfahrsatzRegelabwMax);
verfahrsatzRuckBeschlMax = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzRuckBeschlMaxT("Verfahrsatz_RuckBeschlMax", varFactory);
this.Add(verfahrsatzRuckBeschlMax);
verfahrsatzRuckVerzMax = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzRuckVerzMaxT("Verfahrsatz_RuckVerzMax", varFactory);
this.Add(verfahrsatzRuckVerzMax);
verfahrsatzSatzNr = new Zallevia.EditorSDK.Data.UIntVar("Verfahrsatz_SatzNr");
this.Add(verfahrsatzSatzNr);
verfahrsatzSatzNrIst = new Zallevia.EditorSDK.Data.UIntVar("Verfahrsatz_SatzNrIst");
this.Add(verfahrsatzSatzNrIst);
verfahrsatzSatzStartVerz = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzSatzStartVerzT("Verfahrsatz_SatzStartVerz", varFactory);
this.Add(verfahrsatzSatzStartVerz);
verfahrsatzSatztyp = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzSatztypT("Verfahrsatz_Satztyp", varFactory);
this.Add(verfahrsatzSatztyp);
verfahrsatzStartbedingung = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzStartbedingungT("Verfahrsatz_Startbedingung", varFactory);
this.Add(verfahrsatzStartbedingung);
verfahrsatzVerzMax = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzVerzMaxT("Verfahrsatz_VerzMax", varFactory);
this.Add(verfahrsatzVerzMax);
verfahrsatzWeiterschaltBed = new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzWeiterschaltBedT("Verfahrsatz_WeiterschaltBed", varFactory);
this.Add(verfahrsatzWeiterschaltBed);
// The Zustandsautomat group is the last one created. It holds four primitives, and these are the
// first to be flagged, because the flag pass starts at the end of the creation order.
zustandsautomatBetriebsart = new Zallevia.EditorSDK.Data.IntVar("Zustandsautomat_Betriebsart");
this.Add(zustandsautomatBetriebsart);
zustandsautomatBetriebsartIst = new Zallevia.EditorSDK.Data.IntVar("Zustandsautomat_BetriebsartIst");
this.Add(zustandsautomatBetriebsartIst);
zustandsautomatKontrollwort = new Zallevia.EditorSDK.Data.UIntVar("Zustandsautomat_Kontrollwort");
this.Add(zustandsautomatKontrollwort);
zustandsautomatStatuswort = new Zallevia.EditorSDK.Data.UIntVar("Zustandsautomat_Statuswort");
this.Add(zustandsautomatStatuswort);
// The flag pass sets DefaultSaveData on every IntVar, UIntVar and StringVar child, each exactly
// once, in the reverse of the order in which they were created. No composite child is touched. The
// pass has to stay after all construction lines, because each field it reads must already be
// assigned. A new primitive child needs its own line here if it is to be flagged like the others.
zustandsautomatStatuswort.DefaultSaveData = true;
zustandsautomatKontrollwort.DefaultSaveData = true;
zustandsautomatBetriebsartIst.DefaultSaveData = true;
zustandsautomatBetriebsart.DefaultSaveData = true;
// Only the two Verfahrsatz primitives appear here. The composite Verfahrsatz children, such as
// BeschlMax and Satztyp, get no DefaultSaveData assignment in this constructor.
verfahrsatzSatzNrIst.DefaultSaveData = true;
verfahrsatzSatzNr.DefaultSaveData = true;
// This stretch covers every primitive System child. Composite System children such as BeschlIst,
// CapturePosition and SchleppfehlerIst do not appear in it.
systemZustandBasisEing.DefaultSaveData = true;
systemZustandBasisAusg.DefaultSaveData = true;
systemZkSpannungMin.DefaultSaveData = true;
systemZkSpannungMax.DefaultSaveData = true;
systemZkSpannung.DefaultSaveData = true;
systemTempEndstufeMin.DefaultSaveData = true;
systemTempEndstufeMax.DefaultSaveData = true;
systemTempEndstufe.DefaultSaveData = true;
systemTempCpuMin.DefaultSaveData = true;
systemTempCpuMax.DefaultSaveData = true;
systemTempCpu.DefaultSaveData = true;
systemStromBegrQuelle.DefaultSaveData = true;
systemSteuerhoheitSperre.DefaultSaveData = true;
systemSteuerhoheit.DefaultSaveData = true;
systemSchalterZustand.DefaultSaveData = true;
systemSchalterKonfig.DefaultSaveData = true;
systemRegelabwKraftIst.DefaultSaveData = true;
systemPositionIstIntern.DefaultSaveData = true;
systemPositionEinschalt.DefaultSaveData = true;
systemPasswortStatus.DefaultSaveData = true;
systemMotorMomentIst.DefaultSaveData = true;
systemMinMaxVerwPruefung.DefaultSaveData = true;
systemMGrund.DefaultSaveData = true;
systemLogikSpannungMin.DefaultSaveData = true;
systemLogikSpannungMax.DefaultSaveData = true;
systemLogikSpannung.DefaultSaveData = true;
systemKraftSoll.DefaultSaveData = true;
systemKraftIst.DefaultSaveData = true;
systemHardwareFreigabe.DefaultSaveData = true;
systemHaltekraft.DefaultSaveData = true;
systemGeschwMaxUpm.DefaultSaveData = true;
systemGeschwMax.DefaultSaveData = true;
systemEinbaulageRefschalt.DefaultSaveData = true;
systemDeratingTempStart.DefaultSaveData = true;
systemDeratingSteigung.DefaultSaveData = true;
systemControllerStromMax.DefaultSaveData = true;
systemCaptureMode.DefaultSaveData = true;
systemBlockMode.DefaultSaveData = true;
systemBeschlVerzMax.DefaultSaveData = true;
systemAktiverFeldbus.DefaultSaveData = true;
// The Regelung flags include the five children whose name strings contain the extra underscore.
// This pass reaches them through their fields, which do not have it.
regelungStromKp.DefaultSaveData = true;
regelungStromKi.DefaultSaveData = true;
regelungPosKp.DefaultSaveData = true;
regelungMomVorstFaktGewZ.DefaultSaveData = true;
regelungMomVorstFaktGewN.DefaultSaveData = true;
regelungMomVorstFaktBasisZ.DefaultSaveData = true;
regelungMomVorstFaktBasisN.DefaultSaveData = true;
regelungKorrekturGeschwMax.DefaultSaveData = true;
regelungGeschwFilterKonst.DefaultSaveData = true;
regelungGeschwKp.DefaultSaveData = true;
regelungGeschwKi.DefaultSaveData = true;
// Every Motor child is primitive, so the whole group appears here, listed from VorsteuerwinkelMax
// back to AnzahlMotorPolpaare.
motorVorsteuerwinkelMax.DefaultSaveData = true;
motorMotorWiderstand.DefaultSaveData = true;
motorMotorTyp.DefaultSaveData = true;
motorMotorStromMax.DefaultSaveData = true;
motorMotorNennstrom.DefaultSaveData = true;
motorMotorNennmoment.DefaultSaveData = true;
motorMotorInduktivitaet.DefaultSaveData = true;
motorKwvMaxWinkel.DefaultSaveData = true;
motorKwvGeschwStart.DefaultSaveData = true;
motorKwvGeschwEnde.DefaultSaveData = true;
motorGesteuertGeregelt.DefaultSaveData = true;
motorEncoderAufloesung.DefaultSaveData = true;
motorAnzahlMotorPolpaare.DefaultSaveData = true;
// The Messdaten flags skip MesswertMaske and MesswertQuelle, the two composite children of that
// group.
messdatenTriggerSchwelle.DefaultSaveData = true;
messdatenTriggerQuelle.DefaultSaveData = true;
messdatenTriggerKonfig.DefaultSaveData = true;
messdatenMessZustand.DefaultSaveData = true;
messdatenAnzahlWerteGesamt.DefaultSaveData = true;
messdatenAnzahlVorlaufWerte.DefaultSaveData = true;
messdatenAbtastzeit.DefaultSaveData = true;
identifikationSchalteinausgang.DefaultSaveData = true;
identifikationProduktart.DefaultSaveData = true;
// The StringVar children (ProductCode, Katalogbezeichnung, HerstellerName, ZalleviaWebAdresse,
// AnwenderGeraeteName) are flagged alongside the numeric ones.
identifikationProductCode.DefaultSaveData = true;
// Achslaenge and FirmwareVersion, the composite Identifikation children, have no line in this
// stretch.
identifikationNennstrom.DefaultSaveData = true;
identifikationMotortechnologie.DefaultSaveData = true;
identifikationMesseinheit.DefaultSaveData = true;
identifikationKundenspezifischeFw.DefaultSaveData = true;
identifikationKatalogbezeichnung.DefaultSaveData = true;
identifikationHerstellerName.DefaultSaveData = true;
identifikationFlanschgroesse.DefaultSaveData = true;
identifikationZalleviaWebAdresse.DefaultSaveData = true;
identifikationZalleviaTeileNummer.DefaultSaveData = true;
identifikationFbgDigitalTnr.DefaultSaveData = true;
identifikationFbgDigitalTestDatum.DefaultSaveData = true;
identifikationFbgDigitalSmdDatum.DefaultSaveData = true;
identifikationFbgDigitalRevision.DefaultSaveData = true;
identifikationFbgDigitalFCC.DefaultSaveData = true;
identifikationElektrAnschluss.DefaultSaveData = true;
identifikationEingangsspannung.DefaultSaveData = true;
identifikationBusprotokoll.DefaultSaveData = true;
identifikationBremse.DefaultSaveData = true;
identifikationBedienfeld.DefaultSaveData = true;
identifikationBaugroesse.DefaultSaveData = true;
identifikationAusfuehrung.DefaultSaveData = true;
identifikationAnzahlPhasen.DefaultSaveData = true;
identifikationAnwenderGeraeteName.DefaultSaveData = true;
// The two Haltebremse children are flagged as a pair, in reverse of their creation order.
haltebremseVerzoegerungEin.DefaultSaveData = true;
haltebremseVerzoegerungAus.DefaultSaveData = true;
// Only the four primitive Fhpp children are listed. ControlW, StatusW, the Position children and
// the other composite Fhpp children are skipped.
fhppVersion.DefaultSaveData = true;
fhppSchleppfMax.DefaultSaveData = true;
fhppLageNullPunkt.DefaultSaveData = true;
fhppBahnBeschl.DefaultSaveData = true;
// Only the primitive Fehlerhandler children are listed here, such as AktuellerFehler and the I2t
// limits. The composite lists, reactions and I2tMotFuellstand are omitted.
fehlerhandlerKonfigGeaendert.DefaultSaveData = true;
fehlerhandlerI2tMotorZeitkonstAuf.DefaultSaveData = true;
fehlerhandlerI2tMotorZeitkonstAb.DefaultSaveData = true;
fehlerhandlerI2tMotGrenzeWarnung.DefaultSaveData = true;
fehlerhandlerI2tMotGrenzeFehler.DefaultSaveData = true;
fehlerhandlerAktuelleWarnung.DefaultSaveData = true;
fehlerhandlerAktuellerFehler.DefaultSaveData = true;
fehlerhandlerAktFehlerLoeschbar.DefaultSaveData = true;
// Every TornetorInterface child is a primitive, so the whole group appears here in reverse order,
// from Winken back to AnzahlRxPakete.
tornetorInterfaceWinken.DefaultSaveData = true;
tornetorInterfaceSveTcpPort.DefaultSaveData = true;
tornetorInterfaceIPV4SubnetzSoll.DefaultSaveData = true;
tornetorInterfaceIPV4SubnetzIst.DefaultSaveData = true;
tornetorInterfaceIPV4GatewaySoll.DefaultSaveData = true;
tornetorInterfaceIPV4GatewayIst.DefaultSaveData = true;
tornetorInterfaceIPV4AdresseSoll.DefaultSaveData = true;
tornetorInterfaceIPV4AdresseIst.DefaultSaveData = true;
tornetorInterfaceIPModusSoll.DefaultSaveData = true;
tornetorInterfaceIPModusIst.DefaultSaveData = true;
tornetorInterfaceTornetorVerbTimeout.DefaultSaveData = true;
tornetorInterfaceTornetorTcpPort.DefaultSaveData = true;
tornetorInterfaceAnzahlTxPakete.DefaultSaveData = true;
tornetorInterfaceAnzahlRxPakete.DefaultSaveData = true;
// ProjektIdentifier is the only StringVar in the TornetorDaten group. The two plug-in version children
// are nested and are not listed.
tornetorDatenProjektIdentifier.DefaultSaveData = true;
// The remaining TornetorDaten primitives follow the StringVar, which ends with AchsId, the first
// child of that group to be created.
tornetorDatenMotorId.DefaultSaveData = true;
tornetorDatenKonfigBitfeld.DefaultSaveData = true;
tornetorDatenGetriebeId.DefaultSaveData = true;
tornetorDatenArbeitshub.DefaultSaveData = true;
tornetorDatenAchsId.DefaultSaveData = true;
// Every EABus child is primitive, so the whole group is flagged, in reverse of its creation order.
eABusTeachAutoSave.DefaultSaveData = true;
eABusEingaenge.DefaultSaveData = true;
eABusEaMode.DefaultSaveData = true;
eABusAutoReferenzfahrt.DefaultSaveData = true;
eABusAusgaenge.DefaultSaveData = true;
// Every CanOpen child is primitive, so all of them are flagged, ending with Baudrate, the first
// CanOpen child to be created.
canOpenProfilIst.DefaultSaveData = true;
canOpenProfil.DefaultSaveData = true;
canOpenNodeIdIst.DefaultSaveData = true;
canOpenNodeId.DefaultSaveData = true;
canOpenBusZustand.DefaultSaveData = true;
canOpenBaudrateIst.DefaultSaveData = true;
canOpenBaudrate.DefaultSaveData = true;
// Every Antriebsfunktionen primitive is flagged here, and PositionZielAktuell, the composite child
// of the group, is skipped. This stretch ends with AchsNullPunkt, the very first child created,
// which completes the reverse order.
antriebsfunktionenVorschubKonstZaehler.DefaultSaveData = true;
antriebsfunktionenVorschubKonstNenner.DefaultSaveData = true;
antriebsfunktionenTippSchleppfMax.DefaultSaveData = true;
antriebsfunktionenTippSchleppfBerZeit.DefaultSaveData = true;
antriebsfunktionenTippGeschwPh2.DefaultSaveData = true;
antriebsfunktionenTippGeschwPh1.DefaultSaveData = true;
antriebsfunktionenTippDauerPh1.DefaultSaveData = true;
antriebsfunktionenTippBeschlMax.DefaultSaveData = true;
antriebsfunktionenTeachZiel.DefaultSaveData = true;
antriebsfunktionenSwEndlagePos.DefaultSaveData = true;
antriebsfunktionenSwEndlageNeg.DefaultSaveData = true;
antriebsfunktionenStillstandFenster.DefaultSaveData = true;
antriebsfunktionenStillstandBerZeit.DefaultSaveData = true;
antriebsfunktionenRegelAbwBerZeit.DefaultSaveData = true;
antriebsfunktionenRefTimeout.DefaultSaveData = true;
antriebsfunktionenRefNullfahrt.DefaultSaveData = true;
antriebsfunktionenRefGeschwSchalter.DefaultSaveData = true;
antriebsfunktionenRefGeschwIndex.DefaultSaveData = true;
antriebsfunktionenRefGeschwANP.DefaultSaveData = true;
antriebsfunktionenReferenzMethode.DefaultSaveData = true;
antriebsfunktionenRefBeschlMax.DefaultSaveData = true;
antriebsfunktionenRefAnschlagVLimit.DefaultSaveData = true;
antriebsfunktionenRefAnschlagFLimit.DefaultSaveData = true;
antriebsfunktionenRefAnschlagBerZeit.DefaultSaveData = true;
antriebsfunktionenNothaltVerz.DefaultSaveData = true;
antriebsfunktionenMCFensterPos.DefaultSaveData = true;
antriebsfunktionenMCFensterKraft.DefaultSaveData = true;
antriebsfunktionenMCFensterGeschw.DefaultSaveData = true;
antriebsfunktionenMCBerZeit.DefaultSaveData = true;
antriebsfunktionenMassSystemZPotenz.DefaultSaveData = true;
antriebsfunktionenMassSystemBasisEinh.DefaultSaveData = true;
antriebsfunktionenGetriebeFaktZaehler.DefaultSaveData = true;
antriebsfunktionenGetriebeFaktNenner.DefaultSaveData = true;
antriebsfunktionenExtGetriebeZaehler.DefaultSaveData = true;
antriebsfunktionenExtGetriebeNenner.DefaultSaveData = true;
antriebsfunktionenDrehrichtung.DefaultSaveData = true;
antriebsfunktionenBetriebsFunktionen.DefaultSaveData = true;
antriebsfunktionenAchsNullPunkt.DefaultSaveData = true;
// Fixed is set only after every child has been created, added and flagged. Any new child, and its
// flag line, belongs above this line so that it is part of the container before Fixed is set.
this.Fixed = true;
                }
            }
        }
    }
}
