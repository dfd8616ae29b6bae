using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Definiert die Offentliche Schnittstelle um FileContent in ProjektDaten
    /// für den ToolLogik-Sektor bereitstellen zu können.
    /// 
    /// Ziel der Schnittstelle ist die Handhabung der Datenstaendehandlung zu vereinheitlichen.
    /// 
    /// Ziele: FrameWorkIntegration in den Rest des Tools !
    /// </summary>
    public interface ICsvStringHandler
    {
        #region Properties

        /// <summary>
        /// Returns the Version of the CSV-File.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Name of the file that was handled.
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Returns a list with all lines in the csv which are corrupt/not parseable.
        /// </summary>
        IEnumerable<string> ParseLineErrors { get; }

        /// <summary>
        /// Plugin type and plugin version as read from the parsed file.
        /// </summary>
        string ParsedPluginType { get; }

        string ParsedPluginVersion { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Ueberprueft ob der DataSet mit seinem OverlayClassNamen fuer diesen Handler geeignet ist.
        /// </summary>
        /// <param name="dataSet">Das DataSet mit seinen Daten.</param>
        /// <returns>true wenn DataSet zu einem Handler passt, ansonsten false.</returns>
        bool CheckDataSetForCompatibility(Zallevia.ToolData.Contract.IDataSet dataSet);

        /// <summary>
        /// Erstellt einen String im CSV-Format, aus den übergebenen Daten.
        /// </summary>
        /// <param name="dataObject">Object mit den Daten.</param>
        /// <returns>String im CSV-Format.</returns>
        string Content(object dataObject);

        /// <summary>
        /// Adds the content of this CsvHandler to the given StringWriter.
        /// This method is very useful when additional header info should be added
        /// before or after the content.
        /// </summary>
        /// <param name="sw">The writer to add the content to.</param>
        /// <param name="dataObject">The data to handle.</param>
        void AddContentTo(System.IO.StringWriter sw, object dataObject);

        /// <summary>
        /// Parsed einen Dateiinhalt im CSV-Format.
        /// </summary>
        /// <param name="fileContent">Dateiinhalt im CSV-Format.</param>
        CsvStringHandlerError ParseFileAndSetValues(Sdk.Messenger.Interfaces.IMessenger messenger, string fileContent, string name, string description);
        #endregion Methods
    }
}
