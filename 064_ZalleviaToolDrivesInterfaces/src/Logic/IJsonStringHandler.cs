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
    public interface IJsonStringHandler
    {
        #region Properties

        /// <summary>
        /// Name of the file that was handled; the parse result is reported with the CSV error
        /// codes.
        /// </summary>
        string FileName { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Parsed einen Dateiinhalt im JSON-Format und übergibt die Daten als docSettingsHandlerData-Objekt.
        /// </summary>
        /// <param name="fileContent">Dateiinhalt im JSON-Format.</param>
        CsvStringHandlerError ParseFileAndSetValues(Sdk.Messenger.Interfaces.IMessenger messenger, string fileContent, string name, string dataType);
        #endregion Methods
    }
}
