/*
 * Exports a caller's list of export entries into a new parameter file, and reads such a file back
 * into an ImportResult describing the device it came from. On export, the first regex that matches
 * the configured controller or motor description fixes the device fields, then the producer
 * version, entries and comment are added before saving. On import, the template opens the file by
 * its version, the document's device type is mapped to a controller type code, and a few object
 * entries are read to look up motor, axis and unit system in the repositories. Parameters,
 * translations and repositories all come from the service provider passed to the constructor, and
 * import writes the unit-system index back into those parameters. The virtual factory methods let
 * a subclass change which file version is written and which versions are read.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using Zallevia.Common.Translation;
    using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
    using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements;
    using Zallevia.EditorSDK;

    public class ZalleviaParameterFileManager : IExportParameterManager
    {
        /// <summary>
        /// All four patterns are anchored and use ExplicitCapture, so only the named groups
        /// capture. This one requires the description to end in N or P, captured as Bus.
        /// </summary>
        private readonly Regex _cmmoControllerRegex = new Regex("^CMMO-ST-C5-1-DIO(?<Bus>(N|P))$", RegexOptions.ExplicitCapture | RegexOptions.Singleline | RegexOptions.Compiled);
        /// <summary>
        /// Size captures S or M, an optional B may follow the T/E letter, and Bus captures one of
        /// seven codes that the protocol switch in Export covers one to one.
        /// </summary>
        private readonly Regex _emcaControllerRegex = new Regex("^EMCA-EC-67-(?<Size>(S|M))-1T(M|E)B?-(?<Bus>(PB|EA|PN|CO|EP|DIO|EC))$", RegexOptions.ExplicitCapture | RegexOptions.Singleline | RegexOptions.Compiled);
        /// <summary>
        /// A fixed description with no groups, so a match carries no variable data.
        /// </summary>
        private readonly Regex _excmControllerRegex = new Regex("^EXCM-2ST-C3-1$", RegexOptions.ExplicitCapture | RegexOptions.Singleline | RegexOptions.Compiled);
        private readonly Regex _cmxhControllerRegex = new Regex("^CMXH-ST2-C5-7-(?<Bus>(N|P))$", RegexOptions.ExplicitCapture | RegexOptions.Singleline | RegexOptions.Compiled);


        /// <summary>
        /// The provider is the only source for parameters, translations and, after a cast in
        /// Import, the repository factory.
        /// </summary>
        public ZalleviaParameterFileManager(IEditorServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        private IEditorServiceProvider ServiceProvider { get; set;  }

        /// <summary>
        /// Fetched through ParamsAccessor on every access rather than cached, so each use reads
        /// whatever the provider supplies at that moment.
        /// </summary>
        private ICMMOBaseVarsT Params => ParamsAccessor.GetParams(ServiceProvider);

        /// <summary>The template that opens the file versions the device plug-in reads.</summary>
        public virtual ZalleviaParameterFileTemplate CreateNewParameterFileTemplate()
        {
            return new ZalleviaParameterFileTemplate();
        }

        /// <summary>A new file in the version the device plug-in writes.</summary>
        protected virtual ZalleviaParameterFile CreateNewParameterFile()
        {
            return new ZalleviaParameterFileV1();
        }

        /// <summary>The firmware version the new files are written for.</summary>
        protected virtual Version GetCurrentParameterFileFirmwareVersion()
        {
            // A throwaway file is built only to read the firmware version that version of the file
            // class carries.
            ZalleviaParameterFile file = CreateNewParameterFile();
            return new Version(file.FirmwareMajorVersion, file.FirmwareMinorVersion);
        }

        /// <summary>Whether the closed-loop values must be calculated again after the document is loaded.</summary>
        protected virtual bool IsClosedLoopCalculationNecessary(ZalleviaParameterFile document)
        {
            // The base always answers false; a subclass can override it per document.
            return false;
        }

        private CMMOBaseTranslationTable Translations => TranslationsAccessor.GetTranslations(ServiceProvider);

        public void Export(List<ExportEntry> entries, string fileName, string comment)
        {
            ZalleviaParameterFile parameterFile = CreateNewParameterFile();

            // The branches are tried in this order and the first match wins, so a description
            // matching two patterns is handled by the earlier branch.
            if (_cmmoControllerRegex.IsMatch(Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value))
            {
                // Matched a second time only to read the Bus group.
                var test = _cmmoControllerRegex.Match(Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value);

                parameterFile.Type = DeviceType.CmmoSt;
                parameterFile.MotorTechnology = MotorTechnology.St;
                parameterFile.NominalCurrent = NominalCurrent.Ampere8;
                parameterFile.InputVoltage = InputVoltage.Voltage24;
                parameterFile.Protocol = Protocol.Ea;
                parameterFile.Size = Size.Undefined;

                // The regex allows only N or P here, so any value other than P means NPN.
                if (test.Groups["Bus"].Value == "P")
                {
                    parameterFile.Io = Io.Pnp;
                }
                else
                {
                    parameterFile.Io = Io.Npn;
                }
            }
            else if (_emcaControllerRegex.IsMatch(Params.CmmoBase.Runtime.Configuration.MotorDescription.Value))
            {
                var match = _emcaControllerRegex.Match(Params.CmmoBase.Runtime.Configuration.MotorDescription.Value);

                // Only type, size and protocol are set here; motor technology, nominal current,
                // input voltage and I/O keep whatever the new file already holds.
                parameterFile.Type = DeviceType.Emca;

                if (match.Groups["Size"].Value == "S")
                {
                    parameterFile.Size = Size.Short;
                }
                else
                {
                    parameterFile.Size = Size.Medium;
                }

                // The regex limits Bus to seven codes, and each one has a case, so the protocol is
                // always set in this branch.
                switch (match.Groups["Bus"].Value)
                {
                    case "PB": parameterFile.Protocol = Protocol.ProfiBus; break;
                    case "EA": parameterFile.Protocol = Protocol.Ea; break;
                    case "PN": parameterFile.Protocol = Protocol.ProfiNet; break;
                    case "CO": parameterFile.Protocol = Protocol.CanOpen; break;
                    case "EP": parameterFile.Protocol = Protocol.Ethernet; break;
                    case "DIO": parameterFile.Protocol = Protocol.IoLink; break;
                    case "EC": parameterFile.Protocol = Protocol.EtherCat; break;
                }
            }
            else if (_excmControllerRegex.IsMatch(Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value))
            {
                // With no groups to read, every field is fixed and I/O is always NPN.
                parameterFile.Type = DeviceType.Excm;
                parameterFile.MotorTechnology = MotorTechnology.St;
                parameterFile.NominalCurrent = NominalCurrent.Ampere3;
                parameterFile.InputVoltage = InputVoltage.Voltage24;
                parameterFile.Protocol = Protocol.Ea;
                parameterFile.Size = Size.Undefined;
                parameterFile.Io = Io.Npn;
            }
            else if (_cmxhControllerRegex.IsMatch(Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value))
            {
                var match = _cmxhControllerRegex.Match(Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value);

                parameterFile.Type = DeviceType.Cmxh;
                parameterFile.MotorTechnology = MotorTechnology.St;
                parameterFile.NominalCurrent = NominalCurrent.Ampere5;
                parameterFile.InputVoltage = InputVoltage.Voltage48;
                parameterFile.Protocol = Protocol.Ea;
                parameterFile.Size = Size.Undefined;

                if (match.Groups["Bus"].Value == "P")
                {
                    parameterFile.Io = Io.Pnp;
                }
                else
                {
                    parameterFile.Io = Io.Npn;
                }
            }
            else
            {
                // Reached when no pattern matches; nothing is saved then.
                throw new NotSupportedException("Unkown device!");
            }

            // In the default unchecked context the cast keeps only the low 16 bits, so a version
            // part of 65536 would be stored as 0.
            parameterFile.ProducerMajorVersion = (ushort) Params.CmmoBase.Plugin.Configuration.Version.Major.Value;
            parameterFile.ProducerMinorVersion = (ushort) Params.CmmoBase.Plugin.Configuration.Version.Minor.Value;
            parameterFile.ProducerPatchVersion = (ushort) Params.CmmoBase.Plugin.Configuration.Version.Patch.Value;
            parameterFile.ProducerBuildVersion =(ushort) Params.CmmoBase.Plugin.Configuration.Version.Build.Value;
            // The file holds the caller's list itself, not a copy, so later changes to that list
            // before Save are written too.
            parameterFile.ExportEntries = entries;
            parameterFile.Comment = comment;
            parameterFile.Save(fileName);
        }

        public ImportResult Import(string fileName)
        {
            // The stream is opened read-only with shared read access and is disposed on every exit
            // path, including the exceptions below.
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var template = CreateNewParameterFileTemplate();

                var importResult = new ImportResult();

                try
                {
                    // Any failure while opening, including a document that does not cast to
                    // ZalleviaParameterFile, is replaced by an exception carrying only the
                    // translated open-failed message.
                    importResult.Document = (ZalleviaParameterFile) template.OpenDocument(fs, fileName);
                }
                catch (Exception)
                {
                    var reason = ServiceProvider.TransTable.Translate(Translations.DialogDeviceDataImportReadFileErrorOpenDocumentFailed.ID);
                    throw new Exception(reason);
                }

                // The undefined type and every device type the export writes are accepted on
                // import; any other device type throws ArgumentOutOfRangeException before the
                // repository lookup.
                switch (importResult.Document.Type)
                {
                    case DeviceType.Undefined:

                        importResult.Controller = "Unkown";
                        break;

                    case DeviceType.Emca:

                        // For EMCA documents the size and protocol must be among the listed values
                        // or ArgumentOutOfRangeException is thrown; the Controller text itself is
                        // the same fixed string for every accepted combination.
                        string sizeCode = string.Empty;

                        switch (importResult.Document.Size)
                        {
                            case Size.Undefined:
                                sizeCode = "?";
                                break;
                            case Size.Short:
                                sizeCode = "S";
                                break;
                            case Size.Medium:
                                sizeCode = "M";
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        string bus = string.Empty;

                        switch (importResult.Document.Protocol)
                        {
                            case Protocol.ProfiBus:
                                bus = "PB";
                                break;
                            case Protocol.Ea:
                                bus = "EA";
                                break;
                            case Protocol.ProfiNet:
                                bus = "PN";
                                break;
                            case Protocol.CanOpen:
                                bus = "CO";
                                break;
                            case Protocol.Ethernet:
                                bus = "EP";
                                break;
                            case Protocol.IoLink:
                                bus = "DIO";
                                break;
                            case Protocol.EtherCat:
                                bus = "EC";
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        
                        importResult.Controller = "controller EMCA-EC-1 integrated";
                        break;

                    case DeviceType.CmmoSt:

                        // Only PNP and NPN are accepted; any other I/O value throws.
                        switch (importResult.Document.Io)
                        {
                            case Io.Pnp: importResult.Controller = "CMMO-ST-C5-1-DIOP";
                                break;
                            case Io.Npn: importResult.Controller = "CMMO-ST-C5-1-DION";
                                break; default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;

                    case DeviceType.Excm:

                        importResult.Controller = "EXCM-2ST-C3-1";
                        break;

                    case DeviceType.Cmxh:

                        // The CMXH type code is built from the document's protocol and I/O by
                        // TypeCodes.
                        importResult.Controller = TypeCodes.GetCmxhTypeCode(importResult.Document.Protocol, importResult.Document.Io);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Every failure in this block, including the cast of the provider, missing entries
                // and repository lookups, is replaced by one exception with the translated
                // reading-failed message.
                try
                {
                    var repositoryFactory = ((CmmoBaseDataManager)ServiceProvider).RepositoryFactory;

                    // The stored byte is one-based and is promoted to int before subtracting, so a
                    // stored 1 gives index 0 and a stored 0 gives -1.
                    var unitIndex = GetExportEntryObjectData(importResult.Document.ExportEntries, 218, 0).UInt08 - 1;
                    // Written before the lookups below, so the index stays changed even if a later
                    // step throws.
                    Params.CmmoBase.Device.SystemOfMeasurements.Index.Value = unitIndex;

                    Controller controller;

                    // EMCA imports look the controller up by a fixed id; every other type looks it
                    // up by the Controller string built in the switch above.
                    if (importResult.Document.Type == DeviceType.Emca)
                    {
                        controller = repositoryFactory.GetControllerRepository().GetControllerById(46812);
                    }
                    else
                    {
                        controller = repositoryFactory.GetControllerRepository().GetController(importResult.Controller);
                    }

                    // Each value comes from subindex 0 of its object index, read through the
                    // member that matches its stored width and sign.
                    var motorId = GetExportEntryObjectData(importResult.Document.ExportEntries, 145, 0).SInt32;
                    var axisId = GetExportEntryObjectData(importResult.Document.ExportEntries, 146, 0).SInt32;
                    int positionDecimalPlaces = GetExportEntryObjectData(importResult.Document.ExportEntries, 217, 0).SInt08;
                    var mechanicalTransmissionRatio = GetExportEntryObjectData(importResult.Document.ExportEntries, 200, 0).SInt32;

                    // Built after the index was set above, so conversions use the system of
                    // measurements just imported.
                    var systemOfUnitsConverter = new SystemOfUnitsConverter(Params.CmmoBase.Device.SystemOfMeasurements.Index);

                    var positionFactorValue = MapToDisplayValue.CalculatePositionDeviceDisplayValue(ServiceProvider, (double)mechanicalTransmissionRatio, positionDecimalPlaces);

                    var motionTaskType = GetExportEntryObjectData(importResult.Document.ExportEntries, 149, 0);
                    // Only bit 0 of the value is tested; for example 3 and 1 both set the flag,
                    // while 2 clears it.
                    var extralongStroke = (motionTaskType.UInt32 & 0x01) != 0;

                    // Checked only after all entries have been read; a zero in either id rejects
                    // the file with the translated invalid-definition message.
                    if (motorId == 0 || axisId == 0)
                    {
                        var reason = ServiceProvider.TransTable.Translate(Translations.DialogDeviceDataImportReadFileErrorInvalidDefinition.ID);
                        throw new Exception(reason);
                    }

                    // The motor is looked up within the controller chosen above, and only its type
                    // code is kept.
                    importResult.Motor = repositoryFactory.GetMotorRepository().GetMotorById(controller, motorId).TypeCode;

                    var axis = repositoryFactory.GetAxisRepository().GetAxisById(axisId);

                    // User-defined axes get a translated linear or rotary label instead of a
                    // description from the repository.
                    if (axis.IsUserDefinedAxis)
                    {
                        if (axis.Linear)
                        {
                            importResult.Axis = Translations.DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear.TranslatedMsg;
                        }
                        else
                        {
                            importResult.Axis = Translations.DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation.TranslatedMsg;
                        }
                    }
                    else
                    {
                        // The description is derived from the position factor, the
                        // extra-long-stroke flag and the converter's position factor, so all three
                        // must be computed before this call.
                        importResult.Axis = repositoryFactory.GetAxisRepository().GetAxisDescription(axisId, positionFactorValue, extralongStroke, systemOfUnitsConverter.CacosPositionFactor);
                    }

                    // The same zero-based index written into the parameters above selects the
                    // translated name.
                    importResult.SystemOfMeasurements = CmmoBaseDataManager.GetSystemOfMeasurementsTranslation(((CmmoBaseDataManager)ServiceProvider).Translations, unitIndex);
                    importResult.Comment = importResult.Document.Comment;
                }
                catch (Exception)
                {
                    var reason = ServiceProvider.TransTable.Translate(Translations.DialogDeviceDataImportReadFileErrorReadingDocumentFailed.ID);
                    throw new Exception(reason);
                }

                return importResult;
            }
        }

        /// <summary>
        /// Returns the object data of the first entry whose index and subindex both match; later
        /// duplicates are ignored.
        /// </summary>
        private static Parameter GetExportEntryObjectData(List<ExportEntry> list, int objectIndex, int objectSubindex)
        {
            var result = list.Find(e => e.ObjectIndex == objectIndex && e.ObjectSubindex == objectSubindex);

            return result.ObjectData;
        }
    }

    /// <summary>
    /// A plain property bag with no validation or logic: every member is a public auto-property, so
    /// any caller can set or replace any value.
    /// </summary>
    public class FirmwareInformationResult
    {
        public string FirmwareVersion { get; set; }

        public string FirmwareCreationDate { get; set; }

        public uint DevicePartNumber { get; set; }

        public string MinPluginVersion { get; set; }

        public uint CircuitBoardPartNumber { get; set; }

        public byte CircuitBoardFCCMin { get; set; }

        public byte CircuitBoardFCCMax { get; set; }

        public byte BusProtocol { get; set; }

        public uint PowerCircuitBoardPartNumber { get; set; }

        public byte PowerCircuitBoardFCCMin { get; set; }

        public byte PowerCircuitBoardFCCMax { get; set; }

        public uint EncoderCircuitBoardPartNumber { get; set; }

        public byte EncoderCircuitBoardFCCMin { get; set; }

        public byte EncoderCircuitBoardFCCMax { get; set; }

        public ZalleviaFirmwareFile Document { get; set; }
    }
}
