using System;
using System.Collections.Generic;

using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Converts autotuning results to CSV and back.
    /// </summary>
    public interface IAutotuningDataCsvFileHandler
    {
        /// <summary>
        /// Erstellt einen String im CSV-Format, aus den rohen Daten im übergebenen AutotuningResult
        /// </summary>
        /// <param name="autotuningResult">Aufzuzeichnende Daten</param>
        /// <param name="exportRawValuesOnly">
        /// Wenn true, werden nur die ursprünglichen AT3-Daten exportiert
        /// bzw die Verbesserten Daten + die Gemessenen AT3-Daten
        /// </param>
        /// <returns>CSV-File-Content</returns>
        string SerialiseCreateCsv(IAutotuningResult autotuningResult, bool exportRawValuesOnly = true);

        /// <summary>
        /// Erstellt ein AutotuningResult aus den csv-Daten.
        /// </summary>
        /// <param name="lines">Liste der Daten-Zeilen aus der Datei</param>
        /// <param name="fileName">Path of the file</param>
        /// <param name="messenger">Messenger für Ausgaben</param>
        /// <returns>AutotuningResult mit Rohdaten</returns>
        IAutotuningResult DeserialiseDataSeriesByCsv(IEnumerable<string> lines, string fileName, Sdk.Messenger.Interfaces.IMessenger messenger, ILogic logic);
    }
}
