using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    #region class: Constants

    /// <summary>
    /// Constants used by the CMXR plugin.
    /// </summary>
    public partial class Constants
    {
        #region class: Translations

        /// <summary>
        /// Translations used by the CMXR plugin.
        /// </summary>
        [CodeCoverageExcluded()]
        public partial class Translations
        {
            /// <summary>
            /// CMXR: SimplePara LoadData(): Parameter must be of type ctSimpleData
            /// </summary>
            public const string SimplePara0LoadDataParametermustbeoftypectSimpleData = "SimplePara '{0}' LoadData(): Parameter must be of type ctSimpleData";
            /// <summary>
            /// CMXR: ComplexPara LoadData(): Parameter must be of type ctComplexData
            /// </summary>
            public const string ComplexPara0LoadDataParametermustbeoftypectComplexData = "ComplexPara '{0}' LoadData(): Parameter must be of type ctComplexData";
            /// <summary>
            /// CMXR: ComplexPara LoadData(): Invalid member '{1}' referenced - unable to load data!
            /// </summary>
            public const string ComplexPara0LoadDataInvalidmember1referencedunabletoloaddata = "ComplexPara '{0}' LoadData(): Invalid member '{1}' referenced - unable to load data!";
            /// <summary>
            /// CMXR: ArrayPara LoadData(): Parameter must be of type ctArrayData
            /// </summary>
            public const string ArrayPara0LoadDataParametermustbeoftypectArrayData = "ArrayPara '{0}' LoadData(): Parameter must be of type ctArrayData";
            /// <summary>
            /// CMXR: ParaList.LoadData(): Unable to load data from file '{0}' because of error: '{1}'
            /// </summary>
            public const string ParaListLoadDataUnabletoloaddatafromfile0becauseoferror1 = "ParaList.LoadData(): Unable to load data from file '{0}' because of error: '{1}'";
            /// <summary>
            /// CMXR: ParaList.LoadData(): Unable to load data from byte-array because of error: '{0}'
            /// </summary>
            public const string ParaListLoadDataUnabletoloaddatafrombytearraybecauseoferror0 = "ParaList.LoadData(): Unable to load data from byte-array because of error: '{0}'";
            /// <summary>
            /// CMXR: ParaList.LoadData(): Unable to load data from stream because of error: '{0}'
            /// </summary>
            public const string ParaListLoadDataUnabletoloaddatafromstreambecauseoferror0 = "ParaList.LoadData(): Unable to load data from stream because of error: '{0}'";
            /// <summary>
            /// CMXR: ParaList.LoadData(): Invalid member '{0}' referenced - unable to load data!
            /// </summary>
            public const string ParaListLoadDataInvalidmember0referencedunabletoloaddata = "ParaList.LoadData(): Invalid member '{0}' referenced - unable to load data!";

            /// <summary>
            /// CMXR: Request
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorRequest = "Zallevia.Libraries.FHPPPlusEditor.Request";
            /// <summary>
            /// CMXR: Response
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorResponse = "Zallevia.Libraries.FHPPPlusEditor.Response";
            /// <summary>
            /// CMXR: ControlByte
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorControlData = "Zallevia.Libraries.FHPPPlusEditor.ControlData";
            /// <summary>
            /// CMXR: ParamChannel
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorParameterChannel = "Zallevia.Libraries.FHPPPlusEditor.ParameterChannel";
            /// <summary>
            /// CMXR: Placeholder
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorPlaceholder = "Zallevia.Libraries.FHPPPlusEditor.Placeholder";
            /// <summary>
            /// CMXR: FillObject
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFillObject = "Zallevia.Libraries.FHPPPlusEditor.FillObject";
            /// <summary>
            /// CMXR: UnknownObject
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorUnknownObject = "Zallevia.Libraries.FHPPPlusEditor.UnknownObject";
            /// <summary>
            /// CMXR: Count:
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorObjectCount = "Zallevia.Libraries.FHPPPlusEditor.ObjectCount";
            /// <summary>
            /// CMXR: Edit FHPP+ data
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogTitle = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.Title";
            /// <summary>
            /// CMXR: Available objects
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogLabelAvailableObjects = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.LabelAvailableObjects";
            /// <summary>
            /// CMXR: Selected object
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogGroupBoxSelectedObject = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.GroupBoxSelectedObject";
            /// <summary>
            /// CMXR: Name:
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogLabelName = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.LabelName";
            /// <summary>
            /// CMXR: v
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogLabelObjectID = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.LabelObjectID";
            /// <summary>
            /// CMXR: Type:
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogLabelType = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.LabelType";
            /// <summary>
            /// CMXR: Access:
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogLabelAccess = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.LabelAccess";
            /// <summary>
            /// CMXR: Search...
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogButtonSearchObject = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ButtonSearchObject";
            /// <summary>
            /// CMXR: Selected FHPP+ objects
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogGroupBoxFHPPPlusData = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.GroupBoxFHPPPlusData";
            /// <summary>
            /// CMXR: No.
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogColumnHeaderIndex = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ColumnHeaderIndex";
            /// <summary>
            /// CMXR: Address
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogColumnHeaderAddress = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ColumnHeaderAddress";
            /// <summary>
            /// CMXR: Object ID
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogColumnHeaderObjectID = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ColumnHeaderObjectID";
            /// <summary>
            /// CMXR: Type
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogColumnHeaderDataType = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ColumnHeaderDataType";
            /// <summary>
            /// CMXR: Access
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogColumnHeaderAccessType = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ColumnHeaderAccessType";
            /// <summary>
            /// CMXR: Name
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogColumnHeaderName = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ColumnHeaderName";
            /// <summary>
            /// CMXR: OK
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogButtonOk = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ButtonOk";
            /// <summary>
            /// CMXR: Cancel
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogButtonCancel = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ButtonCancel";
            /// <summary>
            /// CMXR: Apply
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogButtonApply = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ButtonApply";
            /// <summary>
            /// CMXR: Help
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorFHPPPlusEditorDialogButtonHelp = "Zallevia.Libraries.FHPPPlusEditor.FHPPPlusEditorDialog.ButtonHelp";
            /// <summary>
            /// CMXR: Search Object
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogTitle = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.Title";
            /// <summary>
            /// CMXR: Search object
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogGroupBoxSearchObject = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.GroupBoxSearchObject";
            /// <summary>
            /// CMXR: Name:
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogLabelName = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.LabelName";
            /// <summary>
            /// CMXR: Object ID:
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogLabelObjectID = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.LabelObjectID";
            /// <summary>
            /// CMXR: Type:
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogLabelType = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.LabelType";
            /// <summary>
            /// CMXR: Access:
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogLabelAccess = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.LabelAccess";
            /// <summary>
            /// CMXR: Search
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogButtonSearch = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.ButtonSearch";
            /// <summary>
            /// CMXR: Add
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogButtonAdd = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.ButtonAdd";
            /// <summary>
            /// CMXR: Close
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogButtonClose = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.ButtonClose";
            /// <summary>
            /// CMXR: Help
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogButtonHelp = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.ButtonHelp";
            /// <summary>
            /// CMXR: Please define the object you want to search
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogMessageSearchObject = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.Message.SearchObject";
            /// <summary>
            /// CMXR: FHPP+ object not found
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogMessageObjectNotFound = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.Message.ObjectNotFound";
            /// <summary>
            /// CMXR: Invalid access type
            /// </summary>
            public const string ZalleviaLibrariesFHPPPlusEditorCreateFHPPObjectDialogMessageInvalidAccessType = "Zallevia.Libraries.FHPPPlusEditor.CreateFHPPObjectDialog.Message.InvalidAccessType";

            /// <summary>
            /// CMXR: Copy
            /// </summary>
            public const string CopyMenu = "CopyMenu";

            /// <summary>
            /// CMXR: Paste
            /// </summary>
            public const string PasteMenu = "PasteMenu";

            /// <summary>
            /// CMXR: COM settings
            /// </summary>
            public const string ComSettingsMenu = "ComSettingsMenu";

            /// <summary>
            /// CMXR: COM-Settings
            /// </summary>
            public const string SerialComSettingsDialogTitle = "SerialComSettingsDialog_Title";

            /// <summary>
            /// CMXR: PORT:
            /// </summary>
            public const string SerialComSettingsDialogPort = "SerialComSettingsDialog_Port";

            /// <summary>
            /// CMXR: PORT:
            /// </summary>
            public const string EthernetSettingsDialogPort = "EthernetSettingsDialog_Port";

            /// <summary>
            /// CMXR: ADDRESS:
            /// </summary>
            public const string EthernetSettingsDialogAddress = "EthernetSettingsDialog_Address";

            /// <summary>
            /// CMXR: SCAN
            /// </summary>
            public const string EthernetSettingsDialogScan = "EthernetSettingsDialog_Scan";

            /// <summary>
            /// CMXR: CANCEL
            /// </summary>
            public const string SerialComSettingsDialogCancel = "SerialComSettingsDialog_Cancel";

            /// <summary>
            /// CMXR: OK
            /// </summary>
            public const string SerialComSettingsDialogOk = "SerialComSettingsDialog_Ok";

            /// <summary>
            /// CMXR: Communication Error
            /// </summary>
            public const string CommunicationErrorDialogTitle = "CommunicationErrorDialogTitle";

            /// <summary>
            /// CMXR: Datensatz auf das Gerät übertragen?
            /// </summary>
            public const string UDDialogUploadInfo = "UDDialog.UploadInfo";

            /// <summary>
            /// CMXR: Projektdaten vom Gerät abrufen?
            /// </summary>
            public const string UDDialogDownloadInfo = "UDDialog.DownloadInfo";

            /// <summary>
            /// CMXR: Gerätedaten
            /// </summary>
            public const string UDDialogDeviceData = "UDDialog.DeviceData";

            /// <summary>
            /// CMXR: Projektdaten
            /// </summary>
            public const string UDDialogProject = "UDDialog.Project";

            /// <summary>
            /// CMXR: Gerät
            /// </summary>
            public const string UDDialogDevice = "UDDialog.Device";

            /// <summary>
            /// CMXR: Upload
            /// </summary>
            public const string UDDialogUpload = "UDDialog.Upload";

            /// <summary>
            /// CMXR: Download
            /// </summary>
            public const string UDDialogDownload = "UDDialog.Download";

            /// <summary>
            /// CMXR: Abbrechen
            /// </summary>
            public const string UDDialogCancel = "UDDialog.Cancel";

            /// <summary>
            /// CMXR: Synchronisieren...
            /// </summary>
            public const string UDDialogSync = "UDDialog.Sync";

            /// <summary>
            /// CMXR: Hilfe
            /// </summary>
            public const string UDDialogHelp = "UDDialog.Help";

            /// <summary>
            /// CMXR: Name stimmt nicht überein
            /// </summary>
            public const string UDDialogMessageNameDiffersTitle = "UDDialog.MessageNameDiffersTitle";

            /// <summary>
            /// CMXR: Der Projektname im Gerät stimmt nicht mit dem Namen der aktuellen Projektdaten überein. Fortfahren?
            /// </summary>
            public const string UDDialogMessageNameDiffers = "UDDialog.MessageNameDiffers";

            /// <summary>
            /// CMXR: Ok
            /// </summary>
            public const string CommunicationErrorDialogOk = "CommunicationErrorDialog.Ok";

            /// <summary>
            /// CMXR: Show details
            /// </summary>
            public const string CommunicationErrorDialogShowDetails = "CommunicationErrorDialog.ShowDetails";

            /// <summary>
            /// CMXR: Hide details
            /// </summary>
            public const string CommunicationErrorDialogHideDetails = "CommunicationErrorDialog.HideDetails";

            /// <summary>
            /// CMXR: Select All
            /// </summary>
            public const string CommunicationErrorDialogSelectAll = "CommunicationErrorDialog.SelectAll";

            /// <summary>
            /// CMXR: Copy
            /// </summary>
            public const string CommunicationErrorDialogCopy = "CommunicationErrorDialog.Copy";

            /// <summary>
            /// CMXR: Sent:
            /// </summary>
            public const string CommunicationErrorDialogSent = "CommunicationErrorDialog.Sent";

            /// <summary>
            /// CMXR: Received:
            /// </summary>
            public const string CommunicationErrorDialogReceived = "CommunicationErrorDialog.Received";

            /// <summary>
            /// CMXR: State
            /// </summary>
            public const string DrivesDiagnosisState = "DrivesDiagnosisState";

            /// <summary>
            /// CMXR: Connection State:
            /// </summary>
            public const string DrivesDiagnosisStateConnectionState = "DrivesDiagnosisStateConnectionState";

            /// <summary>
            /// CMXR: Type of Diagnosis:
            /// </summary>
            public const string DrivesDiagnosisStateType = "DrivesDiagnosisStateType";

            /// <summary>
            /// CMXR: Fault Number:
            /// </summary>
            public const string DrivesDiagnosisStateFaultNumber = "DrivesDiagnosisStateFaultNumber";

            /// <summary>
            /// CMXR: Time Stamp:
            /// </summary>
            public const string DrivesDiagnosisStateTimestamp = "DrivesDiagnosisStateTimestamp";

            /// <summary>
            /// CMXR: Diagnosis Memory
            /// </summary>
            public const string DrivesDiagnosisMemory = "DrivesDiagnosisMemory";

            /// <summary>
            /// CMXR: Read
            /// </summary>
            public const string DrivesDiagnosisMemoryRead = "DrivesDiagnosisMemoryRead";

            /// <summary>
            /// CMXR: Copy
            /// </summary>
            public const string DrivesDiagnosisMemoryCopy = "DrivesDiagnosisMemoryCopy";

            /// <summary>
            /// CMXR: Clear
            /// </summary>
            public const string DrivesDiagnosisMemoryClear = "DrivesDiagnosisMemoryClear";

            /// <summary>
            /// CMXR: ID:
            /// </summary>
            public const string DrivesDiagnosisMemoryId = "DrivesDiagnosisMemoryId";

            /// <summary>
            /// CMXR: Type:
            /// </summary>
            public const string DrivesDiagnosisMemoryDiagnosticsType = "DrivesDiagnosisMemoryDiagnosticsType";

            /// <summary>
            /// CMXR: Fault Number:
            /// </summary>
            public const string DrivesDiagnosisMemoryFaultNumber = "DrivesDiagnosisMemoryFaultNumber";

            /// <summary>
            /// CMXR: Unknown
            /// </summary>
            public const string DrivesDiagnosisFaultNumberUnknown = "DrivesDiagnosisFaultNumberUnknown";

            /// <summary>
            /// CMXR: Time Stamp:
            /// </summary>
            public const string DrivesDiagnosisMemoryTimestamp = "DrivesDiagnosisMemoryTimestamp";

            /// <summary>
            /// CMXR: Customer Service:
            /// </summary>
            public const string DrivesDiagnosisMemorySupportInformation = "DrivesDiagnosisMemorySupportInformation";

            /// <summary>
            /// CMXR: System error:
            /// {0} - controller system error
            /// {1} - programm code
            /// {2} - line number
            /// {3} - error code (according to Zallevia.Prog.Ercd)
            /// </summary>
            public const string DrivesDiagnosisDiagnosis0 = "DrivesDiagnosisDiagnosis0";

            /// <summary>
            /// CMXR: Program call overflow (reccurent subroutine call)
            /// </summary>
            public const string DrivesDiagnosisDiagnosis1 = "DrivesDiagnosisDiagnosis1";

            /// <summary>
            /// CMXR: Subroutine not found
            /// </summary>
            public const string DrivesDiagnosisDiagnosis2 = "DrivesDiagnosisDiagnosis2";

            /// <summary>
            /// CMXR: No, or inconsistent, tool description available
            /// </summary>
            public const string DrivesDiagnosisDiagnosis3 = "DrivesDiagnosisDiagnosis3";

            /// <summary>
            /// CMXR: Invalid orientation angle
            /// </summary>
            public const string DrivesDiagnosisDiagnosis4 = "DrivesDiagnosisDiagnosis4";

            /// <summary>
            /// CMXR: System error:
            /// {0} - controller system error
            /// {1} - current program code
            /// {2} - called program code
            /// {3} - error code (according to Zallevia.Prog.Ercd)
            /// </summary>
            public const string DrivesDiagnosisDiagnosis5 = "DrivesDiagnosisDiagnosis5";

            /// <summary>
            /// CMXR: Multiple, or invalid, tool description
            /// </summary>
            public const string DrivesDiagnosisDiagnosis6 = "DrivesDiagnosisDiagnosis6";

            /// <summary>
            /// CMXR: Tool description not available
            /// </summary>
            public const string DrivesDiagnosisDiagnosis7 = "DrivesDiagnosisDiagnosis7";

            /// <summary>
            /// CMXR: Resource not available
            /// </summary>
            public const string DrivesDiagnosisDiagnosis8 = "DrivesDiagnosisDiagnosis8";

            /// <summary>
            /// CMXR: invalid parameter
            /// {0} - process id
            /// {1} - wrong id number
            /// {2} - correct id number
            /// {3} - error code (according to Zallevia.Prog.Ercd)
            /// </summary>
            public const string DrivesDiagnosisDiagnosis9 = "DrivesDiagnosisDiagnosis9";

            /// <summary>
            /// CMXR: Special TP key not defined
            /// </summary>
            public const string DrivesDiagnosisDiagnosis10 = "DrivesDiagnosisDiagnosis10";

            /// <summary>
            /// CMXR: Unknown error
            /// </summary>
            public const string DrivesDiagnosisDiagnosis11 = "DrivesDiagnosisDiagnosis11";

            /// <summary>
            /// CMXR: Unknown diagnosis
            /// </summary>
            public const string DrivesDiagnosisDiagnosis12 = "DrivesDiagnosisDiagnosis12";

            /// <summary>
            /// CMXR: Question
            /// </summary>
            public const string DrivesDiagnosisClearQuestionHeader = "DrivesDiagnosisClearQuestionHeader";

            /// <summary>
            /// CMXR: Shall the Diagnosis Data in the Controller get cleared?
            /// </summary>
            public const string DrivesDiagnosisClearQuestion = "DrivesDiagnosisClearQuestion";

            /// <summary>
            /// CMXR: CI
            /// </summary>
            public const string CITerminal = "CITerminal";

            /// <summary>
            /// CMXR: CI Terminal
            /// </summary>
            public const string CITerminalTitle = "CITerminalTitle";

            /// <summary>
            /// CMXR: Command:
            /// </summary>
            public const string CICommand = "CICommand";

            /// <summary>
            /// CMXR: Answer:
            /// </summary>
            public const string CIAnswer = "CIAnswer";

            /// <summary>
            /// CMXR: Send
            /// </summary>
            public const string SendCommand = "SendCommand";

            /// <summary>
            /// CMXR: Add
            /// </summary>
            public const string AddEntryButton = "AddEntryButton";

            /// <summary>
            /// CMXR: Remove
            /// </summary>
            public const string DeleteEntryButton = "DeleteEntryButton";

            /// <summary>
            /// CMXR: Save
            /// </summary>
            public const string SaveMacroButton = "SaveMacroButton";

            /// <summary>
            /// CMXR: Macro Commands
            /// </summary>
            public const string MacroCommands = "MacroCommands";

            /// <summary>
            /// CMXR: searchimage:Pfeil_up.gif
            /// </summary>
            public const string ItemUpButton = "ItemUpButton";

            /// <summary>
            /// CMXR: searchimage:Pfeil_down.gif
            /// </summary>
            public const string ItemDownButton = "ItemDownButton";

            /// <summary>
            /// CMXR: Save Macro List
            /// </summary>
            public const string SaveMacroList = "SaveMacroList";

            /// <summary>
            /// CMXR: Save List
            /// </summary>
            public const string SaveList = "SaveList";

            /// <summary>
            /// CMXR: Keep commands in memory
            /// </summary>
            public const string CIMacroActive = "CIMacroActive";

            /// <summary>
            /// CMXR: Export commands
            /// </summary>
            public const string ExportButton = "ExportButton";

            /// <summary>
            /// CMXR: Import commands
            /// </summary>
            public const string ImportButton = "ImportButton";

            /// <summary>
            /// CMXR: Cannot export the CI commands to this file.
            /// Please make sure that the file is not open or that you have write permissions for this file and that the file is not used by another program.
            /// </summary>
            public const string CITerminalExportFileError = "CITerminal.ExportFileError";

            /// <summary>
            /// CMXR: Cannot import the CI commands from this file.
            /// Please make sure that the file contains a list of CI commands.
            /// </summary>
            public const string CITerminalImportFileError = "CITerminal.ImportFileError";

            /// <summary>
            /// CMXR: Export has failed.
            /// </summary>
            public const string CITerminalExportError = "CITerminal.ExportError";

            /// <summary>
            /// CMXR: Import has failed.
            /// </summary>
            public const string CITerminalImportError = "CITerminal.ImportError";

            /// <summary>
            /// CMXR: Error
            /// </summary>
            public const string CITerminalErrorTitle = "CITerminal.ErrorTitle";

            /// <summary>
            /// CMXR: Last CI command failed.
            /// </summary>
            public const string CITerminalFailure = "CITerminal.Failure";

            /// <summary>
            /// CMXR: Failure
            /// </summary>
            public const string CITerminalFailureTitle = "CITerminal.FailureTitle";

            /// <summary>
            /// CMXR: Password Dialog
            /// </summary>
            public const string PasswordDialog = "PasswordDialog";

            /// <summary>
            /// CMXR: Change Password
            /// </summary>
            public const string PasswordDialogMenu = "PasswordDialogMenu";

            /// <summary>
            /// CMXR: Apply
            /// </summary>
            public const string PasswordDialogApplyButton = "PasswordDialog.ApplyButton";

            /// <summary>
            /// CMXR: OK
            /// </summary>
            public const string PasswordDialogOkButton = "PasswordDialog.OkButton";

            /// <summary>
            /// CMXR: Cancel
            /// </summary>
            public const string PasswordDialogCancelButton = "PasswordDialog.CancelButton";

            /// <summary>
            /// CMXR: Help
            /// </summary>
            public const string PasswordDialogHelpButton = "PasswordDialog.HelpButton";

            /// <summary>
            /// CMXR: Old Password:
            /// </summary>
            public const string PasswordDialogOldPassword = "PasswordDialog.OldPassword";

            /// <summary>
            /// CMXR: New Password:
            /// </summary>
            public const string PasswordDialogNewPassword = "PasswordDialog.NewPassword";

            /// <summary>
            /// CMXR: Repeat New Password:
            /// </summary>
            public const string PasswordDialogRepeatNewPassword = "PasswordDialog.RepeatNewPassword";

            /// <summary>
            /// CMXR: The Password has been applied.
            /// </summary>
            public const string MessageDialogPasswordApplied = "MessageDialog.PasswordApplied";

            /// <summary>
            /// CMXR: The new Password has been applied.
            /// </summary>
            public const string MessageDialogNewPasswordApplied = "MessageDialog.NewPasswordApplied";

            /// <summary>
            /// CMXR: The Password has not been applied.
            /// </summary>
            public const string MessageDialogPasswordNotApplied = "MessageDialog.PasswordNotApplied";

            /// <summary>
            /// CMXR: Password applied
            /// </summary>
            public const string MessageDialogPasswordAppliedTitle = "MessageDialog.PasswordAppliedTitle";

            /// <summary>
            /// CMXR: Failure
            /// </summary>
            public const string MessageDialogInvalidPasswordTitle = "MessageDialog.InvalidPasswordTitle";

            /// <summary>
            /// CMXR: The Password is invalid. No download is possible.
            /// </summary>
            public const string MessageDialogInvalidPasswordNoDownload = "MessageDialog.InvalidPasswordNoDownload";

            /// <summary>
            /// CMXR: No Password has been entered. No download is possible.
            /// </summary>
            public const string MessageDialogInvalidNoPasswordNoDownload = "MessageDialog.InvalidNoPasswordNoDownload";

            /// <summary>
            /// CMXR: The Password is invalid.
            /// </summary>
            public const string MessageDialogInvalidPassword = "MessageDialog.InvalidPassword";

            /// <summary>
            /// CMXR: The Password contains invalid characters.
            /// </summary>
            public const string MessageDialogInvalidPasswordCharacters = "MessageDialog.InvalidPasswordCharacters";

            /// <summary>
            /// CMXR: The new Password is invalid.
            /// </summary>
            public const string MessageDialogInvalidNewPassword = "MessageDialog.InvalidNewPassword";

            /// <summary>
            /// CMXR: The new Password contains invalid characters.
            /// </summary>
            public const string MessageDialogInvalidNewPasswordCharacters = "MessageDialog.InvalidNewPasswordCharacters";

            /// <summary>
            /// CMXR: The Passwords do not match.
            /// </summary>
            public const string MessageDialogPasswordsDoNotMatch = "MessageDialog.PasswordsDoNotMatch";

            /// <summary>
            /// CMXR: Device {0}, {1} is offline.
            /// </summary>
            public const string OutputWindowsDeviceIsOffline = "OutputWindows.DeviceIsOffline";

            /// <summary>
            /// CMXR: Device
            /// </summary>
            public const string OutputWindowsDevice = "OutputWindows.Device";

            /// <summary>
            /// CMXR: Device {0}, {1} is disconnected.
            /// </summary>
            public const string OutputWindowsDeviceDisconnected = "OutputWindows.DeviceDisconnected";

            /// <summary>
            /// CMXR: Download of data started...
            /// </summary>
            public const string OutputWindowsDownloadStarted = "OutputWindows.DownloadStarted";

            /// <summary>
            /// CMXR: Download of data finished
            /// </summary>
            public const string OutputWindowsDownloadFinished = "OutputWindows.DownloadFinished";

            /// <summary>
            /// CMXR: Upload of data started...
            /// </summary>
            public const string OutputWindowsUploadStarted = "OutputWindows.UploadStarted";

            /// <summary>
            /// CMXR: Upload of data finished
            /// </summary>
            public const string OutputWindowsUploadFinished = "OutputWindows.UploadFinished";

            /// <summary>
            /// CMXR: Store of data started...
            /// </summary>
            public const string OutputWindowsStoreStarted = "OutputWindows.StoreStarted";
            /// <summary>
            /// CMXR: Store of data finished
            /// </summary>
            public const string OutputWindowsStoreFinished = "OutputWindows.StoreFinished";

            /// <summary>
            /// CMXR: Trying to stop unloaded firmware operations
            /// </summary>
            public const string OutputWindowsStopSent = "OutputWindows.StopSent";

            /// <summary>
            /// CMXR: No device connected
            /// </summary>
            public const string OutputWindowsNoDeviceConnected = "OutputWindows.NoDeviceConnected";

            /// <summary>
            /// CMXR: Plugin NAME changed successfully.
            /// </summary>
            public const string OutputWindowsPluginNameChanged = "OutputWindows.PluginNameChanged";

            /// <summary>
            /// CMXR: Connecting to device with serial number {0}...
            /// </summary>
            public const string OutputWindowsConnectingToDevice = "OutputWindows.ConnectingToDevice";

            /// <summary>
            /// CMXR: Connected to device with serial number {0}.
            /// </summary>
            public const string OutputWindowsConnectedToDevice = "OutputWindows.ConnectedToDevice";

            /// <summary>
            /// CMXR: The version of the firmware {0} {1} is not valid with the version of this plugin.
            /// </summary>
            public const string OutputWindowsInvalidPluginVersion = "OutputWindows.InvalidPluginVersion";

            /// <summary>
            /// CMXR: The plugin with the version requested by the firmware is not available.
            /// </summary>
            public const string OutputWindowsFirmwarePluginVersionNotAvailable = "OutputWindows.FirmwarePluginVersionNotAvailable";

            /// <summary>
            /// CMXR: The connected device is not compatible with this plug-in implementation.
            /// </summary>
            public const string OutputWindowsWrongDevice = "OutputWindows.WrongDevice";

            /// <summary>
            /// CMXR: Command released
            /// </summary>
            public const string ReleaseLed = "ReleaseLed";

            /// <summary>
            /// CMXR: Drive voltage is applied
            /// </summary>
            public const string ReadyLed = "ReadyLed";

            /// <summary>
            /// CMXR: Fault detected
            /// </summary>
            public const string ErrorLed = "ErrorLed";

            /// <summary>
            /// CMXR: Warning in queue
            /// </summary>
            public const string WarningLed = "WarningLed";

            /// <summary>
            /// CMXR: Motion complete
            /// </summary>
            public const string MotionCompleteLed = "MotionCompleteLed";

            /// <summary>
            /// CMXR: Acknowledge
            /// </summary>
            public const string AcknowledgeLed = "AcknowledgeLed";

            /// <summary>
            /// CMXR: Start command
            /// </summary>
            public const string StartLed = "StartLed";

            /// <summary>
            /// CMXR: Stop command
            /// </summary>
            public const string StopLed = "StopLed";

            /// <summary>
            /// CMXR: Mode of operation:
            /// </summary>
            public const string RunModeLabel = "RunModeLabel";

            /// <summary>
            /// CMXR: Status:
            /// </summary>
            public const string StatusLabel = "StatusLabel";

            /// <summary>
            /// CMXR: {0}: {1}
            /// </summary>
            public const string ConnectionStateLabel = "ConnectionStateLabel";

            /// <summary>
            /// CMXR: Release
            /// </summary>
            public const string ReleaseCheckBox = "ReleaseCheckBox";

            /// <summary>
            /// CMXR: TORNETOR Control
            /// </summary>
            public const string TORNETORControlCheckBox = "TORNETORControlCheckBox";

            /// <summary>
            /// CMXR: Acknowledge error
            /// </summary>
            public const string ErrorAcknowledgeButton = "ErrorAcknowledgeButton";

            /// <summary>
            /// CMXR: Device status
            /// </summary>
            public const string DeviceStatusGroupBox = "DeviceStatusGroupBox";

            /// <summary>
            /// CMXR: Device control
            /// </summary>
            public const string DeviceControlGroupBox = "DeviceControlGroupBox";

            /// <summary>
            /// CMXR: Select dynamic data
            /// </summary>
            public const string DynamicDataGroupBox = "DynamicDataGroupBox";

            /// <summary>
            /// CMXR: {0}
            /// </summary>
            public const string SetLabel = "SetLabel";

            /// <summary>
            /// CMXR: Set point position:
            /// </summary>
            public const string TargetPosValueLabel = "TargetPosValueLabel";

            /// <summary>
            /// CMXR: {0}
            /// </summary>
            public const string TargetPosUnitLabel = "TargetPosUnitLabel";

            /// <summary>
            /// CMXR: Current position:
            /// </summary>
            public const string ActPosValueLabel = "ActPosValueLabel";

            /// <summary>
            /// CMXR: {0}
            /// </summary>
            public const string ActPosUnitLabel = "ActPosUnitLabel";

            /// <summary>
            /// CMXR: Current speed:
            /// </summary>
            public const string VelocityValueLabel = "VelocityValueLabel";

            /// <summary>
            /// CMXR: {0}
            /// </summary>
            public const string VelocityUnitLabel = "VelocityUnitLabel";

            /// <summary>
            /// CMXR: Runtime values
            /// </summary>
            public const string AdditionalStatesGroupBox = "AdditionalStates.GroupBox";

            /// <summary>
            /// CMXR: IO bits
            /// </summary>
            public const string IOBits = "IOBits";

            /// <summary>
            /// CMXR: FHPP bits
            /// </summary>
            public const string FHPPBits = "FHPPBits";

            /// <summary>
            /// CMXR: DS402 bits
            /// </summary>
            public const string DS402Bits = "DS402Bits";

            /// <summary>
            /// CMXR: Inputs
            /// </summary>
            public const string Inputs = "Inputs";

            /// <summary>
            /// CMXR: Outputs
            /// </summary>
            public const string Outputs = "Outputs";

            /// <summary>
            /// CMXR: Current position (C)
            /// </summary>
            public const string CPOS = "CPOS";

            /// <summary>
            /// CMXR: Set point position (S)
            /// </summary>
            public const string SPOS = "SPOS";

            /// <summary>
            /// CMXR: DS402 control word
            /// </summary>
            public const string DS402Control = "DS402Control";

            /// <summary>
            /// CMXR: DS402 status word
            /// </summary>
            public const string DS402Status = "DS402Status";

            /// <summary>
            /// CMXR: CPOS 0
            /// </summary>
            public const string CPOSB0 = "CPOSB0";

            /// <summary>
            /// CMXR: CPOS 1
            /// </summary>
            public const string CPOSB1 = "CPOSB1";

            /// <summary>
            /// CMXR: CPOS 2
            /// </summary>
            public const string CPOSB2 = "CPOSB2";

            /// <summary>
            /// CMXR: CPOS 3
            /// </summary>
            public const string CPOSB3 = "CPOSB3";

            /// <summary>
            /// CMXR: CPOS 4
            /// </summary>
            public const string CPOSB4 = "CPOSB4";

            /// <summary>
            /// CMXR: CPOS 5
            /// </summary>
            public const string CPOSB5 = "CPOSB5";

            /// <summary>
            /// CMXR: CPOS 6
            /// </summary>
            public const string CPOSB6 = "CPOSB6";

            /// <summary>
            /// CMXR: SPOS 0
            /// </summary>
            public const string SPOSB0 = "SPOSB0";

            /// <summary>
            /// CMXR: SPOS 1
            /// </summary>
            public const string SPOSB1 = "SPOSB1";

            /// <summary>
            /// CMXR: SPOS 2
            /// </summary>
            public const string SPOSB2 = "SPOSB2";

            /// <summary>
            /// CMXR: SPOS 3
            /// </summary>
            public const string SPOSB3 = "SPOSB3";

            /// <summary>
            /// CMXR: SPOS 4
            /// </summary>
            public const string SPOSB4 = "SPOSB4";

            /// <summary>
            /// CMXR: SPOS 5
            /// </summary>
            public const string SPOSB5 = "SPOSB5";

            /// <summary>
            /// CMXR: SPOS 6
            /// </summary>
            public const string SPOSB6 = "SPOSB6";

            /// <summary>
            /// CMXR: SPOS 7
            /// </summary>
            public const string SPOSB7 = "SPOSB7";

            /// <summary>
            /// CMXR: DS402 IN 0
            /// </summary>
            public const string DS402IN0 = "DS402IN0";

            /// <summary>
            /// CMXR: DS402 IN 1
            /// </summary>
            public const string DS402IN1 = "DS402IN1";

            /// <summary>
            /// CMXR: DS402 IN 2
            /// </summary>
            public const string DS402IN2 = "DS402IN2";

            /// <summary>
            /// CMXR: DS402 IN 3
            /// </summary>
            public const string DS402IN3 = "DS402IN3";

            /// <summary>
            /// CMXR: DS402 IN 4
            /// </summary>
            public const string DS402IN4 = "DS402IN4";

            /// <summary>
            /// CMXR: DS402 IN 5
            /// </summary>
            public const string DS402IN5 = "DS402IN5";

            /// <summary>
            /// CMXR: DS402 IN 6
            /// </summary>
            public const string DS402IN6 = "DS402IN6";

            /// <summary>
            /// CMXR: DS402 IN 7
            /// </summary>
            public const string DS402IN7 = "DS402IN7";

            /// <summary>
            /// CMXR: DS402 OUT 0
            /// </summary>
            public const string DS402OUT0 = "DS402OUT0";

            /// <summary>
            /// CMXR: DS402 OUT 1
            /// </summary>
            public const string DS402OUT1 = "DS402OUT1";

            /// <summary>
            /// CMXR: DS402 OUT 2
            /// </summary>
            public const string DS402OUT2 = "DS402OUT2";

            /// <summary>
            /// CMXR: DS402 OUT 3
            /// </summary>
            public const string DS402OUT3 = "DS402OUT3";

            /// <summary>
            /// CMXR: DS402 OUT 4
            /// </summary>
            public const string DS402OUT4 = "DS402OUT4";

            /// <summary>
            /// CMXR: DS402 OUT 5
            /// </summary>
            public const string DS402OUT5 = "DS402OUT5";

            /// <summary>
            /// CMXR: DS402 OUT 6
            /// </summary>
            public const string DS402OUT6 = "DS402OUT6";

            /// <summary>
            /// CMXR: DS402 OUT 7
            /// </summary>
            public const string DS402OUT7 = "DS402OUT7";

            /// <summary>
            /// CMXR: Speed:
            /// </summary>
            public const string IncValueLabel = "IncValueLabel";

            /// <summary>
            /// CMXR: Single Step
            /// </summary>
            public const string SingleStepLabel = "SingleStepLabel";

            /// <summary>
            /// CMXR: Cont. Step
            /// </summary>
            public const string ContStepLabel = "ContStepLabel";

            /// <summary>
            /// CMXR: Single Right
            /// </summary>
            public const string SingleRightRun = "SingleRightRun";

            /// <summary>
            /// CMXR: Single Left
            /// </summary>
            public const string SingleLeftRun = "SingleLeftRun";

            /// <summary>
            /// CMXR: Cont. Right
            /// </summary>
            public const string ContRightRun = "ContRightRun";

            /// <summary>
            /// CMXR: Cont. Left
            /// </summary>
            public const string ContLeftRun = "ContLeftRun";

            /// <summary>
            /// CMXR: Positioning
            /// </summary>
            public const string UseAsPosButton = "UseAsPosButton";

            /// <summary>
            /// CMXR: Manual movement
            /// </summary>
            public const string ManualMovementGroupBox = "ManualMovementGroupBox";

            /// <summary>
            /// CMXR: Manual control
            /// </summary>
            public const string ManualControlGroupBox = "ManualControlGroupBox";

            /// <summary>
            /// CMXR: Force Mode
            /// </summary>
            public const string ForceModeGroupBoxTitle = "ForceMode.GroupBoxTitle";

            /// <summary>
            /// CMXR: Test mode
            /// </summary>
            public const string ForceModeEnterForceModeButton = "ForceMode.EnterForceModeButton";

            /// <summary>
            /// CMXR: Actual Force
            /// </summary>
            public const string ForceModeActualForce = "ForceMode.ActualForce";

            /// <summary>
            /// CMXR: Target Force
            /// </summary>
            public const string ForceModeTargetForce = "ForceMode.TargetForce";

            /// <summary>
            /// CMXR: Actual Position
            /// </summary>
            public const string ForceModeActualPosition = "ForceMode.ActualPosition";

            /// <summary>
            /// CMXR: Strokelimit Active
            /// </summary>
            public const string ForceModeStrokeLimitActive = "ForceMode.StrokeLimitActive";
            
            /// <summary>
            /// CMXR: Nothing
            /// </summary>
            public const string ModeOfOperationNothing = "ModeOfOperation.Nothing";
            /// <summary>
            /// CMXR: Profile Positioning
            /// </summary>
            public const string ModeOfOperationProfilePositioning = "ModeOfOperation.ProfilePositioning";
            /// <summary>
            /// CMXR: Profile Velocity
            /// </summary>
            public const string ModeOfOperationProfileVelocity = "ModeOfOperation.ProfileVelocity";
            /// <summary>
            /// CMXR: Profile Force Control
            /// </summary>
            public const string ModeOfOperationForce = "ModeOfOperation.Force";
            /// <summary>
            /// CMXR: Profile Torque
            /// </summary>
            public const string ModeOfOperationProfileTorque = "ModeOfOperation.ProfileTorque";
            /// <summary>
            /// CMXR: Homing
            /// </summary>
            public const string ModeOfOperationHoming = "ModeOfOperation.Homing";
            /// <summary>
            /// CMXR: Interpolated Positioning
            /// </summary>
            public const string ModeOfOperationInterpolatedPositioning = "ModeOfOperation.InterpolatedPositioning";
            /// <summary>
            /// CMXR: Continuous Positioning
            /// </summary>
            public const string ModeOfOperationContinuousPositioning = "ModeOfOperation.ContinuousPositioning";
            /// <summary>
            /// CMXR: Synchronisation
            /// </summary>
            public const string ModeOfOperationSynchronisation = "ModeOfOperation.Synchronisation";
            /// <summary>
            /// CMXR: Link of Position Sets
            /// </summary>
            public const string ModeOfOperationLinkOfPositionSets = "ModeOfOperation.LinkOfPositionSets";
            /// <summary>
            /// CMXR: Demo
            /// </summary>
            public const string ModeOfOperationDemo = "ModeOfOperation.Demo";
            /// <summary>
            /// CMXR: Record Selection
            /// </summary>
            public const string ModeOfOperationRecordSelection = "ModeOfOperation.RecordSelection";
            /// <summary>
            /// CMXR: Direct Mode
            /// </summary>
            public const string ModeOfOperationDirectMode = "ModeOfOperation.DirectMode";
            /// <summary>
            /// CMXR: Commissioning
            /// </summary>
            public const string ModeOfOperationCommissioning = "ModeOfOperation.Commissioning";
            /// <summary>
            /// CMXR: Parameter Access via FHPP+
            /// </summary>
            public const string ModeOfOperationParameterChannelActive = "ModeOfOperation.ParameterChannelActive";

            /// <summary>
            /// CMXR: Unknown
            /// </summary>
            public const string ModeOfOperationUnknown = "ModeOfOperation.Unknown";

            /// <summary>
            /// CMXR: Delay Time [ms]
            /// </summary>
            public const string ValidatingMsgDelayTime = "ValidatingMsg.DelayTime";

            /// <summary>
            /// CMXR: Test mode
            /// </summary>
            public const string TestModeGroupBox = "TestModeGroupBox";

            /// <summary>
            /// CMXR: Search image>Standard>in den gefahrenen Home-Referenzpunkt übernehmen
            /// </summary>
            public const string UseAsHomePosButton = "UseAsHomePosButton";
            
            /// <summary>
            /// CMXR: Add to List
            /// </summary>
            public const string AddToList = "AddToList";
            /// <summary>
            /// CMXR: Insert Before
            /// </summary>
            public const string InsertBefore = "InsertBefore";
            /// <summary>
            /// CMXR: Remove
            /// </summary>
            public const string RemoveFromList = "RemoveFromList";

            /// <summary>
            /// CMXR: Run Sequence
            /// </summary>
            public const string DemoModeRunSequence = "DemoMode.RunSequence";
            /// <summary>
            /// CMXR: Stop Sequence
            /// </summary>
            public const string DemoModeStopSequence = "DemoMode.StopSequence";
            /// <summary>
            /// CMXR: Type
            /// </summary>
            public const string DemoModeSequenceItemName = "DemoMode.SequenceItemName";

            /// <summary>
            /// CMXR: Position
            /// </summary>
            public const string Position = "Position";

            /// <summary>
            /// CMXR: ms
            /// </summary>
            public const string Milliseconds = "Milliseconds";

            /// <summary>
            /// CMXR: Delay
            /// </summary>
            public const string TestModeDelay = "TestModeDelay";

            /// <summary>
            /// CMXR: Repeat
            /// </summary>
            public const string Repeat = "Repeat";

            /// <summary>
            /// CMXR: No device connected
            /// </summary>
            public const string MessageDialogNoDeviceConnected = "MessageDialog.NoDeviceConnected";
            /// <summary>
            /// CMXR: Validation Errors
            /// </summary>
            public const string MessageDialogValidationErrorTitle = "MessageDialog.ValidationErrorTitle";
            /// <summary>
            /// CMXR: Please correct the validation errors before leaving the page.
            /// </summary>
            public const string MessageDialogValidationErrorsExit = "MessageDialog.ValidationErrorsExit"; 
            /// <summary>
            /// CMXR: The project has been changed
            /// </summary>
            public const string MessageDialogProjectChangedTitle = "MessageDialog.ProjectChangedTitle";
            /// <summary>
            /// CMXR: The project has been changed. Please store the project to on the controller in order to make the project permanent.
            /// </summary>
            public const string MessageDialogProjectChangedWithoutStore = "MessageDialog.ProjectChangedWithoutStore";
            /// <summary>
            /// CMXR: The project has been changed
            /// </summary>
            public const string MessageDialogProjectStoreTitle = "MessageDialog.ProjectStoreTitle";
            /// <summary>
            /// CMXR: The project has been downloaded into the electric drive controller, but not stored. Do you want to store the data permanently?
            /// </summary>
            public const string MessageDialogProjectStore = "MessageDialog.ProjectStore";
            /// <summary>
            /// CMXR: The project has been changed
            /// </summary>
            public const string MessageDialogProjectChangedSinceDownloadTitle = "MessageDialog.ProjectChangedSinceDownloadTitle";
            /// <summary>
            /// CMXR: The project has been changed since the last download. Upload not possible.
            /// </summary>
            public const string MessageDialogProjectChangedSinceDownload = "MessageDialog.ProjectChangedSinceDownload";
            /// <summary>
            /// CMXR: Upload
            /// </summary>
            public const string MessageDialogUploadTitle = "MessageDialog.UploadTitle";
            /// <summary>
            /// CMXR: Your current project will be overwritten. Do you want to continue?
            /// </summary>
            public const string MessageDialogUpload = "MessageDialog.Upload";
            /// <summary>
            /// CMXR: Download
            /// </summary>
            public const string MessageDialogDownloadTitle = "MessageDialog.DownloadTitle";
            /// <summary>
            /// CMXR: Your current project will be overwritten. Do you want to continue?
            /// </summary>
            public const string MessageDialogDownload = "MessageDialog.Download";
            /// <summary>
            /// CMXR: The communication has failed in an undefined state.
            /// </summary>
            public const string MessageDialogFatalCommError = "MessageDialog.FatalCommError";
            /// <summary>
            /// CMXR: Fatal Communication Error
            /// </summary>
            public const string MessageDialogFatalCommErrorTitle = "MessageDialog.FatalCommErrorTitle";
            /// <summary>
            /// CMXR: The Controller sent an unexpected reply.
            /// </summary>
            public const string MessageDialogCommErrorReply = "MessageDialog.CommErrorReply";
            /// <summary>
            /// CMXR: Communication Error
            /// </summary>
            public const string MessageDialogCommErrorReplyTitle = "MessageDialog.CommErrorReplyTitle";
            /// <summary>
            /// CMXR: There is no difference between project and device data.
            /// </summary>
            public const string MessageDialogNoDifference = "MessageDialog.NoDifference";
            /// <summary>
            /// CMXR: No Difference
            /// </summary>
            public const string MessageDialogNoDifferenceTitle = "MessageDialog.NoDifferenceTitle";
            /// <summary>
            /// CMXR: Activating the TORNETOR-Control Mode got not permitted by the device.
            /// </summary>
            public const string MessageDialogTORNETORControlSetFailed = "MessageDialog.TORNETORControlSetFailed";
            /// <summary>
            /// CMXR: Device refused TORNETOR-Control
            /// </summary>
            public const string MessageDialogTORNETORControlSetFailedTitle = "MessageDialog.TORNETORControlSetFailedTitle";
            /// <summary>
            /// CMXR: The "TORNETOR Control" Mode must be activated before using the selected function.
            /// 
            /// Do you want to activate the "TORNETOR Control" Mode now?
            /// </summary>
            public const string MessageDialogEnableTornetorControl = "MessageDialog.EnableTornetorControl";
            /// <summary>
            /// CMXR: Enable TORNETOR-Control
            /// </summary>
            public const string MessageDialogEnableTornetorControlTitle = "MessageDialog.EnableTornetorControlTitle";
            /// <summary>
            /// CMXR: Wrong Device Class
            /// </summary>
            public const string MessageDialogWrongDeviceTitle = "MessageDialog.WrongDeviceTitle";
            /// <summary>
            /// CMXR: The connected device is not a CMXR-type.
            /// </summary>
            public const string MessageDialogWrongDevice = "MessageDialog.WrongDevice";
            /// <summary>
            /// CMXR: Wrong Device Name
            /// </summary>
            public const string MessageDialogWrongDeviceNameTitle = "MessageDialog.WrongDeviceNameTitle";
            /// <summary>
            /// CMXR: The connected device name differs from the project. Do you want to continue?
            /// </summary>
            public const string MessageDialogWrongDeviceName = "MessageDialog.WrongDeviceName";
            /// <summary>
            /// CMXR: Change
            /// </summary>
            public const string MessageDialogQuestionChange = "MessageDialog.QuestionChange";
            /// <summary>
            /// CMXR: Change
            /// </summary>
            public const string MessageDialogQuestionChangeTitle = "MessageDialog.QuestionChangeTitle";
            /// <summary>
            /// CMXR: Invalid Positioning
            /// </summary>
            public const string MessageDialogDemoModeInvalidRowTitle = "MessageDialog.DemoModeInvalidRowTitle";
            /// <summary>
            /// CMXR: It is not allowed to reference the selected position table entry while demo mode is activated.
            /// </summary>
            public const string MessageDialogDemoModeInvalidRowMessage = "MessageDialog.DemoModeInvalidRowMessage";
            /// <summary>
            /// CMXR: Homing has been finished successfully.
            /// </summary>
            public const string MessageDialogHomingSuccessful = "MessageDialog.HomingSuccessful";
            /// <summary>
            /// CMXR: Reference run
            /// </summary>
            public const string MessageDialogHomingSuccessfulTitle = "MessageDialog.HomingSuccessfulTitle";
            /// <summary>
            /// CMXR: Homing has been aborted with an error.
            /// </summary>
            public const string MessageDialogHomingError = "MessageDialog.HomingError";
            /// <summary>
            /// CMXR: Homing can not be started. Check digital I/Os.
            /// </summary>
            public const string MessageDialogHomingAborted = "MessageDialog.HomingAborted";
            /// <summary>
            /// CMXR: The homing can not be started since no reference point has been defined yet. Please perform a reference point measurement first.
            /// </summary>
            public const string MessageDialogHomingReferencePointMissing = "MessageDialog.HomingReferencePointMissing";
            /// <summary>
            /// CMXR: Homing failure
            /// </summary>
            public const string MessageDialogHomingErrorTitle = "MessageDialog.HomingErrorTitle";
            /// <summary>
            /// CMXR: Validation Errors
            /// </summary>
            public const string MessageDialogHomingValidationErrorTitle = "MessageDialog.HomingValidationErrorTitle";
            /// <summary>
            /// CMXR: Please correct the validation errors before starting the homing.
            /// </summary>
            public const string MessageDialogHomingValidationErrorsExit = "MessageDialog.HomingValidationErrorsExit";
            /// <summary>
            /// CMXR: Download
            /// </summary>
            public const string MessageDialogDownloadRequired = "MessageDialog.DownloadRequired";
            /// <summary>
            /// CMXR: The project has been changed. The controller should be reset after a download. Proceed with download?
            /// </summary>
            public const string MessageDialogDownloadRequiredTitle = "MessageDialog.DownloadRequiredTitle";
            /// <summary>
            /// CMXR: The firmware of the connected device differs from the comunication plugin. All functionalities might not be available.
            /// </summary>
            public const string MessageDialogPluginVersionNotRecommendedTitle = "MessageDialog.PluginVersionNotRecommendedTitle";
            /// <summary>
            /// CMXR: Incompatible firmware version {0}.{1}.{2}.{3}
            /// </summary>
            public const string MessageDialogPluginVersionNotRecommended = "MessageDialog.PluginVersionNotRecommended";
            /// <summary>
            /// CMXR: Plugin Version Not Compatible
            /// </summary>
            public const string MessageDialogPluginVersionNotCompatibleTitle = "MessageDialog.PluginVersionNotCompatibleTitle";
            /// <summary>
            /// CMXR: Incompatible firmware version {0}.{1}.{2}.{3}
            /// 
            /// It is not possible to perform any operations on the device using this plugin.
            /// </summary>
            public const string MessageDialogPluginVersionNotCompatible = "MessageDialog.PluginVersionNotCompatible";
            /// <summary>
            /// CMXR: Invalid position table entry
            /// </summary>
            public const string MessageDialogInvalidPositionTableEntryTitle = "MessageDialog.InvalidPositionTableEntryTitle";
            /// <summary>
            /// CMXR: Not executing manual positioning because the selected position table entry is invalid!
            /// </summary>
            public const string MessageDialogInvalidPositionTableEntry = "MessageDialog.InvalidPositionTableEntry";
            /// <summary>
            /// CMXR: Receive timeout. Timeout during communication due to a bad or broken connection while the device is offline.
            /// </summary>
            public const string MessageDialogTimeoutDuringOffline = "MessageDialog.TimeoutDuringOffline";
            /// <summary>
            /// CMXR: Receive timeout. Timeout during communication due to a bad or broken connection while the device is online and TORNETOR-Control is active.
            /// </summary>
            public const string MessageDialogTimeoutDuringOnline = "MessageDialog.TimeoutDuringOnline";
            /// <summary>
            /// CMXR: The controller did no react in time.
            /// </summary>
            public const string MessageDialogCommunicationTimeout = "MessageDialog.CommunicationTimeout";
            /// <summary>
            /// CMXR: The plugin is not able to connect because there are no such interfaces available.
            /// </summary>
            public const string MessageDialogNoInterfacesAvailable = "MessageDialog.NoInterfacesAvailable";
            /// <summary>
            /// CMXR: The port on the local host is either in use or cannot be opened.
            /// </summary>
            public const string MessageDialogComportInUse = "MessageDialog.ComportInUse";
            /// <summary>
            /// CMXR: The port on the local host is not available.
            /// </summary>
            public const string MessageDialogComportNotAvailable = "MessageDialog.ComportNotAvailable";
            /// <summary>
            /// CMXR: Communication Error
            /// </summary>
            public const string MessageDialogCommunicationError = "MessageDialog.CommunicationError";

            /// <summary>
            /// CMXR: Warning
            /// </summary>
            public const string MessageDialogWarning = "MessageDialog.Warning";

            /// <summary>
            /// CMXR: Invalid movement parameters for manual movement
            /// </summary>
            public const string MessageDialogManualMoveParametersInvalid = "MessageDialog.ManualMoveParametersInvalid";
            /// <summary>
            /// CMXR: Manual Movement
            /// </summary>
            public const string MessageDialogManualMoveParametersInvalidTitle = "MessageDialog.ManualMoveParametersInvalidTitle";

            /// <summary>
            /// CMXR: Change {0} {1} to {2} {3}?
            /// </summary>
            public const string MessageDialogChange = "MessageDialog.Change";
            /// <summary>
            /// CMXR: Change
            /// </summary>
            public const string MessageDialogChangeTitle = "MessageDialog.ChangeTitle";

            /// <summary>
            /// CMXR: Change {0} to {1}?
            /// </summary>
            public const string MessageDialogSimpleChange = "MessageDialog.SimpleChange";
            /// <summary>
            /// CMXR: Change
            /// </summary>
            public const string MessageDialogSimpleChangeTitle = "MessageDialog.SimpleChangeTitle";

            /// <summary>
            /// CMXR: Next page
            /// </summary>
            public const string NextButton = "NextButton";

            /// <summary>
            /// CMXR: Previous page
            /// </summary>
            public const string PreviousButton = "PreviousButton";

            /// <summary>
            /// CMXR: Download
            /// </summary>
            public const string DownloadButton = "DownloadButton";

            /// <summary>
            /// CMXR: Upload
            /// </summary>
            public const string UploadButton = "UploadButton";

            /// <summary>
            /// CMXR: Sync
            /// </summary>
            public const string SyncButton = "SyncButton";

            /// <summary>
            /// CMXR: Store
            /// </summary>
            public const string StoreButton = "StoreButton";

            /// <summary>
            /// CMXR: Store encoder parameters
            /// </summary>
            public const string StoreEncoderButton = "StoreEncoderButton";

            /// <summary>
            /// CMXR: Help
            /// </summary>
            public const string HelpButton = "HelpButton";

            /// <summary>
            /// CMXR: Restore
            /// </summary>
            public const string RestoreButton = "RestoreButton";

            /// <summary>
            /// CMXR: Start trace
            /// </summary>
            public const string TraceButtonStart = "TraceButtonStart";

            /// <summary>
            /// CMXR: Stop trace
            /// </summary>
            public const string TraceButtonStop = "TraceButtonStop";

            /// <summary>
            /// CMXR: Parameter synchronization
            /// </summary>
            public const string SyncDialogSynchroniseParameter = "SyncDialog.SynchroniseParameter";

            /// <summary>
            /// CMXR: Parameter selection
            /// </summary>
            public const string SyncDialogParameterSelection = "SyncDialog.ParameterSelection";

            /// <summary>
            /// CMXR: Select/Deselect all
            /// </summary>
            public const string SyncDialogFilterAll = "SyncDialog.FilterAll";

            /// <summary>
            /// CMXR: Available parameters
            /// </summary>
            public const string SyncDialogParameterList = "SyncDialog.ParameterList";

            /// <summary>
            /// CMXR: Name
            /// </summary>
            public const string SyncDialogName = "SyncDialog.Name";

            /// <summary>
            /// CMXR: Project Data
            /// </summary>
            public const string SyncDialogProjectData = "SyncDialog.ProjectData";

            /// <summary>
            /// CMXR: Device Data
            /// </summary>
            public const string SyncDialogDeviceData = "SyncDialog.DeviceData";

            /// <summary>
            /// CMXR: Select action
            /// </summary>
            public const string SyncDialogChooseAction = "SyncDialog.ChooseAction";

            /// <summary>
            /// CMXR: Upload the device data of all selected parameters to the project data, but do not store it permanently on the device if not manually executed by the user.
            /// </summary>
            public const string SyncDialogUploadAll = "SyncDialog.UploadAll";

            /// <summary>
            /// CMXR: Download the project data of all selected parameters to the device, but do not store it permanently on the device if not manually executed by the user.
            /// </summary>
            public const string SyncDialogDownloadAll = "SyncDialog.DownloadAll";
            /// <summary>
            /// CMXR: Synchronise
            /// </summary>
            public const string SyncDialogSynchroniseExecute = "SyncDialog.SynchroniseExecute";
            /// <summary>
            /// CMXR: Cancel
            /// </summary>
            public const string SyncDialogCancel = "SyncDialog.Cancel";
            /// <summary>
            /// CMXR: Help
            /// </summary>
            public const string SyncDialogHelp = "SyncDialog.Help";
            /// <summary>
            /// CMXR: On
            /// </summary>
            public const string SyncDialogBoolValueTrue = "SyncDialog.BoolValueTrue";
            /// <summary>
            /// CMXR: Off
            /// </summary>
            public const string SyncDialogBoolValueFalse = "SyncDialog.BoolValueFalse";

            /// <summary>
            /// CMXR: Store
            /// </summary>
            public const string PositionDetailsOkay = "PositionDetails.Okay";

            /// <summary>
            /// CMXR: Apply
            /// </summary>
            public const string PositionDetailsApply = "PositionDetails.Apply";

            /// <summary>
            /// CMXR: Cancel
            /// </summary>
            public const string PositionDetailsCancel = "PositionDetails.Cancel";

            /// <summary>
            /// CMXR: Next▶
            /// </summary>
            public const string PositionDetailsNext = "PositionDetails.Next";

            /// <summary>
            /// CMXR: ◀Prev.
            /// </summary>
            public const string PositionDetailsPrevious = "PositionDetails.Previous";

            /// <summary>
            /// CMXR: Nr.:
            /// </summary>
            public const string PositionDetailsNumber = "PositionDetails.Number";

            /// <summary>
            /// CMXR: Position Type:
            /// </summary>
            public const string PositionDetailsPositionType = "PositionDetails.PositionType";

            /// <summary>
            /// CMXR: Action Not Possible.
            /// </summary>
            public const string PositionDetailsActionNotPossible = "PositionDetails.ActionNotPossible";

            /// <summary>
            /// CMXR: Store/Previous/Next/Cancel
            /// </summary>
            public const string PositionDetailsActionNotPossibleTitle = "PositionDetails.ActionNotPossibleTitle";

            /// <summary>
            /// CMXR: Store the changes in position {0}?
            /// </summary>
            public const string PositionDetailsAskApplyChanges = "PositionDetails.AskApplyChanges";

            /// <summary>
            /// CMXR: Store Changes
            /// </summary>
            public const string PositionDetailsAskApplyChangesTitle = "PositionDetails.AskApplyChangesTitle";

            /// <summary>
            /// CMXR: Discard position data changes?
            /// </summary>
            public const string PositionDetailsAskDiscardData = "PositionDetails.AskDiscardData";

            /// <summary>
            /// CMXR: Discard Position Data Changes
            /// </summary>
            public const string PositionDetailsAskDiscardDataTitle = "PositionDetails.AskDiscardDataTitle";

            /// <summary>
            /// CMXR: Position details of position no. {0}
            /// </summary>
            public const string PositionDetailsTitle = "PositionDetails.Title";

            /// <summary>
            /// CMXR: Configuration
            /// </summary>
            public const string DynamicDataConfigurationTitle = "DynamicDataConfiguration.Title";

            /// <summary>
            /// CMXR: Okay
            /// </summary>
            public const string DynamicDataConfigurationOkay = "DynamicDataConfiguration.Okay";

            /// <summary>
            /// CMXR: Configuration
            /// </summary>
            public const string DynamicDataConfiguration = "DynamicData.Configuration";

            /// <summary>
            /// CMXR: Configuration
            /// </summary>
            public const string AdditionalStatesConfigurationTitle = "AdditionalStatesConfiguration.Title";

            /// <summary>
            /// CMXR: Okay
            /// </summary>
            public const string AdditionalStatesConfigurationOkay = "AdditionalStatesConfiguration.Okay";

            /// <summary>
            /// CMXR: Configuration
            /// </summary>
            public const string AdditionalStatesConfiguration = "AdditionalStates.Configuration";

			/// <summary>
			/// CMXR: Multipol
			/// </summary>
			public const string Multipol = "Multipol";

            /// <summary>
            /// CMXR: CANopen
            /// </summary>
			public const string Can = "Can";

            /// <summary>
            /// CMXR: Profibus
            /// </summary>
			public const string Profibus = "Profibus";

            /// <summary>
            /// CMXR: DeviceNet
            /// </summary>
			public const string DeviceNet = "DeviceNet";

			/// <summary>
			/// CMXRDevice address
			/// </summary>
			public const string InterfaceProfibusBusAddress = "InterfaceProfibusBusAddress";

			/// <summary>
			/// CMXR: Master address
			/// </summary>
			public const string InterfaceProfibusMasterAddress = "InterfaceProfibusMasterAddress";

			/// <summary>
			/// CMXR: Baud rate:
			/// </summary>
			public const string InterfaceProfibusBaudrate = "InterfaceProfibusBaudrate";

			/// <summary>
			/// CMXR: Actual configuration:
			/// </summary>
			public const string InterfaceProfibusActualConfig = "InterfaceProfibusActualConfig";

			/// <summary>
			/// CMXR: Settings
			/// </summary>
			public const string InterfaceProfibusConnectionSettings = "InterfaceProfibusConnectionSettings";

			/// <summary>
			/// CMXR: CANDevice address
			/// </summary>
			public const string InterfaceCanOpenAddress = "InterfaceCanOpenAddress";

			/// <summary>
			/// CMXR: Baudrate:
			/// </summary>
			public const string InterfaceCanOpenBaudrate = "InterfaceCanOpenBaudrate";

			/// <summary>
			/// CMXR: Protocol:
			/// </summary>
			public const string InterfaceCanOpenProtocol = "InterfaceCanOpenProtocol";

			/// <summary>
			/// CMXR: Input voltage:
			/// </summary>
			public const string InterfaceCanOpenVoltageSupply = "InterfaceCanOpenVoltageSupply";

			/// <summary>
			/// CMXR: Device supply voltage
			/// </summary>
			public const string InterfaceVoltageSupplyInternal = "InterfaceVoltageSupplyInternal";

			/// <summary>
			/// CMXR: External supply voltage
			/// </summary>
			public const string InterfaceVoltageSupplyExternal = "InterfaceVoltageSupplyExternal";

			/// <summary>
			/// CMXR: DS402
			/// </summary>
			public const string InterfaceCanOpenProtocolDs402 = "InterfaceCanOpenProtocolDs402";

			/// <summary>
			/// CMXR: FHPP
			/// </summary>
			public const string InterfaceCanOpenProtocolFhpp = "InterfaceCanOpenProtocolFhpp";

			/// <summary>
			/// CMXR: Device address:
			/// </summary>
			public const string InterfaceDeviceNetAddress = "InterfaceDeviceNetAddress";

			/// <summary>
			/// CMXR: Baud rate:
			/// </summary>
			public const string InterfaceDeviceNetBaudrate = "InterfaceDeviceNetBaudrate";

			/// <summary>
			/// CMXR: Maximum message length:
			/// </summary>
			public const string InterfaceDeviceNetDataLength = "InterfaceDeviceNetDataLength";

			/// <summary>
			/// CMXR: 8 Byte Data
			/// </summary>
			public const string InterfaceDeviceNetDataLength8 = "InterfaceDeviceNetDataLength8";

			/// <summary>
			/// CMXR: 16 Byte Data
			/// </summary>
			public const string InterfaceDeviceNetDataLength16 = "InterfaceDeviceNetDataLength16";

			/// <summary>
			/// CMXR: Unknown
			/// </summary>
			public const string InterfaceProfibusActConfigInvalid = "InterfaceProfibusActConfigInvalid";

			/// <summary>
			/// CMXR: Standard
			/// </summary>
			public const string InterfaceProfibusActConfigStandard = "InterfaceProfibusActConfigStandard";

			/// <summary>
			/// CMXR: PKW
			/// </summary>
			public const string InterfaceProfibusActConfigPkw = "InterfaceProfibusActConfigPkw";

			/// <summary>
			/// CMXR: None
			/// </summary>
			public const string InterfaceProfibusAddressNone = "InterfaceProfibusAddressNone";

			/// <summary>
			/// CMXR: Begin
			/// </summary>
			public const string InterfaceRecordingComing = "InterfaceRecordingComing";

			/// <summary>
			/// CMXR: End
			/// </summary>
			public const string InterfaceRecordingGoing = "InterfaceRecordingGoing";

			/// <summary>
			/// CMXR: 1 ms
			/// </summary>
			public const string InterfaceResolution1ms = "InterfaceResolution1ms";

			/// <summary>
			/// CMXR: 10 ms
			/// </summary>
			public const string InterfaceResolution10ms = "InterfaceResolution10ms";

			///<summary>
			/// CMXR: Offline
			///</summary>
			public const string InterfaceCanOpenConnectionStateOffline = "InterfaceCanOpenConnectionStateOffline";

			///<summary>
			/// CMXR: Not Connected
			///</summary>
			public const string InterfaceCanOpenConnectionStateNotConnected = "InterfaceCanOpenConnectionStateNotConnected";

			///<summary>
			/// CMXR: Limit Bus Error
			///</summary>
			public const string InterfaceCanOpenConnectionStateLimitBusError = "InterfaceCanOpenConnectionStateLimitBusError";

			///<summary>
			/// CMXR: Node Guarding
			///</summary>
			public const string InterfaceCanOpenConnectionStateNodeGuarding = "InterfaceCanOpenConnectionStateNodeGuarding";

			///<summary>
			/// CMXR: Stopped
			///</summary>
			public const string InterfaceCanOpenConnectionStateStopped = "InterfaceCanOpenConnectionStateStopped";

			///<summary>
			/// CMXR: Preoperational
			///</summary>
			public const string InterfaceCanOpenConnectionStatePreoperational = "InterfaceCanOpenConnectionStatePreoperational";

			///<summary>
			/// CMXR: Operational
			///</summary>
			public const string InterfaceCanOpenConnectionStateOperational = "InterfaceCanOpenConnectionStateOperational";

			///<summary>
			/// CMXR: Unknown
			///</summary>
			public const string InterfaceCanOpenConnectionStateUnknown = "InterfaceCanOpenConnectionStateUnknown";

			///<summary>
			/// CMXR: Offline
			///</summary>
			public const string InterfaceProfibusConnectionState0 = "InterfaceProfibusConnectionState0";

			///<summary>
			/// CMXR: Not Connected
			///</summary>
			public const string InterfaceProfibusConnectionState16 = "InterfaceProfibusConnectionState16";

			///<summary>
			/// CMXR: Operational
			///</summary>
			public const string InterfaceProfibusConnectionState32 = "InterfaceProfibusConnectionState32";

			///<summary>
			/// CMXR: Unknown
			///</summary>
			public const string InterfaceProfibusConnectionStateUnknown = "InterfaceProfibusConnectionStateUnknown";

			///<summary>
			/// CMXR: No Power
			///</summary>
			public const string InterfaceDeviceNetConnectionStateNoPower = "InterfaceDeviceNetConnectionStateNoPower";

			///<summary>
			/// CMXR: Operational
			///</summary>
			public const string InterfaceDeviceNetConnectionStateOperational = "InterfaceDeviceNetConnectionStateOperational";

			///<summary>
			/// CMXR: Standby
			///</summary>
			public const string InterfaceDeviceNetConnectionStateStandby = "InterfaceDeviceNetConnectionStateStandby";

			///<summary>
			/// CMXR: Minor Fault
			///</summary>
			public const string InterfaceDeviceNetConnectionStateMinorFault = "InterfaceDeviceNetConnectionStateMinorFault";

			///<summary>
			/// CMXR: Unrecoverable Fault
			///</summary>
			public const string InterfaceDeviceNetConnectionStateUnrecoverableFault = "InterfaceDeviceNetConnectionStateUnrecoverableFault";

			///<summary>
			/// CMXR: Communication Fault
			///</summary>
			public const string InterfaceDeviceNetConnectionStateCommunicationFault = "InterfaceDeviceNetConnectionStateCommunicationFault";

			///<summary>
			/// CMXR: Unknown
			///</summary>
			public const string InterfaceDeviceNetConnectionStateUnknown = "InterfaceDeviceNetConnectionStateUnknown";


            /// <summary>
            /// CMXR: Correct the Profibus address (Range 1..126)
            /// </summary>
            public const string ValidationMsgProfibusAddress = "ValidationMsgProfibusAddress";

            /// <summary>
            /// CMXR: Correct the CANopen address (Range 1..127)
            /// </summary>
            public const string ValidationMsgCanOpenAddress = "ValidationMsgCanOpenAddress";


            /// <summary>
            /// CMXR: Command
            /// </summary>
            public const string ValidationMsgCICommand = "ValidationMsg.CICommand";


            /// <summary>
            /// CMXR: 12.00 Mbit
            /// </summary>
			public const string Baudrate12000K = "Baudrate12000K";
            /// <summary>
            /// CMXR: 6.000 Mbit
            /// </summary>
			public const string Baudrate6000K = "Baudrate6000K";
            /// <summary>
            /// CMXR: 3.000 Mbit
            /// </summary>
			public const string Baudrate3000K = "Baudrate3000K";
            /// <summary>
            /// CMXR: 1.500 Mbit
            /// </summary>
			public const string Baudrate1500K = "Baudrate1500K";
            /// <summary>
            /// CMXR: 1.000 Mbit
            /// </summary>
			public const string Baudrate1000K = "Baudrate1000K";
            /// <summary>
            /// CMXR: 800 kbit
            /// </summary>
			public const string Baudrate800000 = "Baudrate800000";
            /// <summary>
            /// CMXR: 500 kbit
            /// </summary>
			public const string Baudrate500000 = "Baudrate500000";
            /// <summary>
            /// CMXR: 250 kbit
            /// </summary>
			public const string Baudrate250000 = "Baudrate250000";
            /// <summary>
            /// CMXR: 187,5 k
            /// </summary>
			public const string Baudrate187500 = "Baudrate187500";
            /// <summary>
            /// CMXR: 125 kbit
            /// </summary>
			public const string Baudrate125000 = "Baudrate125000";
            /// <summary>
            /// CMXR: 100 kbit
            /// </summary>
			public const string Baudrate100000 = "Baudrate100000";
            /// <summary>
            /// CMXR: 93,75
            /// </summary>
			public const string Baudrate93750 = "Baudrate93750";
            /// <summary>
            /// CMXR: 50 kbit
            /// </summary>
			public const string Baudrate50000 = "Baudrate50000";
            /// <summary>
            /// CMXR: 45,45 kbit
            /// </summary>
			public const string Baudrate45450 = "Baudrate45450";
            /// <summary>
            /// CMXR: 20 kbit
            /// </summary>
			public const string Baudrate20000 = "Baudrate20000";
            /// <summary>
            /// CMXR: 19,2 kbit
            /// </summary>
			public const string Baudrate19200 = "Baudrate19200";
            /// <summary>
            /// CMXR: 9600 bit
            /// </summary>
			public const string Baudrate9600 = "Baudrate9600";
            /// <summary>
            /// CMXR: Search
            /// </summary>
			public const string BaudrateSearch = "BaudrateSearch";

            /// <summary>
            /// CMXR: Transfering data
            /// </summary>
            public const string ProgressDialogProgressTitle = "ProgressDialog.ProgressTitle";
            /// <summary>
            /// CMXR: Datensatz wird auf das Gerät übertragen...
            /// </summary>
            public const string ProgressDialogProgressDescriptionUpload = "ProgressDialog.ProgressDescription.Upload";
            /// <summary>
            /// CMXR: Projektdaten werden vom Gerät geladen...
            /// </summary>
            public const string ProgressDialogProgressDescriptionDownload = "ProgressDialog.ProgressDescription.Download";

            /// <summary>
            /// CMXR: Device Online
            /// </summary>
            public const string TooltipOnlineButton = "Tooltip.OnlineButton";
            /// <summary>
            /// CMXR: Device Offline
            /// </summary>
            public const string TooltipOfflineButton = "Tooltip.OfflineButton";
            /// <summary>
            /// CMXR: Store and close
            /// </summary>
			public const string TooltipOk   = "Tooltip.Ok";
            /// <summary>
            /// CMXR: Store
            /// </summary>
			public const string TooltipApply = "Tooltip.Apply";
            /// <summary>
            /// CMXR: Cancel application?
            /// </summary>
			public const string TooltipCancel = "Tooltip.Cancel";
            /// <summary>
            /// CMXR: Execute manual positioning
            /// </summary>
            public const string TooltipPositioning = "Tooltip.Positioning";
            /// <summary>
            /// CMXR: Execute reference run
            /// </summary>
			public const string TooltipHoming = "Tooltip.Homing";
            /// <summary>
            /// CMXR: Cancel positioning / Abort reference run
            /// </summary>
			public const string TooltipStop = "Tooltip.Stop";
            /// <summary>
            /// CMXR: Switch to next page
            /// </summary>
			public const string TooltipNextPage = "Tooltip.NextPage";
            /// <summary>
            /// CMXR: Switch to previous page
            /// </summary>
			public const string TooltipPreviousPage = "Tooltip.PreviousPage";
            /// <summary>
            /// CMXR: Display/edit position table entry
            /// </summary>
			public const string TooltipNextPositionTableEntry = "Tooltip.NextPositionTableEntry";
            /// <summary>
            /// CMXR: Display/edit position table entry
            /// </summary>
            public const string TooltipPreviousPositionTableEntry = "Tooltip.PreviousPositionTableEntry";
            /// <summary>
            /// CMXR: Download project data
            /// </summary>
            public const string TooltipDownload = "Tooltip.Download";
            /// <summary>
            /// CMXR: Upload device data
            /// </summary>
            public const string TooltipUpload = "Tooltip.Upload";
            /// <summary>
            /// CMXR: Synchronize device and project data
            /// </summary>
            public const string TooltipSync = "Tooltip.Sync";
            /// <summary>
            /// CMXR: Store project data
            /// </summary>
            public const string TooltipStore = "Tooltip.Store";
            /// <summary>
            /// CMXR: Reset home position data
            /// </summary>
            public const string TooltipRestore = "Tooltip.Restore";
            /// <summary>
            /// CMXR: Store absolute encoder information of all absolute encoders
            /// </summary>
            public const string TooltipStoreEncoder = "Tooltip.StoreEncoder";
            /// <summary>
            /// CMXR: Start trace
            /// </summary>
            public const string TooltipTraceStart = "Tooltip.TraceStart";
            /// <summary>
            /// CMXR: Stop trace
            /// </summary>
            public const string TooltipTraceStop = "Tooltip.TraceStop";
            /// <summary>
            /// CMXR: Help for the current page
            /// </summary>
            public const string TooltipHelp = "Tooltip.Help";
            /// <summary>
            /// CMXR: Add position table entry
            /// </summary>
            public const string TooltipDemoModeAdd = "Tooltip.DemoModeAdd";
            /// <summary>
            /// CMXR: Insert position table entry
            /// </summary>
            public const string TooltipDemoModeInsert = "Tooltip.DemoModeInsert";
            /// <summary>
            /// CMXR: Delete position table entry
            /// </summary>
            public const string TooltipDemoModeRemove = "Tooltip.DemoModeRemove";
            /// <summary>
            /// CMXR: Execute table
            /// </summary>
            public const string TooltipDemoModeRunSequence = "Tooltip.DemoModeRunSequence";
            /// <summary>
            /// CMXR: Commission CI Command
            /// </summary>
            public const string TooltipCISend = "Tooltip.CISend";
            /// <summary>
            /// CMXR: Extend Macro with new command
            /// </summary>
            public const string TooltipCIAdd = "Tooltip.CIAdd";
            /// <summary>
            /// CMXR: Delete Command Entry
            /// </summary>
            public const string TooltipCIRemove = "Tooltip.CIRemove";
            /// <summary>
            /// CMXR: Move entry one position up
            /// </summary>
            public const string TooltipCIUp = "Tooltip.CIUp";
            /// <summary>
            /// CMXR: Move entry one position down
            /// </summary>
            public const string TooltipCIDown = "Tooltip.CIDown";
            /// <summary>
            /// CMXR: Save list
            /// </summary>
            public const string TooltipCISave = "Tooltip.CISave";
            /// <summary>
            /// CMXR: Export list
            /// </summary>
            public const string TooltipCIExport = "Tooltip.CIExport";
            /// <summary>
            /// CMXR: Import list
            /// </summary>
            public const string TooltipCIImport = "Tooltip.CIImport";
            /// <summary>
            /// CMXR: Retain commands in CIMacro when leaving the CI commands page
            /// </summary>
            public const string TooltipCIActive = "Tooltip.CIActive";
            /// <summary>
            /// CMXR: Acknowledge the error
            /// </summary>
            public const string TooltipAcknowledgeError = "Tooltip.AcknowledgeError";
            /// <summary>
            /// CMXR: Read the diagnosis data
            /// </summary>
            public const string TooltipDiagnosisRead = "Tooltip.DiagnosisRead";
            /// <summary>
            /// CMXR: Clear the diagnosis data
            /// </summary>
            public const string TooltipDiagnosisClear = "Tooltip.DiagnosisClear";
            /// <summary>
            /// CMXR: Copy the diagnosis data to the clipboard
            /// </summary>
            public const string TooltipDiagnosisCopy = "Tooltip.DiagnosisCopy";

			/// <summary>
			/// CMXR: Copy
			/// </summary>
			public const string PositionTableCopy = "PositionTable.Copy";
			/// <summary>
			/// CMXR: Paste
			/// </summary>
			public const string PositionTablePaste = "PositionTable.Paste";
			/// <summary>
			/// CMXR: Copy row
			/// </summary>
			public const string PositionTableCopyRow = "PositionTable.CopyRow";
			/// <summary>
			/// CMXR: Paste row
			/// </summary>
			public const string PositionTablePasteRow = "PositionTable.PasteRow";
            /// <summary>
            /// CMXR: Clear row
            /// </summary>
			public const string PositionTableClearRow = "PositionTable.ClearRow";
            /// <summary>
            /// CMXR: Details
            /// </summary>
			public const string PositionTableDetails = "PositionTable.Details";
            /// <summary>
            /// CMXR: Reset to Defaults
            /// </summary>
			public const string PositionTableDefaults = "PositionTable.Defaults";

            /// <summary>
            /// CMXR: Note: A reset of the controller is required to apply the changes.
            /// </summary>
            public const string WarningTextResetRequired = "WarningText.ResetRequired";

            /// <summary>
            /// CMXR: Note: A download followed by a saving of the data into the controller is required to apply the changes
            /// </summary>
            public const string WarningTextDownloadAndStoreRequired = "WarningText.DownloadAndStoreRequired";

            /// <summary>
            /// CMXR: Note: Please consider that a CI command directly changes the controller unloaded configuration.
            /// </summary>
            public const string WarningTextCITerminal = "WarningText.CITerminal";

            /// <summary>
            /// CMXR: This action will change the firmware of the device. This will delete all parameter stored in the unloaded parameter file. Make sure that you have an up to date project before proceeding with this action.
            /// </summary>
            public const string WarningTextDangerousModification = "WarningText.DangerousModification";

            /// <summary>
            /// CMXR: The firmware file {0} already exists.
            /// 
            /// Do you want to overwrite the file?
            /// </summary>
            public const string WarningTextFirmwareFileOverwrite = "WarningText.FirmwareFileOverwrite";

            /// <summary>
            /// CMXR: Overwrite selected firmware?
            /// </summary>
            public const string WarningTextFirmwareFileOverwriteCaption = "WarningText.FirmwareFileOverwriteCaption";

            /// <summary>
            /// CMXR: Invalid firmware header ID [{0}] in {1} (expected: [{2}])
            /// </summary>
            public const string ErrorTextFirmwareFileInvalidFirmwareHeaderID = "ErrorText.FirmwareFileInvalidFirmwareHeaderID";

            /// <summary>
            /// CMXR: Invalid family ID [{0}] in {1} (expected: [{2}])
            /// </summary>
            public const string ErrorTextFirmwareFileInvalidFamilyID = "ErrorText.FirmwareFileInvalidFamilyID";

            /// <summary>
            /// CMXR: Invalid device ID [{0}] in {1} (expected:[{2}])
            /// </summary>
            public const string ErrorTextFirmwareFileInvalidDeviceID = "ErrorText.FirmwareFileInvalidDeviceID";

            /// <summary>
            /// CMXR: Error while handling firmware import: {0}
            /// </summary>
            public const string ErrorTextFirmwareImportError = "ErrorText.FirmwareImportError";

            /// <summary>
            /// CMXR: Import error
            /// </summary>
            public const string ErrorTextFirmwareImportErrorCaption = "ErrorText.FirmwareImportErrorCaption";

            /// <summary>
            /// CMXR: Help
            /// </summary>
            public const string WizardHelpButton = "Wizard.HelpButton";
            /// <summary>
            /// CMXR: Next
            /// </summary>
            public const string WizardNextButton = "Wizard.NextButton";
            /// <summary>
            /// CMXR: Back
            /// </summary>
            public const string WizardBackButton = "Wizard.BackButton";
            /// <summary>
            /// CMXR: Cancel
            /// </summary>
            public const string WizardCancelButton = "Wizard.CancelButton";
            /// <summary>
            /// CMXR: Finish
            /// </summary>
            public const string WizardFinishButton = "Wizard.FinishButton";

            /// <summary>
            /// CMXR: Retry
            /// </summary>
            public const string FirmwareDownloadWizardMessageControlButtonRetry = "FirmwareDownloadWizard.MessageControl.ButtonRetry";
            /// <summary>
            /// CMXR: Do not download firmware file
            /// </summary>
            public const string FirmwareDownloadWizardMessageControlCheckBoxNoFirmware = "FirmwareDownloadWizard.MessageControl.CheckBoxNoFirmware";
            /// <summary>
            /// CMXR: Firmware Download
            /// </summary>
            public const string FirmwareDownloadWizardProgressControlTitle = "FirmwareDownloadWizard.ProgressControl.Title";
            /// <summary>
            /// CMXR: Warning! Don't disconnect the device or abort the download process while firmware is being downloaded! Otherwise the device may be damaged!
            /// </summary>
            public const string FirmwareDownloadWizardProgressControlWarningMessage = "FirmwareDownloadWizard.ProgressControl.WarningMessage";
            /// <summary>
            /// CMXR: Downloading firmware...
            /// </summary>
            public const string FirmwareDownloadWizardProgressControlDownloading = "FirmwareDownloadWizard.ProgressControl.Downloading";
            /// <summary>
            /// CMXR: Firmware Detection
            /// </summary>
            public const string FirmwareDownloadWizardSelectionControlGroupDeviceData = "FirmwareDownloadWizard.SelectionControl.GroupDeviceData";
            /// <summary>
            /// CMXR: Device:
            /// </summary>
            public const string FirmwareDownloadWizardSelectionControlLabelDevice = "FirmwareDownloadWizard.SelectionControl.LabelDevice";
            /// <summary>
            /// CMXR: Firmware Version:
            /// </summary>
            public const string FirmwareDownloadWizardSelectionControlLabelFirmwareVersion = "FirmwareDownloadWizard.SelectionControl.LabelFirmwareVersion";
            /// <summary>
            /// CMXR: Hardware Version:
            /// </summary>
            public const string FirmwareDownloadWizardSelectionControlLabelHardwareVersion = "FirmwareDownloadWizard.SelectionControl.LabelHardwareVersion";
            /// <summary>
            /// CMXR: Unknown
            /// </summary>
            public const string FirmwareDownloadWizardSelectionControlUnknownDevice = "FirmwareDownloadWizard.SelectionControl.UnknownDevice";
            /// <summary>
            /// CMXR: Local Firmware Files
            /// </summary>
            public const string FirmwareDownloadWizardSelectionControlGroupFirmwareFiles = "FirmwareDownloadWizard.SelectionControl.GroupFirmwareFiles";
            /// <summary>
            /// CMXR: Raw data vieweditor
            /// </summary>
            public const string FirmwareDownloadWizardSelectionControlButtonRawData = "FirmwareDownloadWizard.SelectionControl.ButtonRawData";

            /// <summary>
            /// CMXR: Device
            /// </summary>
            public const string FirmwareHeaderListControlColumnDevice = "FirmwareHeaderListControl.Column.Device";

            /// <summary>
            /// CMXR: File Name
            /// </summary>
            public const string FirmwareHeaderListControlColumnFileName = "FirmwareHeaderListControl.Column.FileName";

            /// <summary>
            /// CMXR: Creation Date
            /// </summary>
            public const string FirmwareHeaderListControlColumnCreationDate = "FirmwareHeaderListControl.Column.CreationDate";

            /// <summary>
            /// CMXR: Retry
            /// </summary>
            public const string FirmwareWizardMessageControlButtonRetry = "FirmwareWizard.MessageControl.ButtonRetry";
            /// <summary>
            /// CMXR: Do not download firmware file
            /// </summary>
            public const string FirmwareWizardMessageControlCheckBoxNoFirmware = "FirmwareWizard.MessageControl.CheckBoxNoFirmware";
            /// <summary>
            /// CMXR: Firmware Download
            /// </summary>
            public const string FirmwareWizardProgressControlTitle = "FirmwareWizard.ProgressControl.Title";
            /// <summary>
            /// CMXR: Warning! Don't disconnect the device or abort the download process while firmware is being downloaded! Otherwise the device may be damaged!
            /// </summary>
            public const string FirmwareWizardProgressControlWarningMessage = "FirmwareWizard.ProgressControl.WarningMessage";
            /// <summary>
            /// CMXR: Downloading firmware...
            /// </summary>
            public const string FirmwareWizardProgressControlDownloading = "FirmwareWizard.ProgressControl.Downloading";
            /// <summary>
            /// CMXR: Firmware Detection
            /// </summary>
            public const string FirmwareWizardSelectionControlGroupDeviceData = "FirmwareWizard.SelectionControl.GroupDeviceData";
            /// <summary>
            /// CMXR: Device:
            /// </summary>
            public const string FirmwareWizardSelectionControlLabelDevice = "FirmwareWizard.SelectionControl.LabelDevice";
            /// <summary>
            /// CMXR: Firmware Version:
            /// </summary>
            public const string FirmwareWizardSelectionControlLabelFirmwareVersion = "FirmwareWizard.SelectionControl.LabelFirmwareVersion";
            /// <summary>
            /// CMXR: Hardware Version:
            /// </summary>
            public const string FirmwareWizardSelectionControlLabelHardwareVersion = "FirmwareWizard.SelectionControl.LabelHardwareVersion";
            /// <summary>
            /// CMXR: Unknown
            /// </summary>
            public const string FirmwareWizardSelectionControlUnknownDevice = "FirmwareWizard.SelectionControl.UnknownDevice";
            /// <summary>
            /// CMXR: Local Firmware Files
            /// </summary>
            public const string FirmwareWizardSelectionControlGroupFirmwareFiles = "FirmwareWizard.SelectionControl.GroupFirmwareFiles";

            /// <summary>
            /// CMXR: Request
            /// </summary>
            public const string FHPPPlusEditorTabPageRequest = "FHPPPlusEditor_TabPageRequest";
            /// <summary>
            /// CMXR: Response
            /// </summary>
            public const string FHPPPlusEditorTabPageResponse = "FHPPPlusEditor_TabPageResponse";
            /// <summary>
            /// CMXR: Message Options
            /// </summary>
            public const string FHPPPlusEditorGroupBoxMessageOptions = "FHPPPlusEditor_GroupBoxMessageOptions";
            /// <summary>
            /// CMXR: Control Data:
            /// </summary>
            public const string FHPPPlusEditorLabelControlData = "FHPPPlusEditor_LabelControlData";
            /// <summary>
            /// CMXR: Use parameter channel
            /// </summary>
            public const string FHPPPlusEditorCheckBoxUseParamChannel = "FHPPPlusEditor_CheckBoxUseParamChannel";
            /// <summary>
            /// CMXR: FHPP+ Data:
            /// </summary>
            public const string FHPPPlusEditorLabelFHPPPlusData = "FHPPPlusEditor_LabelFHPPPlusData";
            /// <summary>
            /// CMXR: Total:
            /// </summary>
            public const string FHPPPlusEditorLabelTotal = "FHPPPlusEditor_LabelTotal";
            /// <summary>
            /// CMXR: FHPP+ Data
            /// </summary>
            public const string FHPPPlusEditorGroupBoxFHPPPlusData = "FHPPPlusEditor_GroupBoxFHPPPlusData";
            /// <summary>
            /// CMXR: Edit...
            /// </summary>
            public const string FHPPPlusEditorButtonEdit = "FHPPPlusEditor_ButtonEdit";
            /// <summary>
            /// CMXR: No.
            /// </summary>
            public const string FHPPPlusEditorColumnHeaderIndex = "FHPPPlusEditor_ColumnHeaderIndex";
            /// <summary>
            /// CMXR: Address
            /// </summary>
            public const string FHPPPlusEditorColumnHeaderAddress = "FHPPPlusEditor_ColumnHeaderAddress";
            /// <summary>
            /// CMXR: Object ID
            /// </summary>
            public const string FHPPPlusEditorColumnHeaderObjectID = "FHPPPlusEditor_ColumnHeaderObjectID";
            /// <summary>
            /// CMXR: Type
            /// </summary>
            public const string FHPPPlusEditorColumnHeaderDataType = "FHPPPlusEditor_ColumnHeaderDataType";
            /// <summary>
            /// CMXR: Access
            /// </summary>
            public const string FHPPPlusEditorColumnHeaderAccessType = "FHPPPlusEditor_ColumnHeaderAccessType";
            /// <summary>
            /// CMXR: Name
            /// </summary>
            public const string FHPPPlusEditorColumnHeaderName = "FHPPPlusEditor_ColumnHeaderName";

            /// <summary>
            /// CMXR: Request
            /// </summary>
            public const string FHPPPlusMonitorTabPageRequest = "FHPPPlusMonitor_TabPageRequest";
            /// <summary>
            /// CMXR: Response
            /// </summary>
            public const string FHPPPlusMonitorTabPageResponse = "FHPPPlusMonitor_TabPageResponse";
            /// <summary>
            /// CMXR: Address
            /// </summary>
            public const string FHPPPlusMonitorColumnHeaderAddress = "FHPPPlusMonitor_ColumnHeaderAddress";
            /// <summary>
            /// CMXR: Value
            /// </summary>
            public const string FHPPPlusMonitorColumnHeaderValue = "FHPPPlusMonitor_ColumnHeaderValue";
            /// <summary>
            /// CMXR: Hex
            /// </summary>
            public const string FHPPPlusMonitorHex = "FHPPPlusMonitor_Hex";

            /// <summary>
            /// CMXR: Mode:
            /// </summary>
            public const string FHPPMonitorFHPPModeLabel = "FHPPMonitor_FHPPMode_Label";
            /// <summary>
            /// CMXR: Record Selection
            /// </summary>
            public const string FHPPMonitorFHPPModeRecordSelection = "FHPPMonitor_FHPPMode_RecordSelection";
            /// <summary>
            /// CMXR: Direct Mode
            /// </summary>
            public const string FHPPMonitorFHPPModeDirectMode = "FHPPMonitor_FHPPMode_DirectMode";
            /// <summary>
            /// CMXR: Setup Mode
            /// </summary>
            public const string FHPPMonitorFHPPModeSetupMode = "FHPPMonitor_FHPPMode_SetupMode";
            /// <summary>
            /// CMXR: FHPP+ Transfer
            /// </summary>
            public const string FHPPMonitorFHPPModeParametersTransfer = "FHPPMonitor_FHPPMode_ParametersTransfer";

            /// <summary>
            /// CMXR: FHPP Monitor
            /// </summary>
            public const string FHPPMonitor = "FHPPMonitor";
            /// <summary>
            /// CMXR: Control Data (CMD)
            /// </summary>
            public const string FHPPMonitorFHPPControl = "FHPPMonitor_FHPPControl";
            /// <summary>
            /// CMXR: State Data (STA)
            /// </summary>
            public const string FHPPMonitorFHPPState = "FHPPMonitor_FHPPState";
            /// <summary>
            /// CMXR: CCON
            /// </summary>
            public const string FHPPMonitorCCON = "FHPPMonitor_CCON";
            /// <summary>
            /// CMXR: CPOS
            /// </summary>
            public const string FHPPMonitorCPOS = "FHPPMonitor_CPOS";
            /// <summary>
            /// CMXR: CDIR
            /// </summary>
            public const string FHPPMonitorCDIR = "FHPPMonitor_CDIR";
            /// <summary>
            /// CMXR: RecNo:
            /// </summary>
            public const string FHPPMonitorRecNo = "FHPPMonitor_RecNo";
            /// <summary>
            /// CMXR: SetPoint 1:
            /// </summary>
            public const string FHPPMonitorSetPoint1 = "FHPPMonitor_SetPoint1";
            /// <summary>
            /// CMXR: SetPoint 2:
            /// </summary>
            public const string FHPPMonitorSetPoint2 = "FHPPMonitor_SetPoint2";
            /// <summary>
            /// CMXR: Value 1:
            /// </summary>
            public const string FHPPMonitorValue1 = "FHPPMonitor_Value1";
            /// <summary>
            /// CMXR: Value 2:
            /// </summary>
            public const string FHPPMonitorValue2 = "FHPPMonitor_Value2";
            /// <summary>
            /// CMXR: CCON 0
            /// </summary>
            public const string FHPPMonitorCCON0 = "FHPPMonitor_CCON_0";
            /// <summary>
            /// CMXR: Param 1:
            /// </summary>
            public const string FHPPMonitorParam1 = "FHPPMonitor_Param1";
            /// <summary>
            /// CMXR: Param 2:
            /// </summary>
            public const string FHPPMonitorParam2 = "FHPPMonitor_Param2";
            /// <summary>
            /// CMXR: Counter:
            /// </summary>
            public const string FHPPMonitorCounter = "FHPPMonitor_Counter";
            /// <summary>
            /// CMXR: Subindex:
            /// </summary>
            public const string FHPPMonitorSubindex = "FHPPMonitor_Subindex";
            /// <summary>
            /// CMXR: RSB:
            /// </summary>
            public const string FHPPMonitorRSB = "FHPPMonitor_RSB";
            /// <summary>
            /// CMXR: Reserved:
            /// </summary>
            public const string FHPPMonitorReserved = "FHPPMonitor_Reserved";
            /// <summary>
            /// CMXR: ParamValue:
            /// </summary>
            public const string FHPPMonitorParamValue = "FHPPMonitor_ParamValue";
            /// <summary>
            /// CMXR: CORDER ID:
            /// </summary>
            public const string FHPPMonitorCOrderId = "FHPPMonitor_COrderId";
            /// <summary>
            /// CMXR: CPARAM NO.:
            /// </summary>
            public const string FHPPMonitorCParamNo = "FHPPMonitor_CParamNo";
            /// <summary>
            /// CMXR: SORDER ID:
            /// </summary>
            public const string FHPPMonitorSOrderId = "FHPPMonitor_SOrderId";
            /// <summary>
            /// CMXR: SPARAM NO.:
            /// </summary>
            public const string FHPPMonitorSParamNo = "FHPPMonitor_SParamNo";
            /// <summary>
            /// CMXR: Position
            /// </summary>
            public const string FHPPMonitorPosition = "FHPPMonitor_Position";
            /// <summary>
            /// CMXR: CCON 1
            /// </summary>
            public const string FHPPMonitorCCON1 = "FHPPMonitor_CCON_1";
            /// <summary>
            /// CMXR: CCON 2
            /// </summary>
            public const string FHPPMonitorCCON2 = "FHPPMonitor_CCON_2";
            /// <summary>
            /// CMXR: CCON 3
            /// </summary>
            public const string FHPPMonitorCCON3 = "FHPPMonitor_CCON_3";
            /// <summary>
            /// CMXR: CCON 4
            /// </summary>
            public const string FHPPMonitorCCON4 = "FHPPMonitor_CCON_4";
            /// <summary>
            /// CMXR: CCON 5
            /// </summary>
            public const string FHPPMonitorCCON5 = "FHPPMonitor_CCON_5";
            /// <summary>
            /// CMXR: CCON 6
            /// </summary>
            public const string FHPPMonitorCCON6 = "FHPPMonitor_CCON_6";
            /// <summary>
            /// CMXR: CCON 7
            /// </summary>
            public const string FHPPMonitorCCON7 = "FHPPMonitor_CCON_7";
            /// <summary>
            /// CMXR: CPOS 0
            /// </summary>
            public const string FHPPMonitorCPOS0 = "FHPPMonitor_CPOS_0";
            /// <summary>
            /// CMXR: CPOS 1
            /// </summary>
            public const string FHPPMonitorCPOS1 = "FHPPMonitor_CPOS_1";
            /// <summary>
            /// CMXR: CPOS 2
            /// </summary>
            public const string FHPPMonitorCPOS2 = "FHPPMonitor_CPOS_2";
            /// <summary>
            /// CMXR: CPOS 3
            /// </summary>
            public const string FHPPMonitorCPOS3 = "FHPPMonitor_CPOS_3";
            /// <summary>
            /// CMXR: CPOS 4
            /// </summary>
            public const string FHPPMonitorCPOS4 = "FHPPMonitor_CPOS_4";
            /// <summary>
            /// CMXR: CPOS 5
            /// </summary>
            public const string FHPPMonitorCPOS5 = "FHPPMonitor_CPOS_5";
            /// <summary>
            /// CMXR: CPOS 6
            /// </summary>
            public const string FHPPMonitorCPOS6 = "FHPPMonitor_CPOS_6";
            /// <summary>
            /// CMXR: CPOS 7
            /// </summary>
            public const string FHPPMonitorCPOS7 = "FHPPMonitor_CPOS_7";
            /// <summary>
            /// CMXR: CDIR 0
            /// </summary>
            public const string FHPPMonitorCDIR0 = "FHPPMonitor_CDIR_0";
            /// <summary>
            /// CMXR: CDIR 1
            /// </summary>
            public const string FHPPMonitorCDIR1 = "FHPPMonitor_CDIR_1";
            /// <summary>
            /// CMXR: CDIR 2
            /// </summary>
            public const string FHPPMonitorCDIR2 = "FHPPMonitor_CDIR_2";
            /// <summary>
            /// CMXR: CDIR 3
            /// </summary>
            public const string FHPPMonitorCDIR3 = "FHPPMonitor_CDIR_3";
            /// <summary>
            /// CMXR: CDIR 4
            /// </summary>
            public const string FHPPMonitorCDIR4 = "FHPPMonitor_CDIR_4";
            /// <summary>
            /// CMXR: CDIR 5
            /// </summary>
            public const string FHPPMonitorCDIR5 = "FHPPMonitor_CDIR_5";
            /// <summary>
            /// CMXR: CDIR 6
            /// </summary>
            public const string FHPPMonitorCDIR6 = "FHPPMonitor_CDIR_6";
            /// <summary>
            /// CMXR: CDIR 7
            /// </summary>
            public const string FHPPMonitorCDIR7 = "FHPPMonitor_CDIR_7";
            /// <summary>
            /// CMXR: CIFN
            /// </summary>
            public const string FHPPMonitorCIFN = "FHPPMonitor_CIFN";
            /// <summary>
            /// CMXR: SCON 0
            /// </summary>
            public const string FHPPMonitorSCON0 = "FHPPMonitor_SCON_0";
            /// <summary>
            /// CMXR: SCON 1
            /// </summary>
            public const string FHPPMonitorSCON1 = "FHPPMonitor_SCON_1";
            /// <summary>
            /// CMXR: SCON 2
            /// </summary>
            public const string FHPPMonitorSCON2 = "FHPPMonitor_SCON_2";
            /// <summary>
            /// CMXR: SCON 3
            /// </summary>
            public const string FHPPMonitorSCON3 = "FHPPMonitor_SCON_3";
            /// <summary>
            /// CMXR: SCON 4
            /// </summary>
            public const string FHPPMonitorSCON4 = "FHPPMonitor_SCON_4";
            /// <summary>
            /// CMXR: SCON 5
            /// </summary>
            public const string FHPPMonitorSCON5 = "FHPPMonitor_SCON_5";
            /// <summary>
            /// CMXR: SCON 6
            /// </summary>
            public const string FHPPMonitorSCON6 = "FHPPMonitor_SCON_6";
            /// <summary>
            /// CMXR: SCON 7
            /// </summary>
            public const string FHPPMonitorSCON7 = "FHPPMonitor_SCON_7";
            /// <summary>
            /// CMXR: SPOS 0
            /// </summary>
            public const string FHPPMonitorSPOS0 = "FHPPMonitor_SPOS_0";
            /// <summary>
            /// CMXR: SPOS 1
            /// </summary>
            public const string FHPPMonitorSPOS1 = "FHPPMonitor_SPOS_1";
            /// <summary>
            /// CMXR: SPOS 2
            /// </summary>
            public const string FHPPMonitorSPOS2 = "FHPPMonitor_SPOS_2";
            /// <summary>
            /// CMXR: SPOS 3
            /// </summary>
            public const string FHPPMonitorSPOS3 = "FHPPMonitor_SPOS_3";
            /// <summary>
            /// CMXR: SPOS 4
            /// </summary>
            public const string FHPPMonitorSPOS4 = "FHPPMonitor_SPOS_4";
            /// <summary>
            /// CMXR: SPOS 5
            /// </summary>
            public const string FHPPMonitorSPOS5 = "FHPPMonitor_SPOS_5";
            /// <summary>
            /// CMXR: SPOS 6
            /// </summary>
            public const string FHPPMonitorSPOS6 = "FHPPMonitor_SPOS_6";
            /// <summary>
            /// CMXR: SPOS 7
            /// </summary>
            public const string FHPPMonitorSPOS7 = "FHPPMonitor_SPOS_7";
            /// <summary>
            /// CMXR: SDIR 0
            /// </summary>
            public const string FHPPMonitorSDIR0 = "FHPPMonitor_SDIR_0";
            /// <summary>
            /// CMXR: SDIR 1
            /// </summary>
            public const string FHPPMonitorSDIR1 = "FHPPMonitor_SDIR_1";
            /// <summary>
            /// CMXR: SDIR 2
            /// </summary>
            public const string FHPPMonitorSDIR2 = "FHPPMonitor_SDIR_2";
            /// <summary>
            /// CMXR: SDIR 3
            /// </summary>
            public const string FHPPMonitorSDIR3 = "FHPPMonitor_SDIR_3";
            /// <summary>
            /// CMXR: SDIR 4
            /// </summary>
            public const string FHPPMonitorSDIR4 = "FHPPMonitor_SDIR_4";
            /// <summary>
            /// CMXR: SDIR 5
            /// </summary>
            public const string FHPPMonitorSDIR5 = "FHPPMonitor_SDIR_5";
            /// <summary>
            /// CMXR: SDIR 6
            /// </summary>
            public const string FHPPMonitorSDIR6 = "FHPPMonitor_SDIR_6";
            /// <summary>
            /// CMXR: SDIR 7
            /// </summary>
            public const string FHPPMonitorSDIR7 = "FHPPMonitor_SDIR_7";
            /// <summary>
            /// CMXR: SIFN
            /// </summary>
            public const string FHPPMonitorSIFN = "FHPPMonitor_SIFN";
            /// <summary>
            /// CMXR: SCON
            /// </summary>
            public const string FHPPMonitorSCON = "FHPPMonitor_SCON";
            /// <summary>
            /// CMXR: SPOS
            /// </summary>
            public const string FHPPMonitorSPOS = "FHPPMonitor_SPOS";
            /// <summary>
            /// CMXR: SDIR
            /// </summary>
            public const string FHPPMonitorSDIR = "FHPPMonitor_SDIR";
            /// <summary>
            /// CMXR: No command
            /// </summary>
            public const string FHPPMonitorCIFNNoFunction = "FHPPMonitor_CIFN_NoFunction";
            /// <summary>
            /// CMXR: Identification request
            /// </summary>
            public const string FHPPMonitorCIFNIdentification = "FHPPMonitor_CIFN_Identification";
            /// <summary>
            /// CMXR: Direct valve control
            /// </summary>
            public const string FHPPMonitorCIFNDirectValveControl = "FHPPMonitor_CIFN_DirectValveControl";
            /// <summary>
            /// CMXR: Valve Coil Current
            /// </summary>
            public const string FHPPMonitorCIFNMOTIDI = "FHPPMonitor_CIFN_MOTID_I";
            /// <summary>
            /// CMXR: Valve Coil Voltage
            /// </summary>
            public const string FHPPMonitorCIFNMOTIDW = "FHPPMonitor_CIFN_MOTID_W";
            /// <summary>
            /// CMXR: Output of pressure setpoint
            /// </summary>
            public const string FHPPMonitorCIFNDrucksollwertAusgeben = "FHPPMonitor_CIFN_DrucksollwertAusgeben";
            /// <summary>
            /// CMXR: no action
            /// </summary>
            public const string FHPPMonitorSIFNNoFunction = "FHPPMonitor_SIFN_NoFunction";
            /// <summary>
            /// CMXR: Value for CIFV
            /// </summary>
            public const string FHPPMonitorSIFNIdentification = "FHPPMonitor_SIFN_Identification";
            /// <summary>
            /// CMXR: Value for CIFV
            /// </summary>
            public const string FHPPMonitorSIFNDirectValveControl = "FHPPMonitor_SIFN_DirectValveControl";
            /// <summary>
            /// CMXR: Valve identification EPV
            /// </summary>
            public const string FHPPMonitorSIFNSECAC1 = "FHPPMonitor_SIFN_SECAC1";
            /// <summary>
            /// CMXR: Valve identification
            /// </summary>
            public const string FHPPMonitorSIFNSECAC2 = "FHPPMonitor_SIFN_SECAC2";
            /// <summary>
            /// CMXR: Logging stopped because only display value created and "Log only changed values" selected.
            /// </summary>
            public const string FHPPMonitorLogStopMessage = "FHPPMonitor_LogStopMessage";
            /// <summary>
            /// CMXR: Event
            /// </summary>
            public const string FHPPMonitorLogTrigger = "FHPPMonitor_LogTrigger";
            /// <summary>
            /// CMXR: Export log data
            /// </summary>
            public const string FHPPMonitorLogExport = "FHPPMonitor_LogExport";
            /// <summary>
            /// CMXR: Param ID
            /// </summary>
            public const string FHPPMonitorParamID = "FHPPMonitor_ParamID";
            /// <summary>
            /// CMXR: Request ID
            /// </summary>
            public const string FHPPMonitorRequestID = "FHPPMonitor_RequestID";
            /// <summary>
            /// CMXR: Response ID
            /// </summary>
            public const string FHPPMonitorResponseID = "FHPPMonitor_ResponseID";
            /// <summary>
            /// CMXR: Object ID
            /// </summary>
            public const string FHPPMonitorObjectID = "FHPPMonitor_ObjectID";
            /// <summary>
            /// CMXR: Parameter Value
            /// </summary>
            public const string FHPPMonitorParameterValue = "FHPPMonitor_ParameterValue";
            /// <summary>
            /// CMXR: Value
            /// </summary>
            public const string FHPPMonitorValue = "FHPPMonitor_Value";
            /// <summary>
            /// CMXR: Hex
            /// </summary>
            public const string FHPPMonitorHex = "FHPPMonitor_Hex";
            /// <summary>
            /// CMXR: No Request
            /// </summary>
            public const string FHPPMonitorRequestIDNoRequest = "FHPPMonitor_RequestID_NoRequest";
            /// <summary>
            /// CMXR: Read Parameter Value
            /// </summary>
            public const string FHPPMonitorRequestIDReadParameter = "FHPPMonitor_RequestID_ReadParameter";
            /// <summary>
            /// CMXR: Write Parameter Value
            /// </summary>
            public const string FHPPMonitorRequestIDWriteParameter = "FHPPMonitor_RequestID_WriteParameter";
            /// <summary>
            /// CMXR: Read Minimum Value
            /// </summary>
            public const string FHPPMonitorRequestIDReadMinimum = "FHPPMonitor_RequestID_ReadMinimum";
            /// <summary>
            /// CMXR: Read Maximum Value
            /// </summary>
            public const string FHPPMonitorRequestIDReadMaximum = "FHPPMonitor_RequestID_ReadMaximum";

            /// <summary>
            /// CMXR: Position values
            /// </summary>
            public const string FHPPGroupPositionValues = "FHPPGroupPositionValues";
            /// <summary>
            /// CMXR: Torque/Force values
            /// </summary>
            public const string FHPPGroupTorqueValues = "FHPPGroupTorqueValues";
            /// <summary>
            /// CMXR: Digital I/O
            /// </summary>
            public const string FHPPGroupDigitalIO = "FHPPGroupDigitalIO";
            /// <summary>
            /// CMXR: Speed values
            /// </summary>
            public const string FHPPGroupSpeedValues = "FHPPGroupSpeedValues";
            /// <summary>
            /// CMXR: Direct mode position
            /// </summary>
            public const string FHPPGroupDirectModePosition = "FHPPGroupDirectModePosition";
            /// <summary>
            /// CMXR: Direct mode torque/force
            /// </summary>
            public const string FHPPGroupDirectModeTorque = "FHPPGroupDirectModeTorque";
            /// <summary>
            /// CMXR: Direct mode velocity
            /// </summary>
            public const string FHPPGroupDirectModeVelocity = "FHPPGroupDirectModeVelocity";
            /// <summary>
            /// CMXR: Axis parameter
            /// </summary>
            public const string FHPPGroupAxisParameter = "FHPPGroupAxisParameter";
            /// <summary>
            /// CMXR: Service parameters
            /// </summary>
            public const string FHPPGroupServiceParameter = "FHPPGroupServiceParameter";
            /// <summary>
            /// CMXR: Others
            /// </summary>
            public const string FHPPGroupOthers = "FHPPGroupOthers";
            /// <summary>
            /// CMXR: Hidden objects
            /// </summary>
            public const string FHPPGroupHiddenObjects = "FHPPGroupHiddenObjects";

            /// <summary>
            /// CMXR: Position of drive mechanism (actual value of position controller)
            /// </summary>
            public const string FHPPObject006401 = "FHPPObject_0064.01";
            /// <summary>
            /// CMXR: Position of encoder (actual value of position controller)
            /// </summary>
            public const string FHPPObject006501 = "FHPPObject_0065.01";
            /// <summary>
            /// CMXR: Position register (actual position of target)
            /// </summary>
            public const string FHPPObject006601 = "FHPPObject_0066.01";
            /// <summary>
            /// CMXR: Torque/force measurement value (actual value of force/torque controller)
            /// </summary>
            public const string FHPPObject007101 = "FHPPObject_0071.01";
            /// <summary>
            /// CMXR: Force/torque actual value light (16 bits)
            /// </summary>
            public const string FHPPObject007201 = "FHPPObject_0072.01";
            /// <summary>
            /// CMXR: Digital inputs 1…24
            /// </summary>
            public const string FHPPObject0078xx = "FHPPObject_0078.xx";
            /// <summary>
            /// CMXR: Digital outputs 1…24
            /// </summary>
            public const string FHPPObject0079xx = "FHPPObject_0079.xx";
            /// <summary>
            /// CMXR: Peripheral x digital inputs
            /// </summary>
            public const string FHPPObject007Axx = "FHPPObject_007A.xx";
            /// <summary>
            /// CMXR: Analog inputs module x
            /// </summary>
            public const string FHPPObject007Bxx = "FHPPObject_007B.xx";
            /// <summary>
            /// CMXR: Analog outputs module x
            /// </summary>
            public const string FHPPObject007Cxx = "FHPPObject_007C.xx";
            /// <summary>
            /// CMXR: Type of bus interface (digital set points)
            /// </summary>
            public const string FHPPObject007D01 = "FHPPObject_007D.01";
            /// <summary>
            /// CMXR: Supplementary module DeviceNet
            /// </summary>
            public const string FHPPObject007F01 = "FHPPObject_007F.01";
            /// <summary>
            /// CMXR: Supplementary module CANopen
            /// </summary>
            public const string FHPPObject007F02 = "FHPPObject_007F.02";
            /// <summary>
            /// CMXR: Supplementary module PROFIBUS
            /// </summary>
            public const string FHPPObject007F03 = "FHPPObject_007F.03";
            /// <summary>
            /// CMXR: Record number of target value records
            /// </summary>
            public const string FHPPObject00C8xx = "FHPPObject_00C8.xx";
            /// <summary>
            /// CMXR: Position target values
            /// </summary>
            public const string FHPPObject00C9xx = "FHPPObject_00C9.xx";
            /// <summary>
            /// CMXR: Speed target value in m/s
            /// </summary>
            public const string FHPPObject00CAxx = "FHPPObject_00CA.xx";
            /// <summary>
            /// CMXR: Torque/force target values
            /// </summary>
            public const string FHPPObject00CBxx = "FHPPObject_00CB.xx";
            /// <summary>
            /// CMXR: Digital inputs for target records
            /// </summary>
            public const string FHPPObject00CC01 = "FHPPObject_00CC.01";
            /// <summary>
            /// CMXR: Digital inputs for target values
            /// </summary>
            public const string FHPPObject00CC02 = "FHPPObject_00CC.02";
            /// <summary>
            /// CMXR: DS-402 target values
            /// </summary>
            public const string FHPPObject00CC04 = "FHPPObject_00CC.04";
            /// <summary>
            /// CMXR: Record number of actual value records
            /// </summary>
            public const string FHPPObject00D2xx = "FHPPObject_00D2.xx";
            /// <summary>
            /// CMXR: Position actual values
            /// </summary>
            public const string FHPPObject00D3xx = "FHPPObject_00D3.xx";
            /// <summary>
            /// CMXR: Speed actual value in m/s
            /// </summary>
            public const string FHPPObject00D4xx = "FHPPObject_00D4.xx";
            /// <summary>
            /// CMXR: Torque/force actual values
            /// </summary>
            public const string FHPPObject00D5xx = "FHPPObject_00D5.xx";
            /// <summary>
            /// CMXR: Digital outputs of current value records
            /// </summary>
            public const string FHPPObject00D601 = "FHPPObject_00D6.01";
            /// <summary>
            /// CMXR: Digital outputs current values
            /// </summary>
            public const string FHPPObject00D602 = "FHPPObject_00D6.02";
            /// <summary>
            /// CMXR: DS-402 actual values
            /// </summary>
            public const string FHPPObject00D604 = "FHPPObject_00D6.04";
            /// <summary>
            /// CMXR: Position target values direct mode
            /// </summary>
            public const string FHPPObject012C01 = "FHPPObject_012C.01";
            /// <summary>
            /// CMXR: Position target values direct mode signed (15 bits int)
            /// </summary>
            public const string FHPPObject012C02 = "FHPPObject_012C.02";
            /// <summary>
            /// CMXR: Position target values direct mode (16 bits unsigned)
            /// </summary>
            public const string FHPPObject012C03 = "FHPPObject_012C.03";
            /// <summary>
            /// CMXR: Speed target value direct mode
            /// </summary>
            public const string FHPPObject012D01 = "FHPPObject_012D.01";
            /// <summary>
            /// CMXR: Speed target value direct mode (15 bits signed)
            /// </summary>
            public const string FHPPObject012D02 = "FHPPObject_012D.02";
            /// <summary>
            /// CMXR: Speed target value direct mode (16 bits unsigned)
            /// </summary>
            public const string FHPPObject012D03 = "FHPPObject_012D.03";
            /// <summary>
            /// CMXR: Torque/force target value direct mode
            /// </summary>
            public const string FHPPObject012F01 = "FHPPObject_012F.01";
            /// <summary>
            /// CMXR: Torque/force target value direct mode (15 bits signed)
            /// </summary>
            public const string FHPPObject012F02 = "FHPPObject_012F.02";
            /// <summary>
            /// CMXR: Torque/force-target value direct mode (16 bits unsigned)
            /// </summary>
            public const string FHPPObject012F04 = "FHPPObject_012F.04";
            /// <summary>
            /// CMXR: Digital outputs in direct mode
            /// </summary>
            public const string FHPPObject013001 = "FHPPObject_0130.01";
            /// <summary>
            /// CMXR: Operating modes of the digital outputs in direct mode
            /// </summary>
            public const string FHPPObject013003 = "FHPPObject_0130.03";
            /// <summary>
            /// CMXR: Operating modes of the digital outputs in direct mode
            /// </summary>
            public const string FHPPObject013103 = "FHPPObject_0131.03";
            /// <summary>
            /// CMXR: DS-402 target values in direct mode
            /// </summary>
            public const string FHPPObject013601 = "FHPPObject_0136.01";
            /// <summary>
            /// CMXR: DS-402 target values in direct mode (16 bits unsigned)
            /// </summary>
            public const string FHPPObject013602 = "FHPPObject_0136.02";
            /// <summary>
            /// CMXR: DS-402 actual value in direct mode (32 bits signed)
            /// </summary>
            public const string FHPPObject013603 = "FHPPObject_0136.03";
            /// <summary>
            /// CMXR: Error in direct mode
            /// </summary>
            public const string FHPPObject013701 = "FHPPObject_0137.01";
            /// <summary>
            /// CMXR: Scaling factor position in direct mode
            /// </summary>
            public const string FHPPObject015E01 = "FHPPObject_015E.01";
            /// <summary>
            /// CMXR: Offset position in direct mode
            /// </summary>
            public const string FHPPObject015E02 = "FHPPObject_015E.02";
            /// <summary>
            /// CMXR: Parameter number in parameter channel
            /// </summary>
            public const string FHPPObject019001 = "FHPPObject_0190.01";
            /// <summary>
            /// CMXR: Object ID of the object in the request
            /// </summary>
            public const string FHPPObject019002 = "FHPPObject_0190.02";
            /// <summary>
            /// CMXR: Request ID
            /// </summary>
            public const string FHPPObject019003 = "FHPPObject_0190.03";
            /// <summary>
            /// CMXR: Response ID 1 … 8
            /// </summary>
            public const string FHPPObject0191xx = "FHPPObject_0191.xx";
            /// <summary>
            /// CMXR: Parameter value in the request 1 … 8
            /// </summary>
            public const string FHPPObject0192xx = "FHPPObject_0192.xx";
            /// <summary>
            /// CMXR: Object ID of the object 1 … 8 in the response
            /// </summary>
            public const string FHPPObject0194xx = "FHPPObject_0194.xx";
            /// <summary>
            /// CMXR: Parameter value in the response 1 … 8
            /// </summary>
            public const string FHPPObject0195xx = "FHPPObject_0195.xx";
            /// <summary>
            /// CMXR: Minimum parameter value in the response 1 … 8
            /// </summary>
            public const string FHPPObject0196xx = "FHPPObject_0196.xx";
            /// <summary>
            /// CMXR: Maximum parameter value in the response 1 … 8
            /// </summary>
            public const string FHPPObject0197xx = "FHPPObject_0197.xx";
            /// <summary>
            /// CMXR: Access rights 1 … 8 in the response
            /// </summary>
            public const string FHPPObject0198xx = "FHPPObject_0198.xx";
            /// <summary>
            /// CMXR: Data type of parameter 1 … 8 in the response
            /// </summary>
            public const string FHPPObject019Cxx = "FHPPObject_019C.xx";
            /// <summary>
            /// CMXR: DS-402 power state machine status
            /// </summary>
            public const string FHPPObject019Dxx = "FHPPObject_019D.xx";
            /// <summary>
            /// CMXR: Operating mode DS-402 actual value (8 bits signed) 1 … 8
            /// </summary>
            public const string FHPPObject019Fxx = "FHPPObject_019F.xx";
            /// <summary>
            /// CMXR: Operating mode DS-402 setpoint (8 bits signed) 1 … 8
            /// </summary>
            public const string FHPPObject01A0xx = "FHPPObject_01A0.xx";
            /// <summary>
            /// CMXR: Operating mode DS-402 actual value (16 bits unsigned) 1 … 8
            /// </summary>
            public const string FHPPObject01A2xx = "FHPPObject_01A2.xx";
            /// <summary>
            /// CMXR: Operating mode DS-402 setpoint (16 bits unsigned) 1 … 8
            /// </summary>
            public const string FHPPObject01A4xx = "FHPPObject_01A4.xx";
            /// <summary>
            /// CMXR: Operating mode DS-402 actual value (32 bits signed) 1 … 8
            /// </summary>
            public const string FHPPObject01A5xx = "FHPPObject_01A5.xx";
            /// <summary>
            /// CMXR: Reaching the endpoint of a movement
            /// </summary>
            public const string FHPPObject01F401 = "FHPPObject_01F4.01";
            /// <summary>
            /// CMXR: feedback: positioning
            /// </summary>
            public const string FHPPObject01F501 = "FHPPObject_01F5.01";
            /// <summary>
            /// CMXR: feedback: block is being traversed
            /// </summary>
            public const string FHPPObject01F502 = "FHPPObject_01F5.02";
            /// <summary>
            /// CMXR: current record/positioning block
            /// </summary>
            public const string FHPPObject01F601 = "FHPPObject_01F6.01";
            /// <summary>
            /// CMXR: active amplifier stage
            /// </summary>
            public const string FHPPObject01F701 = "FHPPObject_01F7.01";
            /// <summary>
            /// CMXR: DS-402 statemachine
            /// </summary>
            public const string FHPPObject01F901 = "FHPPObject_01F9.01";
            /// <summary>
            /// CMXR: Motion complete
            /// </summary>
            public const string FHPPObject020801 = "FHPPObject_0208.01";
            /// <summary>
            /// CMXR: Target reached
            /// </summary>
            public const string FHPPObject021201 = "FHPPObject_0212.01";
            /// <summary>
            /// CMXR: Command rejected
            /// </summary>
            public const string FHPPObject021301 = "FHPPObject_0213.01";
            /// <summary>
            /// CMXR: Motion task aborted
            /// </summary>
            public const string FHPPObject021401 = "FHPPObject_0214.01";
            /// <summary>
            /// CMXR: Ready (target value can be accepted)
            /// </summary>
            public const string FHPPObject021501 = "FHPPObject_0215.01";
            /// <summary>
            /// CMXR: Positioning active
            /// </summary>
            public const string FHPPObject021601 = "FHPPObject_0216.01";
            /// <summary>
            /// CMXR: In Error Stop
            /// </summary>
            public const string FHPPObject021C01 = "FHPPObject_021C.01";
            /// <summary>
            /// CMXR: Controller enable
            /// </summary>
            public const string FHPPObject021D01 = "FHPPObject_021D.01";
            /// <summary>
            /// CMXR: Motor control hold ready
            /// </summary>
            public const string FHPPObject021E01 = "FHPPObject_021E.01";
            /// <summary>
            /// CMXR: Endpoint reached
            /// </summary>
            public const string FHPPObject022201 = "FHPPObject_0222.01";
            /// <summary>
            /// CMXR: Cushioning extend
            /// </summary>
            public const string FHPPObject022601 = "FHPPObject_0226.01";
            /// <summary>
            /// CMXR: Cushioning retract
            /// </summary>
            public const string FHPPObject022801 = "FHPPObject_0228.01";
            /// <summary>
            /// CMXR: Controlled motor control release
            /// </summary>
            public const string FHPPObject022901 = "FHPPObject_0229.01";
            /// <summary>
            /// CMXR: Fault reset
            /// </summary>
            public const string FHPPObject022A01 = "FHPPObject_022A.01";
            /// <summary>
            /// CMXR: Reference extend
            /// </summary>
            public const string FHPPObject023001 = "FHPPObject_0230.01";
            /// <summary>
            /// CMXR: Reference retract
            /// </summary>
            public const string FHPPObject023101 = "FHPPObject_0231.01";
            /// <summary>
            /// CMXR: Reset pressure low bit not effective
            /// </summary>
            public const string FHPPObject023201 = "FHPPObject_0232.01";
            /// <summary>
            /// CMXR: Rotation counter is now effective
            /// </summary>
            public const string FHPPObject023301 = "FHPPObject_0233.01";
            /// <summary>
            /// CMXR: Direct mode bit 0
            /// </summary>
            public const string FHPPObject023401 = "FHPPObject_0234.01";
            /// <summary>
            /// CMXR: Direct mode bit 1
            /// </summary>
            public const string FHPPObject023501 = "FHPPObject_0235.01";
            /// <summary>
            /// CMXR: Direct mode processing in SPC200-CMXR enabled
            /// </summary>
            public const string FHPPObject02DA01 = "FHPPObject_02DA.01";
            /// <summary>
            /// CMXR: Digital outputs in direct mode (16 bits signed) 1 … 8
            /// </summary>
            public const string FHPPObject02DBxx = "FHPPObject_02DB.xx";
            /// <summary>
            /// CMXR: Operating modes of the digital outputs in direct mode (16 bits signed) 1 … 8
            /// </summary>
            public const string FHPPObject02DCxx = "FHPPObject_02DC.xx";
            /// <summary>
            /// CMXR: Operating modes of the digital outputs in direct mode (16 bits unsigned) 1 … 8
            /// </summary>
            public const string FHPPObject02DDxx = "FHPPObject_02DD.xx";
            /// <summary>
            /// CMXR: Digital outputs in direct mode (16 bits unsigned) 1 … 8
            /// </summary>
            public const string FHPPObject02DExx = "FHPPObject_02DE.xx";
            /// <summary>
            /// CMXR: Positioning speed in m/s parameter for REPEAT command
            /// </summary>
            public const string FHPPObject03E801 = "FHPPObject_03E8.01";
            /// <summary>
            /// CMXR: Positioning speed in m/s parameter for traversing task
            /// </summary>
            public const string FHPPObject03E901 = "FHPPObject_03E9.01";
            /// <summary>
            /// CMXR: Positioning speed in m/s parameter for positioning block
            /// </summary>
            public const string FHPPObject03E902 = "FHPPObject_03E9.02";
            /// <summary>
            /// CMXR: Positioning acceleration parameter for REPEAT command
            /// </summary>
            public const string FHPPObject03EA01 = "FHPPObject_03EA.01";
            /// <summary>
            /// CMXR: Positioning acceleration parameter for movement task
            /// </summary>
            public const string FHPPObject03EA02 = "FHPPObject_03EA.02";
            /// <summary>
            /// CMXR: Positioning deceleration parameter for REPEAT command
            /// </summary>
            public const string FHPPObject03EB01 = "FHPPObject_03EB.01";
            /// <summary>
            /// CMXR: Positioning deceleration parameter for movement task
            /// </summary>
            public const string FHPPObject03EB02 = "FHPPObject_03EB.02";
            /// <summary>
            /// CMXR: Direct acceleration for the following action
            /// </summary>
            public const string FHPPObject03EC01 = "FHPPObject_03EC.01";
            /// <summary>
            /// CMXR: Direct deceleration for the current action
            /// </summary>
            public const string FHPPObject03EC02 = "FHPPObject_03EC.02";
            /// <summary>
            /// CMXR: Parameter for MOV_P command
            /// </summary>
            public const string FHPPObject03ED02 = "FHPPObject_03ED.02";
            /// <summary>
            /// CMXR: Parameter for MOV_S command
            /// </summary>
            public const string FHPPObject03ED03 = "FHPPObject_03ED.03";
            /// <summary>
            /// CMXR: Parameter for MOV_NP command
            /// </summary>
            public const string FHPPObject03EE01 = "FHPPObject_03EE.01";
            /// <summary>
            /// CMXR: Parameter for MOV_NS command
            /// </summary>
            public const string FHPPObject03EE02 = "FHPPObject_03EE.02";
            /// <summary>
            /// CMXR: Parameter for MOV_A command
            /// </summary>
            public const string FHPPObject03EF01 = "FHPPObject_03EF.01";
            /// <summary>
            /// CMXR: Parameter for MOV_SR command
            /// </summary>
            public const string FHPPObject03EF02 = "FHPPObject_03EF.02";
            /// <summary>
            /// CMXR: Parameter for the SET_POS command
            /// </summary>
            public const string FHPPObject03F001 = "FHPPObject_03F0.01";
            /// <summary>
            /// CMXR: Parameter “occupation status inputs”
            /// </summary>
            public const string FHPPObject03F201 = "FHPPObject_03F2.01";
            /// <summary>
            /// CMXR: Parameter “occupation status outputs”
            /// </summary>
            public const string FHPPObject03F301 = "FHPPObject_03F3.01";
            /// <summary>
            /// CMXR: Parameter for the SET_OUT_BIT command
            /// </summary>
            public const string FHPPObject03F401 = "FHPPObject_03F4.01";
            /// <summary>
            /// CMXR: Parameter for the RES_OUT_BIT command
            /// </summary>
            public const string FHPPObject03F402 = "FHPPObject_03F4.02";
            /// <summary>
            /// CMXR: Parameter for SET_OUT_BYTE command
            /// </summary>
            public const string FHPPObject03F501 = "FHPPObject_03F5.01";
            /// <summary>
            /// CMXR: Parameter for the SET_OUT_VIBR command
            /// </summary>
            public const string FHPPObject03F601 = "FHPPObject_03F6.01";
            /// <summary>
            /// CMXR: Parameter for the SET_OUT_TOGBIT command
            /// </summary>
            public const string FHPPObject03F701 = "FHPPObject_03F7.01";
            /// <summary>
            /// CMXR: Parameters of logging
            /// </summary>
            public const string FHPPObject03FC01 = "FHPPObject_03FC.01";
            /// <summary>
            /// CMXR: Parameter for full-bridge circuit MOTID
            /// </summary>
            public const string FHPPObject03FE01 = "FHPPObject_03FE.01";
            /// <summary>
            /// CMXR: Parameter for the SET_FORCE command in force mode
            /// </summary>
            public const string FHPPObject03FF01 = "FHPPObject_03FF.01";
            /// <summary>
            /// CMXR: End stop positioning
            /// </summary>
            public const string FHPPObject040012 = "FHPPObject_0400.12";
            /// <summary>
            /// CMXR: Precise stop
            /// </summary>
            public const string FHPPObject040013 = "FHPPObject_0400.13";
            /// <summary>
            /// CMXR: Round fine
            /// </summary>
            public const string FHPPObject040014 = "FHPPObject_0400.14";
            /// <summary>
            /// CMXR: Round coarse
            /// </summary>
            public const string FHPPObject040015 = "FHPPObject_0400.15";
            /// <summary>
            /// CMXR: Move relative
            /// </summary>
            public const string FHPPObject040016 = "FHPPObject_0400.16";
            /// <summary>
            /// CMXR: Absolute linear
            /// </summary>
            public const string FHPPObject040020 = "FHPPObject_0400.20";
            /// <summary>
            /// CMXR: Velocity limitation
            /// </summary>
            public const string FHPPObject040101 = "FHPPObject_0401.01";
            /// <summary>
            /// CMXR: Torque/force limitation
            /// </summary>
            public const string FHPPObject040103 = "FHPPObject_0401.03";
            /// <summary>
            /// CMXR: Acceleration
            /// </summary>
            public const string FHPPObject040201 = "FHPPObject_0402.01";
            /// <summary>
            /// CMXR: Deceleration
            /// </summary>
            public const string FHPPObject040202 = "FHPPObject_0402.02";
            /// <summary>
            /// CMXR: Cushioning type
            /// </summary>
            public const string FHPPObject040203 = "FHPPObject_0402.03";
            /// <summary>
            /// CMXR: Cushioning distance
            /// </summary>
            public const string FHPPObject040204 = "FHPPObject_0402.04";
            /// <summary>
            /// CMXR: Cushioning distance
            /// </summary>
            public const string FHPPObject040207 = "FHPPObject_0402.07";
            /// <summary>
            /// CMXR: Position controller gain factor
            /// </summary>
            public const string FHPPObject040A01 = "FHPPObject_040A.01";
            /// <summary>
            /// CMXR: Velocity controller Kp-gain factor
            /// </summary>
            public const string FHPPObject040B01 = "FHPPObject_040B.01";
            /// <summary>
            /// CMXR: Velocity controller Tn-gain factor
            /// </summary>
            public const string FHPPObject040C01 = "FHPPObject_040C.01";
            /// <summary>
            /// CMXR: Velocity feedback forward gain factor
            /// </summary>
            public const string FHPPObject040D01 = "FHPPObject_040D.01";
            /// <summary>
            /// CMXR: Torque/force control Kp-gain factor
            /// </summary>
            public const string FHPPObject041001 = "FHPPObject_0410.01";
            /// <summary>
            /// CMXR: Torque/force control Tn-gain factor
            /// </summary>
            public const string FHPPObject041101 = "FHPPObject_0411.01";
            /// <summary>
            /// CMXR: Disturbance variable compensation
            /// </summary>
            public const string FHPPObject041201 = "FHPPObject_0412.01";
            /// <summary>
            /// CMXR: Torque/force feedback forward gain factor
            /// </summary>
            public const string FHPPObject041301 = "FHPPObject_0413.01";
            /// <summary>
            /// CMXR: Steps per metre of linear encoder
            /// </summary>
            public const string FHPPObject041401 = "FHPPObject_0414.01";
            /// <summary>
            /// CMXR: Steps per revolution in the motor shaft
            /// </summary>
            public const string FHPPObject041501 = "FHPPObject_0415.01";
            /// <summary>
            /// CMXR: Reference of force measurement value
            /// </summary>
            public const string FHPPObject043801 = "FHPPObject_0438.01";
            /// <summary>
            /// CMXR: Scaling factor of force measurement value
            /// </summary>
            public const string FHPPObject043901 = "FHPPObject_0439.01";
            /// <summary>
            /// CMXR: Offset of force measurement value
            /// </summary>
            public const string FHPPObject043A01 = "FHPPObject_043A.01";
            /// <summary>
            /// CMXR: Travel path end value for linear drives
            /// </summary>
            public const string FHPPObject04C4xx = "FHPPObject_04C4.xx";
            /// <summary>
            /// CMXR: Movement range end value for rotary drives
            /// </summary>
            public const string FHPPObject04C5xx = "FHPPObject_04C5.xx";
            /// <summary>
            /// CMXR: Rotating direction of the output drive
            /// </summary>
            public const string FHPPObject04CE01 = "FHPPObject_04CE.01";

            /// <summary>
            /// CMXR: The project contains a program with
            /// </summary>
            public const string ConfirmOverwriteDialogOverwriteProject = "ConfirmOverwriteDialog_OverwriteProject";

            /// <summary>
            /// CMXR: The program contains a subroutine with
            /// </summary>
            public const string ConfirmOverwriteDialogOverwriteProgram = "ConfirmOverwriteDialog_OverwriteProgram";

            /// <summary>
            /// CMXR: Confirm project replace
            /// </summary>
            public const string ConfirmOverwriteDialogTitleProjectReplace = "ConfirmOverwriteDialog_Title_ProjectReplace";

            /// <summary>
            /// CMXR: Confirm program replace
            /// </summary>
            public const string ConfirmOverwriteDialogTitleProgramReplace = "ConfirmOverwriteDialog_Title_ProgramReplace";

            /// <summary>
            /// CMXR: the same combination as the your program.
            /// </summary>
            public const string ConfirmOverwriteDialogQuestionPart1Program = "ConfirmOverwriteDialog_Question_Part1_Program";

            /// <summary>
            /// CMXR: the same combination as the imported file.
            /// </summary>
            public const string ConfirmOverwriteDialogQuestionPart1Project = "ConfirmOverwriteDialog_Question_Part1_Project";

            /// <summary>
            /// CMXR: Would you like to overwrite the former one?
            /// </summary>
            public const string ConfirmOverwriteDialogQuestionPart2 = "ConfirmOverwriteDialog_Question_Part2";

            /// <summary>
            /// CMXR: Yes
            /// </summary>
            public const string ConfirmOverwriteDialogButtonYes = "ConfirmOverwriteDialog_Button_Yes";

            /// <summary>
            /// CMXR: Yes to All
            /// </summary>
            public const string ConfirmOverwriteDialogButtonYesAll = "ConfirmOverwriteDialog_Button_YesAll";

            /// <summary>
            /// CMXR: No
            /// </summary>
            public const string ConfirmOverwriteDialogButtonNo = "ConfirmOverwriteDialog_Button_No";

            /// <summary>
            /// CMXR: No to all
            /// </summary>
            public const string ConfirmOverwriteDialogButtonNoAll = "ConfirmOverwriteDialog_Button_NoAll";

            /// <summary>
            /// CMXR: Options
            /// </summary>
            public const string CommandUserControlOptions = "CommandUserControl_Options";

            /// <summary>
            /// CMXR: Config
            /// </summary>
            public const string CommandUserControlOptionsConfig = "CommandUserControl_Options_Config";

            /// <summary>
            /// CMXR: Program
            /// </summary>
            public const string CommandUserControlOptionsPrograms = "CommandUserControl_Options_Programs";

            /// <summary>
            /// CMXR: Reset
            /// </summary>
            public const string CommandUserControlReset = "CommandUserControl_Reset";

            /// <summary>
            /// CMXR: Compile
            /// </summary>
            public const string CommandUserControlCompile = "CommandUserControl_Compile";

            /// <summary>
            /// CMXR: TORNETOR plug-in internal error
            /// </summary>
            public const string CompileMessageSystemError = "CompileMessage_SystemError";

            /// <summary>
            /// CMXR: Formatting flashcard...
            /// </summary>
            public const string OnlineMenuCommandInitFlashcard = "OnlineMenuCommand_InitFlashcard";

            /// <summary>
            /// CMXR: Start TeachView...
            /// </summary>
            public const string OnlineMenuCommandStartTeachView = "OnlineMenuCommand_StartTeachView";

            /// <summary>
            /// CMXR: Upload project/program - FTP...
            /// </summary>
            public const string OnlineMenuCommandDirectoryUpload = "OnlineMenuCommand_DirectoryUpload";

            /// <summary>
            /// CMXR: Download project/program - FTP...
            /// </summary>
            public const string OnlineMenuCommandDirectoryDownload = "OnlineMenuCommand_DirectoryDownload";

            /// <summary>
            /// CMXR: Upload failed. Maybe the project/program does not exist on the device.
            /// </summary>
            public const string StatusMessageUploadFailed = "StatusMessage_UploadFailed";

            /// <summary>
            /// CMXR: Download failed.
            /// </summary>
            public const string StatusMessageDownloadFailed = "StatusMessage_DownloadFailed";

            /// <summary>
            /// CMXR: The version  in file : Projekt/Programm is not valid with the version of this TORNETOR.
            /// </summary>
            public const string StatusMessageErrorInFile = "StatusMessage_ErrorInFile";

            /// <summary>
            /// CMXR: Remote firmware version is not known yet. Please upload/download a project/program to determine this.
            /// </summary>
            public const string StatusMessageRemoteFirmwareVersionNotKnown = "StatusMessage_RemoteFirmwareVersionNotKnown";

            /// <summary>
            /// CMXR: The locally stored firmware version was updated.
            /// </summary>
            public const string StatusMessageLocalFirmwareUpdated = "StatusMessage_LocalFirmwareUpdated";

            /// <summary>
            /// CMXR: Remote firmware version is not known yet.
            /// </summary>
            public const string OutputWindowRemoteFirmwareVersionNotKnown = "OutputWindow_RemoteFirmwareVersionNotKnown";

            /// <summary>
            /// CMXR: Error
            /// </summary>
            public const string MessageBoxTitleError = "MessageBoxTitle_Error";

            /// <summary>
            /// CMXR: Warning
            /// </summary>
            public const string MessageBoxTitleWarning = "MessageBoxTitle_Warning";

            /// <summary>
            /// CMXR: Info
            /// </summary>
            public const string MessageBoxTitleInfo = "MessageBoxTitle_Info";

            /// <summary>
            /// CMXR: Success
            /// </summary>
            public const string MessageBoxTitleSuccess = "MessageBoxTitle_Success";

            /// <summary>
            /// CMXR: Name is already in use!
            /// </summary>
            public const string ProjectManagerNameInUse = "ProjectManager_NameInUse";

            /// <summary>
            /// CMXR: Project no longer exists in project of this program.
            /// </summary>
            public const string ProjectManagerProjectNotExistingAnymore = "ProjectManager_ProjectNotExistingAnymore";

            /// <summary>
            /// CMXR: Program no longer exists in project.
            /// </summary>
            public const string ProjectManagerProgramNotExistingAnymore = "ProjectManager_ProgramNotExistingAnymore";

            /// <summary>
            /// CMXR: No such project found!
            /// </summary>
            public const string CommunicationMessageNoSuchProjectFound = "CommunicationMessage_NoSuchProjectFound";

            /// <summary>
            /// CMXR: No projects found on remote device!
            /// </summary>
            public const string CommunicationMessageNoProjectsFound = "CommunicationMessage_NoProjectsFound";

            /// <summary>
            /// CMXR: No programs in such a project found!
            /// </summary>
            public const string CommunicationMessageNoProgramsInProject = "CommunicationMessage_NoProgramsInProject";

            /// <summary>
            /// CMXR: Error accessing share.
            /// </summary>
            public const string CommunicationMessageErrorAccessingShare = "CommunicationMessage_ErrorAccessingShare";

            /// <summary>
            /// CMXR: The specified network password is not correct
            /// 
            /// The network path cannot be found
            /// </summary>
            public const string CommunicationMessageCredentialsConfict = "CommunicationMessage_CredentialsConfict";

            /// <summary>
            /// CMXR: Control interface is not available.
            /// 
            /// Header string: 0x{0:X4}, CT-Version: {1}, Drive type: {2}
            /// </summary>
            public const string CommunicationMessageControlInterfaceNotAvailable = "CommunicationMessage_ControlInterfaceNotAvailable";

            /// <summary>
            /// CMXR: Please update the firmware.
            /// 
            /// Header string: 0x{0:X4}, CT-Version: {1}, Drive type: {2}
            /// </summary>
            public const string CommunicationMessageFirmwareOutdated = "CommunicationMessage_FirmwareOutdated";

            /// <summary>
            /// CMXR: An error occured while establishing the connection. The current connection may be lost.
            /// </summary>
            public const string CommunicationMessageConnectUnhandledError = "CommunicationMessage_ConnectUnhandledError";

            /// <summary>
            /// CMXR: Connection could not be established.
            /// </summary>
            public const string CommunicationMessageCouldNotConnect = "CommunicationMessage_CouldNotConnect";

            /// <summary>
            /// CMXR: Connection lost.
            /// </summary>
            public const string CommunicationMessageConnectionLostTitle = "CommunicationMessage_ConnectionLost_Title";

            /// <summary>
            /// CMXR: Connection to device lost!
            /// </summary>
            public const string CommunicationMessageConnectionLostMessage = "CommunicationMessage_ConnectionLost_Message";

            /// <summary>
            /// CMXR: Initialize Flashcard
            /// </summary>
            public const string InitializeFlashcardTitle = "InitializeFlashcard_Title";

            /// <summary>
            /// CMXR: Please select a valid directory
            /// </summary>
            public const string InitializeFlashcardInvalidDirectory = "InitializeFlashcard_InvalidDirectory";

            /// <summary>
            /// CMXR: 
            /// There are files present in the selected directory,
            /// so it may not represent a valid flashcard directory.
            /// 
            /// Do you want to continue writing to {0}?
            /// </summary>
            public const string InitializeFlashcardWarningPossibleInvalidFlashcardDirectory = "InitializeFlashcard_Warning_PossibleInvalidFlashcardDirectory";

            /// <summary>
            /// CMXR: 
            /// Unable to delete files and/or folders 
            /// that were still in use
            /// while trying to erase contents of 
            /// destination folder {0}
            /// </summary>
            public const string InitializeFlashcardErrorRemovingFiles = "InitializeFlashcard_Error_RemovingFiles";


            /// <summary>
            /// CMXR: Interface settings
            /// </summary>
            public const string DialogInterfaceSettingsTitle = "DialogInterfaceSettings_Title";


            /// <summary>
            /// CMXR: Import successful.
            /// </summary>
            public const string TransformationsPanelImportSuccess = "TransformationsPanel_ImportSuccess";
            /// <summary>
            /// CMXR: Import failed.
            /// </summary>
            public const string TransformationsPanelImportError = "TransformationsPanel_ImportError";

            
            /// <summary>
            /// CMXR: Reset dialog data to defaults
            /// </summary>
            public const string TooltipReset = "Tooltip_Reset";

            
            /// <summary>
            /// CMXR: -
            /// </summary>
            public const string UnitTypeEmpty = "UnitTypeEmpty";
            /// <summary>
            /// CMXR: Sec
            /// </summary>
            public const string UnitTypeTime = "UnitTypeTime";
            /// <summary>
            /// CMXR: mm
            /// </summary>
            public const string UnitTypeMillimeter = "UnitTypeMillimeter";
            /// <summary>
            /// CMXR: °
            /// </summary>
            public const string UnitTypeDegree = "UnitTypeDegree";
            /// <summary>
            /// CMXR: DEG
            /// </summary>
            public const string UnitTypePosition = "UnitTypePosition";
            /// <summary>
            /// CMXR: mm/s
            /// </summary>
            public const string UnitTypeMillimeterVelocity = "UnitTypeMillimeterVelocity";
            /// <summary>
            /// CMXR: °/s
            /// </summary>
            public const string UnitTypeDegreeVelocity = "UnitTypeDegreeVelocity";
            /// <summary>
            /// CMXR: rad/s
            /// </summary>
            public const string UnitTypeVelocity = "UnitTypeVelocity";
            /// <summary>
            /// CMXR: mm/s²
            /// </summary>
            public const string UnitTypeMillimeterAcceleration = "UnitTypeMillimeterAcceleration";
            /// <summary>
            /// CMXR: rad/s²
            /// </summary>
            public const string UnitTypeAcceleration = "UnitTypeAcceleration";
            /// <summary>
            /// CMXR: mm/s³
            /// </summary>
            public const string UnitTypeMillimeterJerk = "UnitTypeMillimeterJerk";
            /// <summary>
            /// CMXR: rad/s³
            /// </summary>
            public const string UnitTypeJerk = "UnitTypeJerk";
            /// <summary>
            /// CMXR: mm/rev
            /// </summary>
            public const string UnitTypeFeedConstant = "UnitTypeFeedConstant";


            /// <summary>
            /// CMXR: IP-Address
            /// </summary>
            public const string IPAddress = "IPAddress";
            /// <summary>
            /// CMXR: %
            /// </summary>
            public const string UnitTypePercent = "UnitTypePercent";

            /// <summary>
            /// CMXR: Configuration
            /// </summary>
            public const string ConfigurationName = "ConfigurationName";
            /// <summary>
            /// CMXR: Parameters
            /// </summary>
            public const string ParametersName = "ParametersName";
            /// <summary>
            /// CMXR: Modules
            /// </summary>
            public const string ModulesName = "ModulesName";

            /// <summary>
            /// CMXR: Handling Type
            /// </summary>
            public const string HandlingTypeName = "HandlingTypeName";

            /// <summary>
            /// CMXR: Signal Selection
            /// </summary>
            public const string SignalSelectionName = "SignalSelectionName";
            /// <summary>
            /// CMXR: Basic Coordinates
            /// </summary>
            public const string BasicCoordinatesName = "BasicCoordinatesName";
            /// <summary>
            /// CMXR: Tool Coordinates
            /// </summary>
            public const string ToolCoordinatesName = "ToolCoordinatesName";
            
            /// <summary>
            /// CMXR: Axis Assignment
            /// </summary>
            public const string AxisLinkName = "AxisLinkName";
            /// <summary>
            /// CMXR: Transformations
            /// </summary>
            public const string Transformations = "Transformations";

            /// <summary>
            /// CMXR: Dynamic Values
            /// </summary>
            public const string DynamicValuesName = "DynamicValuesName";
            /// <summary>
            /// CMXR: Wrist Axes
            /// </summary>
            public const string WristAxisName = "WristAxisName";
            /// <summary>
            /// CMXR: Path Limitations
            /// </summary>
            public const string PathLimitationsName = "PathLimitationsName";
            /// <summary>
            /// CMXR: Peripherals
            /// </summary>
            public const string PeripheralsName = "PeripheralsName";
            /// <summary>
            /// CMXR: Patches
            /// </summary>
            public const string PatchEditorName = "PatchEditorName";
            /// <summary>
            /// CMXR: Program Sets
            /// </summary>
            public const string ProgramSetsName = "ProgramSetsName";

            /// <summary>
            /// CMXR: Download/Upload
            /// </summary>
            public const string ProgramSetsUploadDownloadBox = "ProgramSetsUploadDownloadBox";

			/// <summary>
			/// CMXR: Upload project/program from controller...
			/// </summary>
			public const string ProgramTableUpload = "ProgramTableUpload";
			/// <summary>
			/// CMXR: Download project/programs to controller...
			/// </summary>
			public const string ProgramTableDownload = "ProgramTableDownload";
			/// <summary>
			/// CMXR: Import project/programs from file...
			/// </summary>
			public const string ProgramTableImport = "ProgramTableImport";
			/// <summary>
			/// CMXR: Export project/program to file...
			/// </summary>
			public const string ProgramTableExport = "ProgramTableExport";
            /// <summary>
            /// CMXR: Fill with default programs
            /// </summary>
			public const string ProgramTableButtonFill = "ProgramTableButtonFill";
            /// <summary>
            /// CMXR: Reset
            /// </summary>
			public const string ProgramTableButtonReset = "ProgramTableButtonReset";
            /// <summary>
            /// CMXR: Invalid program
            /// </summary>
			public const string ProgramTableInvalidProgram = "ProgramTableInvalidProgram";

			/// <summary>
			/// CMXR: Program Table
			/// </summary>
			public const string ProgramTableName = "ProgramTableName";

			/// <summary>
			/// CMXR: Download/Upload
			/// </summary>
			public const string ProgramTableUploadDownloadBox = "ProgramTableUploadDownloadBox";
			/// <summary>
			/// CMXR: Program
			/// </summary>
			public const string ProgramTableColumnProgram = "ProgramTableColumnProgram";
			/// <summary>
			/// CMXR: Program name
			/// </summary>
			public const string ProgramTableColumnProgramName = "ProgramTableColumnProgramName";
			/// <summary>
			/// CMXR: Project name
			/// </summary>
			public const string ProgramTableColumnProjectName = "ProgramTableColumnProjectName";
			/// <summary>
			/// CMXR: Copy
			/// </summary>
			public const string ProgramTableContextMenuCopy = "ProgramTableContextMenuCopy";
			/// <summary>
			/// CMXR: Delete
			/// </summary>
			public const string ProgramTableContextMenuDelete = "ProgramTableContextMenuDelete";
			/// <summary>
			/// CMXR: Paste
			/// </summary>
			public const string ProgramTableContextMenuPaste = "ProgramTableContextMenuPaste";
			/// <summary>
			/// CMXR: Project name or program name is empty.
			/// </summary>
			public const string ProgramTableProgramEntryInvalid = "ProgramTableProgramEntryInvalid";

            /// <summary>
            /// CMXR: Interface
            /// </summary>
            public const string InterfaceSettingsText = "InterfaceSettingsText";
            /// <summary>
            /// CMXR: Connection
            /// </summary>
            public const string ConnectionSettingsConnectionTitle = "ConnectionSettings_ConnectionTitle";
            /// <summary>
            /// CMXR: IP-Address
            /// </summary>
            public const string ConfigurationIpAddress = "Configuration_IpAddress";
            /// <summary>
            /// CMXR: User Path
            /// </summary>
            public const string ConfigurationUserName = "Configuration_UserName";
            /// <summary>
            /// CMXR: Password
            /// </summary>
            public const string ConfigurationPassword = "Configuration_Password";
            /// <summary>
            /// CMXR: Subnetmask
            /// </summary>
            public const string ConfigurationSubnetmask = "Configuration_Subnetmask";
            /// <summary>
            /// CMXR: Default Gateway
            /// </summary>
            public const string ConfigurationGatewayAddress = "Configuration_GatewayAddress";
            /// <summary>
            /// CMXR: Control Interface
            /// </summary>
            public const string ConfigurationControlInterface = "Configuration_ControlInterface";
            /// <summary>
            /// CMXR: I/O 
            /// </summary>
            public const string ConfigurationControlInterfaceIO = "Configuration_ControlInterface_IO";
            /// <summary>
            /// CMXR: I/O & Profibus
            /// </summary>
            public const string ConfigurationControlInterfaceIOProfibus = "Configuration_ControlInterface_IOProfibus";
            /// <summary>
            /// CMXR: Profibus
            /// </summary>
            public const string ConfigurationControlInterfaceProfibus = "Configuration_ControlInterface_Profibus";
            /// <summary>
            /// CMXR: Standalone
            /// </summary>
            public const string ConfigurationControlInterfaceStandAlone = "Configuration_ControlInterface_StandAlone";
            /// <summary>
            /// CMXR: Controller Options
            /// </summary>
            public const string ConfigurationControllerOptions = "Configuration_ControllerOptions";
            /// <summary>
            /// CMXR: Option Card
            /// </summary>
            public const string ConfigurationOptionCardSelection = "Configuration_OptionCardSelection";
            /// <summary>
            /// CMXR: Profibus
            /// </summary>
            public const string ConfigurationOptionCardProfibus = "Configuration_OptionCard_Profibus";
            /// <summary>
            /// CMXR: I/O (8I/8O)
            /// </summary>
            public const string ConfigurationOptionCardIO8 = "Configuration_OptionCard_IO8";
            /// <summary>
            /// CMXR: I/O (16I/16O)
            /// </summary>
            public const string ConfigurationOptionCardIO16 = "Configuration_OptionCard_IO16";
            /// <summary>
            /// CMXR: I/O (14I/14O)
            /// </summary>
            public const string ConfigurationOptionCardIO14 = "Configuration_OptionCard_IO14";
            /// <summary>
            /// CMXR: Analog 0-10V
            /// </summary>
            public const string ConfigurationOptionCardAnalogVoltage = "Configuration_OptionCard_AnalogVoltage";
            /// <summary>
            /// CMXR: Analog 4-20mA
            /// </summary>
            public const string ConfigurationOptionCardAnalogCurrent = "Configuration_OptionCard_AnalogCurrent";            
            /// <summary>
            /// CMXR: Encoder
            /// </summary>
            public const string ConfigurationOptionCardEncoder = "Configuration_OptionCard_Encoder";
            /// <summary>
            /// CMXR: directly on controller
            /// </summary>
            public const string ConfigurationOptionCardNameFixed = "Configuration_OptionCard_Name_Fixed";
            /// <summary>
            /// CMXR: Profibus
            /// </summary>
            public const string ConfigurationOptionCardNameProfibus = "Configuration_OptionCard_Name_Profibus";
            /// <summary>
            /// CMXR: Module 1
            /// </summary>
            public const string ConfigurationOptionCardNameIO1 = "Configuration_OptionCard_Name_IO1";
            /// <summary>
            /// CMXR: Module 2
            /// </summary>
            public const string ConfigurationOptionCardNameIO2 = "Configuration_OptionCard_Name_IO2";
            /// <summary>
            /// CMXR: I/O
            /// </summary>
            public const string ConfigurationOptionCardNameIOInputOutput = "Configuration_OptionCard_Name_IO_InputOutput";
            /// <summary>
            /// CMXR: Inputs
            /// 
            /// </summary>
            public const string ConfigurationOptionCardNameIOInput = "Configuration_OptionCard_Name_IO_Input";
            /// <summary>
            /// CMXR: Outputs
            /// </summary>
            public const string ConfigurationOptionCardNameIOOutput = "Configuration_OptionCard_Name_IO_Output";
            /// <summary>
            /// CMXR: Analog 0-10V
            /// </summary>
            public const string ConfigurationOptionCardNameAnalogueVoltage = "Configuration_OptionCard_Name_Analogue_Voltage";
            /// <summary>
            /// CMXR: Analog 4-20mA
            /// </summary>
            public const string ConfigurationOptionCardNameAnalogueCurrent = "Configuration_OptionCard_Name_Analogue_Current";
            /// <summary>
            /// CMXR: Encoder
            /// </summary>
            public const string ConfigurationOptionCardNameEncoder = "Configuration_OptionCard_Name_Encoder";
            /// <summary>
            /// CMXR: Add Card
            /// </summary>
            public const string ConfigurationAddCard = "Configuration_AddCard";
            /// <summary>
            /// CMXR: Remove Card
            /// </summary>
            public const string ConfigurationRemoveCard = "Configuration_RemoveCard";
            /// <summary>
            /// CMXR: Card Addressings
            /// </summary>
            public const string ConfigurationCardAddressings = "Configuration_CardAddressings";
            /// <summary>
            /// CMXR: Change Interface
            /// </summary>
            public const string ConfigurationChangeInterfaceWarningTitle = "Configuration_ChangeInterfaceWarningTitle";
            /// <summary>
            /// CMXR: Changing the interface can cause unintentional motion of the bound axes. Do you want to continue?
            /// </summary>
            public const string ConfigurationChangeInterfaceWarningText = "Configuration_ChangeInterfaceWarningText";
            /// <summary>
            /// CMXR: Remove Option Card
            /// </summary>
            public const string ConfigurationRemoveOptionCardWarningTitle = "Configuration_RemoveOptionCardWarningTitle";
            /// <summary>
            /// CMXR: Removing option cards when the handling type TwoAxesPlaneXY or ThreeAxesCube is selected will cause the device to stop. Do you want to continue?
            /// </summary>
            public const string ConfigurationRemoveOptionCardWarningText = "Configuration_RemoveOptionCardWarningText";
            /// <summary>
            /// CMXR: Changing the handling type can cause unintentional motion of the bound axes. Do you want to continue?
            /// </summary>
            public const string ConfigurationChangeHandlingTypeWarningText = "Configuration_ChangeHandlingTypeWarningText";
            /// <summary>
            /// CMXR: CPU Information
            /// </summary>
            public const string ConfigurationCpuParameterInformation = "Configuration_CpuParameterInformation";
            /// <summary>
            /// CMXR: Hardware Version:
            /// </summary>
            public const string ConfigurationHardwareVersion = "Configuration_HardwareVersion";
            /// <summary>
            /// CMXR: Firmware Version:
            /// </summary>
            public const string ConfigurationFirmwareVersion = "Configuration_FirmwareVersion";
            /// <summary>
            /// CMXR: Serial Number:
            /// </summary>
            public const string ConfigurationSerialNumber = "Configuration_SerialNumber";
            /// <summary>
            /// CMXR: Interface Type:
            /// </summary>
            public const string ConfigurationInterfaceType = "Configuration_InterfaceType";
            /// <summary>
            /// CMXR: Interface Name:
            /// </summary>
            public const string ConfigurationInterfaceName = "Configuration_InterfaceName";
            /// <summary>
            /// CMXR: Watchdog Timeout [ms]
            /// </summary>
            public const string ConfigurationWatchdogTimeout = "Configuration_WatchdogTimeout";

            public const string AnalogModeVoltage0to10 = "Analog_ModeVoltage_0to10";
            public const string AnalogModeVoltagePlusMinus10 = "Analog_ModeVoltage_PlusMinus10";
            public const string AnalogModeCurrent0to20 = "Analog_ModeCurrent_0to20";
            public const string AnalogModeCurrent4to20 = "Analog_ModeCurrent_4to20";

            public const string EncoderColumnEncoderType = "Encoder_Column_EncoderType";
            public const string EncoderColumnEvaluation = "Encoder_Column_Evaluation";
            public const string EncoderColumnIncrements = "Encoder_Column_Increments";
            public const string EncoderColumnFactor = "Encoder_Column_Factor";
            public const string EncoderColumnOffset = "Encoder_Column_Offset";

            public const string EncoderEvaluationFourTimes = "Encoder_Evaluation_FourTimes";
            public const string EncoderEvaluationOnce = "Encoder_Evaluation_Once";
            public const string EncoderEvaluationSignedCounter = "Encoder_Evaluation_SignedCounter";
            public const string EncoderEvaluationTwice = "Encoder_Evaluation_Twice";
            public const string EncoderEvaluationUnsignedCounter = "Encoder_Evaluation_UnsignedCounter";

            public const string EncoderType24V = "Encoder_Type_24V";
            public const string EncoderTypeRS422 = "Encoder_Type_RS422";
            
            /// <summary>
            /// CMXR: Card ID:
            /// </summary>
            public const string OptionCardsCardIdentifier = "OptionCards_CardIdentifier";
           /// <summary>
           /// CMXR: Card type:
           /// </summary>
            public const string OptionCardsCardType = "OptionCards_CardType";
            /// <summary>
            /// CMXR: Card name:
            /// </summary>
            public const string OptionCardsCardName = "OptionCards_CardName";
           /// <summary>
           /// CMXR: Card addressing:
           /// </summary>
            public const string OptionCardsCardAddress = "OptionCards_CardAddress";

            /// <summary>
            /// CMXR: Description
            /// </summary>
            public const string OptionCardColumnComment = "OptionCard_Column_Comment";
            /// <summary>
            /// CMXR: Mode
            /// </summary>
            public const string OptionCardColumnMode = "OptionCard_Column_Mode";
            /// <summary>
            /// CMXR: Name
            /// </summary>
            public const string OptionCardColumnName = "OptionCard_Column_Name";
            /// <summary>
            /// CMXR: Suppress Error
            /// </summary>
            public const string OptionCardColumnSuppressSensorError = "OptionCard_Column_SuppressSensorError";
            /// <summary>
            /// CMXR: No Cards
            /// </summary>
            public const string OptionCardsNoCardsTitle = "OptionCards_NoCardsTitle";
            /// <summary>
            /// CMXR: This firmware variant does not support option cards.
            /// </summary>
            public const string OptionCardsNoCardsText = "OptionCards_NoCardsText";
            /// <summary>
            /// CMXR: Operating Mode
            /// </summary>
            public const string OptionCardsIoGroupBoxOperatingMode = "OptionCards_Io_GroupBoxOperatingMode";
            /// <summary>
            /// CMXR: I/O with Profibus option card
            /// </summary>
            public const string OptionCardsIoWithProfibus = "OptionCards_Io_WithProfibus";
            /// <summary>
            /// CMXR: I/O with additional I/O option card(s)
            /// </summary>
            public const string OptionCardsIoWithIoCard = "OptionCards_Io_WithIoCard";
            /// <summary>
            /// CMXR: You chose I/O in the Config tab, so you need an I/O card if you want to use I/O functionality.
            /// </summary>
            public const string OptionCardsIoInterfaceCardAdviceText = "OptionCards_Io_InterfaceCardAdviceText";
            /// <summary>
            /// CMXR: Profibus
            /// </summary>
            public const string OptionCardsProfibusGroupBoxTitle = "OptionCards_ProfibusGroupBoxTitle";
            /// <summary>
            /// CMXR: Address:
            /// </summary>
            public const string OptionCardsProfibusAddress = "OptionCards_ProfibusAddress";
            /// <summary>
            /// CMXR: Interface:
            /// </summary>
            public const string OptionCardsProfibusInterface = "OptionCards_ProfibusInterface";
            /// <summary>
            /// CMXR: Position resolution:
            /// </summary>
            public const string OptionCardsProfibusPosResolution = "OptionCards_ProfibusPosResolution";

            /// <summary>
            /// CMXR: Standard
            /// </summary>
            public const string ProfibusInterfaceTypeMcp1 = "Profibus_InterfaceType_Mcp1";
            /// <summary>
            /// CMXR: PKW + PPO traversing block
            /// </summary>
            public const string ProfibusInterfaceTypeMcp2 = "Profibus_InterfaceType_Mcp2";


            /// <summary>
            /// CMXR: Online Information
            /// </summary>
            public const string ParametersOnlineInformation = "Parameters_OnlineInformation";
            /// <summary>
            /// CMXR: Interface
            /// </summary>
            public const string ParametersInterface = "Parameters_Interface";
            /// <summary>
            /// CMXR: Network configuration
            /// </summary>
            public const string ParametersNetworkConfiguration = "Parameters_NetworkConfiguration";

            /// <summary>
            /// CMXR: Common signals
            /// </summary>
            public const string SignalSelectionCommonSignals = "SignalSelection_CommonSignals";
            /// <summary>
            /// CMXR: Emergency Stop
            /// </summary>
            public const string SignalSelectionEmergencyStop = "SignalSelection_EmergencyStop";
            /// <summary>
            /// CMXR: Acknowledge
            /// </summary>
            public const string SignalSelectionAcknowledge = "SignalSelection_Acknowledge";
            /// <summary>
            /// CMXR: Control by PLC
            /// </summary>
            public const string SignalSelectionAutonomousSignals = "SignalSelection_AutonomousSignals";
            /// <summary>
            /// CMXR: Setup Mode
            /// </summary>
            public const string SignalSelectionSetupMode = "SignalSelection_SetupMode";
            /// <summary>
            /// CMXR: Automatic Mode
            /// </summary>
            public const string SignalSelectionAutomaticMode = "SignalSelection_AutomaticMode";
            /// <summary>
            /// CMXR: Feedback Setup Mode
            /// </summary>
            public const string SignalSelectionFeedbackSetupMode = "SignalSelection_FeedbackSetupMode";
            /// <summary>
            /// CMXR: Feedback Automatic Mode
            /// </summary>
            public const string SignalSelectionFeedbackAutomaticMode = "SignalSelection_FeedbackAutomaticMode";

            /// <summary>
            /// CMXR: Displacements
            /// </summary>
            public const string CoordinatesDisplacements = "Coordinates_Displacements";
            /// <summary>
            /// CMXR: Orientation Angles
            /// </summary>
            public const string CoordinatesOrientationAngles = "Coordinates_OrientationAngles";
            /// <summary>
            /// CMXR: X-Coordinate
            /// </summary>
            public const string CoordinatesXCoordinate = "Coordinates_XCoordinate";
            /// <summary>
            /// CMXR: Y-Coordinate
            /// </summary>
            public const string CoordinatesYCoordinate = "Coordinates_YCoordinate";
            /// <summary>
            /// CMXR: Z-Coordinate
            /// </summary>
            public const string CoordinatesZCoordinate = "Coordinates_ZCoordinate";
            /// <summary>
            /// CMXR: twistA
            /// </summary>
            public const string CoordinatesTwistA = "Coordinates_TwistA";
            /// <summary>
            /// CMXR: twistB
            /// </summary>
            public const string CoordinatesTwistB = "Coordinates_TwistB";
            /// <summary>
            /// CMXR: twistC
            /// </summary>
            public const string CoordinatesTwistC = "Coordinates_TwistC";

            /// <summary>
            /// CMXR: d
            /// </summary>
            public const string DHParamsDisplacementAroundX = "DHParams_Displacement_AroundX";
            /// <summary>
            /// CMXR: a
            /// </summary>
            public const string DHParamsRotationAroundX = "DHParams_Rotation_AroundX";
            /// <summary>
            /// CMXR: μ
            /// </summary>
            public const string DHParamsDisplacementAroundZ = "DHParams_Displacement_AroundZ";
            /// <summary>
            /// CMXR: ρ
            /// </summary>
            public const string DHParamsRotationAroundZ = "DHParams_Rotation_AroundZ";

            /// <summary>
            /// CMXR: Handling Type
            /// </summary>
            public const string AxisLinkHandlingType = "AxisLink_HandlingType";
            /// <summary>
            /// CMXR: Property
            /// </summary>
            public const string AxisLinkTableProperty = "AxisLink_Table_Property";
            /// <summary>
            /// CMXR: Axis ID
            /// </summary>
            public const string AxisLinkTableAxisIdentifier = "AxisLink_Table_AxisIdentifier";
            /// <summary>
            /// CMXR: Auxiliary Axis ID
            /// </summary>
            public const string AxisLinkTableAuxiliaryAxisIdentifier = "AxisLink_Table_AuxiliaryAxisIdentifier";
            /// <summary>
            /// CMXR: Axis Name
            /// </summary>
            public const string AxisLinkTableAxisName = "AxisLink_Table_AxisName";
            /// <summary>
            /// CMXR: CAN BUS Address
            /// </summary>
            public const string AxisLinkTableBusId = "AxisLink_Table_BusId";
            /// <summary>
            /// CMXR: Controller Type
            /// </summary>
            public const string AxisLinkTableControllerType = "AxisLink_Table_ControllerType";
            /// <summary>
            /// CMXR: Minimal Position
            /// </summary>
            public const string AxisLinkTableMinimalPosition = "AxisLink_Table_MinimalPosition";
            /// <summary>
            /// CMXR: Maximum Position
            /// </summary>
            public const string AxisLinkTableMaximumPosition = "AxisLink_Table_MaximumPosition";
            /// <summary>
            /// CMXR: Maximum Velocity
            /// </summary>
            public const string AxisLinkTableMaximumVelocity = "AxisLink_Table_MaximumVelocity";
            /// <summary>
            /// CMXR: Maximum Acceleration
            /// </summary>
            public const string AxisLinkTableMaximumAcceleration = "AxisLink_Table_MaximumAcceleration";
            /// <summary>
            /// CMXR: Maximum Jerk
            /// </summary>
            public const string AxisLinkTableMaximumJerk = "AxisLink_Table_MaximumJerk";
            /// <summary>
            /// CMXR: Joint Type
            /// </summary>
            public const string AxisLinkTableJointType = "AxisLink_Table_JointType";
            /// <summary>
            /// CMXR: Joint Direction
            /// </summary>
            public const string AxisLinkTableJointSign = "AxisLink_Table_JointSign";
            /// <summary>
            /// CMXR: Reverse Direction
            /// </summary>
            public const string AxisLinkTableInvertDirection = "AxisLink_Table_InvertDirection";
            /// <summary>
            /// CMXR: Simulated
            /// </summary>
            public const string AxisLinkTableSimulated = "AxisLink_Table_Simulated";
            /// <summary>
            /// CMXR: Reduced Velocity
            /// </summary>
            public const string AxisLinkTableReducedVelocity = "AxisLink_Table_ReducedVelocity";
            /// <summary>
            /// CMXR: Feed Constant
            /// </summary>
            public const string AxisLinkTableFeedConstant = "AxisLink_Table_FeedConstant";
            /// <summary>
            /// CMXR: Motor Reduction
            /// </summary>
            public const string AxisLinkTableGearRatioInternal = "AxisLink_Table_GearRatioInternal";
            /// <summary>
            /// CMXR: External Reduction
            /// </summary>
            public const string AxisLinkTableGearRatioExternal = "AxisLink_Table_GearRatioExternal";
            /// <summary>
            /// CMXR: Position Factor
            /// </summary>
            public const string AxisLinkTableFactorPosition = "AxisLink_Table_FactorPosition";
            /// <summary>
            /// CMXR: Velocity Factor
            /// </summary>
            public const string AxisLinkTableFactorVelocity = "AxisLink_Table_FactorVelocity";
            /// <summary>
            /// CMXR: Acceleration Factor
            /// </summary>
            public const string AxisLinkTableFactorAcceleration = "AxisLink_Table_FactorAcceleration";

            /// <summary>
            /// CMXR: Name
            /// </summary>
            public const string HandlingTypeHandlingName = "HandlingType_HandlingName";
            /// <summary>
            /// CMXR: Type
            /// </summary>
            public const string HandlingTypeHandlingType = "HandlingType_HandlingType";
            /// <summary>
            /// CMXR: Tripod Size
            /// </summary>
            public const string HandlingTypeTripodSize = "HandlingType_TripodSize";
            /// <summary>
            /// CMXR: Number of Axes
            /// </summary>
            public const string HandlingTypeNumberOfAxes = "HandlingType_NumberOfAxes";
            /// <summary>
            /// CMXR: Main Axes
            /// </summary>
            public const string HandlingTypeKinematicAxes = "HandlingType_KinematicAxes";
            /// <summary>
            /// CMXR: Wrist Axes
            /// </summary>
            public const string HandlingTypeWristAxes = "HandlingType_WristAxes";
            /// <summary>
            /// CMXR: Auxiliary Axes
            /// </summary>
            public const string HandlingTypeAuxiliaryAxes = "HandlingType_AuxiliaryAxes";
            /// <summary>
            /// CMXR: Total Axes
            /// </summary>
            public const string HandlingTypeTotalAxes = "HandlingType_TotalAxes";
            /// <summary>
            /// CMXR: Options
            /// </summary>
            public const string HandlingTypeOptions = "HandlingType_Options";

            /// <summary>
            /// CMXR: Velocity [mm/s]
            /// </summary>
            public const string PathLimitationsSpeed= "PathLimitations_Speed";
            /// <summary>
            /// CMXR: Acceleration [mm/s²]
            /// </summary>
            public const string PathLimitationsAcceleration = "PathLimitations_Acceleration";
            /// <summary>
            /// CMXR: Jerk [mm/s³]
            /// </summary>
            public const string PathLimitationsJerk = "PathLimitations_Jerk";

            /// <summary>
            /// CMXR: Handling Axes
            /// </summary>
            public const string AxisLinkKinematicAxes = "AxisLink_KinematicAxes";
            /// <summary>
            /// CMXR: Wrist Axes
            /// </summary>
            public const string AxisLinkWristAxes = "AxisLink_WristAxes";
            /// <summary>
            /// CMXR: Auxiliary Axes
            /// </summary>
            public const string AxisLinkAuxiliaryAxes = "AxisLink_AuxiliaryAxes";

            /// <summary>
            /// CMXR: ptp
            /// </summary>
            public const string DynamicValuesPtp = "DynamicValues_Ptp";
            /// <summary>
            /// CMXR: cart
            /// </summary>
            public const string DynamicValuesCartesian = "DynamicValues_Cartesian";
            /// <summary>
            /// CMXR: ori
            /// </summary>
            public const string DynamicValuesOrientation = "DynamicValues_Orientation";
            /// <summary>
            /// CMXR: Standard
            /// </summary>
            public const string DynamicValuesHeaderDefault = "DynamicValues_Header_Default";
            /// <summary>
            /// CMXR: HMI
            /// </summary>
            public const string DynamicValuesHeaderRepositioning = "DynamicValues_Header_Repositioning";
            /// <summary>
            /// CMXR: Jog
            /// </summary>
            public const string DynamicValuesHeaderJogging = "DynamicValues_Header_Jogging";
            /// <summary>
            /// CMXR: [Units]
            /// </summary>
            public const string DynamicValuesHeaderUnit = "DynamicValues_Header_Unit";
            /// <summary>
            /// CMXR: ± Speed
            /// </summary>
            public const string DynamicValuesHeaderSpeed = "DynamicValues_Header_Speed";
            /// <summary>
            /// CMXR: ± Acceleration
            /// </summary>
            public const string DynamicValuesHeaderAcceleration = "DynamicValues_Header_Acceleration";
            /// <summary>
            /// CMXR: ± Jerk
            /// </summary>
            public const string DynamicValuesHeaderJerk = "DynamicValues_Header_Jerk";
            /// <summary>
            /// CMXR: Values for Setup Mode
            /// </summary>
            public const string DynamicValuesGroupBoxSetupMode = "DynamicValues_GroupBox_SetupMode";
            /// <summary>
            /// CMXR: Reduced Translation Velocity (100%)
            /// </summary>
            public const string DynamicValuesReducedCartesianSpeed = "DynamicValues_ReducedCartesianSpeed";
            /// <summary>
            /// CMXR: Reduced Orientation Velocity (100%)
            /// </summary>
            public const string DynamicValuesReduedOrientationSpeed = "DynamicValues_ReduedOrientationSpeed";
            /// <summary>
            /// CMXR: Values for Emergency Stop
            /// </summary>
            public const string DynamicValuesGroupBoxStopDynamic = "DynamicValues_GroupBox_StopDynamic";
            /// <summary>
            /// CMXR: Deceleration Factor
            /// </summary>
            public const string DynamicValuesStopDecelerationFactor = "DynamicValues_StopDecelerationFactor";

            /// <summary>
            /// CMXR: Two Axes Lines XZ
            /// </summary>
            public const string HandlingHandlingTypeTwoAxesLinesXZ = "Handling_HandlingType_TwoAxesLinesXZ";
            /// <summary>
            /// CMXR: Two Axes Lines YZ
            /// </summary>
            public const string HandlingHandlingTypeTwoAxesLinesYZ = "Handling_HandlingType_TwoAxesLinesYZ";
            /// <summary>
            /// CMXR: Two Axes Plane XY
            /// </summary>
            public const string HandlingHandlingTypeTwoAxesPlaneXY = "Handling_HandlingType_TwoAxesPlaneXY";
            /// <summary>
            /// CMXR: Three Axes Cube
            /// </summary>
            public const string HandlingHandlingTypeThreeAxesCube = "Handling_HandlingType_ThreeAxesCube";
            /// <summary>
            /// CMXR: Tripod
            /// </summary>
            public const string HandlingHandlingTypeTripod = "Handling_HandlingType_Tripod";
            /// <summary>
            /// CMXR: Interpolated Multi Axis
            /// </summary>
            public const string HandlingHandlingTypeInterpolated = "Handling_HandlingType_Interpolated";

            /// <summary>
            /// CMXR: The firmware will only execute the valid patches.
            /// </summary>
            public const string PatchEditorAdvice = "PatchEditor_Advice";

            /// <summary>
            /// CMXR: Version
            /// </summary>
            public const string TabPageCommunicationVersion = "TabPage_Communication_Version";

            /// <summary>
            /// CMXR: Emergency Stop
            /// </summary>
            public const string OptionsCardDefaultNamesEmergencyStop = "OptionsCard_DefaultNames_EmergencyStop";
            /// <summary>
            /// CMXR: Dead Man
            /// </summary>
            public const string OptionsCardDefaultNamesDeadMan = "OptionsCard_DefaultNames_DeadMan";
            /// <summary>
            /// CMXR: Reset
            /// </summary>
            public const string OptionsCardDefaultNamesAutomaticMode = "OptionsCard_DefaultNames_AutomaticMode";
            /// <summary>
            /// CMXR: Start
            /// </summary>
            public const string OptionsCardDefaultNamesManualMode = "OptionsCard_DefaultNames_ManualMode";
            /// <summary>
            /// CMXR: Fault Feedback
            /// </summary>
            public const string OptionsCardDefaultNamesFaultFeedback = "OptionsCard_DefaultNames_FaultFeedback";
            /// <summary>
            /// CMXR: End Position
            /// </summary>
            public const string OptionsCardDefaultNamesAutomaticModeFeedback = "OptionsCard_DefaultNames_AutomaticModeFeedback";
            /// <summary>
            /// CMXR: Moving Upwards
            /// </summary>
            public const string OptionsCardDefaultNamesManualModeFeedback = "OptionsCard_DefaultNames_ManualModeFeedback";

            /// <summary>
            /// CMXR: Project Name
            /// </summary>
            public const string ProjectListControlColumnProjectName = "ProjectListControl_ColumnProjectName";
            /// <summary>
            /// CMXR: Program Name
            /// </summary>
            public const string ProjectListControlColumnProgramName = "ProjectListControl_ColumnProgramName";
            /// <summary>
            /// CMXR: Created At
            /// </summary>
            public const string ProjectListControlColumnCreatedAt = "ProjectListControl_ColumnCreatedAt";
            /// <summary>
            /// CMXR: Last Updated
            /// </summary>
            public const string ProjectListControlColumnLastUpdated = "ProjectListControl_ColumnLastUpdated";

            /// <summary>
            /// CMXR: Properties
            /// </summary>
            public const string ProjectListControlGroupProperties = "ProjectListControl_GroupProperties";
            /// <summary>
            /// CMXR: Project
            /// </summary>
            public const string ProjectListControlGroupPropertiesProject = "ProjectListControl_GroupPropertiesProject";
            /// <summary>
            /// CMXR: Program
            /// </summary>
            public const string ProjectListControlGroupPropertiesProgram = "ProjectListControl_GroupPropertiesProgram";
            /// <summary>
            /// CMXR: Name:
            /// </summary>
            public const string ProjectListControlLabelName = "ProjectListControl_LabelName";
            /// <summary>
            /// CMXR: Description:
            /// </summary>
            public const string ProjectListControlLabelDescription = "ProjectListControl_LabelDescription";
            /// <summary>
            /// CMXR: Edit
            /// </summary>
            public const string ProjectListControlButtonEdit = "ProjectListControl_ButtonEdit";
            /// <summary>
            /// CMXR: Open
            /// </summary>
            public const string ProjectListControlButtonOpenProject = "ProjectListControl_ButtonOpenProject";
            /// <summary>
            /// CMXR: Open
            /// </summary>
            public const string ProjectListControlButtonOpenProgram = "ProjectListControl_ButtonOpenProgram";
            /// <summary>
            /// CMXR: Remove
            /// </summary>
            public const string ProjectListControlButtonRemoveProject = "ProjectListControl_ButtonRemoveProject";
            /// <summary>
            /// CMXR: Remove
            /// </summary>
            public const string ProjectListControlButtonRemoveProgram = "ProjectListControl_ButtonRemoveProgram";
            /// <summary>
            /// CMXR: New
            /// </summary>
            public const string ProjectListControlButtonNewProject = "ProjectListControl_ButtonNewProject";
            /// <summary>
            /// CMXR: New
            /// </summary>
            public const string ProjectListControlButtonNewProgram = "ProjectListControl_ButtonNewProgram";

            /// <summary>
            /// CMXR: 
            /// Are you sure, you want to delete 
            /// this project and its content ?
            /// </summary>
            public const string ProjectListControlMessageRemoveProject = "ProjectListControl_MessageRemoveProject";

            /// <summary>
            /// CMXR: Remove Project
            /// </summary>
            public const string ProjectListControlMessageCaptionRemoveProject = "ProjectListControl_MessageCaptionRemoveProject";

            /// <summary>
            /// CMXR: 
            /// Are you sure, you want to delete 
            /// this program and its content ?
            /// </summary>
            public const string ProjectListControlMessageRemoveProgram = "ProjectListControl_MessageRemoveProgram";

            /// <summary>
            /// CMXR: Remove Program
            /// </summary>
            public const string ProjectListControlMessageCaptionRemoveProgram = "ProjectListControl_MessageCaptionRemoveProgram";

            /// <summary>
            /// CMXR: Add New Project
            /// </summary>
            public const string ProjectCreationFormTitleAddProject = "ProjectCreationForm_TitleAddProject";

            /// <summary>
            /// CMXR: Add New Program
            /// </summary>
            public const string ProjectCreationFormTitleAddProgram = "ProjectCreationForm_TitleAddProgram";

            /// <summary>
            /// CMXR: Edit Project
            /// </summary>
            public const string ProjectCreationFormTitleEditProject = "ProjectCreationForm_TitleEditProject";

            /// <summary>
            /// CMXR: Edit Program
            /// </summary>
            public const string ProjectCreationFormTitleEditProgram = "ProjectCreationForm_TitleEditProgram";

            /// <summary>
            /// CMXR: Name:
            /// </summary>
            public const string ProjectCreationFormLabelName = "ProjectCreationForm_LabelName";

            /// <summary>
            /// CMXR: Description:
            /// </summary>
            public const string ProjectCreationFormLabelDescription = "ProjectCreationForm_LabelDescription";

            /// <summary>
            /// CMXR: OK
            /// </summary>
            public const string ProjectCreationFormButtonOk = "ProjectCreationForm_ButtonOk";

            /// <summary>
            /// CMXR: Cancel
            /// </summary>
            public const string ProjectCreationFormButtonCancel = "ProjectCreationForm_ButtonCancel";

            /// <summary>
            /// CMXR: 
            /// This Project already exists!
            /// Please correct your input 
            /// or cancel. 
            /// </summary>
            public const string ProjectCreationFormMessageProjectExists = "ProjectCreationForm_MessageProjectExists";

            /// <summary>
            /// CMXR: Error
            /// </summary>
            public const string ProjectCreationFormMessageCaptionProjectExists = "ProjectCreationForm_MessageCaptionProjectExists";

            /// <summary>
            /// CMXR: 
            /// This Program already exists!
            /// Please correct your input 
            /// or cancel. 
            /// </summary>
            public const string ProjectCreationFormMessageProgramExists = "ProjectCreationForm_MessageProgramExists";

            /// <summary>
            /// CMXR: Error
            /// </summary>
            public const string ProjectCreationFormMessageCaptionProgramExists = "ProjectCreationForm_MessageCaptionProgramExists";

            /// <summary>
            /// CMXR: 
            /// The project name
            /// cannot be empty.
            /// </summary>
            public const string ProjectCreationFormProjectNameEmptyError = "ProjectCreationForm_ProjectNameEmptyError";

            /// <summary>
            /// CMXR: 
            /// A valid firmware identifier must contain only:
            /// a-z A-Z 0-9 _
            /// </summary>
            public const string ProjectCreationFormProjectNameInvalidError = "ProjectCreationForm_ProjectNameInvalidError";

            /// <summary>
            /// CMXR: 
            /// The project name must be unique.
            /// </summary>
            public const string ProjectCreationFormProjectNameExistsError = "ProjectCreationForm_ProjectNameExistsError";

            /// <summary>
            /// CMXR: 
            /// The program name
            /// cannot be empty.
            /// </summary>
            public const string ProjectCreationFormProgramNameEmptyError = "ProjectCreationForm_ProgramNameEmptyError";

            /// <summary>
            /// CMXR: 
            /// A valid firmware identifier must contain only:
            /// a-z A-Z 0-9 _
            /// </summary>
            public const string ProjectCreationFormProgramNameInvalidError = "ProjectCreationForm_ProgramNameInvalidError";

            /// <summary>
            /// CMXR: 
            /// The program name must be unique within a project.
            /// </summary>
            public const string ProjectCreationFormProgramNameExistsError = "ProjectCreationForm_ProgramNameExistsError";

            /// <summary>
            /// CMXR: Upload Project
            /// </summary>
            public const string UploadProjectDialogTitle = "UploadProjectDialog_Title";

            /// <summary>
            /// CMXR: Upload Program
            /// </summary>
            public const string UploadProgramDialogTitle = "UploadProgramDialog_Title";

            /// <summary>
            /// CMXR: Incorrect Value
            /// </summary>
            public const string ValidationMessageIncorrectValue = "ValidationMessage_IncorrectValue";

            /// <summary>
            /// CMXR: Invalid CAN ID
            /// </summary>
            public const string ValidationMessageInvalidCanID = "ValidationMessage_InvalidCanID";

            /// <summary>
            /// CMXR: List Contains Errors
            /// </summary>
            public const string ValidationMessageSdoListContainsErrors = "ValidationMessage_SdoListContainsErrors";

            /// <summary>
            /// CMXR: Missing Input
            /// </summary>
            public const string ValidationMessageInputNecessary = "ValidationMessage_InputNecessary";

            /// <summary>
            /// CMXR: Invalid Name
            /// </summary>
            public const string ValidationMessageNameContainsIncorrectCharacters = "ValidationMessage_NameContainsIncorrectCharacters";

            /// <summary>
            /// CMXR: Invalid Name
            /// </summary>
            public const string ValidationMessageNameIsReservedIdentifier = "ValidationMessage_NameIsReservedIdentifier";

            /// <summary>
            /// CMXR: Name In Use
            /// </summary>
            public const string ValidationMessageNameAlreadInUse = "ValidationMessage_NameAlreadInUse";

            /// <summary>
            /// CMXR: Invalid Timeout
            /// </summary>
            public const string ValidationMessageInvalidWatchdogTimeout = "ValidationMessage_InvalidWatchdogTimeout";

            /// <summary>
            /// CMXR: Invalid IP-Address
            /// </summary>
            public const string ValidationMessageInvalidIPAddress = "ValidationMessage_InvalidIPAddress";

            /// <summary>
            /// CMXR: Not a valid decimal or hexadecimal identifier
            /// </summary>
            public const string ValidationMessageNotValidHexOrDecIdentifier = "ValidationMessage_NotValidHexOrDecIdentifier";

            /// <summary>
            /// CMXR: SignalName already in use
            /// </summary>
            public const string ValidationMessageSignalNameMultipleUsage = "ValidationMessage_SignalNameMultipleUsage";

            /// <summary>
            /// CMXR: Maximum Main Axes Exceeded
            /// </summary>
            public const string ValidationMessageMainAxesCountExceeded = "ValidationMessage_MainAxesCountExceeded";

            /// <summary>
            /// CMXR: A Handling Type must be defined first for calculating the main axes count
            /// </summary>
            public const string ValidationMessageMainAxesMustBeDefined = "ValidationMessage_MainAxesMustBeDefined";

            /// <summary>
            /// CMXR: Maximum Wrist Axes Exceeded
            /// </summary>
            public const string ValidationMessageWristAxesCountExceeded = "ValidationMessage_WristAxesCountExceeded";

            /// <summary>
            /// CMXR: Maximum Auxiliary Axes Exceeded
            /// </summary>
            public const string ValidationMessageAuxiliaryAxesCountExceeded = "ValidationMessage_AuxiliaryAxesCountExceeded";

            /// <summary>
            /// CMXR: Maximum Total Axes Exceeded
            /// </summary>
            public const string ValidationMessageTotalAxesCountExceeded = "ValidationMessage_TotalAxesCountExceeded";


            /// <summary>
            /// CMXR: Invalid Address
            /// </summary>
            public const string ValidationMessageProfibusAddress = "ValidationMessage_ProfibusAddress";
            /// <summary>
            /// CMXR: Invalid Factor
            /// </summary>
            public const string ValidationMessageInvalidGearFactor = "ValidationMessage_InvalidGearFactor";
            /// <summary>
            /// CMXR: Invalid Address
            /// </summary>
            public const string ValidationMessageInvalidAddress = "ValidationMessage_InvalidAddress";
            /// <summary>
            /// CMXR: Duplicate Address
            /// </summary>
            public const string ValidationMessageDuplicateAddress = "ValidationMessage_DuplicateAddress";
            /// <summary>
            /// CMXR: Duplicate CAN-ID
            /// </summary>
            public const string ValidationMessageCopDeviceDuplicateCanID = "ValidationMessage_CopDevice_DuplicateCanID";
            /// <summary>
            /// CMXR: Invalid: Value Is Below Zero
            /// </summary>
            public const string ValidationMessageMustBeGreaterZero = "ValidationMessage_MustBeGreaterZero";
            /// <summary>
            /// CMXR: Invalid: Value Is Below Minimal Position
            /// </summary>
            public const string ValidationMessageMustBeGreaterMinPosition = "ValidationMessage_MustBeGreaterMinPosition";
            /// <summary>
            /// CMXR: Invalid: Value Exceeds Maximum Position
            /// </summary>
            public const string ValidationMessageMustBeLesserMaxPosition = "ValidationMessage_MustBeLesserMaxPosition";
            /// <summary>
            /// CMXR: Invalid: Value Exceeds Maximum Velocity
            /// </summary>
            public const string ValidationMessageReducedVelocityAboveMaxVelocity = "ValidationMessage_ReducedVelocityAboveMaxVelocity";
            /// <summary>
            /// CMXR: Invalid: Value Out of Range (1...100)
            /// </summary>
            public const string ValidationMessageInvalidStopDecelerationFactor = "ValidationMessage_InvalidStopDecelerationFactor";
            /// <summary>
            /// CMXR: Invalid: CPU Patches
            /// </summary>
            public const string ValidationMessagePatchInvalid = "ValidationMessage_PatchInvalid";
            

            /// <summary>
            /// CMXR: Select the root directory of your flashcard:
            /// </summary>
            public const string InitializeFlashcardSelectPath = "InitializeFlashcard_SelectPath";

            /// <summary>
            /// CMXR: Delete the contents of the flashcard directory?
            /// 
            /// NOTE: This will erase
            /// all previously stored files in the 
            /// directory specified above!
            /// </summary>
            public const string InitializeFlashcardDeleteContents = "InitializeFlashcard_DeleteContents";
            
            /// <summary>
            /// CMXR: Path:
            /// </summary>
            public const string InitializeFlashcardPath = "InitializeFlashcard_Path";

            /// <summary>
            /// CMXR: Start
            /// </summary>
            public const string InitializeFlashcardButtonStart = "InitializeFlashcard_ButtonStart";

            /// <summary>
            /// CMXR: Abort
            /// </summary>
            public const string InitializeFlashcardButtonAbort = "InitializeFlashcard_ButtonAbort";

            /// <summary>
            /// CMXR: Close
            /// </summary>
            public const string InitializeFlashcardButtonClose = "InitializeFlashcard_ButtonClose";

            /// <summary>
            /// CMXR: Initialize new Flashcard
            /// </summary>
            public const string InitializeFlashcardHeader = "InitializeFlashcard_Header";
            
            /// <summary>
            /// CMXR: Reinitialize controller
            /// </summary>
            public const string InitializeFlashcardInitializeController = "InitializeFlashcard_InitializeController";

            /// <summary>
            /// CMXR: Initialize directory structure
            /// </summary>
            public const string InitializeFlashcardInitializeDirectory = "InitializeFlashcard_InitializeDirectory";

            /// <summary>
            /// CMXR: Removing old files...
            /// </summary>
            public const string InitializeFlashcardStatusRemoving = "InitializeFlashcard_StatusRemoving";

            /// <summary>
            /// CMXR: Copying files...
            /// 
            /// {0} -> {1}
            /// </summary>
            public const string InitializeFlashcardStatusCopying = "InitializeFlashcard_StatusCopying";
            
            /// <summary>
            /// CMXR: Success
            /// </summary>
            public const string InitializeFlashcardFinishedSuccessfulTitle = "InitializeFlashcard_FinishedSuccessfulTitle";

            /// <summary>
            /// CMXR: Flashcard was successfully initialized!
            /// </summary>
            public const string InitializeFlashcardFinishedSuccessful = "InitializeFlashcard_FinishedSuccessful";
            
            /// <summary>
            /// CMXR: Error
            /// </summary>
            public const string InitializeFlashcardFinishedErrorTitle = "InitializeFlashcard_FinishedErrorTitle";

            /// <summary>
            /// CMXR: Flashcard was not initialized successfully!
            /// 
            /// Initialization error occured!
            /// Please save the OutputWindows content in a file before closing this TORNETOR!
            /// </summary>
            public const string InitializeFlashcardFinishedError = "InitializeFlashcard_FinishedError";
            

            /// <summary>
            /// CMXR: Start
            /// </summary>
            public const string FolderSelectionDialogButtonStart = "FolderSelectionDialog_ButtonStart";

            /// <summary>
            /// CMXR: Abort
            /// </summary>
            public const string FolderSelectionDialogButtonAbort = "FolderSelectionDialog_ButtonAbort";

            /// <summary>
            /// CMXR: Settings
            /// </summary>
            public const string FolderSelectionDialogSettings = "FolderSelectionDialog_Settings";

            /// <summary>
            /// CMXR: Select the target directory:
            /// </summary>
            public const string FolderSelectionDialogSelectPath = "FolderSelectionDialog_SelectPath";

            /// <summary>
            /// CMXR: Path:
            /// </summary>
            public const string FolderSelectionDialogPath = "FolderSelectionDialog_Path";

            /// <summary>
            /// CMXR: Download configuration
            /// </summary>
            public const string FolderSelectionDialogDownloadConfiguration = "FolderSelectionDialog_DownloadConfiguration";

            /// <summary>
            /// CMXR: Download projects/programs
            /// </summary>
            public const string FolderSelectionDialogDownloadPrograms = "FolderSelectionDialog_DownloadPrograms";

            /// <summary>
            /// CMXR: Upload configuration
            /// </summary>
            public const string FolderSelectionDialogUploadConfiguration = "FolderSelectionDialog_UploadConfiguration";

            /// <summary>
            /// CMXR: Upload projects/programs
            /// </summary>
            public const string FolderSelectionDialogUploadPrograms = "FolderSelectionDialog_UploadPrograms";

            /// <summary>
            /// CMXR: New Handling
            /// </summary>
            public const string DefaultsHandlingName = "Defaults_HandlingName";
            

            /// <summary>
            /// CMXR: Messages
            /// </summary>
            public const string MessageTabPageTitle = "MessageTabPage_Title";

            /// <summary>
            /// CMXR: Settings
            /// </summary>
            public const string MessageTabPageSettingsTitle = "MessageTabPage_SettingsTitle";

            /// <summary>
            /// CMXR: Selection
            /// </summary>
            public const string MessageTabPageSelectionTitle = "MessageTabPage_SelectionTitle";

            /// <summary>
            /// CMXR: Autoscroll
            /// </summary>
            public const string MessageTabPageAutoscroll = "MessageTabPage_Autoscroll";

            /// <summary>
            /// CMXR: Reset
            /// </summary>
            public const string MessageTabPageReset = "MessageTabPage_Reset";

            /// <summary>
            /// CMXR: UOS
            /// </summary>
            public const string MessageTabPageUOS = "MessageTabPage_UOS";

            /// <summary>
            /// CMXR: Repsys
            /// </summary>
            public const string MessageTabPageRepsys = "MessageTabPage_Repsys";

            /// <summary>
            /// CMXR: Hwint
            /// </summary>
            public const string MessageTabPageHwint = "MessageTabPage_Hwint";

            /// <summary>
            /// CMXR: Kbus
            /// </summary>
            public const string MessageTabPageKbus = "MessageTabPage_Kbus";

            /// <summary>
            /// CMXR: Pcibus
            /// </summary>
            public const string MessageTabPagePcibus = "MessageTabPage_Pcibus";

            /// <summary>
            /// CMXR: Other
            /// </summary>
            public const string MessageTabPageOther = "MessageTabPage_Other";

            /// <summary>
            /// CMXR: Type
            /// </summary>
            public const string MessageTabPageHeaderType = "MessageTabPage_Header_Type";

            /// <summary>
            /// CMXR: Date
            /// </summary>
            public const string MessageTabPageHeaderDate = "MessageTabPage_Header_Date";

            /// <summary>
            /// CMXR: Message
            /// </summary>
            public const string MessageTabPageHeaderMessage = "MessageTabPage_Header_Message";

            /// <summary>
            /// CMXR: Connecting...
            /// </summary>
            public const string MessageTabPageOutputConnecting = "MessageTabPage_Output_Connecting";

            /// <summary>
            /// CMXR: Connection could not be established.
            /// 
            /// Please make sure the data in the configuration tab page is correct.
            /// </summary>
            public const string MessageTabPageOutputCouldNotConnect = "MessageTabPage_Output_CouldNotConnect";

            /// <summary>
            /// CMXR: Connection terminated.
            /// </summary>
            public const string MessageTabPageOutputConnectionTerminated = "MessageTabPage_Output_ConnectionTerminated";

            /// <summary>
            /// CMXR: The connection to the device was lost. Make sure that the cable is connected and all settings
            /// </summary>
            public const string MessageTabPageOutputConnectionLostPart1 = "MessageTabPage_Output_ConnectionLost_Part1";

            /// <summary>
            /// CMXR: are correct. To connect again, please stop and restart the plugin.
            /// </summary>
            public const string MessageTabPageOutputConnectionLostPart2 = "MessageTabPage_Output_ConnectionLost_Part2";

            /// <summary>
            /// CMXR: Enable Editing
            /// </summary>
            public const string EnableEditing = "EnableEditing";

            /// <summary>
            /// CMXR: Disable Editing
            /// </summary>
            public const string DisableEditing = "DisableEditing";

            /// <summary>
            /// CMXR: Import from Data Sheet
            /// </summary>
            public const string DHParamtersImport = "DHParamters_Import";
            /// <summary>
            /// CMXR: Reset
            /// </summary>
            public const string DefaultValues = "DefaultValues";

			/// <summary>
			/// CMXR: Overview
			/// </summary>
			public const string PeripheralsOverview = "Peripherals_Overview";

			/// <summary>
			/// CMXR: 0 x 16 I/O (16 Output Bits)
			/// </summary>
			public const string PeripheralsIOCount0I16Q = "Peripherals_IOCount_0I16Q";
			/// <summary>
			/// CMXR: 0 x 32 I/O (32 Output Bits)
			/// </summary>
			public const string PeripheralsIOCount0I32Q = "Peripherals_IOCount_0I32Q";
			/// <summary>
			/// CMXR: 1 x 16 I/O (16 Input Bits)
			/// </summary>
			public const string PeripheralsIOCount16I0Q = "Peripherals_IOCount_16I0Q";
			/// <summary>
			/// CMXR: 1 x 16 I/O (16 Input Bits, 16 Output Bits)
			/// </summary>
			public const string PeripheralsIOCount16I16Q = "Peripherals_IOCount_16I16Q";
			/// <summary>
			/// CMXR: 1 x 16 I/O(16 Input Bits, 32 Output Bits)
			/// </summary>
			public const string PeripheralsIOCount16I32Q = "Peripherals_IOCount_16I32Q";
			/// <summary>
			/// CMXR: 1 x 32 I/O (32 Input Bits)
			/// </summary>
			public const string PeripheralsIOCount32I0Q = "Peripherals_IOCount_32I0Q";
			/// <summary>
			/// CMXR: 2 x 16 I/O (32 Input Bits, 16 Output Bits)
			/// </summary>
			public const string PeripheralsIOCount32I16Q = "Peripherals_IOCount_32I16Q";
			/// <summary>
			/// CMXR: 2 x 32 I/O (32 Input Bits, 32 Output Bits)
			/// </summary>
			public const string PeripheralsIOCount32I32Q = "Peripherals_IOCount_32I32Q";

			/// <summary>
			/// CMXR: The name '{0}' already exists. Peripheral names must be unique.
			/// </summary>
			public const string PeripheralsDeviceNameExists = "Peripherals_DeviceNameExists";
			/// <summary>
			/// CMXR: Name already exists
			/// </summary>
			public const string PeripheralsDeviceNameExistsCaption = "Peripherals_DeviceNameExistsCaption";
			/// <summary>
			/// CMXR: Note: In the overview tab you can find an additional online configuration overview containing online configuration information.
			/// </summary>
			public const string PeripheralsAdvice = "Peripherals_Advice";


            /// <summary>
            /// CMXR: CAN baud rate
            /// </summary>
            public const string CanBaudrate = "CanBaudrate";
            /// <summary>
            /// CMXR: 125 k
            /// </summary>
            public const string Baudrate125 = "Baudrate125";
            /// <summary>
            /// CMXR: 250 k
            /// </summary>
            public const string Baudrate250 = "Baudrate250";
            /// <summary>
            /// CMXR: 500 k
            /// </summary>
            public const string Baudrate500 = "Baudrate500";
            /// <summary>
            /// CMXR: 1 m
            /// </summary>
            public const string Baudrate1000 = "Baudrate1000";

			/// <summary>
			/// CMXR: Type
			/// </summary>
			public const string Type = "Type";
            /// <summary>
            /// CMXR: Cyclic I/O
            /// </summary>
			public const string CyclicIO = "CyclicIO";
            /// <summary>
            /// CMXR: Acyclic
            /// </summary>
			public const string Acyclic = "Acyclic";

            /// <summary>
            /// CMXR: Name
            /// </summary>
			public const string DeviceName = "DeviceName";
            /// <summary>
            /// CMXR: CAN ID
            /// </summary>
			public const string CANID = "CANID";
            /// <summary>
            /// CMXR: I/Os
            /// </summary>
			public const string IOs = "IOs";
            /// <summary>
            /// CMXR: Active
            /// </summary>
			public const string Activated = "Activated";
            /// <summary>
            /// CMXR: SDO List
            /// </summary>
			public const string SdoList = "SdoList";

			/// <summary>
			/// CMXR: Description
			/// </summary>
			public const string Comment = "Comment";
            /// <summary>
            /// CMXR: Object ID
            /// </summary>
			public const string ObjectID = "ObjectID";
            /// <summary>
            /// CMXR: SubIndex
            /// </summary>
			public const string Subindex = "Subindex";
            /// <summary>
            /// CMXR: Length
            /// </summary>
			public const string ObjectLength = "ObjectLength";
            /// <summary>
            /// CMXR: Object Value
            /// </summary>
			public const string ObjectValue = "ObjectValue";


            /// <summary>
            /// CMXR: Reset the device to store configuration changes permanently.
            /// </summary>
            public const string WarningTextReset = "WarningText_Reset";


            /// <summary>
            /// CMXR: Warning
            /// </summary>
            public const string WarningTitleReset = "WarningTitle_Reset";


            /// <summary>
            /// CMXR: CMXR Plugin
            /// CMXR Version:
            /// </summary>
            public const string OutputWindowLogMessageHeader = "OutputWindow_LogMessageHeader";
            /// <summary>
            /// CMXR: Connecting aborted.
            /// </summary>
            public const string OutputWindowConnectingAborted = "OutputWindow_ConnectingAborted";
            /// <summary>
            /// CMXR: Starting compilation...
            /// </summary>
            public const string OutputWindowCompilationStarted = "OutputWindow_CompilationStarted";
            /// <summary>
            /// CMXR: Compilation failed. ({0} errors)
            /// </summary>
            public const string OutputWindowCompilationErrorProgram = "OutputWindow_CompilationErrorProgram";
            /// <summary>
            /// CMXR: Compilation failed. The variable {0} was already defined with different type
            /// </summary>
            public const string OutputWindowCompilationErrorVariables = "OutputWindow_CompilationErrorVariables";
            /// <summary>
            /// CMXR: Compilation failed. Project and program names must match within a single project.
            /// </summary>
            public const string OutputWindowCompilationErrorProjectname = "OutputWindow_CompilationErrorProjectname";
            /// <summary>
            /// CMXR: Compilation finished.
            /// </summary>
            public const string OutputWindowCompilationFinished = "OutputWindow_CompilationFinished";
            /// <summary>
            /// CMXR: Compilation aborted.
            /// </summary>
            public const string OutputWindowCompilationAborted = "OutputWindow_CompilationAborted";


            /// <summary>
            /// CMXR: No Card
            /// </summary>
            public const string PrintOptionCard0 = "Print_OptionCard0";
            /// <summary>
            /// CMXR: AI 1/2
            /// </summary>
            public const string PrintOptionCard1 = "Print_OptionCard1";
            /// <summary>
            /// CMXR: AO 1
            /// </summary>
            public const string PrintOptionCard2 = "Print_OptionCard2";
            /// <summary>
            /// CMXR: AO 1/2
            /// </summary>
            public const string PrintOptionCard3 = "Print_OptionCard3";
            /// <summary>
            /// CMXR: PROFIBUS
            /// </summary>
            public const string PrintOptionCard4 = "Print_OptionCard4";
            /// <summary>
            /// CMXR: Encoder
            /// </summary>
            public const string PrintOptionCard5 = "Print_OptionCard5";
            /// <summary>
            /// CMXR: IO 8/8
            /// </summary>
            public const string PrintOptionCard6 = "Print_OptionCard6";
            /// <summary>
            /// CMXR: IO 16/16
            /// </summary>
            public const string PrintOptionCard7 = "Print_OptionCard7";


            /// <summary>
            /// CMXR: No Device
            /// </summary>
            public const string PrintCANDevice0 = "Print_CANDevice0";
            /// <summary>
            /// CMXR: 0 x 16 Output Bits
            /// </summary>
            public const string PrintCANDevice1 = "Print_CANDevice1";
            /// <summary>
            /// CMXR: 1 x 16 Input /16 Output Bits
            /// </summary>
            public const string PrintCANDevice2 = "Print_CANDevice2";
            /// <summary>
            /// CMXR: 1 x 32 Input Bits
            /// </summary>
            public const string PrintCANDevice3 = "Print_CANDevice3";
            /// <summary>
            /// CMXR: 2 x 16 Input /16 Output Bits
            /// </summary>
            public const string PrintCANDevice4 = "Print_CANDevice4";

            /// <summary>
            /// CMXR: Select source folder
            /// </summary>
            public const string WizardImportExportSourceDirectoryTitle = "Wizard_ImportExport_SourceDirectory_Title";

            /// <summary>
            /// CMXR: Select target folder
            /// </summary>
            public const string WizardImportExportTargetDirectoryTitle = "Wizard_ImportExport_TargetDirectory_Title";

            /// <summary>
            /// CMXR: Invalid Folder
            /// </summary>
            public const string WizardImportExportInvalidDirectoryTitle = "Wizard_ImportExport_InvalidDirectory_Title";
            /// <summary>
            /// CMXR: The chosen directory is invalid.
            /// </summary>
            public const string WizardImportExportInvalidDirectoryText = "Wizard_ImportExport_InvalidDirectory_Text";
            /// <summary>
            /// CMXR: Nothing Selected
            /// </summary>
            public const string WizardImportExportNothingSelectedTitle = "Wizard_ImportExport_NothingSelected_Title";
            /// <summary>
            /// CMXR: Search
            /// </summary>
            public const string WizardImportExportSearch = "Wizard_ImportExport_Search";

            /// <summary>
            /// CMXR: Click here to resolve this conflict.
            /// </summary>
            public const string WizardImportExportConflictTitle = "Wizard_ImportExport_Conflict_Title";

            /// <summary>
            /// CMXR: Click here to resolve these conflicts.
            /// </summary>
            public const string WizardImportExportConflictsTitle = "Wizard_ImportExport_Conflicts_Title";

            /// <summary>
            /// CMXR: File successfully imported
            /// </summary>
            public const string WizardImportExportImportFinishedTitle = "Wizard_ImportExport_ImportFinished_Title";
            /// <summary>
            /// CMXR: File successfully exported
            /// </summary>
            public const string WizardImportExportExportFinishedTitle = "Wizard_ImportExport_ExportFinished_Title";
            /// <summary>
            /// CMXR: File could not be imported
            /// </summary>
            public const string WizardImportExportImportFailedTitle = "Wizard_ImportExport_ImportFailed_Title";
            /// <summary>
            /// CMXR: File could not be exported
            /// </summary>
            public const string WizardImportExportExportFailedTitle = "Wizard_ImportExport_ExportFailed_Title";


            /// <summary>
            /// CMXR: Please select a source directory:
            /// </summary>
            public const string WizardSourceDirectoryText = "Wizard_SourceDirectory_Text";


            /// <summary>
            /// CMXR: Please select a target directory:
            /// </summary>
            public const string WizardTargetDirectoryText = "Wizard_TargetDirectory_Text";


            /// <summary>
            /// CMXR: Import Programs
            /// </summary>
            public const string WizardImportProgramsTitle = "Wizard_ImportPrograms_Title";


            /// <summary>
            /// CMXR: Export Program
            /// </summary>
            public const string WizardExportProgramTitle = "Wizard_ExportProgram_Title";
            /// <summary>
            /// CMXR: Please select a program.
            /// </summary>
            public const string WizardImportExportProgramsNothingSelectedText = "Wizard_ImportExportPrograms_NothingSelected_Text";
          


            /// <summary>
            /// CMXR: Please select a project for the programs:
            /// </summary>
            public const string WizardImportProgramsSelectProjectText = "Wizard_ImportPrograms_SelectProject_Text";


            /// <summary>
            /// CMXR: Programs to Import
            /// </summary>
            public const string WizardSelectProgramsTitle = "Wizard_SelectPrograms_Title";
            /// <summary>
            /// CMXR: Please select the programs you want to import.
            /// </summary>
            public const string WizardSelectProgramsImportText = "Wizard_SelectPrograms_Import_Text";


            /// <summary>
            /// CMXR: There already is a program with the same project and program name in the selected project.
            /// </summary>
            public const string WizardConflictProgramImportText = "Wizard_Conflict_ProgramImport_Text";
            /// <summary>
            /// CMXR: There already is a file in the chosen directory with same name.
            /// </summary>
            public const string WizardConflictProgramExportText = "Wizard_Conflict_ProgramExport_Text";


            /// <summary>
            /// CMXR: The following programs have been imported successfully:
            /// </summary>
            public const string WizardImportProgramsFinishedText = "Wizard_ImportProgramsFinished_Text";
            /// <summary>
            /// CMXR: The following program has been exported successfully:
            /// </summary>
            public const string WizardExportProgramFinishedText = "Wizard_ExportProgramFinished_Text";


            /// <summary>
            /// CMXR: The following programs could not be imported:
            /// {0}
            /// 
            /// Make sure your files are valid programfiles of the Control Language and check that they are not set to read-only.
            /// </summary>
            public const string WizardImportProgramsFailedText = "Wizard_ImportProgramsFailed_Text";
            /// <summary>
            /// CMXR: The following program could not be exported:
            /// {0}
            /// 
            /// Make sure that the file is not set to read-only and is not opened by any other program.
            /// </summary>
            public const string WizardExportProgramFailedText = "Wizard_ExportProgramFailed_Text";


            /// <summary>
            /// CMXR: Import Projects
            /// </summary>
            public const string WizardImportProjectsTitle = "Wizard_ImportProjects_Title";
            /// <summary>
            /// CMXR: Export Project
            /// </summary>
            public const string WizardExportProjectTitle = "Wizard_ExportProject_Title";
            /// <summary>
            /// CMXR: Please select a project.
            /// </summary>
            public const string WizardImportExportProjectsNothingSelectedText = "Wizard_ImportExportProjects_NothingSelected_Text";
            /// <summary>
            /// CMXR: Please select a project first.
            /// </summary>
            public const string WizardImportProgramsNoProjectSelectedText = "Wizard_ImportPrograms_NoProjectSelected_Text";


            /// <summary>
            /// CMXR: Projects to Import
            /// </summary>
            public const string WizardSelectProjectsTitle = "Wizard_SelectProjects_Title";
            /// <summary>
            /// CMXR: Please select the projects you want to import.
            /// </summary>
            public const string WizardSelectProjectsImportText = "Wizard_SelectProjects_Import_Text";
            /// <summary>
            /// CMXR: Please select the projects you want to export.
            /// </summary>
            public const string WizardSelectProjectsExportText = "Wizard_SelectProjects_Export_Text";

            
            /// <summary>
            /// CMXR: There already is a project with the same name.
            /// </summary>
            public const string WizardConflictProjectImportText = "Wizard_Conflict_ProjectImport_Text";
            /// <summary>
            /// CMXR: There already is a file in the chosen directory with same name.
            /// </summary>
            public const string WizardConflictProjectExportText = "Wizard_Conflict_ProjectExport_Text";


            /// <summary>
            /// CMXR: The following projects have been imported successfully:
            /// </summary>
            public const string WizardImportProjectsFinishedText = "Wizard_ImportProjectsFinished_Text";
            /// <summary>
            /// CMXR: The project has been exported successfully:
            /// </summary>
            public const string WizardExportProjectFinishedText = "Wizard_ExportProjectFinished_Text";


            /// <summary>
            /// CMXR: The following projects could not be imported:
            /// {0}
            /// 
            /// Make sure your files are valid projectfiles of the Control Language and check that they are not set to read-only.
            /// </summary>
            public const string WizardImportProjectsFailedText = "Wizard_ImportProjectsFailed_Text";
            /// <summary>
            /// CMXR: The following project could not be exported:
            /// {0}
            /// 
            /// Make sure that the file is not set to read-only and is not opened by any other program.
            /// </summary>
            public const string WizardExportProjectFailedText = "Wizard_ExportProjectFailed_Text";

            /// <summary>
            /// CMXR: Information
            /// </summary>
            public const string IPAddressChangedTitle = "IPAddressChanged_Title";

            /// <summary>
            /// CMXR: The IP address has been changed. Please set your network adapter accordingly before you can configure the device.
            /// </summary>
            public const string IPAddressChangedMessage = "IPAddressChanged_Message";
        }
        #endregion
    }
    #endregion
}
