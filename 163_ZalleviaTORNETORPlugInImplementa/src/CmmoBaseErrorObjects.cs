/*
 * Builds a fixed catalogue of device error definitions and hands it back as a list of ErrorObject
 * records, one record per initializer. The method keeps no state: every call allocates new
 * objects, so a caller may change or sort its copy without affecting later calls. Each record
 * pairs a number, a German name and a German description with two minimum-version strings and a
 * fieldbus list string. It gives the reaction set twice, once as letters in ErrorReaction and once
 * as a bit mask in ErrorReactionSum, where A through G stand for 1, 2, 4, 8, 16, 32 and 64. The
 * entries are in no numeric order, and two numbers occur twice.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ErrorhandlerExcelInformation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
    // ReSharper disable once InconsistentNaming
    public static class CmmoBaseErrorObjects
    {
        /// <summary>
        /// Returns the whole catalogue in insertion order, with no lookup, filtering or check for
        /// repeated numbers. ErrorNumber 62 and ErrorNumber 19 each come back as two separate
        /// records. A caller that builds a Dictionary keyed by number will see Add throw on the
        /// second one. If it uses the indexer instead, the last record written wins.
        /// AcknowledgeErrorNecessaryBeforeSave is false in every record below, so no entry here
        /// differs on that flag.
        /// </summary>
        public static List<ErrorObject> ReadErrorObjects()
        {
            // The list starts empty and grows with each Add call. Its final count equals the
            // number of Add calls that follow, since nothing is removed before the return.
            var errorObjects = new List<ErrorObject>();

            // The bootloader memory error uses the letter A alone, so the mask is 1, and the
            // default of 1 is that same single bit. Every record in this list keeps two rules a
            // maintainer should preserve when editing. First, ErrorReactionSum is the sum of the
            // listed letters' bits. Second, InitializationErrorReaction is one bit of that mask,
            // or 0 when the mask is 0. Nothing in this method computes one field from another, so
            // both must be changed together.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 77,
                ErrorName = "Bootloader Speicherfehler",
                ErrorDescription = "Beim Bootvorgang wurde eine defekte Speicherzelle erkannt. ",
                AdjustabilityTornetor = true,
                FieldbusDependecy = string.Empty,
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The value-out-of-range entry uses the letters B through G, which give 2+4+8+16+32+64
            // = 126. Its default of 16 selects E from that set. AdjustabilityErrorReaction is true
            // here. When changing the mask, keep bit 16 inside it, or the default will name a
            // reaction that the letter list no longer holds.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 76,
                ErrorName = "Wertebereich verletzt",
                ErrorDescription = "Der Objektwert konnte nicht geschrieben werden, weil der Wert außerhalb des zulässigen Wertebereichs liegt.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = string.Empty,
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, D, E, F, G",
                ErrorReactionSum = 126,
                InitializationErrorReaction = 16,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The parameter-file mismatch entry stores ErrorReaction as the text "0", with mask 0
            // and default 0, so no reaction letter is set at all. Like every mask-0 record in this
            // list, it has InitializationErrorWarning false. Its diagnosis-save flags are
            // InitializationDiagnosisSave true and AdjustabilityDiagnosisSave false, with
            // AdjustabilityIgnore true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 68,
                ErrorName = "Parameterdatei nicht passend zur Firmware",
                ErrorDescription = "Die gerade in das Gerät geschriebene Parameterdatei passt nicht zur Firmware des Geräts. Es werden automatisch möglichst viele Daten aus der Parameterdatei übernommen. Parameter, die nicht über die Parameterdatei initialisiert werden können, werden aus der Default-Parameterdatei übernommen. Wenn eine neue Firmware erforderlich ist, werden vielleicht nicht alle Parameter geschrieben.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = string.Empty,
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // This entry has the same reaction data as number 68: text "0", mask 0 and default 0.
            // The two diagnosis-save flags are the other way round, with
            // InitializationDiagnosisSave false and AdjustabilityDiagnosisSave true. Most of the
            // later mask-0 records use this second combination; number 61 is the other exception.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 67,
                ErrorName = "TORNETOR-Verbindung ohne Steuerhoheit",
                ErrorDescription = "Es besteht keine Verbindung zum TORNETOR mehr, z. B weil das Kabel abgezogen wurde.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = string.Empty,
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = false,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // This is the first record numbered 62. The letters F and G give 32 + 64 = 96, and the
            // default of 32 is F. A later record with the same number and name has mask 64 and
            // Configurable false. Both are added, so a first-match search such as List.Find
            // returns this one.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 62,
                ErrorName = "Diagnosespeicher",
                ErrorDescription = "Beim Schreiben oder Lesen aus dem Diagnosespeicher ist ein Fehler aufgetreten.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = string.Empty,
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "F, G",
                ErrorReactionSum = 96,
                InitializationErrorReaction = 32,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });

            // This is the first record numbered 19. The letters A, B, C, E and F give 1+2+4+16+32
            // = 55, and the default of 2 is B. A later record also numbered 19, with a different
            // name, has the same mask and default but Configurable false. Both stay in the list,
            // in this order.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 19,
                ErrorName = "Richtung gesperrt",
                ErrorDescription = "Es trat ein Softwareendlagenfehler auf und anschließend wurde eine Positionierung in die gesperrte Richtung gestartet.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = string.Empty,
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B, C, E, F",
                ErrorReactionSum = 55,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });

            // The firmware software error is one of the records with both Configurable and
            // AdjustabilityTornetor false. Its mask is 1 from A and its default is 1. With
            // AdjustabilityErrorReaction and Acknowlegeable also false, the only true flags are
            // InitializationErrorWarning and InitializationDiagnosisSave.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 1,
                ErrorName = "Softwarefehler",
                ErrorDescription = "Es wurde ein interner Firmwarefehler festgestellt. ",
                AdjustabilityTornetor = false,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The entry for both limit switches active uses the letters B, C, E and F. That gives
            // 2+4+16+32 = 54, skipping D's 8, and the default of 2 is B. MinCmmoVersion is empty
            // here while MinEmcaVersion is "0.1", which shows that the two version strings are set
            // separately in each record.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 16,
                ErrorName = "Endschalter beide aktiv",
                ErrorDescription = "Positiver und negativer Endschalter sind gleichzeitig aktiv.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // This entry is for the torque-off request. Its mask is 1 from A with default 1, like
            // the other single-letter A records. Acknowlegeable and AdjustabilityDiagnosisSave are
            // both true here, whereas numbers 1 and 77, which have the same mask, have both false.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 52,
                ErrorName = "Safe Torque Off (TO)",
                ErrorDescription = "Die Abschaltfunktion 'Safee Torque Off' wurde angefordert.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The path calculation entry has exactly the same flags as number 52: mask 1, default
            // 1, Acknowlegeable true and both diagnosis-save flags true. Only the number, name and
            // description differ.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 37,
                ErrorName = "Bahnberechnung",
                ErrorDescription = "Das Ziel der Positionierung kann durch die Optionen der Positionierung bzw. der Randbedingungen nicht erreicht werden.   Bei Satzweiterschaltung: Die Endgeschwindigkeit des letzten Satzes war höher als die Zielgeschwindigkeit des folgenden Satzes.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The internal CPU communication error has Configurable and AdjustabilityTornetor both
            // false and MinCmmoVersion empty. Its mask is 1 from A with default 1, and it is not
            // acknowledgeable. The record that follows, number 10, is the commented case where
            // those adjustability flags are true despite Configurable being false.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 3,
                ErrorName = "Interner Kommunikationsfehler CPUs",
                ErrorDescription = "In der internen Kommunikation wurde ein Fehler festgestellt.",
                AdjustabilityTornetor = false,
                FieldbusDependecy = "",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The entry is not configurable, yet AdjustabilityTornetor and AdjustabilityErrorReaction
            // are true. The flags are independent of each other and are not derived from
            // Configurable.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 10,
                ErrorName = "Interner Kommunikationsfehler ASIC",
                ErrorDescription = "In der internen Kommunikation zwischen Haupt- und Kommunikationsprozessor ist ein Fehler aufgetreten.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // In the teach-not-possible entry, both version strings are "0.8", one of the few
            // values above "0.1" in the list. It has mask 0 and default 0, with
            // AdjustabilityIgnore true. Configurable is false while AdjustabilityTornetor is true,
            // the same split as number 10.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 64,
                ErrorName = "Teachen nicht möglich",
                ErrorDescription = "Teachen des aktuellen Verfahrsatzes nicht möglich.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.8",
                MinEmcaVersion = "0.8",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = false,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The invalid default parameter file entry matches number 1 in every flag and version
            // string. Only the number, name and description differ. Configurable,
            // AdjustabilityTornetor, AdjustabilityErrorReaction and Acknowlegeable are all false,
            // with mask 1 and default 1.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 2,
                ErrorName = "Default-Parameterdatei ungültig",
                ErrorDescription = "Bei der Prüfung der Default-Parameterdatei wurde ein Fehler festgestellt. Die Datei ist beschädigt.",
                AdjustabilityTornetor = false,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The invalid parameter file entry matches number 2 field for field apart from the
            // texts, with one exception: Acknowlegeable is true. That flag is therefore the only
            // boolean setting that separates the two parameter-file records.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 11,
                ErrorName = "Parameterdatei ungültig",
                ErrorDescription = "Kein gültiger Parametersatz hinterlegt.",
                AdjustabilityTornetor = false,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The parameter save error uses the letter G alone, so the mask is 64, and the default
            // of 64 is the same bit. AdjustabilityErrorReaction is false. Like the single-letter A
            // records, it therefore lists exactly one reaction and a default equal to its mask.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 39,
                ErrorName = "Parameter speichern",
                ErrorDescription = "Fehler beim Schreiben des internen Flash-Speichers.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "G",
                ErrorReactionSum = 64,
                InitializationErrorReaction = 64,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The parameter file access entry has the same reaction data as number 39 (G, 64, 64).
            // Its diagnosis-save flags are reversed: InitializationDiagnosisSave is false and
            // AdjustabilityDiagnosisSave is true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 56,
                ErrorName = "Parameterdatei Zugriff ",
                ErrorDescription = "Während eines Parameterdatei-Vorganges sind alle weiteren Lese- und Schreibroutinen der Parameterdatei gesperrt. ",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "G",
                ErrorReactionSum = 64,
                InitializationErrorReaction = 64,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The encoder measurement error has Configurable and AdjustabilityTornetor false, mask
            // 1 with default 1, and is not acknowledgeable. This is the same boolean profile as
            // numbers 1 and 2.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 6,
                ErrorName = "Mess-System",
                ErrorDescription = "Bei der Auswertung des Encoders ist ein Fehler aufgetreten. Die aktuellen Positionswerte sind evtl. falsch. ",
                AdjustabilityTornetor = false,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The overcurrent entry has exactly the same settings as number 6 apart from its
            // texts. In the description, the three causes are separated by runs of spaces inside
            // one literal.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 13,
                ErrorName = "Überstrom",
                ErrorDescription = "Kurzschluss im Motor, in den Leitungen oder im Bremschopper.   Endstufe defekt.   Fehlparametrierung des Stromreglers. ",
                AdjustabilityTornetor = false,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // This entry covers the master stopping CAN communication while the fieldbus has
            // control. Its mask is 54 from B, C, E and F, with default 2 (B). Number 16 has the
            // same mask, but here AdjustabilityErrorReaction and AdjustabilityDiagnosisSave are
            // both false.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 29,
                ErrorName = "CAN Buskomm. gestoppt durch Master, FB hat Steuerhoheit",
                ErrorDescription = "Der Master hat die CAN-Buskommunikation gestoppt. ",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The CAN node guarding entry for the case with control has the same settings as
            // number 29. Only the number, name and description differ.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 28,
                ErrorName = "CAN Node Guarding, FB hat Steuerhoheit",
                ErrorDescription = "Kein Knotenüberwachungs-Telegramm innerhalb der parametrierten Zeit empfangen. ",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The missing CAN fieldbus parameters entry has mask 126 from B through G, with
            // default 2 (B). Configurable is false, yet AdjustabilityTornetor and
            // AdjustabilityErrorReaction are true. MinCmmoVersion is empty for this record.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 38,
                ErrorName = "CAN Feldbusparameter fehlen",
                ErrorDescription = "Die Parametrierung für den Betrieb am CAN-Bus ist unvollständig.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, D, E, F, G",
                ErrorReactionSum = 126,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // This is the counterpart of number 29 for the case without control. It has mask 0 and
            // default 0, and AdjustabilityIgnore is true. Acknowlegeable is also true, which
            // differs from the mask-0 records 68 and 67 above.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 54,
                ErrorName = "CAN Buskomm. gestoppt durch Master, Warnung, FB hat keine Steuerhoheit ",
                ErrorDescription = "Der CAN-Master hat die Bus-Kommunikation gestoppt. Der CAN-Bus hat z.Zt. nicht die Steuerhoheit über das Gerät.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The CAN node guarding entry for the case without control has the same settings as
            // number 54. It pairs with number 28 in the same way that number 54 pairs with number
            // 29.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 53,
                ErrorName = "CAN Node Guarding, Warnung, FB hat keine Steuerhoheit",
                ErrorDescription = "Es besteht keine Verbindung zum CAN-Master. Der CAN-Bus hat z.Zt. nicht die Steuerhoheit über das Gerät.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The two-edges-in-one-cycle entry has mask 54 (B, C, E, F) with default 2. The sum is
            // a separate literal and is not computed from the ErrorReaction text, so a change to
            // the letters must be repeated in ErrorReactionSum by hand. Configurable is false.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 60,
                ErrorName = "Zwei Flanken in einem Takt",
                ErrorDescription = "Im Valve-Type sind in einem Auslesetakt der Eingänge zwei Eingangssignale gesetzt worden.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = " B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The fieldbus communication error sets FieldbusDependecy to "6", whereas most entries
            // leave that string empty. The value is stored as text and is not parsed in this
            // method. Its mask is 126 (B through G) with default 2, and MinCmmoVersion is empty.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 31,
                ErrorName = "PN Kommunikationsfehler ",
                ErrorDescription = "In der PROFINET-Kommunikation wurde ein Übertragungsfehler festgestellt.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "6",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, D, E, F, G",
                ErrorReactionSum = 126,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The connection-interrupted entry has mask 126 with default 2, like number 31. Here
            // AdjustabilityErrorReaction is false, InitializationDiagnosisSave is false and
            // FieldbusDependecy is empty.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 50,
                ErrorName = "TORNETOR-Verbindung",
                ErrorDescription = "Die Verbindung zum TORNETOR wurde unterbrochen.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, D, E, F, G",
                ErrorReactionSum = 126,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The invalid record number entry has the same reaction data as number 39: G only,
            // mask 64 and default 64. Its Acknowlegeable and both diagnosis-save flags are true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 44,
                ErrorName = "FHPP unzulässige Satznummer",
                ErrorDescription = "Es wurde versucht, einen Satz mit einer ungültigen Satznummer zu starten.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "G",
                ErrorReactionSum = 64,
                InitializationErrorReaction = 64,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The invalid parameterization entry stores FieldbusDependecy as a comma-separated
            // list of five values in one string, and nothing here splits it. Its mask is 126 with
            // default 64 (G), the highest bit in the set. AdjustabilityErrorWarning is true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 32,
                ErrorName = "FHPP+ unzulässige Parametrierung",
                ErrorDescription = "Die Parametrierung der FHPP+-Telegrammeinträge ist fehlerhaft. Evtl. ist die PNU auf dem Gerät nicht vorhanden oder ein 16-Bit-Wert wurde an eine ungerade Adresse gemappt.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "4, 5, 6, 7, 8",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, D, E, F, G",
                ErrorReactionSum = 126,
                InitializationErrorReaction = 64,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = true,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The invalid value entry has the same fieldbus list string and mask 126 as number 32.
            // Its default is 2 (B) instead of 64, and AdjustabilityIgnore is true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 33,
                ErrorName = "FHPP+ unzulässiger Wert",
                ErrorDescription = "Mindestens einer PNU wurde ein unzulässiger Wert zugewiesen. Das Telegramm wurde ignoriert.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "4, 5, 6, 7, 8",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = " B, C, D, E, F, G",
                ErrorReactionSum = 126,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = true,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The network error entry has FieldbusDependecy "6", as number 31 does, and mask 54
            // from B, C, E and F with default 2. Configurable is false, while
            // AdjustabilityErrorReaction, AdjustabilityErrorWarning and AdjustabilityIgnore are
            // all true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 30,
                ErrorName = "PN Netzwerkfehler ",
                ErrorDescription = "In der PROFINET-Kommunikation wurde ein Hardware-Fehler festgestellt. Evtl. wurde das PROFINET-Kabel gezogen.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "6",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = true,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The address data save entry is the only record listing all seven letters, which give
            // 1+2+4+8+16+32+64 = 127. Its default is 64 (G). ErrorDescription is empty,
            // MinEmcaVersion is "0.9" and MinCmmoVersion is empty.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 66,
                ErrorName = "Adressdaten Speichern nicht möglich",
                ErrorDescription = "",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "6",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.9",
                ErrorReaction = "A, B, C, D, E, F, G",
                ErrorReactionSum = 127,
                InitializationErrorReaction = 64,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = true,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // This is the second record numbered 62. It has mask 64 from G with default 64, and
            // Configurable and AdjustabilityErrorReaction are false, whereas the first record had
            // F and G (96). Code that looks records up by number alone will find different
            // reaction data depending on which record it keeps.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 62,
                ErrorName = "Diagnosespeicher",
                ErrorDescription = "Beim Schreiben oder Lesen aus dem Diagnosespeicher ist ein Fehler aufgetreten.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "G",
                ErrorReactionSum = 64,
                InitializationErrorReaction = 64,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The power-on event is the only record with InitializationIgnore true. It has mask 0
            // and default 0 and is not acknowledgeable. InitializationDiagnosisSave is true and
            // AdjustabilityDiagnosisSave is false, the same pair as number 68.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 61,
                ErrorName = "Einschaltereignis",
                ErrorDescription = "Der Controller wurde eingeschaltet oder war länger als 48 Tage eingeschaltet. Das Ereignis tritt auch beim Löschen des Diagnosespeichers auf. Das Einschaltereignis tritt nicht auf, wenn der vorhergehende Eintrag im Diagnosespeicher bereits ein Einschaltereignis war. ",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = true,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The inadmissible hardware entry has the same boolean profile as numbers 1, 2, 6 and
            // 13. The difference is that MinCmmoVersion is empty instead of "0.1".
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 4,
                ErrorName = "Unzulässige Hardware",
                ErrorDescription = "Die interne elektrische Beschaltung ist fehlerhaft.",
                AdjustabilityTornetor = false,
                FieldbusDependecy = "",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // In the system reset entry, both version strings are "0.9". It has mask 1 with
            // default 1. Configurable is false, but AdjustabilityTornetor and Acknowlegeable are
            // true. Its description is the same literal as that of number 1.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 65,
                ErrorName = "Systemreset",
                ErrorDescription = "Es wurde ein interner Firmwarefehler festgestellt. ",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.9",
                MinEmcaVersion = "0.9",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // B alone gives a mask of 2, and the default of 2 selects B.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 48,
                ErrorName = "Extern Stop aktiv",
                ErrorDescription = "Die Abschaltfunktion „Extern Stop“ an der Not-Halt-Schnittstelle [X4] ist aktiv und der aktuelle Verfahrsatz wurde abgebrochen.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B",
                ErrorReactionSum = 2,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = true,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The current measurement offset entry has the same settings as numbers 6 and 13: it
            // is neither configurable nor acknowledgeable and has mask 1 with default 1.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 9,
                ErrorName = "Offset-Bestimmung Strommessung",
                ErrorDescription = "Bei der Initialisierung der Strommessung ist ein Fehler aufgetreten.",
                AdjustabilityTornetor = false,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The interface hardware error has FieldbusDependecy "6", mask 54 and default 2, and
            // is not acknowledgeable. AdjustabilityDiagnosisSave is false here, while the other
            // "6" records, numbers 30, 31 and 66, have it true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 15,
                ErrorName = "PN Hardware Fehler Interface",
                ErrorDescription = "Fehler im PROFINET-Kommunikationsmodul",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "6",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The zero-angle determination entry has mask 1 with default 1 and both Configurable
            // and AdjustabilityTornetor false. Acknowlegeable is true. Among the records with both
            // of those flags false, only this one and number 11 are acknowledgeable.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 5,
                ErrorName = "Nullwinkel-Bestimmung",
                ErrorDescription = "Die Rotorlage konnte nicht eindeutig identifiziert werden. Der Kommutierungspunkt ist ungültig.",
                AdjustabilityTornetor = false,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The unsupported-drive-function entry uses the letters E and F, which give 16 + 32 =
            // 48. Its default of 16 is E, and AdjustabilityErrorWarning is true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 36,
                ErrorName = "Antriebsfunktion wird im gesteuerten Betrieb nicht unterstützt",
                ErrorDescription = "Funktion wird in dieser Betriebsart nicht unterstützt. Die Anfrage wurde ignoriert.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "E, F",
                ErrorReactionSum = 48,
                InitializationErrorReaction = 16,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = true,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The trace warning has mask 0 and default 0. AdjustabilityIgnore is false, which
            // makes it one of only two mask-0 records with that flag false, the other being number
            // 61. It is acknowledgeable, and AdjustabilityDiagnosisSave is its only true diagnosis
            // flag.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 57,
                ErrorName = " Trace Warnung ",
                ErrorDescription = "Während der Trace-Aufzeichnung ist eine Störung aufgetreten.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });

            // The motor I²t error uses the letters B and C, which give 2 + 4 = 6. Its default of 4
            // is C, so here the default is not the lowest bit of the mask.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 14,
                ErrorName = "I²t Fehler Motor",
                ErrorDescription = "Die I²t-Grenze für den Motor ist erreicht. Evtl. ist der Motor oder das Antriebssystem für die geforderte Aufgabe nicht ausreichend dimensioniert.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C",
                ErrorReactionSum = 6,
                InitializationErrorReaction = 4,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The motor I²t warning is the companion of number 14, with mask 0, default 0 and
            // AdjustabilityIgnore true. It is acknowledgeable and saves diagnosis only under
            // AdjustabilityDiagnosisSave.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 45,
                ErrorName = "I²t Warnung Motor",
                ErrorDescription = "Das I²t-Integral ist zu 80% gefüllt.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The logic voltage exceeded entry uses the letters A and B, which give 1 + 2 = 3. Its
            // default of 2 is B, so the set also contains A but A is not the default.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 23,
                ErrorName = "Spannung Logik überschritten",
                ErrorDescription = "Die Überwachung der Logikspannungsversorgung hat eine Überspannung erkannt. Entweder ein interner Defekt oder eine zu hohe Versorgungsspannung.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B",
                ErrorReactionSum = 3,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The logic voltage too low entry has mask 1 with default 1 and is not
            // acknowledgeable. Its AdjustabilityDiagnosisSave is true, whereas numbers 1 and 77
            // have the same mask and the same acknowledgement flag but have it false.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 24,
                ErrorName = "Spannung Logik unterschritten",
                ErrorDescription = "Die Überwachung der Logikspannungsversorgung hat eine Unterspannung erkannt. Entweder ein interner Defekt oder eine Überlastung / Kurzschluss durch angeschlossene Peripherie.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The DC link overvoltage entry has mask 3 from A and B with default 2. It matches
            // number 23 in every flag except AdjustabilityDiagnosisSave, which is false here.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 26,
                ErrorName = "Spannung Zwischenkreis überschritten",
                ErrorDescription = "Lastspannung nicht innerhalb des zulässigen Bereichs.   Bremswiderstand wird überlastet, zu hohe Bremsenergie, die nicht schnell genug abgebaut werden kann.   Bremswiderstand defekt oder nicht angeschlossen.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B",
                ErrorReactionSum = 3,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = false,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The DC link undervoltage entry has a mask of 1 from A alone, yet
            // AdjustabilityErrorReaction and AdjustabilityErrorWarning are true. Because the mask
            // has only one bit, a default of 1 is the only value that keeps the default inside the
            // mask.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 27,
                ErrorName = "Spannung Zwischenkreis unterschritten",
                ErrorDescription = "Lastspannung zu gering.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = true,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The power stage over-temperature entry uses A through D, which give 1+2+4+8 = 15.
            // Its default of 4 is C. Configurable is false, while AdjustabilityErrorReaction is
            // true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 21,
                ErrorName = "Temperatur Endstufe überschritten",
                ErrorDescription = "Der zulässige Grenzwert für die Endstufentemperatur wurde überschritten. Die Endstufe ist evtl. überlastet.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B, C, D",
                ErrorReactionSum = 15,
                InitializationErrorReaction = 4,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The power stage under-temperature entry has the same reaction data as number 21
            // (mask 15, default 4) and the same flags. Only the number, name and description
            // differ.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 22,
                ErrorName = "Temperatur Endstufe unterschritten",
                ErrorDescription = "Die Umgebungstemperatur liegt unterhalb des zulässigen Bereichs.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B, C, D",
                ErrorReactionSum = 15,
                InitializationErrorReaction = 4,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The power stage temperature warning has mask 0, default 0 and AdjustabilityIgnore
            // true, and is acknowledgeable. Its flags match the other warning-style records such
            // as numbers 45 and 55, but Configurable is false.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 51,
                ErrorName = "Temperatur Endstufe Warnung",
                ErrorDescription = "Endstufentemperatur erhöht.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The firmware update execution error has mask 1 with default 1 and Configurable true.
            // It is not acknowledgeable, and AdjustabilityDiagnosisSave is true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 12,
                ErrorName = "Firmware-Update Ausführungsfehler",
                ErrorDescription = "Das Firmware-Update wurde nicht ordnungsgemäß durchgeführt/abgeschlossen.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The invalid firmware entry has mask 1 with default 1, like number 12. It is
            // acknowledgeable, and AdjustabilityErrorReaction and AdjustabilityErrorWarning are
            // true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 43,
                ErrorName = "Firmware-Update Ungültige Firmware",
                ErrorDescription = "Das Firmware-Update konnte nicht durchgeführt werden. Die Firmware-Version ist mit der verwendeten Hardware nicht kompatibel.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A",
                ErrorReactionSum = 1,
                InitializationErrorReaction = 1,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = true,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The negative limit switch entry has mask 55 from A, B, C, E and F, with default 2
            // (B). Configurable is false and MinCmmoVersion is empty.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 8,
                ErrorName = "Endschalter negativ",
                ErrorDescription = "Der Antrieb steht auf dem negativen Endschalter.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B, C, E, F",
                ErrorReactionSum = 55,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The positive limit switch entry has the same data as number 8 apart from its number,
            // name and description.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 7,
                ErrorName = "Endschalter positiv",
                ErrorDescription = "Der Antrieb steht auf dem positiven Endschalter.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B, C, E, F",
                ErrorReactionSum = 55,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The standstill monitoring entry has mask 0, default 0 and AdjustabilityIgnore true,
            // and is acknowledgeable. These are the same settings as number 45.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 55,
                ErrorName = "Stillstandsüberwachung",
                ErrorDescription = "Die Istposition liegt außerhalb des Stillstandsfensters. Evtl. ist das Fenster zu eng parametriert.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = true,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The following error entry has mask 54 from B, C, E and F. Its default is 16 (E), not
            // the 2 used by every other mask-54 record. AdjustabilityErrorWarning and
            // AdjustabilityIgnore are also true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 47,
                ErrorName = "Schleppfehler",
                ErrorDescription = "Der Schleppfehler ist zu groß geworden. Dieser Fehler kann im Positionier- und im Geschwindigkeitsbetrieb auftreten.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = " B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 16,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = true,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The homing failure entry has mask 54 with default 2 and Configurable false. Both
            // diagnosis-save flags are true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 34,
                ErrorName = "Referenzfahrt",
                ErrorDescription = "Referenzfahrt auf Schalter nicht erfolgreich. Es wurde kein entsprechender Schalter gefunden.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = " B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The homing-required entry has mask 126 from B through G with default 2 and
            // Configurable true. Its flag profile matches the invalid-record entry, number 63,
            // except for the default bit.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 40,
                ErrorName = "Referenzfahrt erforderlich",
                ErrorDescription = "Es wurde noch keine gültige Referenzfahrt durchgeführt.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, D, E, F, G",
                ErrorReactionSum = 126,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The invalid homing method entry has mask 48 from E and F with default 16 (E). This
            // is the same reaction data as number 36, though AdjustabilityErrorWarning is false
            // here.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 59,
                ErrorName = "Referenzfahrt Methode ungültig",
                ErrorDescription = "Referenzfahrtfehler. Beispielsweise wurde im gesteuerten Betrieb Referenzfahrtmethode Anschlag eingestellt.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = " E, F",
                ErrorReactionSum = 48,
                InitializationErrorReaction = 16,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The homing timeout entry has the same settings as number 34 except that Configurable
            // is true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 58,
                ErrorName = "Referenzfahrt Timeout ",
                ErrorDescription = "Fehler während Referenzfahrt im gesteuerten Betrieb. Innerhalb einer bestimmten Zeit wurde der Schalter nicht gefunden.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = " B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The index-pulse-too-close entry matches number 34 in every field apart from the
            // number, name and description.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 46,
                ErrorName = "Indeximpuls zu nah am Näherungsschalter",
                ErrorDescription = "Der Schaltpunkt des Näherungsschalters liegt zu nah am Indeximpuls. Dadurch kann u.U. keine reproduzierbare Referenzposition ermittelt werden. ",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = " B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The no-index-pulse entry matches number 46 except that Acknowlegeable is false.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 35,
                ErrorName = "Keinen Indeximpuls gefunden",
                ErrorDescription = "Fehler während Referenzfahrt: keinen Nullimpuls gefunden. Defekter Encoder oder fehlerhafte Parametrierung der Encoder-Auflösung.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = " B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = false,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // In the invalid record entry, both version strings are "0.7". It has mask 126 with
            // default 16 (E) and Configurable true.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 63,
                ErrorName = "Satz ungültig",
                ErrorDescription = "Der gestartete Satz ist ungültig. Die Daten des Satzes sind nicht plausibel oder der Satztyp ist ungültig.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.7",
                MinEmcaVersion = "0.7",
                ErrorReaction = "B, C, D, E, F, G",
                ErrorReactionSum = 126,
                InitializationErrorReaction = 16,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The negative-direction-blocked entry has mask 55 with default 2, and Configurable is
            // false.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 20,
                ErrorName = "Negative Richtung gesperrt",
                ErrorDescription = "Es trat ein Endschalterfehler oder ein Softwareendlagenfehler auf und anschließend wurde eine Positionierung in die gesperrte Richtung gestartet.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B, C, E, F",
                ErrorReactionSum = 55,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // This is the second record numbered 19. Its mask of 55 and default of 2 match the
            // first record, but Configurable is false and its name differs. A first-match search
            // by number returns the earlier record, not this one.
            errorObjects.Add(new ErrorObject
            {
                Configurable = false,
                ErrorNumber = 19,
                ErrorName = "Positive Richtung gesperrt",
                ErrorDescription = "Es trat ein Endschalterfehler oder ein Softwareendlagenfehler auf und anschließend wurde eine Positionierung in die gesperrte Richtung gestartet.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B, C, E, F",
                ErrorReactionSum = 55,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The negative software limit entry has mask 55 with default 2 and Configurable true.
            // This includes bit 1 (A), which the entries for targets beyond a software limit leave
            // out.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 18,
                ErrorName = "Softwareendlage negativ",
                ErrorDescription = "Der Lagesollwert hat den jeweiligen Software-Endschalter erreicht bzw. überschritten.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B, C, E, F",
                ErrorReactionSum = 55,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The positive software limit entry has the same settings as number 18 apart from its
            // number, name and description.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 17,
                ErrorName = "Softwareendlage positiv",
                ErrorDescription = "Der Lagesollwert hat den jeweiligen Software-Endschalter erreicht bzw. überschritten.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "A, B, C, E, F",
                ErrorReactionSum = 55,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The target-beyond-negative-software-limit entry has mask 54, with no A bit, and
            // default 2. This is one bit fewer than number 18's mask of 55.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 41,
                ErrorName = "Zielposition hinter negativer Softwareendlage",
                ErrorDescription = "Der Start einer Positionierung wurde unterdrückt, da das Ziel hinter dem jeweiligen Software-Endschalter liegt.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // The target-beyond-positive-software-limit entry matches number 41 in every flag,
            // with mask 54 and default 2.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 42,
                ErrorName = "Zielposition hinter positiver Softwareendlage",
                ErrorDescription = "Der Start einer Positionierung wurde unterdrückt, da das Ziel hinter dem jeweiligen Software-Endschalter liegt.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "0.1",
                MinEmcaVersion = "0.1",
                ErrorReaction = "B, C, E, F",
                ErrorReactionSum = 54,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // In the Modbus connection entry for the case with control, both version strings are
            // "1.3", the highest values in the list. It has mask 126 with default 2.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 71,
                ErrorName = "Modbus-Verbindung mit Steuerhoheit",
                ErrorDescription = "Die Modbus Verbindung zur Steuerung wurde unterbrochen.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "1.3",
                MinEmcaVersion = "1.3",
                ErrorReaction = "B, C, D, E, F, G",
                ErrorReactionSum = 126,
                InitializationErrorReaction = 2,
                AdjustabilityErrorReaction = true,
                InitializationErrorWarning = true,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = false,
                Acknowlegeable = true,
                InitializationDiagnosisSave = true,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });
            // This is the counterpart of number 71 for the case without control. It has mask 0 and
            // default 0 and is not acknowledgeable, and it is the last record added.
            errorObjects.Add(new ErrorObject
            {
                Configurable = true,
                ErrorNumber = 72,
                ErrorName = "Modbus-Verbindung ohne Steuerhoheit",
                ErrorDescription = "Es besteht keine Verbindung zur Steuerung mehr, z.B weil das Kabel abgezogen wurde.",
                AdjustabilityTornetor = true,
                FieldbusDependecy = "",
                MinCmmoVersion = "1.3",
                MinEmcaVersion = "1.3",
                ErrorReaction = "0",
                ErrorReactionSum = 0,
                InitializationErrorReaction = 0,
                AdjustabilityErrorReaction = false,
                InitializationErrorWarning = false,
                AdjustabilityErrorWarning = false,
                InitializationIgnore = false,
                AdjustabilityIgnore = true,
                Acknowlegeable = false,
                InitializationDiagnosisSave = false,
                AdjustabilityDiagnosisSave = true,
                AcknowledgeErrorNecessaryBeforeSave = false
            });

            // The caller receives its own list. The records appear in the order of the Add calls
            // above, which is not sorted by ErrorNumber and contains repeated numbers.
            return errorObjects;
        }
    }
}
