/*
 * Supplies shared dialog button sets and a catalog of document type identifiers for the suite.
 * SuiteDialogButtons builds arrays of DialogService.DialogButton whose captions come from resource
 * strings, each button mapped to a MessageBoxResult and flagged as default or cancel.
 * KnownDocumentTypes keeps every identifier twice: as a const string and as a Guid parsed from
 * that string when the class is first used.
 */
using System;

namespace Zallevia.ToolSuite
{
    internal static class SuiteDialogButtons
    {
        /// <summary>
        /// This is expression-bodied, so every read creates a new array and new buttons, and a
        /// caller that changes the result does not affect other dialogs. OK is the default button
        /// and Cancel is the cancel button.
        /// </summary>
        public static DialogService.DialogButton[] OkCancelDialogButtons => new[]
        {
            new DialogService.DialogButton(Properties.Resources.Suite_Ok, DialogService.MessageBoxResult.OK, isDefault: true, isCancel: false),
            new DialogService.DialogButton(Properties.Resources.Suite_Cancel, DialogService.MessageBoxResult.Cancel, isDefault: false, isCancel: true)
        };

        /// <summary>
        /// The three buttons map sending to Yes, not sending to No and showing details to None.
        /// Only the send button is the default. The last two pass positional false, false for
        /// isDefault and isCancel, so no button in this set is marked as cancel.
        /// </summary>
        public static DialogService.DialogButton[] SendDontSendErrorReportDialogButtons => new[]
        {
            new DialogService.DialogButton(Properties.Resources.Suite_SendErrorBtn, DialogService.MessageBoxResult.Yes, isDefault: true, isCancel: false),
            new DialogService.DialogButton(Properties.Resources.Suite_DontSendErrorBtn, DialogService.MessageBoxResult.No, false, false),
            new DialogService.DialogButton(Properties.Resources.Suite_ShowDetailsBtn, DialogService.MessageBoxResult.None, false, false)
        };
    }

    /// <summary>
    /// Known document types for the Suite
    /// </summary>
    public static class KnownDocumentTypes
    {
        /// <summary>
        /// The string forms are compile-time constants, so they can appear in attributes, switch
        /// cases and other const contexts where a Guid cannot. Casing differs between entries, but
        /// Guid parsing ignores case, so the parsed values are unaffected.
        /// </summary>
        public const string FIRMWARE = "d8898fe0-ae63-42f2-8bf2-d3c4f7fc01a1";
        public const string SOFTWARE = "5C8BDDB7-B471-4B76-949E-8F0E3CDD8050";
        public const string SAFETY_DATA_SHEET = "C0EA637B-E13B-4D03-B564-D4CD90C49581";
        public const string CERTIFICATES = "D0BDD375-8697-4843-A154-FC9B8BB51094";
        public const string ENGINEERING_SOFTWARE = "8D3B5F18-7257-4720-B22C-7CBC000EA122";
        public const string SOFTWARE_UPDATE = "9ECAB2E2-4802-4718-99B5-CC3D2F3F7AF2";
        public const string CERTIFICATE = "61EE18B7-BBCE-47C9-A398-85E991B957F6";
        public const string ATEX = "DDACD86E-140E-46EA-B798-2826C95DD539";
        public const string DEVICE_DESCRIPTIONS = "d5d05c16-53ea-440e-ae79-a1559da147f0";
        public const string FUNCTION_BLOCKS = "3AFB6A4F-8BED-4521-BD8C-2FDC4C60D965";
        public const string DOCUMENTATION = "CE133842-5D4B-484F-B546-4B289F8A4CD5";
        public const string PROGRAMMING = "4B3EC8B5-C103-46B1-8208-14F294C0411B";
        public const string AUTOMATIONSUITE_APPLICATION = "416377d5-0c2f-43ba-896e-8d394cc1221d";
        public const string AUTOMATIONSUITE_ENGINEERING_TOOLS = "318e1829-451f-403d-a409-3374649d061d";
        public const string AUTOMATIONSUITE_FUNCTION_TOOLS = "5939d6ac-23d5-421c-beea-3670f2866301";
        public const string CONFIGURATION = "4EE11417-8EF9-41DA-999F-ED4F0199582D";
        public const string ELECTRO_CAE = "337F4361-E926-415A-A632-714629D208C4";
        public const string OPERATING_INSTRUCTIONS = "A8B043D5-AD5D-4A58-8279-02CB59332C65";
        public const string THREE_D_DRAWING = "2E9CE9D5-9420-4B7A-AC36-9AB699AE3126";
        public const string DATA_SHEET = "FC6A3CA0-C9BC-4829-913C-7CE161D36EDE";
        public const string MANUALS = "9cf37aa7-4e30-4cdf-859f-ca62ac2fa8be";
        public const string APPLICATION_NOTES = "7ee4ec98-d5dc-4d63-9cb1-b0e366687676";

        /// <summary>
        /// Each field is set from the matching constant by the Guid(string) constructor during
        /// static initialization. A malformed string would throw FormatException there, which
        /// surfaces as a TypeInitializationException on first access to the class.
        /// </summary>
        public static Guid FirmewareId = new Guid(FIRMWARE);
        public static Guid SoftwareId = new Guid(SOFTWARE);
        public static Guid SafetyDataSheetId = new Guid(SAFETY_DATA_SHEET);
        public static Guid CertificatesId = new Guid(CERTIFICATES);
        public static Guid EngineeringSoftwareId = new Guid(ENGINEERING_SOFTWARE);
        public static Guid SoftwareUpdateId = new Guid(SOFTWARE_UPDATE);
        public static Guid CertificateId = new Guid(CERTIFICATE);
        public static Guid AtexId = new Guid(ATEX);
        public static Guid DeviceDescriptionId = new Guid(DEVICE_DESCRIPTIONS);
        public static Guid FunctionBlocksId = new Guid(FUNCTION_BLOCKS);
        public static Guid DocumentationId = new Guid(DOCUMENTATION);
        public static Guid ProgrammingId = new Guid(PROGRAMMING);
        public static Guid AutomationSuiteApplicationId = new Guid(AUTOMATIONSUITE_APPLICATION);
        public static Guid AutomationSuiteEngineeringToolsId = new Guid(AUTOMATIONSUITE_ENGINEERING_TOOLS);
        public static Guid AutomationSuiteFunctionToolsId = new Guid(AUTOMATIONSUITE_FUNCTION_TOOLS);
        public static Guid ConfigurationId = new Guid(CONFIGURATION);
        public static Guid ElectroCaeId = new Guid(ELECTRO_CAE);
        public static Guid OperatingInstructionsId = new Guid(OPERATING_INSTRUCTIONS);
        /// <summary>
        /// Unlike its neighbours, this field's name has no Id suffix, but it still holds the parsed
        /// THREE_D_DRAWING value.
        /// </summary>
        public static Guid ThreeDDrawing = new Guid(THREE_D_DRAWING);
        public static Guid DataSheetId = new Guid(DATA_SHEET);
        public static Guid ManualsId = new Guid(MANUALS);
        public static Guid ApplicationNotesId = new Guid(APPLICATION_NOTES);
    }
}
