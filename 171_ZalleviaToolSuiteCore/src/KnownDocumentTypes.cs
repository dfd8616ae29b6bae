/*
 * Defines string and Guid identifiers for document types and maps each identifier to an invariant
 * display name. Callers compare against the constants or the Guid fields. GetInvariantName turns
 * an identifier string back into a name, returning null when the string is not a GUID or is not in
 * the map.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core
{
    public static class KnownDocumentTypes
    {
        /// <summary>
        /// The strings mix upper and lower case. Guid parsing ignores case, so every field and
        /// lookup below works with either form. Each constant has a matching Guid field and
        /// dictionary entry.
        /// </summary>
        public const string FIRMWARE = "d8898fe0-ae63-42f2-8bf2-d3c4f7fc01a1";
        public const string CERTIFICATES = "E6EC5F03-DA89-4487-AC99-C810A92683A2";
        public const string SOFTWARE = "5C8BDDB7-B471-4B76-949E-8F0E3CDD8050";
        public const string SAFETY_DATA_SHEET = "C0EA637B-E13B-4D03-B564-D4CD90C49581";
        public const string DATA_SHEETS = "636B4260-2D90-4B42-BC83-59223DB6BBD8";
        public const string ENGINEERING_SOFTWARE = "8D3B5F18-7257-4720-B22C-7CBC000EA122";
        public const string SOFTWARE_UPDATE = "9ECAB2E2-4802-4718-99B5-CC3D2F3F7AF2";
        public const string CERTIFICATE = "14D0C3E4-6933-4DA8-91D7-F86FF4CF20BD";
        public const string DOCUMENTATION = "81B4E348-8D06-4BBA-ABB0-21BE562E40BF";
        public const string ATEX = "DDACD86E-140E-46EA-B798-2826C95DD539";
        public const string DRIVERS = "C56CFA3E-C6E9-4299-A0CA-C2A056775E9A";
        public const string DEVICE_DESCRIPTIONS = "d5d05c16-53ea-440e-ae79-a1559da147f0";
        public const string FUNCTION_BLOCKS = "545FD743-7B6E-4733-83DB-5D8237D3BAE5";
        public const string PROGRAMMING = "4B3EC8B5-C103-46B1-8208-14F294C0411B";
        public const string AUTOMATIONSUITE_APPLICATION = "416377d5-0c2f-43ba-896e-8d394cc1221d";
        public const string AUTOMATIONSUITE_ENGINEERING_TOOLS = "318e1829-451f-403d-a409-3374649d061d";
        public const string AUTOMATIONSUITE_FUNCTION_TOOLS = "5939d6ac-23d5-421c-beea-3670f2866301";
        public const string CONFIGURATION = "4EE11417-8EF9-41DA-999F-ED4F0199582D";
        public const string ELECTRO_CAE = "337F4361-E926-415A-A632-714629D208C4";
        public const string APP = "7ED68DE5-9828-44EA-89F8-316456240759";
        public const string OPERATING_INSTRUCTIONS = "EC5C7CB4-9718-4766-B764-3C3CED9C820C";
        public const string SHORT_DOCUMENTATIONS = "8D7A0DCF-B1AA-4829-80B4-A71FE5C2ECF4";
        public const string DEVICE_DOCUMENTS = "4F05134F-E06A-4CB2-92BC-B9EB9A39AC71";
        public const string MANUALS = "9cf37aa7-4e30-4cdf-859f-ca62ac2fa8be";
        public const string APPLICATION_NOTES = "7ee4ec98-d5dc-4d63-9cb1-b0e366687676";
        public const string DESCRIPTIONS = "BB1166E8-8C05-4353-94A4-8CD729087F38";
        public const string INSTRUCTIONS = "E5CA662E-6DB2-4DDF-A567-667DAA637961";
        public const string THREE_D_DRAWING = "2E9CE9D5-9420-4B7A-AC36-9AB699AE3126";
        public const string DATA_SHEET = "FC6A3CA0-C9BC-4829-913C-7CE161D36EDE";
        public const string SECURITY_ADVISORY = "9223E28C-4CF2-4917-AECC-35C8F1E5C7B2";

        /// <summary>
        /// Each field is parsed from its constant when the class is first initialized; a malformed
        /// constant would make the Guid constructor throw and fail type initialization.
        /// </summary>
        public static Guid FirmewareId = new Guid(FIRMWARE);
        public static Guid CertificatesId = new Guid(CERTIFICATES);
        public static Guid SoftwareId = new Guid(SOFTWARE);
        public static Guid SafetyDataSheetId = new Guid(SAFETY_DATA_SHEET);
        public static Guid DataSheetsId = new Guid(DATA_SHEETS);
        public static Guid EngineeringSoftwareId = new Guid(ENGINEERING_SOFTWARE);
        public static Guid SoftwareUpdateId = new Guid(SOFTWARE_UPDATE);
        public static Guid CertificateId = new Guid(CERTIFICATE);
        public static Guid DocumentationId = new Guid(DOCUMENTATION);
        public static Guid AtexId = new Guid(ATEX);
        public static Guid DriversId = new Guid(DRIVERS);
        public static Guid DeviceDescriptionId = new Guid(DEVICE_DESCRIPTIONS);
        public static Guid FunctionBlocksId = new Guid(FUNCTION_BLOCKS);
        public static Guid ProgrammingId = new Guid(PROGRAMMING);
        public static Guid AutomationSuiteApplicationId = new Guid(AUTOMATIONSUITE_APPLICATION);
        public static Guid AutomationSuiteEngineeringToolsId = new Guid(AUTOMATIONSUITE_ENGINEERING_TOOLS);
        public static Guid AutomationSuiteFunctionToolsId = new Guid(AUTOMATIONSUITE_FUNCTION_TOOLS);
        public static Guid ConfigurationId = new Guid(CONFIGURATION);
        public static Guid ElectroCaeId = new Guid(ELECTRO_CAE);
        public static Guid AppId = new Guid(APP);
        public static Guid OperatingInstructionsId = new Guid(OPERATING_INSTRUCTIONS);
        public static Guid ShortDocumentationsId = new Guid(SHORT_DOCUMENTATIONS);
        public static Guid DeviceDocumentsId = new Guid(DEVICE_DOCUMENTS);
        public static Guid ManualsId = new Guid(MANUALS);
        public static Guid ApplicationNotesId = new Guid(APPLICATION_NOTES);
        public static Guid DescriptionsId = new Guid(DESCRIPTIONS);
        public static Guid InstructionsId = new Guid(INSTRUCTIONS);
        public static Guid ThreeDDrawing = new Guid(THREE_D_DRAWING);
        public static Guid DataSheetId = new Guid(DATA_SHEET);
        public static Guid SecurityAdvisoryId = new Guid(SECURITY_ADVISORY);

        /// <summary>
        /// Static initializers run in textual order, so this map is built after the Guid fields
        /// above and sees their values. Display names do not always echo the constant names:
        /// DRIVERS maps to "Driver" and DEVICE_DOCUMENTS to "Device Document". A key listed twice
        /// would make the collection initializer throw during type initialization.
        /// </summary>
        private static readonly Dictionary<Guid, string> GuidToNameMap = new Dictionary<Guid, string>()
        {
            { FirmewareId, "Firmware" },
            { CertificatesId, "Certificates" },
            { SoftwareId, "Software" },
            { SafetyDataSheetId, "Safety Data Sheet" },
            { DataSheetsId, "Data Sheets" },
            { EngineeringSoftwareId, "Engineering Software" },
            { SoftwareUpdateId, "Software Update" },
            { CertificateId, "Certificate" },
            { DocumentationId, "Documentation" },
            { AtexId, "ATEX" },
            { DriversId, "Driver" },
            { DeviceDescriptionId, "Device Descriptions" },
            { FunctionBlocksId, "Function Blocks" },
            { ProgrammingId, "Programming" },
            { AutomationSuiteApplicationId, "Automation Suite Application" },
            { AutomationSuiteEngineeringToolsId, "Automation Suite Engineering Tools" },
            { AutomationSuiteFunctionToolsId, "Automation Suite Function Tools" },
            { ConfigurationId, "Configuration" },
            { ElectroCaeId, "Electro CAE" },
            { OperatingInstructionsId, "Operating Instructions" },
            { ShortDocumentationsId, "Short Documentation" },
            { DeviceDocumentsId, "Device Document" },
            { ManualsId, "Manuals" },
            { ApplicationNotesId, "Application Notes" },
            { AppId, "App" },
            { DescriptionsId, "Description" },
            { InstructionsId, "Instructions" },
            { ThreeDDrawing, "3D Drawing" },
            { DataSheetId, "Data Sheet" },
            { SecurityAdvisoryId, "Security Advisory" }
        };

        /// <summary>
        /// Accepts any format Guid.TryParse understands, with or without braces or hyphens and in
        /// any case, so FIRMWARE and its upper-case form give the same name. Null, empty or
        /// malformed input returns null before the lookup.
        /// </summary>
        public static string GetInvariantName(string guidAsString)
        {
            if (!Guid.TryParse(guidAsString, out Guid parsedGuid))
            {
                return null;
            }

            // TryGetValue sets result to null on a miss, so a valid but unknown GUID also returns
            // null; callers cannot tell the two null cases apart.
            GuidToNameMap.TryGetValue(parsedGuid, out string result);

            return result;
        }
    }
}
