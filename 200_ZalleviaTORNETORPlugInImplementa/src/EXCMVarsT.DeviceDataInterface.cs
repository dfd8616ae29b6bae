using System;
using System.Xml.Serialization;

using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    /// <summary> Variable description of the plug-in EXCM. </summary>
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region Plugin variable bus cyclic type definition

        /// <summary> Type of bus cyclic variables </summary>
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region auto generated part of CmmoBaseT

            // Auto generated at 04.04.2011 08:24:43 -->START<--

            /// <summary> Interface to the structure of CmmoBaseT. </summary>
            public interface IDeviceDataT
            {
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenAchsNullPunkt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenBetriebsFunktionen { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenDrehrichtung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenExtGetriebeNenner { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenExtGetriebeZaehler { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenGetriebeFaktNenner { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenGetriebeFaktZaehler { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenMassSystemBasisEinh { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenMassSystemZPotenz { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenMCBerZeit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenMCFensterGeschw { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenMCFensterKraft { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenMCFensterPos { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenNothaltVerz { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IAntriebsfunktionenPositionZielAktuellT AntriebsfunktionenPositionZielAktuell { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenRefAnschlagBerZeit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenRefAnschlagFLimit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenRefAnschlagVLimit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenRefBeschlMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenReferenzMethode { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenRefGeschwANP { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenRefGeschwIndex { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenRefGeschwSchalter { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenRefNullfahrt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenRefTimeout { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenRegelAbwBerZeit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenStillstandBerZeit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenStillstandFenster { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenSwEndlageNeg { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenSwEndlagePos { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenTeachZiel { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenTippBeschlMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenTippDauerPh1 { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenTippGeschwPh1 { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenTippGeschwPh2 { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenTippSchleppfBerZeit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar AntriebsfunktionenTippSchleppfMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenVorschubKonstNenner { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar AntriebsfunktionenVorschubKonstZaehler { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar CanOpenBaudrate { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar CanOpenBaudrateIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar CanOpenBusZustand { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar CanOpenNodeId { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar CanOpenNodeIdIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar CanOpenProfil { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar CanOpenProfilIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar EABusAusgaenge { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar EABusAutoReferenzfahrt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar EABusEaMode { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar EABusEingaenge { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar EABusTeachAutoSave { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar TornetorDatenAchsId { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar TornetorDatenArbeitshub { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar TornetorDatenGetriebeId { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorDatenKonfigBitfeld { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ITornetorDatenLetztePlugInVersionT TornetorDatenLetztePlugInVersion { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ITornetorDatenMinPlugInVersionT TornetorDatenMinPlugInVersion { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar TornetorDatenMotorId { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                StringVar TornetorDatenProjektIdentifier { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceAnzahlRxPakete { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceAnzahlTxPakete { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceTornetorTcpPort { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceTornetorVerbTimeout { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceIPModusIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceIPModusSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceIPV4AdresseIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceIPV4AdresseSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceIPV4GatewayIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceIPV4GatewaySoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceIPV4SubnetzIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceIPV4SubnetzSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceSveTcpPort { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar TornetorInterfaceWinken { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FehlerhandlerAktFehlerLoeschbar { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFehlerhandlerAktiveFehlerT FehlerhandlerAktiveFehler { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFehlerhandlerAktiveStoerungenT FehlerhandlerAktiveStoerungen { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFehlerhandlerAktiveWarnungenT FehlerhandlerAktiveWarnungen { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FehlerhandlerAktuellerFehler { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FehlerhandlerAktuelleWarnung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFehlerhandlerFehlerReaktion01T FehlerhandlerFehlerReaktion01 { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFehlerhandlerFehlerReaktZul01T FehlerhandlerFehlerReaktZul01 { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFehlerhandlerI2tMotFuellstandT FehlerhandlerI2tMotFuellstand { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FehlerhandlerI2tMotGrenzeFehler { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FehlerhandlerI2tMotGrenzeWarnung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FehlerhandlerI2tMotorZeitkonstAb { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FehlerhandlerI2tMotorZeitkonstAuf { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FehlerhandlerKonfigGeaendert { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFehlerhandlerStoerbehandlung01T FehlerhandlerStoerbehandlung01 { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar FhppBahnBeschl { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFhppControlWT FhppControlW { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFhppKmZaehlerT FhppKmZaehler { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FhppLageNullPunkt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFhppPositionIstT FhppPositionIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFhppPositionSollT FhppPositionSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFhppPositionZielT FhppPositionZiel { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFhppProjektNullPunktT FhppProjektNullPunkt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar FhppSchleppfMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFhppStatusWT FhppStatusW { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFhppSWEndlageNegT FhppSWEndlageNeg { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IFhppSWEndlagePosT FhppSWEndlagePos { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar FhppVersion { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar HaltebremseVerzoegerungAus { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar HaltebremseVerzoegerungEin { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IIdentifikationAchslaengeT IdentifikationAchslaenge { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                StringVar IdentifikationAnwenderGeraeteName { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationAnzahlPhasen { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationAusfuehrung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationBaugroesse { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationBedienfeld { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationBremse { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationBusprotokoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationEingangsspannung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationElektrAnschluss { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationFbgDigitalFCC { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationFbgDigitalRevision { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationFbgDigitalSmdDatum { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationFbgDigitalTestDatum { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationFbgDigitalTnr { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationZalleviaTeileNummer { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                StringVar IdentifikationZalleviaWebAdresse { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IIdentifikationFirmwareVersionT IdentifikationFirmwareVersion { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationFlanschgroesse { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                StringVar IdentifikationHerstellerName { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                StringVar IdentifikationKatalogbezeichnung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationKundenspezifischeFw { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationMesseinheit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationMotortechnologie { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationNennstrom { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                StringVar IdentifikationProductCode { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationProduktart { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar IdentifikationSchalteinausgang { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MessdatenAbtastzeit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MessdatenAnzahlVorlaufWerte { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MessdatenAnzahlWerteGesamt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IMessdatenMesswertMaskeT MessdatenMesswertMaske { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IMessdatenMesswertQuelleT MessdatenMesswertQuelle { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MessdatenMessZustand { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MessdatenTriggerKonfig { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MessdatenTriggerQuelle { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MessdatenTriggerSchwelle { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MotorAnzahlMotorPolpaare { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MotorEncoderAufloesung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MotorGesteuertGeregelt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar MotorKwvGeschwEnde { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar MotorKwvGeschwStart { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar MotorKwvMaxWinkel { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MotorMotorInduktivitaet { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar MotorMotorNennmoment { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar MotorMotorNennstrom { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar MotorMotorStromMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MotorMotorTyp { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar MotorMotorWiderstand { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar MotorVorsteuerwinkelMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IRegelungAktuelleBahngenPhaseT RegelungAktuelleBahngenPhase { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungGeschwKi { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungGeschwKp { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungGeschwFilterKonst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar RegelungKorrekturGeschwMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungMomVorstFaktBasisN { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungMomVorstFaktBasisZ { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungMomVorstFaktGewN { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungMomVorstFaktGewZ { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungPosKp { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IRegelungSpannungStrangSollT RegelungSpannungStrangSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungStromKi { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar RegelungStromKp { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemAktiverFeldbus { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemBeschlIstT SystemBeschlIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemBeschlSollT SystemBeschlSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemBeschlVerzMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemBlockMode { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemCaptureMode { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemCapturePositionT SystemCapturePosition { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemControllerStromMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemDeratingSteigung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemDeratingTempStart { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemEinbaulageRefschalt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemEncoderPosT SystemEncoderPos { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemFunktionBasisAusgT SystemFunktionBasisAusg { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemGeschwBahnSollT SystemGeschwBahnSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemGeschwIstT SystemGeschwIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemGeschwMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemGeschwMaxUpm { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemGeschwSollT SystemGeschwSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemHaltekraft { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemHardwareFreigabe { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemKraftIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemKraftSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemLogikSpannung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemLogikSpannungMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemLogikSpannungMin { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemMGrund { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemMinMaxVerwPruefung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemMotorMomentIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemPasswortStatus { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemPositionEinschalt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemPositionIstT SystemPositionIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemPositionIstAnpT SystemPositionIstAnp { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemPositionIstIntern { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemPositionSollT SystemPositionSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemPositionSollAnpT SystemPositionSollAnp { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemRegelabwGeschwIstT SystemRegelabwGeschwIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemRegelabwKraftIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemRegelabwStromIstT SystemRegelabwStromIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemSchalterKonfig { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemSchalterZustand { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemSchleppfehlerIstT SystemSchleppfehlerIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemSpeicherZugriffAdrT SystemSpeicherZugriffAdr { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemSpeicherZugriffDataT SystemSpeicherZugriffData { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemSteuerhoheit { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemSteuerhoheitSperre { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemStromBegrQuelle { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemStromIstT SystemStromIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemStromIstStrangT SystemStromIstStrang { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.ISystemStromSollT SystemStromSoll { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemTempCpu { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemTempCpuMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemTempCpuMin { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemTempEndstufe { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemTempEndstufeMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar SystemTempEndstufeMin { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemZkSpannung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemZkSpannungMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemZkSpannungMin { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemZustandBasisAusg { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar SystemZustandBasisEing { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzBeschlMaxT VerfahrsatzBeschlMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzFolgeSatzNrT VerfahrsatzFolgeSatzNr { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzGeschwEndT VerfahrsatzGeschwEnd { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzGeschwMaxT VerfahrsatzGeschwMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzKommentarT VerfahrsatzKommentar { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzKraftMaxT VerfahrsatzKraftMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzMCWeiterschaltT VerfahrsatzMCWeiterschalt { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzMomentenVorstAnteilT VerfahrsatzMomentenVorstAnteil { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzMZusatzT VerfahrsatzMZusatz { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzPositionZielXT VerfahrsatzPositionZielX { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzPositionZielYT VerfahrsatzPositionZielY { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzRegelabwMaxT VerfahrsatzRegelabwMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzRuckBeschlMaxT VerfahrsatzRuckBeschlMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzRuckVerzMaxT VerfahrsatzRuckVerzMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar VerfahrsatzSatzNr { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar VerfahrsatzSatzNrIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzSatzStartVerzT VerfahrsatzSatzStartVerz { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzSatztypT VerfahrsatzSatztyp { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzStartbedingungT VerfahrsatzStartbedingung { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzVerzMaxT VerfahrsatzVerzMax { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                DeviceDataT.IVerfahrsatzWeiterschaltBedT VerfahrsatzWeiterschaltBed { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar ZustandsautomatBetriebsart { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                IntVar ZustandsautomatBetriebsartIst { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar ZustandsautomatKontrollwort { get; }
                /// <summary> Data element of CmmoBaseT </summary>
                UIntVar ZustandsautomatStatuswort { get; }

                /// <summary> Method to create a copy of itself </summary>
                /// <returns> Shallow copy of itself. </returns>
                new DeviceDataT GetVar();
            }
            #endregion auto generated part CmmoBaseT
        }
        #endregion Plugin variable bus cyclic type definition
    }
}
