/*
 * Caches typed references to the members of a device data variable. SetFields reads each entry of
 * this object's Members collection by its string key, casts it to a fixed type and stores it in a
 * matching field. Keys follow the pattern Group_Name, and each field name is the key with its
 * underscores dropped and its first letter lower-cased. The target type is IntVar, UIntVar or
 * StringVar for plain values, or a type nested in CmmoBaseT.DeviceDataT for the rest. Members must
 * already hold the listed keys when SetFields runs, and the fields reflect only the entries
 * present at that call.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    #region Device specific variable wrapper
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT
    {
        public partial class CmmoBaseT
        {
            public partial class DeviceDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CmmoBaseT.IDeviceDataT
            {
                /// <summary>
                /// Performs 251 independent steps, each one an indexer lookup on Members, an
                /// explicit cast and a field store. No step reads a field set by another step, so
                /// the order only decides which fields are already assigned if a step fails. A
                /// lookup that yields null leaves its field null without error. An entry of another
                /// runtime type makes the cast throw InvalidCastException, which ends the method
                /// with the earlier fields bound and the later ones still holding whatever they
                /// held before. Calling it again rebinds every field to the current entries.
                /// </summary>
                private void SetFields()
                {
                    // The 39 Antriebsfunktionen keys come first and mix IntVar, UIntVar and one
                    // nested type. The cast on each line must match the runtime type of the entry
                    // stored under that key, not a type chosen per group. For example,
                    // Antriebsfunktionen_AchsNullPunkt resolves to the field
                    // antriebsfunktionenAchsNullPunkt as an IntVar, while the next key,
                    // Antriebsfunktionen_BetriebsFunktionen, needs UIntVar.
                    this.antriebsfunktionenAchsNullPunkt = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_AchsNullPunkt"]));
                    this.antriebsfunktionenBetriebsFunktionen = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_BetriebsFunktionen"]));
                    this.antriebsfunktionenDrehrichtung = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_Drehrichtung"]));
                    // The Nenner and Zaehler keys here, and those on the GetriebeFakt and
                    // VorschubKonst lines, are bound as separate UIntVar fields. This method forms
                    // no ratio from them and checks no value, so a zero stored in any of them
                    // passes through unchanged.
                    this.antriebsfunktionenExtGetriebeNenner = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_ExtGetriebeNenner"]));
                    this.antriebsfunktionenExtGetriebeZaehler = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_ExtGetriebeZaehler"]));
                    this.antriebsfunktionenGetriebeFaktNenner = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_GetriebeFaktNenner"]));
                    this.antriebsfunktionenGetriebeFaktZaehler = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_GetriebeFaktZaehler"]));
                    this.antriebsfunktionenMassSystemBasisEinh = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_MassSystemBasisEinh"]));
                    // MassSystemZPotenz is bound as IntVar although its neighbour
                    // MassSystemBasisEinh is UIntVar. Swapping the two casts would still compile,
                    // because the indexer result is checked only when it is cast at run time, and
                    // it would throw on the first line reached.
                    this.antriebsfunktionenMassSystemZPotenz = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_MassSystemZPotenz"]));
                    this.antriebsfunktionenMCBerZeit = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_MCBerZeit"]));
                    this.antriebsfunktionenMCFensterGeschw = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_MCFensterGeschw"]));
                    this.antriebsfunktionenMCFensterKraft = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_MCFensterKraft"]));
                    this.antriebsfunktionenMCFensterPos = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_MCFensterPos"]));
                    this.antriebsfunktionenNothaltVerz = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_NothaltVerz"]));
                    // This is the first nested target type,
                    // CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT, named after
                    // the key plus a T suffix. The line succeeds only if the entry under the key
                    // is an instance of that type, or of a type derived from it, or is null.
                    this.antriebsfunktionenPositionZielAktuell = ((CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT)(this.Members["Antriebsfunktionen_PositionZielAktuell"]));
                    this.antriebsfunktionenRefAnschlagBerZeit = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_RefAnschlagBerZeit"]));
                    this.antriebsfunktionenRefAnschlagFLimit = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_RefAnschlagFLimit"]));
                    this.antriebsfunktionenRefAnschlagVLimit = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_RefAnschlagVLimit"]));
                    this.antriebsfunktionenRefBeschlMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_RefBeschlMax"]));
                    this.antriebsfunktionenReferenzMethode = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_ReferenzMethode"]));
                    this.antriebsfunktionenRefGeschwANP = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_RefGeschwANP"]));
                    this.antriebsfunktionenRefGeschwIndex = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_RefGeschwIndex"]));
                    this.antriebsfunktionenRefGeschwSchalter = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_RefGeschwSchalter"]));
                    this.antriebsfunktionenRefNullfahrt = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_RefNullfahrt"]));
                    this.antriebsfunktionenRefTimeout = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_RefTimeout"]));
                    this.antriebsfunktionenRegelAbwBerZeit = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_RegelAbwBerZeit"]));
                    this.antriebsfunktionenStillstandBerZeit = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_StillstandBerZeit"]));
                    this.antriebsfunktionenStillstandFenster = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_StillstandFenster"]));
                    // These SwEndlageNeg and SwEndlagePos keys use a lower-case w and bind IntVar
                    // fields. The similar Fhpp_SWEndlageNeg and Fhpp_SWEndlagePos keys further
                    // down are separate entries bound to nested types. C# identifiers are
                    // case-sensitive, so antriebsfunktionenSwEndlageNeg and fhppSWEndlageNeg are
                    // different fields and must not be merged or swapped.
                    this.antriebsfunktionenSwEndlageNeg = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_SwEndlageNeg"]));
                    this.antriebsfunktionenSwEndlagePos = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_SwEndlagePos"]));
                    this.antriebsfunktionenTeachZiel = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_TeachZiel"]));
                    this.antriebsfunktionenTippBeschlMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_TippBeschlMax"]));
                    this.antriebsfunktionenTippDauerPh1 = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_TippDauerPh1"]));
                    this.antriebsfunktionenTippGeschwPh1 = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_TippGeschwPh1"]));
                    this.antriebsfunktionenTippGeschwPh2 = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_TippGeschwPh2"]));
                    this.antriebsfunktionenTippSchleppfBerZeit = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_TippSchleppfBerZeit"]));
                    this.antriebsfunktionenTippSchleppfMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Antriebsfunktionen_TippSchleppfMax"]));
                    this.antriebsfunktionenVorschubKonstNenner = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_VorschubKonstNenner"]));
                    this.antriebsfunktionenVorschubKonstZaehler = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Antriebsfunktionen_VorschubKonstZaehler"]));
                    // All seven CanOpen keys bind UIntVar fields. Several come in pairs, such as
                    // CanOpen_Baudrate and CanOpen_BaudrateIst, which are distinct keys and
                    // distinct fields. Assigning one does not assign the other, and a mistyped Ist
                    // entry fails on its own line after the plain entry is already bound.
                    this.canOpenBaudrate = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["CanOpen_Baudrate"]));
                    this.canOpenBaudrateIst = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["CanOpen_BaudrateIst"]));
                    this.canOpenBusZustand = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["CanOpen_BusZustand"]));
                    this.canOpenNodeId = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["CanOpen_NodeId"]));
                    this.canOpenNodeIdIst = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["CanOpen_NodeIdIst"]));
                    this.canOpenProfil = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["CanOpen_Profil"]));
                    this.canOpenProfilIst = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["CanOpen_ProfilIst"]));
                    // All five EABus keys bind UIntVar fields. The field names keep the key's
                    // capitals after the first letter, so EABus_Ausgaenge becomes eABusAusgaenge
                    // rather than eaBusAusgaenge, and any code that reaches these fields by name
                    // must use that spelling.
                    this.eABusAusgaenge = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["EABus_Ausgaenge"]));
                    this.eABusAutoReferenzfahrt = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["EABus_AutoReferenzfahrt"]));
                    this.eABusEaMode = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["EABus_EaMode"]));
                    this.eABusEingaenge = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["EABus_Eingaenge"]));
                    this.eABusTeachAutoSave = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["EABus_TeachAutoSave"]));
                    // The eight TornetorDaten keys use four target kinds. AchsId, Arbeitshub,
                    // GetriebeId and MotorId bind IntVar, KonfigBitfeld binds UIntVar, the two
                    // plug-in version keys bind nested types, and ProjektIdentifier binds
                    // StringVar.
                    this.tornetorDatenAchsId = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["TornetorDaten_AchsId"]));
                    this.tornetorDatenArbeitshub = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["TornetorDaten_Arbeitshub"]));
                    this.tornetorDatenGetriebeId = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["TornetorDaten_GetriebeId"]));
                    this.tornetorDatenKonfigBitfeld = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorDaten_KonfigBitfeld"]));
                    // The two plug-in version keys sit side by side but each has its own nested
                    // type, TornetorDatenLetztePlugInVersionT and TornetorDatenMinPlugInVersionT.
                    // An entry of one type stored under the other key fails the cast here unless
                    // the types are related by inheritance.
                    this.tornetorDatenLetztePlugInVersion = ((CmmoBaseT.DeviceDataT.TornetorDatenLetztePlugInVersionT)(this.Members["TornetorDaten_LetztePlugInVersion"]));
                    this.tornetorDatenMinPlugInVersion = ((CmmoBaseT.DeviceDataT.TornetorDatenMinPlugInVersionT)(this.Members["TornetorDaten_MinPlugInVersion"]));
                    this.tornetorDatenMotorId = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["TornetorDaten_MotorId"]));
                    // ProjektIdentifier is the first StringVar in the method. The cast checks only
                    // the type of the variable object and does not read the text it holds, so this
                    // line places no condition on that content.
                    this.tornetorDatenProjektIdentifier = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["TornetorDaten_ProjektIdentifier"]));
                    // All fourteen TornetorInterface keys bind UIntVar fields, including the two
                    // TcpPort keys, the timeout key and the IPV4 keys. Binding leaves every value
                    // as it is stored in its variable, and no range check or conversion into
                    // another form takes place in this method.
                    this.tornetorInterfaceAnzahlRxPakete = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_AnzahlRxPakete"]));
                    this.tornetorInterfaceAnzahlTxPakete = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_AnzahlTxPakete"]));
                    this.tornetorInterfaceTornetorTcpPort = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_TornetorTcpPort"]));
                    this.tornetorInterfaceTornetorVerbTimeout = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_TornetorVerbTimeout"]));
                    this.tornetorInterfaceIPModusIst = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_IPModusIst"]));
                    this.tornetorInterfaceIPModusSoll = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_IPModusSoll"]));
                    // Each IPV4 quantity has an Ist key and a Soll key bound to separate fields,
                    // for example TornetorInterface_IPV4AdresseIst and
                    // TornetorInterface_IPV4AdresseSoll. Both are read in the same call, so after
                    // SetFields returns they refer to whatever entries Members held at that
                    // moment. A later replacement of either entry in Members is not seen until
                    // SetFields runs again.
                    this.tornetorInterfaceIPV4AdresseIst = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_IPV4AdresseIst"]));
                    this.tornetorInterfaceIPV4AdresseSoll = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_IPV4AdresseSoll"]));
                    this.tornetorInterfaceIPV4GatewayIst = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_IPV4GatewayIst"]));
                    this.tornetorInterfaceIPV4GatewaySoll = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_IPV4GatewaySoll"]));
                    this.tornetorInterfaceIPV4SubnetzIst = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_IPV4SubnetzIst"]));
                    this.tornetorInterfaceIPV4SubnetzSoll = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_IPV4SubnetzSoll"]));
                    this.tornetorInterfaceSveTcpPort = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_SveTcpPort"]));
                    this.tornetorInterfaceWinken = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["TornetorInterface_Winken"]));
                    // The fifteen Fehlerhandler keys split into eight UIntVar fields and seven
                    // nested types. The nested ones are AktiveFehler, AktiveStoerungen,
                    // AktiveWarnungen, FehlerReaktion01, FehlerReaktZul01, I2tMotFuellstand and
                    // Stoerbehandlung01.
                    this.fehlerhandlerAktFehlerLoeschbar = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fehlerhandler_AktFehlerLoeschbar"]));
                    this.fehlerhandlerAktiveFehler = ((CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT)(this.Members["Fehlerhandler_AktiveFehler"]));
                    this.fehlerhandlerAktiveStoerungen = ((CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT)(this.Members["Fehlerhandler_AktiveStoerungen"]));
                    this.fehlerhandlerAktiveWarnungen = ((CmmoBaseT.DeviceDataT.FehlerhandlerAktiveWarnungenT)(this.Members["Fehlerhandler_AktiveWarnungen"]));
                    this.fehlerhandlerAktuellerFehler = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fehlerhandler_AktuellerFehler"]));
                    this.fehlerhandlerAktuelleWarnung = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fehlerhandler_AktuelleWarnung"]));
                    // FehlerReaktion01, FehlerReaktZul01 and Stoerbehandlung01 are each read once,
                    // under that exact 01 suffix. This method reads no other suffix, so a key in
                    // Members with a different number gets no field from it.
                    this.fehlerhandlerFehlerReaktion01 = ((CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T)(this.Members["Fehlerhandler_FehlerReaktion01"]));
                    this.fehlerhandlerFehlerReaktZul01 = ((CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktZul01T)(this.Members["Fehlerhandler_FehlerReaktZul01"]));
                    // I2tMotFuellstand binds a nested type, while the four I2tMot keys that follow
                    // bind UIntVar. The I2t-related fields therefore cannot all be handled through
                    // one field type.
                    this.fehlerhandlerI2tMotFuellstand = ((CmmoBaseT.DeviceDataT.FehlerhandlerI2tMotFuellstandT)(this.Members["Fehlerhandler_I2tMotFuellstand"]));
                    this.fehlerhandlerI2tMotGrenzeFehler = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fehlerhandler_I2tMotGrenzeFehler"]));
                    this.fehlerhandlerI2tMotGrenzeWarnung = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fehlerhandler_I2tMotGrenzeWarnung"]));
                    this.fehlerhandlerI2tMotorZeitkonstAb = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fehlerhandler_I2tMotorZeitkonstAb"]));
                    this.fehlerhandlerI2tMotorZeitkonstAuf = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fehlerhandler_I2tMotorZeitkonstAuf"]));
                    this.fehlerhandlerKonfigGeaendert = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fehlerhandler_KonfigGeaendert"]));
                    this.fehlerhandlerStoerbehandlung01 = ((CmmoBaseT.DeviceDataT.FehlerhandlerStoerbehandlung01T)(this.Members["Fehlerhandler_Stoerbehandlung01"]));
                    // The thirteen Fhpp keys comprise two IntVar, two UIntVar and nine nested
                    // types. Fhpp_ControlW and Fhpp_StatusW bind nested types, whereas
                    // Zustandsautomat_Kontrollwort and Zustandsautomat_Statuswort at the end of
                    // the method bind UIntVar, so similar names here do not imply the same type.
                    this.fhppBahnBeschl = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Fhpp_BahnBeschl"]));
                    this.fhppControlW = ((CmmoBaseT.DeviceDataT.FhppControlWT)(this.Members["Fhpp_ControlW"]));
                    this.fhppKmZaehler = ((CmmoBaseT.DeviceDataT.FhppKmZaehlerT)(this.Members["Fhpp_KmZaehler"]));
                    this.fhppLageNullPunkt = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fhpp_LageNullPunkt"]));
                    // PositionIst, PositionSoll and PositionZiel each get their own nested type.
                    // The System group later binds System_PositionIst and System_PositionSoll to
                    // the different types SystemPositionIstT and SystemPositionSollT, so Fhpp and
                    // System position fields are not interchangeable even where the suffix
                    // matches.
                    this.fhppPositionIst = ((CmmoBaseT.DeviceDataT.FhppPositionIstT)(this.Members["Fhpp_PositionIst"]));
                    this.fhppPositionSoll = ((CmmoBaseT.DeviceDataT.FhppPositionSollT)(this.Members["Fhpp_PositionSoll"]));
                    this.fhppPositionZiel = ((CmmoBaseT.DeviceDataT.FhppPositionZielT)(this.Members["Fhpp_PositionZiel"]));
                    this.fhppProjektNullPunkt = ((CmmoBaseT.DeviceDataT.FhppProjektNullPunktT)(this.Members["Fhpp_ProjektNullPunkt"]));
                    this.fhppSchleppfMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Fhpp_SchleppfMax"]));
                    this.fhppStatusW = ((CmmoBaseT.DeviceDataT.FhppStatusWT)(this.Members["Fhpp_StatusW"]));
                    this.fhppSWEndlageNeg = ((CmmoBaseT.DeviceDataT.FhppSWEndlageNegT)(this.Members["Fhpp_SWEndlageNeg"]));
                    this.fhppSWEndlagePos = ((CmmoBaseT.DeviceDataT.FhppSWEndlagePosT)(this.Members["Fhpp_SWEndlagePos"]));
                    // Fhpp_Version is a plain UIntVar, unlike the two TornetorDaten plug-in
                    // version keys, which bind nested types.
                    this.fhppVersion = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Fhpp_Version"]));
                    // Both Haltebremse keys bind UIntVar fields. Because they are adjacent and
                    // share one type, swapping their key strings would compile and run without
                    // error, yet leave each field pointing at the other entry.
                    this.haltebremseVerzoegerungAus = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Haltebremse_VerzoegerungAus"]));
                    this.haltebremseVerzoegerungEin = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Haltebremse_VerzoegerungEin"]));
                    // The 28 Identifikation keys hold 21 UIntVar fields, five StringVar fields and
                    // two nested types, Achslaenge and FirmwareVersion. Because most of them share
                    // UIntVar, a wrong key string in this group is caught only when the entry
                    // under it holds another type. A key naming a different UIntVar entry is bound
                    // silently.
                    this.identifikationAchslaenge = ((CmmoBaseT.DeviceDataT.IdentifikationAchslaengeT)(this.Members["Identifikation_Achslaenge"]));
                    this.identifikationAnwenderGeraeteName = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["Identifikation_AnwenderGeraeteName"]));
                    this.identifikationAnzahlPhasen = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_AnzahlPhasen"]));
                    this.identifikationAusfuehrung = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Ausfuehrung"]));
                    this.identifikationBaugroesse = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Baugroesse"]));
                    this.identifikationBedienfeld = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Bedienfeld"]));
                    this.identifikationBremse = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Bremse"]));
                    this.identifikationBusprotokoll = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Busprotokoll"]));
                    this.identifikationEingangsspannung = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Eingangsspannung"]));
                    this.identifikationElektrAnschluss = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_ElektrAnschluss"]));
                    // The five FbgDigital keys, including the two Datum keys, bind UIntVar fields.
                    // Their stored numbers are passed through untouched, and no parsing or
                    // conversion happens in this method.
                    this.identifikationFbgDigitalFCC = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_FbgDigitalFCC"]));
                    this.identifikationFbgDigitalRevision = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_FbgDigitalRevision"]));
                    this.identifikationFbgDigitalSmdDatum = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_FbgDigitalSmdDatum"]));
                    this.identifikationFbgDigitalTestDatum = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_FbgDigitalTestDatum"]));
                    this.identifikationFbgDigitalTnr = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_FbgDigitalTnr"]));
                    this.identifikationZalleviaTeileNummer = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_ZalleviaTeileNummer"]));
                    this.identifikationZalleviaWebAdresse = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["Identifikation_ZalleviaWebAdresse"]));
                    // Identifikation_FirmwareVersion binds a nested type, so its cast fails on a
                    // plain UIntVar or StringVar entry even though the surrounding Identifikation
                    // values are of those kinds.
                    this.identifikationFirmwareVersion = ((CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT)(this.Members["Identifikation_FirmwareVersion"]));
                    this.identifikationFlanschgroesse = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Flanschgroesse"]));
                    this.identifikationHerstellerName = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["Identifikation_HerstellerName"]));
                    this.identifikationKatalogbezeichnung = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["Identifikation_Katalogbezeichnung"]));
                    this.identifikationKundenspezifischeFw = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_KundenspezifischeFw"]));
                    this.identifikationMesseinheit = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Messeinheit"]));
                    this.identifikationMotortechnologie = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Motortechnologie"]));
                    this.identifikationNennstrom = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Nennstrom"]));
                    // Identifikation_ProductCode binds StringVar, while the next key,
                    // Identifikation_Produktart, binds UIntVar. If their key strings were
                    // exchanged, this line would fetch the UIntVar entry, cast it to StringVar and
                    // throw before the next line runs.
                    this.identifikationProductCode = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["Identifikation_ProductCode"]));
                    this.identifikationProduktart = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Produktart"]));
                    this.identifikationSchalteinausgang = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Identifikation_Schalteinausgang"]));
                    // The nine Messdaten keys bind seven UIntVar fields and two nested types,
                    // MesswertMaske and MesswertQuelle. The three Trigger keys are plain UIntVar
                    // fields.
                    this.messdatenAbtastzeit = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Messdaten_Abtastzeit"]));
                    this.messdatenAnzahlVorlaufWerte = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Messdaten_AnzahlVorlaufWerte"]));
                    this.messdatenAnzahlWerteGesamt = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Messdaten_AnzahlWerteGesamt"]));
                    this.messdatenMesswertMaske = ((CmmoBaseT.DeviceDataT.MessdatenMesswertMaskeT)(this.Members["Messdaten_MesswertMaske"]));
                    this.messdatenMesswertQuelle = ((CmmoBaseT.DeviceDataT.MessdatenMesswertQuelleT)(this.Members["Messdaten_MesswertQuelle"]));
                    this.messdatenMessZustand = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Messdaten_MessZustand"]));
                    this.messdatenTriggerKonfig = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Messdaten_TriggerKonfig"]));
                    this.messdatenTriggerQuelle = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Messdaten_TriggerQuelle"]));
                    this.messdatenTriggerSchwelle = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Messdaten_TriggerSchwelle"]));
                    // The thirteen Motor keys split into seven IntVar and six UIntVar fields. For
                    // example, Motor_MotorNennstrom binds IntVar while the earlier
                    // Identifikation_Nennstrom binds UIntVar, so similarly named values in
                    // different groups can differ in field type.
                    this.motorAnzahlMotorPolpaare = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Motor_AnzahlMotorPolpaare"]));
                    this.motorEncoderAufloesung = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Motor_EncoderAufloesung"]));
                    this.motorGesteuertGeregelt = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Motor_GesteuertGeregelt"]));
                    this.motorKwvGeschwEnde = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Motor_KwvGeschwEnde"]));
                    this.motorKwvGeschwStart = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Motor_KwvGeschwStart"]));
                    this.motorKwvMaxWinkel = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Motor_KwvMaxWinkel"]));
                    this.motorMotorInduktivitaet = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Motor_MotorInduktivitaet"]));
                    this.motorMotorNennmoment = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Motor_MotorNennmoment"]));
                    this.motorMotorNennstrom = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Motor_MotorNennstrom"]));
                    this.motorMotorStromMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Motor_MotorStromMax"]));
                    this.motorMotorTyp = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Motor_MotorTyp"]));
                    this.motorMotorWiderstand = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Motor_MotorWiderstand"]));
                    this.motorVorsteuerwinkelMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Motor_VorsteuerwinkelMax"]));
                    // The thirteen Regelung keys comprise ten UIntVar fields, one IntVar field
                    // (KorrekturGeschwMax) and two nested types (AktuelleBahngenPhase and
                    // SpannungStrangSoll).
                    this.regelungAktuelleBahngenPhase = ((CmmoBaseT.DeviceDataT.RegelungAktuelleBahngenPhaseT)(this.Members["Regelung_AktuelleBahngenPhase"]));
                    // Five Regelung keys carry a second underscore: Geschw_Ki, Geschw_Kp, Pos_Kp,
                    // Strom_Ki and Strom_Kp. The field name drops both underscores, so
                    // Regelung_Geschw_Ki gives regelungGeschwKi. The key string therefore cannot
                    // be rebuilt from the field name by inserting one underscore after the group
                    // name.
                    this.regelungGeschwKi = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_Geschw_Ki"]));
                    this.regelungGeschwKp = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_Geschw_Kp"]));
                    this.regelungGeschwFilterKonst = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_GeschwFilterKonst"]));
                    this.regelungKorrekturGeschwMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Regelung_KorrekturGeschwMax"]));
                    // The four MomVorstFakt keys form the BasisN/BasisZ and GewN/GewZ pairs, each
                    // bound as a separate UIntVar field. No quotient is formed here, so a zero in
                    // either position is not rejected.
                    this.regelungMomVorstFaktBasisN = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_MomVorstFaktBasisN"]));
                    this.regelungMomVorstFaktBasisZ = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_MomVorstFaktBasisZ"]));
                    this.regelungMomVorstFaktGewN = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_MomVorstFaktGewN"]));
                    this.regelungMomVorstFaktGewZ = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_MomVorstFaktGewZ"]));
                    this.regelungPosKp = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_Pos_Kp"]));
                    this.regelungSpannungStrangSoll = ((CmmoBaseT.DeviceDataT.RegelungSpannungStrangSollT)(this.Members["Regelung_SpannungStrangSoll"]));
                    this.regelungStromKi = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_Strom_Ki"]));
                    this.regelungStromKp = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Regelung_Strom_Kp"]));
                    // The sixty System keys form the largest group, with 21 UIntVar fields, 19
                    // IntVar fields and 20 nested types. Because of this mix, the cast type must
                    // be checked key by key when a line is added or changed.
                    this.systemAktiverFeldbus = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_AktiverFeldbus"]));
                    this.systemBeschlIst = ((CmmoBaseT.DeviceDataT.SystemBeschlIstT)(this.Members["System_BeschlIst"]));
                    this.systemBeschlSoll = ((CmmoBaseT.DeviceDataT.SystemBeschlSollT)(this.Members["System_BeschlSoll"]));
                    this.systemBeschlVerzMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_BeschlVerzMax"]));
                    this.systemBlockMode = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_BlockMode"]));
                    this.systemCaptureMode = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_CaptureMode"]));
                    this.systemCapturePosition = ((CmmoBaseT.DeviceDataT.SystemCapturePositionT)(this.Members["System_CapturePosition"]));
                    this.systemControllerStromMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_ControllerStromMax"]));
                    this.systemDeratingSteigung = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_DeratingSteigung"]));
                    this.systemDeratingTempStart = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_DeratingTempStart"]));
                    this.systemEinbaulageRefschalt = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_EinbaulageRefschalt"]));
                    this.systemEncoderPos = ((CmmoBaseT.DeviceDataT.SystemEncoderPosT)(this.Members["System_EncoderPos"]));
                    this.systemFunktionBasisAusg = ((CmmoBaseT.DeviceDataT.SystemFunktionBasisAusgT)(this.Members["System_FunktionBasisAusg"]));
                    this.systemGeschwBahnSoll = ((CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT)(this.Members["System_GeschwBahnSoll"]));
                    this.systemGeschwIst = ((CmmoBaseT.DeviceDataT.SystemGeschwIstT)(this.Members["System_GeschwIst"]));
                    this.systemGeschwMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_GeschwMax"]));
                    this.systemGeschwMaxUpm = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_GeschwMaxUpm"]));
                    this.systemGeschwSoll = ((CmmoBaseT.DeviceDataT.SystemGeschwSollT)(this.Members["System_GeschwSoll"]));
                    this.systemHaltekraft = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_Haltekraft"]));
                    this.systemHardwareFreigabe = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_HardwareFreigabe"]));
                    this.systemKraftIst = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_KraftIst"]));
                    this.systemKraftSoll = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_KraftSoll"]));
                    // The LogikSpannung, TempCpu, TempEndstufe and ZkSpannung families each bind a
                    // current, a Max and a Min key as three separate fields. No ordering between
                    // the three values is checked here.
                    this.systemLogikSpannung = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_LogikSpannung"]));
                    this.systemLogikSpannungMax = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_LogikSpannungMax"]));
                    this.systemLogikSpannungMin = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_LogikSpannungMin"]));
                    this.systemMGrund = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_MGrund"]));
                    this.systemMinMaxVerwPruefung = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_MinMaxVerwPruefung"]));
                    this.systemMotorMomentIst = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_MotorMomentIst"]));
                    this.systemPasswortStatus = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_PasswortStatus"]));
                    this.systemPositionEinschalt = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_PositionEinschalt"]));
                    // Within the Position family the types vary per key. System_PositionIst,
                    // System_PositionIstAnp, System_PositionSoll and System_PositionSollAnp bind
                    // nested types, while System_PositionIstIntern and System_PositionEinschalt
                    // bind IntVar.
                    this.systemPositionIst = ((CmmoBaseT.DeviceDataT.SystemPositionIstT)(this.Members["System_PositionIst"]));
                    this.systemPositionIstAnp = ((CmmoBaseT.DeviceDataT.SystemPositionIstAnpT)(this.Members["System_PositionIstAnp"]));
                    this.systemPositionIstIntern = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_PositionIstIntern"]));
                    this.systemPositionSoll = ((CmmoBaseT.DeviceDataT.SystemPositionSollT)(this.Members["System_PositionSoll"]));
                    this.systemPositionSollAnp = ((CmmoBaseT.DeviceDataT.SystemPositionSollAnpT)(this.Members["System_PositionSollAnp"]));
                    this.systemRegelabwGeschwIst = ((CmmoBaseT.DeviceDataT.SystemRegelabwGeschwIstT)(this.Members["System_RegelabwGeschwIst"]));
                    this.systemRegelabwKraftIst = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_RegelabwKraftIst"]));
                    this.systemRegelabwStromIst = ((CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT)(this.Members["System_RegelabwStromIst"]));
                    this.systemSchalterKonfig = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_SchalterKonfig"]));
                    this.systemSchalterZustand = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_SchalterZustand"]));
                    this.systemSchleppfehlerIst = ((CmmoBaseT.DeviceDataT.SystemSchleppfehlerIstT)(this.Members["System_SchleppfehlerIst"]));
                    // SpeicherZugriffAdr and SpeicherZugriffData each bind their own nested type.
                    // These lines only cache the objects and perform no read or write through
                    // them.
                    this.systemSpeicherZugriffAdr = ((CmmoBaseT.DeviceDataT.SystemSpeicherZugriffAdrT)(this.Members["System_SpeicherZugriffAdr"]));
                    this.systemSpeicherZugriffData = ((CmmoBaseT.DeviceDataT.SystemSpeicherZugriffDataT)(this.Members["System_SpeicherZugriffData"]));
                    this.systemSteuerhoheit = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_Steuerhoheit"]));
                    this.systemSteuerhoheitSperre = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_SteuerhoheitSperre"]));
                    this.systemStromBegrQuelle = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_StromBegrQuelle"]));
                    this.systemStromIst = ((CmmoBaseT.DeviceDataT.SystemStromIstT)(this.Members["System_StromIst"]));
                    this.systemStromIstStrang = ((CmmoBaseT.DeviceDataT.SystemStromIstStrangT)(this.Members["System_StromIstStrang"]));
                    this.systemStromSoll = ((CmmoBaseT.DeviceDataT.SystemStromSollT)(this.Members["System_StromSoll"]));
                    // All six TempCpu and TempEndstufe keys bind IntVar, while the ZkSpannung and
                    // LogikSpannung families bind UIntVar, so the Min/Max families do not share
                    // one field type.
                    this.systemTempCpu = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_TempCpu"]));
                    this.systemTempCpuMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_TempCpuMax"]));
                    this.systemTempCpuMin = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_TempCpuMin"]));
                    this.systemTempEndstufe = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_TempEndstufe"]));
                    this.systemTempEndstufeMax = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_TempEndstufeMax"]));
                    this.systemTempEndstufeMin = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["System_TempEndstufeMin"]));
                    this.systemZkSpannung = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_ZkSpannung"]));
                    this.systemZkSpannungMax = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_ZkSpannungMax"]));
                    this.systemZkSpannungMin = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_ZkSpannungMin"]));
                    this.systemZustandBasisAusg = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_ZustandBasisAusg"]));
                    this.systemZustandBasisEing = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["System_ZustandBasisEing"]));
                    // The 21 Verfahrsatz keys bind nineteen nested types, and only SatzNr and
                    // SatzNrIst are plain UIntVar. Where the nested types are unrelated, a swapped
                    // key string in this group throws InvalidCastException on the affected line.
                    // In the UIntVar-heavy groups, the same mistake can pass unnoticed.
                    this.verfahrsatzBeschlMax = ((CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT)(this.Members["Verfahrsatz_BeschlMax"]));
                    this.verfahrsatzFolgeSatzNr = ((CmmoBaseT.DeviceDataT.VerfahrsatzFolgeSatzNrT)(this.Members["Verfahrsatz_FolgeSatzNr"]));
                    this.verfahrsatzGeschwEnd = ((CmmoBaseT.DeviceDataT.VerfahrsatzGeschwEndT)(this.Members["Verfahrsatz_GeschwEnd"]));
                    this.verfahrsatzGeschwMax = ((CmmoBaseT.DeviceDataT.VerfahrsatzGeschwMaxT)(this.Members["Verfahrsatz_GeschwMax"]));
                    // Verfahrsatz_Kommentar binds a nested type rather than StringVar, so a
                    // StringVar entry under this key would fail the cast.
                    this.verfahrsatzKommentar = ((CmmoBaseT.DeviceDataT.VerfahrsatzKommentarT)(this.Members["Verfahrsatz_Kommentar"]));
                    this.verfahrsatzKraftMax = ((CmmoBaseT.DeviceDataT.VerfahrsatzKraftMaxT)(this.Members["Verfahrsatz_KraftMax"]));
                    this.verfahrsatzMCWeiterschalt = ((CmmoBaseT.DeviceDataT.VerfahrsatzMCWeiterschaltT)(this.Members["Verfahrsatz_MCWeiterschalt"]));
                    this.verfahrsatzMomentenVorstAnteil = ((CmmoBaseT.DeviceDataT.VerfahrsatzMomentenVorstAnteilT)(this.Members["Verfahrsatz_MomentenVorstAnteil"]));
                    this.verfahrsatzMZusatz = ((CmmoBaseT.DeviceDataT.VerfahrsatzMZusatzT)(this.Members["Verfahrsatz_MZusatz"]));
                    // PositionZielX and PositionZielY are separate keys with separate nested
                    // types, and binding one does not bind the other.
                    this.verfahrsatzPositionZielX = ((CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielXT)(this.Members["Verfahrsatz_PositionZielX"]));
                    this.verfahrsatzPositionZielY = ((CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT)(this.Members["Verfahrsatz_PositionZielY"]));
                    this.verfahrsatzRegelabwMax = ((CmmoBaseT.DeviceDataT.VerfahrsatzRegelabwMaxT)(this.Members["Verfahrsatz_RegelabwMax"]));
                    this.verfahrsatzRuckBeschlMax = ((CmmoBaseT.DeviceDataT.VerfahrsatzRuckBeschlMaxT)(this.Members["Verfahrsatz_RuckBeschlMax"]));
                    this.verfahrsatzRuckVerzMax = ((CmmoBaseT.DeviceDataT.VerfahrsatzRuckVerzMaxT)(this.Members["Verfahrsatz_RuckVerzMax"]));
                    // SatzNr and SatzNrIst break the run of nested types with UIntVar fields, so
                    // the cast type cannot be inferred from the group name alone.
                    this.verfahrsatzSatzNr = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Verfahrsatz_SatzNr"]));
                    this.verfahrsatzSatzNrIst = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Verfahrsatz_SatzNrIst"]));
                    this.verfahrsatzSatzStartVerz = ((CmmoBaseT.DeviceDataT.VerfahrsatzSatzStartVerzT)(this.Members["Verfahrsatz_SatzStartVerz"]));
                    this.verfahrsatzSatztyp = ((CmmoBaseT.DeviceDataT.VerfahrsatzSatztypT)(this.Members["Verfahrsatz_Satztyp"]));
                    this.verfahrsatzStartbedingung = ((CmmoBaseT.DeviceDataT.VerfahrsatzStartbedingungT)(this.Members["Verfahrsatz_Startbedingung"]));
                    this.verfahrsatzVerzMax = ((CmmoBaseT.DeviceDataT.VerfahrsatzVerzMaxT)(this.Members["Verfahrsatz_VerzMax"]));
                    this.verfahrsatzWeiterschaltBed = ((CmmoBaseT.DeviceDataT.VerfahrsatzWeiterschaltBedT)(this.Members["Verfahrsatz_WeiterschaltBed"]));
                    // The four Zustandsautomat keys close the method. Betriebsart and
                    // BetriebsartIst bind IntVar, and Kontrollwort and Statuswort bind UIntVar.
                    this.zustandsautomatBetriebsart = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Zustandsautomat_Betriebsart"]));
                    this.zustandsautomatBetriebsartIst = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Zustandsautomat_BetriebsartIst"]));
                    this.zustandsautomatKontrollwort = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Zustandsautomat_Kontrollwort"]));
                    // This is the last binding. Once the method returns normally, every field
                    // assigned here refers to an entry of its cast type, or is null where Members
                    // yielded null.
                    this.zustandsautomatStatuswort = ((Zallevia.EditorSDK.Data.UIntVar)(this.Members["Zustandsautomat_Statuswort"]));
                }
            }
        }
    }
    #endregion
}
