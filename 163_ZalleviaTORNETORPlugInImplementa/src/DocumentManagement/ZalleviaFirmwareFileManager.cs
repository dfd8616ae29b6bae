/*
 * Opens a firmware file, checks it against the connected device's parameters and, when the checks
 * pass, fills a FirmwareInformationResult with the document and its display values. Load runs its
 * checks in a fixed order: file format, file version, device part number, minimum plugin version,
 * circuit board part number and FCC range, and product type. For EMCA firmware it then checks the
 * power stage, the encoder and the bus protocol. It stops at the first failure by throwing an
 * Exception whose message is a translated text, and it reads device values and translations
 * through the service provider on each access.
 */
using System;
using System.Globalization;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    public class ZalleviaFirmwareFileManager
    {
        /// <summary>
        /// The service provider is the only state kept. Parameters and translations are looked up
        /// through it each time they are read.
        /// </summary>
        public ZalleviaFirmwareFileManager(IEditorServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        private IEditorServiceProvider ServiceProvider {get;set;}

        /// <summary>
        /// This is looked up through ParamsAccessor on every access rather than stored.
        /// </summary>
        private ICMMOBaseVarsT Params
        {
            get { return ParamsAccessor.GetParams(ServiceProvider); }
        }

        private CMMOBaseTranslationTable Translations
        {
            get { return TranslationsAccessor.GetTranslations(ServiceProvider); }
        }

        public FirmwareInformationResult Load(string fileName)
        {
            // The file is opened read-only and shared for reading, and it stays open for the whole
            // validation. The using block closes it on return or on any thrown error.
            using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // A new template is created for each call, so nothing from an earlier load carries
                // over.
                var docTemplate = new ZalleviaFirmwareFileTemplate();
                var result = new FirmwareInformationResult();

                //Check if document is valid Zallevia firmware file
                try
                {
                    // Any failure while parsing, including a document of another type failing the
                    // cast, is replaced by a translated message, and the original exception is not
                    // kept as the inner exception.
                    result.Document = (ZalleviaFirmwareFile) docTemplate.OpenDocument(fileStream, fileName);
                }
                catch (Exception)
                {
                    string erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorOpenDocumentFailed.ID);
                    throw new Exception(erroneous);
                }

                //Check if document has right version
                if (int.Parse(result.Document.Version.ToString(),NumberStyles.Number,CultureInfo.InvariantCulture) != 1) //simpler to use Int::Parse on a string here to avoid uint boxing
                {
                    // The version is compared through its string form, and only version 1 passes.
                    // Any other value, such as 2, ends with the invalid-version message.
                    var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorInvalidFwVersion.ID);
                    throw new Exception(erroneous);
                }
                
                //Check if document contains correct product id
                var deviceMatch = result.Document.DevicePartNumber.ToString(CultureInfo.InvariantCulture) == Params.CmmoBase.Device.Identification.ZalleviaPartNumber.Value;
                // The part number from the file is rendered with the invariant culture and
                // compared as text with the device's part number string. The error message shows
                // both values.
                if (!deviceMatch)
                {
                    var erroneous = String.Format(CultureInfo.CurrentCulture, Translations.DialogFirmwareReadFileErrorInvalidDevicePartNumber.TranslatedMsg, result.Document.DevicePartNumber.ToString(CultureInfo.InvariantCulture), Params.CmmoBase.Device.Identification.ZalleviaPartNumber.Value);
                    throw new Exception(erroneous);
                }

                //Check if document requires newer plugin version
                var oldestCompatiblePluginVersion = new Version(result.Document.MinTornetorMajorVersion, result.Document.MinTornetorMinorVersion);
                // Only major and minor are compared. For example, a file needing 2.3 is rejected
                // by plugin 2.2 and accepted by 2.3 or by 3.0.
                var activePluginVersion = new Version(Params.CmmoBase.Plugin.Configuration.Version.Major.Value, Params.CmmoBase.Plugin.Configuration.Version.Minor.Value);
                if (activePluginVersion.CompareTo(oldestCompatiblePluginVersion) < 0)
                {
                    var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorPluginCompatibility.ID);
                    throw new Exception(erroneous);
                }
                
                //Check if firmware is in range of circuit board
                if (result.Document.CircuitBoardPartNumber != Params.CmmoBase.Device.Information.DigCircuitBoardPartNumber.Value)
                {
                    var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorHardwareCompatibility.ID);
                    throw new Exception(erroneous);
                }
                // The device's FCC must lie inside the file's inclusive range. With min 3 and max
                // 7, values 3 to 7 pass while 2 and 8 fail, and the part number and both bounds
                // share one message.
                if (result.Document.CircuitBoardMinFCC > Params.CmmoBase.Device.Information.DigCircuitBoardFcc.Value)
                {
                    var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorHardwareCompatibility.ID);
                    throw new Exception(erroneous);
                }
                if (result.Document.CircuitBoardMaxFCC < Params.CmmoBase.Device.Information.DigCircuitBoardFcc.Value)
                {
                    var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorHardwareCompatibility.ID);
                    throw new Exception(erroneous);
                }
                
                // The file's type enum is compared by its integer value with the device's
                // ProductType parameter.
                var typeMatches = (int) result.Document.Type == Params.CmmoBase.Device.Identification.ProductType.Value;
                if (!typeMatches)
                {
                    var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorFirmwareNotValid.ID);
                    throw new Exception(erroneous);
                }

                // Only EMCA firmware gets the power stage, encoder and protocol checks. Other
                // types go straight on to reading the display values.
                if (result.Document.Type == DeviceType.Emca) //EMCA specific firmware checks
                {
                    //Check if power stage is in range
                    if (result.Document.PowerCircuitBoardPartNumber != Params.CmmoBase.Device.Information.PowerCircuitBoardPartNumber.Value)
                    {
                        var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorHardwareCompatibility.ID);
                        throw new Exception(erroneous);
                    }
                    if (result.Document.PowerCircuitBoardMinFCC > Params.CmmoBase.Device.Information.PowerCircuitBoardFcc.Value)
                    {
                        var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorHardwareCompatibility.ID);
                        throw new Exception(erroneous);
                    }
                    if (result.Document.PowerCircuitBoardMaxFCC < Params.CmmoBase.Device.Information.PowerCircuitBoardFcc.Value)
                    {
                        var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorHardwareCompatibility.ID);
                        throw new Exception(erroneous);
                    }
                   
                    // The encoder checks run only when MeasuringUnit is 2. They follow the same
                    // rules as the other boards: an exact part number and an inclusive FCC range.
                    if (Params.CmmoBase.Device.Identification.MeasuringUnit.Value == 2) //check encoder compatibility for EMCA MHO 
                    {
                        //Check if encoder is in range
                        if (result.Document.EncoderCircuitBoardPartNumber != Params.CmmoBase.Device.Information.EncoderCircuitBoardPartNumber.Value)
                        {
                            var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorHardwareCompatibility.ID);
                            throw new Exception(erroneous);
                        }
                        if (result.Document.EncoderCircuitBoardMinFCC > Params.CmmoBase.Device.Information.EncoderCircuitBoardFcc.Value)
                        {
                            var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorHardwareCompatibility.ID);
                            throw new Exception(erroneous);
                        }
                        if (result.Document.EncoderCircuitBoardMaxFCC < Params.CmmoBase.Device.Information.EncoderCircuitBoardFcc.Value)
                        {
                            var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorHardwareCompatibility.ID);
                            throw new Exception(erroneous);
                        }
                    }

                    //Check if correct communication interface
                    if ((result.Document.Protocol == 0 && Params.CmmoBase.Device.Identification.BusProtocol.Value != 0) ||
                        (result.Document.Protocol == Protocol.ReservedSve && Params.CmmoBase.Device.Identification.BusProtocol.Value != CMMOBaseVarsT.BusProtocolsEnum.TORNETOR) ||
                        (result.Document.Protocol == Protocol.ReservedWeb && Params.CmmoBase.Device.Identification.BusProtocol.Value != CMMOBaseVarsT.BusProtocolsEnum.Web) ||
                        (result.Document.Protocol == Protocol.CanOpen && Params.CmmoBase.Device.Identification.BusProtocol.Value != CMMOBaseVarsT.BusProtocolsEnum.CO) ||
                        (result.Document.Protocol == Protocol.ProfiBus && Params.CmmoBase.Device.Identification.BusProtocol.Value != CMMOBaseVarsT.BusProtocolsEnum.PB) ||
                        (result.Document.Protocol == Protocol.ProfiNet && Params.CmmoBase.Device.Identification.BusProtocol.Value != CMMOBaseVarsT.BusProtocolsEnum.PN) ||
                        (result.Document.Protocol == Protocol.EtherCat && Params.CmmoBase.Device.Identification.BusProtocol.Value != CMMOBaseVarsT.BusProtocolsEnum.EC) ||
                        (result.Document.Protocol == Protocol.Ethernet && Params.CmmoBase.Device.Identification.BusProtocol.Value != CMMOBaseVarsT.BusProtocolsEnum.EP) ||
                        (result.Document.Protocol == Protocol.IoLink && Params.CmmoBase.Device.Identification.BusProtocol.Value != CMMOBaseVarsT.BusProtocolsEnum.LK))
                    {
                        // This is reached when the file names one of the listed protocols and the
                        // device's bus protocol differs. A protocol value not listed passes this
                        // check.
                        var erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorFirmwareNotValid.ID);
                        throw new Exception(erroneous);
                    }
                }

                // The display values are gathered in their own try block, so any failure while
                // reading document fields gives the reading-failed message instead of a raw
                // exception.
                try
                {
                    //Display important information about file
                    result.FirmwareVersion = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}",
                        result.Document.VersionMajorFirmwareMainController,
                        result.Document.VersionMinorFirmwareMainController,
                        result.Document.VersionPatchFirmwareMainController,
                        result.Document.VersionBuildFirmwareMainController);
                    // The creation date is written day first as day.month.year with no zero
                    // padding, so day 5 and month 3 begin as "5.3.".
                    result.FirmwareCreationDate = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}",
                        result.Document.CreationDateDay,
                        result.Document.CreationDateMonth,
                        result.Document.CreationDateYear);
                    result.DevicePartNumber = result.Document.DevicePartNumber;
                    result.MinPluginVersion = string.Format(CultureInfo.InvariantCulture, "{0}.{1}",
                        result.Document.MinTornetorMajorVersion,
                        result.Document.MinTornetorMinorVersion);
                    result.CircuitBoardPartNumber = result.Document.CircuitBoardPartNumber;
                    result.CircuitBoardFCCMin = result.Document.CircuitBoardMinFCC;
                    result.CircuitBoardFCCMax = result.Document.CircuitBoardMaxFCC;
                    // The protocol enum is stored as its byte value.
                    result.BusProtocol = (byte)result.Document.Protocol;
                    result.PowerCircuitBoardPartNumber = result.Document.PowerCircuitBoardPartNumber;
                    result.PowerCircuitBoardFCCMin = result.Document.PowerCircuitBoardMinFCC;
                    result.PowerCircuitBoardFCCMax = result.Document.PowerCircuitBoardMaxFCC;
                    result.EncoderCircuitBoardPartNumber = result.Document.EncoderCircuitBoardPartNumber;
                    result.EncoderCircuitBoardFCCMin = result.Document.EncoderCircuitBoardMinFCC;
                    result.EncoderCircuitBoardFCCMax = result.Document.EncoderCircuitBoardMaxFCC;
                }
                catch (Exception)
                {
                    string erroneous = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareReadFileErrorReadingDocumentFailed.ID);
                    throw new Exception(erroneous);
                }

                // This is reached only when every check that applies to the file's type has
                // passed.
                return result;
            }
        }
    }
}
