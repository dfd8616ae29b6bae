namespace Zallevia.Engp.Parser.Interface
{
    using System;

    /// <summary>
    /// ENGP AckCodes
    /// </summary>
    [Serializable]
    public enum EngpAck : byte
    {
        /// <summary>
        /// Nachricht erfolgreich empfangen
        /// </summary>
        NoError = 0,
        /// <summary>
        /// Ausführungsfehler
        /// </summary>
        UnknownError = 1,
        /// <summary>
        /// nicht gültiger Methodenstatus
        /// </summary>
        InvalidState = 2,
        /// <summary>
        /// nicht gültige MethodenDatenLänge
        /// </summary>
        InvalidLength = 3,
        /// <summary>
        /// nicht gültige Methodenadresse
        /// </summary>
        InvalidMethodAddress = 4,
        /// <summary>
        /// nicht gültige Blockanzahl
        /// </summary>
        InvalidBlockCount = 5,
        /// <summary>
        /// nicht unterstützte Anfrage
        /// </summary>
        InvalidRequest = 6,
        /// <summary>
        /// zugewiesene Daten nicht innerhalb des erlaubten Bereiches
        /// </summary>
        InvalidData = 7,
        /// <summary>
        /// ungültige ENGP-Version
        /// </summary>
        InvalidProtocolVersion = 8,
        /// <summary>
        /// Request: min. 1x PackageID für Transactioning Level > 0
        /// Response: PackageID === Response
        /// </summary>
        InvalidPackageId = 9,
        /// <summary>
        /// Sitzung abgelaufen
        /// </summary>
        SessionExpired = 10,
        /// <summary>
        /// Zugriff auf die Methode verweigert wegen fehlender Berechtigungen
        /// (Missing UA Permissions)
        /// </summary>
        AccessDenied = 11,
        /// <summary>
        /// ein technischer Fehler ist aufgetreten
        /// </summary>
        InternalTechError = 15
    }
}
