namespace Zallevia.Tool.Drives.Localisation {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder entfernen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Translation {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motorparameter ähnelt.
        /// </summary>
        public static string ConfiguredMotorVoltageText {
            get {
                // Every getter here has the same shape: the key passed to GetString must equal the
                // resource name exactly. Renaming the property does not rename the key. When the
                // key is missing from the requested culture, ResourceManager falls back to the
                // neutral resources. When it is missing there as well, GetString returns null and
                // callers get null rather than an exception.
                return ResourceManager.GetString("ConfiguredMotorVoltageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volt ähnelt.
        /// </summary>
        public static string ConfiguredMotorVoltageUnitText {
            get {
                // The unit label is kept apart from the value text so the number can be placed
                // between them in whatever order the layout needs.
                return ResourceManager.GetString("ConfiguredMotorVoltageUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VOLT ähnelt.
        /// </summary>
        public static string ConfiguredMotorVoltsText {
            get {
                // This key differs from ConfiguredMotorVoltageUnitText only in name. Both are
                // looked up separately, so changing one text leaves the other as it is.
                return ResourceManager.GetString("ConfiguredMotorVoltsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die N/A ähnelt.
        /// </summary>
        public static string ConfiguredMountingKitNAText {
            get {
                // This is the placeholder shown when no mounting kit value is present. It is a
                // separate key from ConfiguredServoDriveNAText.
                return ResourceManager.GetString("ConfiguredMountingKitNAText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teilenummer ähnelt.
        /// </summary>
        public static string ConfiguredMountingKitPartNoText {
            get {
                // The mounting kit labels (part number, product key, type) each have their own
                // key, even where the servo drive labels read the same.
                return ResourceManager.GetString("ConfiguredMountingKitPartNoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Produktschlüssel ähnelt.
        /// </summary>
        public static string ConfiguredMountingKitProductKeyText {
            get {
                // This is looked up under its own key, apart from
                // ConfiguredServoDriveProductKeyText.
                return ResourceManager.GetString("ConfiguredMountingKitProductKeyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
        /// </summary>
        public static string ConfiguredMountingKitTypeText {
            get {
                // ConfigureTraceTypeText has the same text under another key; they can be
                // translated differently.
                return ResourceManager.GetString("ConfiguredMountingKitTypeText", resourceCulture);
            }
        }
        
        public static string ConfiguredServoDriveMaxCurrentText {
            get {
                // There is no summary on this property, but the lookup follows the same rule as
                // the others: a missing key yields null.
                return ResourceManager.GetString("ConfiguredServoDriveMaxCurrentText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ampere ähnelt.
        /// </summary>
        public static string ConfiguredServoDriveMaxCurrentUnitText {
            get {
                // The unit label is paired with ConfiguredServoDriveMaxCurrentText, and the value
                // goes between or beside them.
                return ResourceManager.GetString("ConfiguredServoDriveMaxCurrentUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die N/A ähnelt.
        /// </summary>
        public static string ConfiguredServoDriveNAText {
            get {
                // This is the servo drive's own placeholder for missing values, kept apart from
                // ConfiguredMountingKitNAText.
                return ResourceManager.GetString("ConfiguredServoDriveNAText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teilenummer ähnelt.
        /// </summary>
        public static string ConfiguredServoDrivePartNoText {
            get {
                // The label is shared in wording with the mounting kit part number, but not in
                // key.
                return ResourceManager.GetString("ConfiguredServoDrivePartNoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Produktschlüssel ähnelt.
        /// </summary>
        public static string ConfiguredServoDriveProductKeyText {
            get {
                // This is a separate key from the mounting kit product key label.
                return ResourceManager.GetString("ConfiguredServoDriveProductKeyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versorgungsspannung ähnelt.
        /// </summary>
        public static string ConfiguredServoDriveSupplyVoltageText {
            get {
                // The supply voltage label is distinct from ConfiguredServoDriveVoltageText, which
                // has its own key.
                return ResourceManager.GetString("ConfiguredServoDriveSupplyVoltageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Spannung ähnelt.
        /// </summary>
        public static string ConfiguredServoDriveVoltageText {
            get {
                // This label pairs with ConfiguredServoDriveVoltageUnitText for the unit.
                return ResourceManager.GetString("ConfiguredServoDriveVoltageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volt ähnelt.
        /// </summary>
        public static string ConfiguredServoDriveVoltageUnitText {
            get {
                // This key is distinct from ConfiguredServoDriveVoltsText, though both hold the
                // same unit word.
                return ResourceManager.GetString("ConfiguredServoDriveVoltageUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volt ähnelt.
        /// </summary>
        public static string ConfiguredServoDriveVoltsText {
            get {
                // The lookup uses the culture in resourceCulture. When that is null,
                // ResourceManager uses the current UI culture of the calling thread.
                return ResourceManager.GetString("ConfiguredServoDriveVoltsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        public static string ConfigureTraceActiveColumnText {
            get {
                // This is a column header for the trace channel grid.
                // DiagnosisManagementPageActiveText holds the same word under another key.
                return ResourceManager.GetString("ConfigureTraceActiveColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übernehmen ähnelt.
        /// </summary>
        public static string ConfigureTraceApplyText {
            get {
                // This is a button caption. Its text is independent of the wizard apply captions.
                return ResourceManager.GetString("ConfigureTraceApplyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Change ähnelt.
        /// </summary>
        public static string ConfigureTraceChangeText {
            get {
                // The neutral text behind this key is English while its neighbours are German, so
                // the displayed language can differ per key depending on which resources hold it.
                return ResourceManager.GetString("ConfigureTraceChangeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trigger ändern ähnelt.
        /// </summary>
        public static string ConfigureTraceChangeTriggerText {
            get {
                // This is a caption for changing a trigger, distinct from
                // ConfigureTraceEditTriggerText.
                return ResourceManager.GetString("ConfigureTraceChangeTriggerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trace-Kanäle ähnelt.
        /// </summary>
        public static string ConfigureTraceChannelsText {
            get {
                return ResourceManager.GetString("ConfigureTraceChannelsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string ConfigureTraceCommentColumnText {
            get {
                return ResourceManager.GetString("ConfigureTraceCommentColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedingung ähnelt.
        /// </summary>
        public static string ConfigureTraceConditionText {
            get {
                return ResourceManager.GetString("ConfigureTraceConditionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Data Trigger-Modus ähnelt.
        /// </summary>
        public static string ConfigureTraceDataTriggerModeText {
            get {
                // The label mixes an English term and a German one, and is kept as a single
                // resource so translators see it whole.
                return ResourceManager.GetString("ConfigureTraceDataTriggerModeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string ConfigureTraceEditText {
            get {
                return ResourceManager.GetString("ConfigureTraceEditText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trigger bearbeiten ähnelt.
        /// </summary>
        public static string ConfigureTraceEditTriggerText {
            get {
                return ResourceManager.GetString("ConfigureTraceEditTriggerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string ConfigureTraceIDColumnText {
            get {
                // This is a column header. DiagnosisIDColumnText, DiagnosisMemoryPageIDColumnText
                // and DiagnosisSummaryPageIDColumnText are separate keys with the same text.
                return ResourceManager.GetString("ConfigureTraceIDColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New ähnelt.
        /// </summary>
        public static string ConfigureTraceNewText {
            get {
                // As with ConfigureTraceChangeText, the text under this key is not in the same
                // language as its neighbours.
                return ResourceManager.GetString("ConfigureTraceNewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NEUEN KANAL HINZUFÜGEN ähnelt.
        /// </summary>
        public static string ConfigureTracePageAddNewChannelText {
            get {
                // The text is stored in capitals. Showing it in another case needs a change to the
                // resource, not the caller.
                return ResourceManager.GetString("ConfigureTracePageAddNewChannelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NEUEN TRIGGER HINZUFÜGEN ähnelt.
        /// </summary>
        public static string ConfigureTracePageAddNewTriggerText {
            get {
                return ResourceManager.GetString("ConfigureTracePageAddNewTriggerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NEUEN TRACE-KANAL ERSTELLEN ähnelt.
        /// </summary>
        public static string ConfigureTracePageCreateNewTraceChannelText {
            get {
                return ResourceManager.GetString("ConfigureTracePageCreateNewTraceChannelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Zeile entfernen ähnelt.
        /// </summary>
        public static string ConfigureTracePageTooltipDeleteTraceChannelText {
            get {
                // The channel and trigger delete tooltips hold the same text under two keys, so
                // each list can word its tooltip apart.
                return ResourceManager.GetString("ConfigureTracePageTooltipDeleteTraceChannelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Zeile entfernen ähnelt.
        /// </summary>
        public static string ConfigureTracePageTooltipDeleteTriggerText {
            get {
                return ResourceManager.GetString("ConfigureTracePageTooltipDeleteTriggerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Zeile bearbeiten ähnelt.
        /// </summary>
        public static string ConfigureTracePageTooltipModifyTraceChannelText {
            get {
                // This pairs with ConfigureTracePageTooltipModifyTriggerText, which has the same
                // text and a different key.
                return ResourceManager.GetString("ConfigureTracePageTooltipModifyTraceChannelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Zeile bearbeiten ähnelt.
        /// </summary>
        public static string ConfigureTracePageTooltipModifyTriggerText {
            get {
                return ResourceManager.GetString("ConfigureTracePageTooltipModifyTriggerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereich muss beim Erstellen einer IEC61131-Lösung ungleich NUL sein ähnelt.
        /// </summary>
        public static string ConfigureTracePageViewModelAdressConfigurationDescriptionText {
            get {
                // The key keeps its spelling "Adress". Any caller or resx entry must use that
                // exact spelling, or GetString returns null.
                return ResourceManager.GetString("ConfigureTracePageViewModelAdressConfigurationDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie diesen Trace-Kanal unwiderruflich löschen? ähnelt.
        /// </summary>
        public static string ConfigureTracePageViewModelDeleteTraceQuestionText {
            get {
                // This confirmation question goes with the
                // ConfigureTracePageViewModelDeleteTraceText caption. The two are fetched
                // separately.
                return ResourceManager.GetString("ConfigureTracePageViewModelDeleteTraceQuestionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trace-Kanal löschen ähnelt.
        /// </summary>
        public static string ConfigureTracePageViewModelDeleteTraceText {
            get {
                return ResourceManager.GetString("ConfigureTracePageViewModelDeleteTraceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie diesen Trigger-Eintrag unwiderruflich löschen? ähnelt.
        /// </summary>
        public static string ConfigureTracePageViewModelDeleteTriggerQuestionText {
            get {
                // This confirmation question goes with the
                // ConfigureTracePageViewModelDeleteTriggerText caption.
                return ResourceManager.GetString("ConfigureTracePageViewModelDeleteTriggerQuestionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trigger entfernen ähnelt.
        /// </summary>
        public static string ConfigureTracePageViewModelDeleteTriggerText {
            get {
                return ResourceManager.GetString("ConfigureTracePageViewModelDeleteTriggerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameter ähnelt.
        /// </summary>
        public static string ConfigureTraceParametersText {
            get {
                return ResourceManager.GetString("ConfigureTraceParametersText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufzeichnungseinstellungen ähnelt.
        /// </summary>
        public static string ConfigureTraceRecordSettingsText {
            get {
                return ResourceManager.GetString("ConfigureTraceRecordSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Signal ähnelt.
        /// </summary>
        public static string ConfigureTraceSignalColumnText {
            get {
                return ResourceManager.GetString("ConfigureTraceSignalColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start ähnelt.
        /// </summary>
        public static string ConfigureTraceStartText {
            get {
                return ResourceManager.GetString("ConfigureTraceStartText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string ConfigureTraceStatusText {
            get {
                return ResourceManager.GetString("ConfigureTraceStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stopp ähnelt.
        /// </summary>
        public static string ConfigureTraceStopText {
            get {
                return ResourceManager.GetString("ConfigureTraceStopText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stil ähnelt.
        /// </summary>
        public static string ConfigureTraceStyleColumnText {
            get {
                return ResourceManager.GetString("ConfigureTraceStyleColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grenzwert ähnelt.
        /// </summary>
        public static string ConfigureTraceThresholdText {
            get {
                return ResourceManager.GetString("ConfigureTraceThresholdText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trigger-Einstellungen ähnelt.
        /// </summary>
        public static string ConfigureTraceTriggerPreferencesText {
            get {
                return ResourceManager.GetString("ConfigureTraceTriggerPreferencesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trigger ähnelt.
        /// </summary>
        public static string ConfigureTraceTriggerText {
            get {
                return ResourceManager.GetString("ConfigureTraceTriggerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
        /// </summary>
        public static string ConfigureTraceTypeText {
            get {
                return ResourceManager.GetString("ConfigureTraceTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert ähnelt.
        /// </summary>
        public static string ConfigureTraceValueText {
            get {
                return ResourceManager.GetString("ConfigureTraceValueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tippen... ähnelt.
        /// </summary>
        public static string ConfigureTraceWatermarkText {
            get {
                // This watermark text is shown in empty input fields. It ends in an ellipsis that
                // is part of the resource.
                return ResourceManager.GetString("ConfigureTraceWatermarkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dies scheint die falsche Gerätebeschreibungsdatei zu sein. ähnelt.
        /// </summary>
        public static string ConnectionErrorMessageDeviceFileEmpty {
            get {
                // The key says the device file is empty, but the text names a wrong description
                // file. The text is what the user sees.
                return ResourceManager.GetString("ConnectionErrorMessageDeviceFileEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die verbundene Hardware unterstützt nicht die erforderliche Firmware-Version &apos;&apos;{0}.{1}.{2}.{3}&apos;&apos;. ähnelt.
        /// </summary>
        public static string ConnectionErrorMessageDeviceFileNotSupported {
            get {
                return ResourceManager.GetString("ConnectionErrorMessageDeviceFileNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindungslimit ähnelt.
        /// </summary>
        public static string ConnetctorConnectionLimitReachedText {
            get {
                // The key keeps its spelling "Connetctor". Lookups must match it character for
                // character.
                return ResourceManager.GetString("ConnetctorConnectionLimitReachedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatische Abstimmung läuft ähnelt.
        /// </summary>
        public static string ConstraintPageMovementsAutotuningText {
            get {
                return ResourceManager.GetString("ConstraintPageMovementsAutotuningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlitten verschieben um ähnelt.
        /// </summary>
        public static string ConstraintPageMoveSlideByText {
            get {
                return ResourceManager.GetString("ConstraintPageMoveSlideByText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Bewegung ähnelt.
        /// </summary>
        public static string ConstraintPageWithoutMovementText {
            get {
                return ResourceManager.GetString("ConstraintPageWithoutMovementText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei &quot;{0}&quot; wird zurzeit nicht unterstützt. ähnelt.
        /// </summary>
        public static string ControllerCopyPasteCsvHandlerNotSupportedText {
            // {0} takes a file name shown inside quotation marks.
            // DeviceCsvFileHandlerNotSupportedText holds the same text under its own key, so each
            // can be translated apart.
            get {
                return ResourceManager.GetString("ControllerCopyPasteCsvHandlerNotSupportedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen als ähnelt.
        /// </summary>
        public static string ControllerCopyPasteCsvHandlerTypeText {
            get {
                return ResourceManager.GetString("ControllerCopyPasteCsvHandlerTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration zu CDSB hinzufügen ähnelt.
        /// </summary>
        public static string ControlModuleAddConfigurationToCDSBText {
            get {
                return ResourceManager.GetString("ControlModuleAddConfigurationToCDSBText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration zur CDSB hinzufügen ähnelt.
        /// </summary>
        public static string ControlModuleAddConfigurationToCDSBWizardApplyText {
            get {
                // ControlModuleAddConfigurationToCDSBWizardHeader has the same text under another
                // key, so button and header can diverge.
                return ResourceManager.GetString("ControlModuleAddConfigurationToCDSBWizardApplyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie den Namen der Konfigurationsdatei aus, die zur aktuellen Gerätekonfiguration auf der CDSB hinzugefügt werden soll ähnelt.
        /// </summary>
        public static string ControlModuleAddConfigurationToCDSBWizardDescriptionText {
            get {
                return ResourceManager.GetString("ControlModuleAddConfigurationToCDSBWizardDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration zur CDSB hinzufügen ähnelt.
        /// </summary>
        public static string ControlModuleAddConfigurationToCDSBWizardHeader {
            get {
                return ResourceManager.GetString("ControlModuleAddConfigurationToCDSBWizardHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateinamen Übernehmen ähnelt.
        /// </summary>
        public static string ControlModuleChangeFileNameWizardApplyText {
            get {
                return ResourceManager.GetString("ControlModuleChangeFileNameWizardApplyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ändern Sie den Dateinamen der Konfiguration. Die ausgewählte Datei enthält die Parameter und Einstellungen für den Aktuellen Regler. ähnelt.
        /// </summary>
        public static string ControlModuleChangeFileNameWizardDescriptionText {
            get {
                // The text refers to the selected file, so it should be shown only once a file is
                // selected. That is a wording rule, not one enforced here.
                return ResourceManager.GetString("ControlModuleChangeFileNameWizardDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateinamen Übernehmen ähnelt.
        /// </summary>
        public static string ControlModuleChangeFileNameWizardHeader {
            get {
                // The header and the apply caption, ControlModuleChangeFileNameWizardApplyText,
                // share text but not key.
                return ResourceManager.GetString("ControlModuleChangeFileNameWizardHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Namen ändern ähnelt.
        /// </summary>
        public static string ControlModuleChangeNameText {
            get {
                return ResourceManager.GetString("ControlModuleChangeNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenstruktur erstellen ähnelt.
        /// </summary>
        public static string ControlModuleCreateDataStructureText {
            get {
                return ResourceManager.GetString("ControlModuleCreateDataStructureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Ordner des Bedienmoduls ist leer oder nicht konsistent. ähnelt.
        /// </summary>
        public static string ControlModuleDataStructureEmptyText {
            get {
                return ResourceManager.GetString("ControlModuleDataStructureEmptyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie &quot;{0}&quot; wirklich unwiderruflich löschen? ähnelt.
        /// </summary>
        public static string ControlModuleDeleteFileMessageText {
            // {0} takes the name of the file to delete. Without a format argument, the literal
            // "{0}" would show in the question.
            get {
                return ResourceManager.GetString("ControlModuleDeleteFileMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string ControlModuleDeleteFileText {
            get {
                return ResourceManager.GetString("ControlModuleDeleteFileText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Daten können nicht gelesen werden, da das Gerät nicht bereit ist.
        ///Aktualisieren Sie die Dateiliste manuell, sobald das Gerät wieder betriebsbereit ist. ähnelt.
        /// </summary>
        public static string ControlModuleDeviceNotReadyRefreshText {
            get {
                // The text contains a line break stored inside the resource. Single-line controls
                // may cut it or show it as one line.
                return ResourceManager.GetString("ControlModuleDeviceNotReadyRefreshText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Gerät Bedienmodul ist nicht bereit. ähnelt.
        /// </summary>
        public static string ControlModuleDeviceNotReadyText {
            get {
                return ResourceManager.GetString("ControlModuleDeviceNotReadyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration auf HDD exportieren ähnelt.
        /// </summary>
        public static string ControlModuleExportConfigurationToHDDText {
            get {
                return ResourceManager.GetString("ControlModuleExportConfigurationToHDDText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export ähnelt.
        /// </summary>
        public static string ControlModuleExportText {
            get {
                return ResourceManager.GetString("ControlModuleExportText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Externe Geräte auf dem Laufwerk ähnelt.
        /// </summary>
        public static string ControlModuleExternalDevicesText {
            get {
                return ResourceManager.GetString("ControlModuleExternalDevicesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien auf dem Gerät ähnelt.
        /// </summary>
        public static string ControlModuleFilesOnDeviceText {
            get {
                return ResourceManager.GetString("ControlModuleFilesOnDeviceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Ordner des Bedienmoduls ist auf dem Controller vorhanden. ähnelt.
        /// </summary>
        public static string ControlModuleFolderFoundToolTipText {
            get {
                return ResourceManager.GetString("ControlModuleFolderFoundToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Ordner des Bedienmoduls ist auf dem Controller nicht vorhanden. ähnelt.
        /// </summary>
        public static string ControlModuleFolderNotFoundToolTipText {
            get {
                return ResourceManager.GetString("ControlModuleFolderNotFoundToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration von HDD importieren ähnelt.
        /// </summary>
        public static string ControlModuleImportConfigurationFromHDDText {
            get {
                return ResourceManager.GetString("ControlModuleImportConfigurationFromHDDText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Gerät ausgewählt haben ähnelt.
        /// </summary>
        public static string ControlModuleNoDeviceSelectedText {
            get {
                return ResourceManager.GetString("ControlModuleNoDeviceSelectedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine externen Geräte gefunden. ähnelt.
        /// </summary>
        public static string ControlModuleNoExternalDevicesFoundText {
            get {
                return ResourceManager.GetString("ControlModuleNoExternalDevicesFoundText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für das ausgewählte Gerät wird keine bekannte CDSB unterstützt.
        ///
        ///Möchten Sie die Datenstruktur auf diesem Gerät erstellen? ähnelt.
        /// </summary>
        public static string ControlModuleNoKnownCDSBDeviceCreateStructureText {
            get {
                // The text holds a blank line and ends in a yes/no question, so it suits a dialog
                // that offers both answers.
                return ResourceManager.GetString("ControlModuleNoKnownCDSBDeviceCreateStructureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienmodul-Ordner öffnen ähnelt.
        /// </summary>
        public static string ControlModuleOpenOperationModuleFolderText {
            get {
                return ResourceManager.GetString("ControlModuleOpenOperationModuleFolderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pck-Dateien ähnelt.
        /// </summary>
        public static string ControlModulePckFilesText {
            get {
                return ResourceManager.GetString("ControlModulePckFilesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei der Bedienmodulberechtigung ähnelt.
        /// </summary>
        public static string ControlModulePermissionErrorHeader {
            get {
                return ResourceManager.GetString("ControlModulePermissionErrorHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die ausgewählten Geräte, die entfernbaren Medien oder der Controller unterstützen keine schreibgeschützten Operationen. ähnelt.
        /// </summary>
        public static string ControlModuleWritePermissionErrorText {
            get {
                // This is used under the ControlModulePermissionErrorHeader caption. The two are
                // looked up separately.
                return ResourceManager.GetString("ControlModuleWritePermissionErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blockiert ähnelt.
        /// </summary>
        public static string ControlPageDisabledControlTitle {
            get {
                return ResourceManager.GetString("ControlPageDisabledControlTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Master-Steuerung ist nicht aktiviert. ähnelt.
        /// </summary>
        public static string ControlPageDisabledMasterControlMessage {
            get {
                return ResourceManager.GetString("ControlPageDisabledMasterControlMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Seite ist nicht verfügbar, solange das Antriebsmodul im Offline-Modus ist. ähnelt.
        /// </summary>
        public static string ControlPageDisabledOfflineMessage {
            get {
                return ResourceManager.GetString("ControlPageDisabledOfflineMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Steuerungsseite wird durch die Parametrierstufe verwaltet. ähnelt.
        /// </summary>
        public static string ControlPageDisabledPowerStageMessage {
            get {
                return ResourceManager.GetString("ControlPageDisabledPowerStageMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Steuerung ähnelt.
        /// </summary>
        public static string ControlWorkSpaceControlPagesText {
            get {
                return ResourceManager.GetString("ControlWorkSpaceControlPagesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Echtzeitwerte ähnelt.
        /// </summary>
        public static string ControlWorkSpaceRealTimeValuesText {
            get {
                return ResourceManager.GetString("ControlWorkSpaceRealTimeValuesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antriebskonfiguration in die Zwischenablage des Antriebs kopieren ähnelt.
        /// </summary>
        public static string CopyDriveConfigurationToClipBoardToolTip {
            get {
                return ResourceManager.GetString("CopyDriveConfigurationToClipBoardToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zähler ähnelt.
        /// </summary>
        public static string CounterText {
            get {
                return ResourceManager.GetString("CounterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Namensfeld&quot;Neue Datei&quot;, Speicherort des aktuellen Controllers. ähnelt.
        /// </summary>
        public static string CurrentControllerToolTip {
            get {
                // The text contains embedded quotation marks. Its tooltip meaning rests on the
                // resource, not on this accessor.
                return ResourceManager.GetString("CurrentControllerToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei &quot;{0}&quot; wird zurzeit nicht unterstützt. ähnelt.
        /// </summary>
        public static string DeviceCsvFileHandlerNotSupportedText {
            // {0} takes the file name. Keep this placeholder in sync with
            // ControllerCopyPasteCsvHandlerNotSupportedText only if both messages should keep
            // reading the same.
            get {
                return ResourceManager.GetString("DeviceCsvFileHandlerNotSupportedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen speichern unter ähnelt.
        /// </summary>
        public static string DeviceCsvFileHandlerTypeText {
            get {
                return ResourceManager.GetString("DeviceCsvFileHandlerTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenmodell fehlt ähnelt.
        /// </summary>
        public static string DeviceDescriptionNoDataModelForNocCodeFoundHeaderText {
            get {
                return ResourceManager.GetString("DeviceDescriptionNoDataModelForNocCodeFoundHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Datenmodell für den Netzwerkobjektcode {0} gefunden ähnelt.
        /// </summary>
        public static string DeviceDescriptionNoDataModelForNocCodeFoundMessageText {
            // {0} takes the network object code. The text puts no quotes around it, so an empty
            // code leaves a bare gap in the sentence.
            get {
                return ResourceManager.GetString("DeviceDescriptionNoDataModelForNocCodeFoundMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätedetails ähnelt.
        /// </summary>
        public static string DeviceDetailsTitle {
            get {
                return ResourceManager.GetString("DeviceDetailsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei größer als max. {0} Bytes. ähnelt.
        /// </summary>
        public static string DeviceEngpXmlManagerFileSizeText {
            // {0} takes the size limit in bytes. The caller formats it, so any digit grouping
            // follows the culture passed to string.Format, not resourceCulture.
            get {
                return ResourceManager.GetString("DeviceEngpXmlManagerFileSizeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätebeschreibungsdatei kann nicht gelesen werden ähnelt.
        /// </summary>
        public static string DeviceEngpXmlManagerReadingFailedText {
            get {
                return ResourceManager.GetString("DeviceEngpXmlManagerReadingFailedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen ähnelt.
        /// </summary>
        public static string DeviceSettingsTitle {
            get {
                return ResourceManager.GetString("DeviceSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagnosenotiz ähnelt.
        /// </summary>
        public static string DIAGNOSIS_LEVEL_IGNORE {
            get {
                // The DIAGNOSIS_LEVEL_* keys are named in upper case with underscores, unlike the
                // other keys. Code that builds a key from a level name must use exactly this form.
                // The 1a suffix is lower case.
                return ResourceManager.GetString("DIAGNOSIS_LEVEL_IGNORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagnose ähnelt.
        /// </summary>
        public static string DIAGNOSIS_LEVEL_INFO {
            get {
                return ResourceManager.GetString("DIAGNOSIS_LEVEL_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagnoseinformationen ähnelt.
        /// </summary>
        public static string DIAGNOSIS_LEVEL_INTERNAL {
            get {
                return ResourceManager.GetString("DIAGNOSIS_LEVEL_INTERNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung ähnelt.
        /// </summary>
        public static string DIAGNOSIS_LEVEL_INVALID {
            get {
                return ResourceManager.GetString("DIAGNOSIS_LEVEL_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung (STO) ähnelt.
        /// </summary>
        public static string DIAGNOSIS_LEVEL_STOP_CATEGORY_0 {
            get {
                // The text for stop category 0 carries an abbreviation in parentheses, and the
                // translation must keep it.
                return ResourceManager.GetString("DIAGNOSIS_LEVEL_STOP_CATEGORY_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stopp (SS1)  ähnelt.
        /// </summary>
        public static string DIAGNOSIS_LEVEL_STOP_CATEGORY_1 {
            get {
                // The text ends with a trailing space, which is part of the resource and is kept
                // when it is concatenated.
                return ResourceManager.GetString("DIAGNOSIS_LEVEL_STOP_CATEGORY_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stopp (SS2)  ähnelt.
        /// </summary>
        public static string DIAGNOSIS_LEVEL_STOP_CATEGORY_1a {
            get {
                // The key ends in "1a" in lower case. It sits between categories 1 and 2 and has
                // its own text.
                return ResourceManager.GetString("DIAGNOSIS_LEVEL_STOP_CATEGORY_1a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stopp (SS3) ähnelt.
        /// </summary>
        public static string DIAGNOSIS_LEVEL_STOP_CATEGORY_2 {
            get {
                // Unlike categories 1 and 1a, this text has no trailing space.
                return ResourceManager.GetString("DIAGNOSIS_LEVEL_STOP_CATEGORY_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung ähnelt.
        /// </summary>
        public static string DIAGNOSIS_LEVEL_WARNING {
            get {
                return ResourceManager.GetString("DIAGNOSIS_LEVEL_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hörte ähnelt.
        /// </summary>
        public static string DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED {
            get {
                // The DIAGNOSIS_MESSAGE_STATE_* keys follow the same upper-case naming as the
                // levels. A key built from a state name must match it exactly.
                return ResourceManager.GetString("DIAGNOSIS_MESSAGE_STATE_ACKNOWLEDGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Behoben ähnelt.
        /// </summary>
        public static string DIAGNOSIS_MESSAGE_STATE_RESOLVED {
            get {
                return ResourceManager.GetString("DIAGNOSIS_MESSAGE_STATE_RESOLVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgelöst ähnelt.
        /// </summary>
        public static string DIAGNOSIS_MESSAGE_STATE_SINGLESHOT {
            get {
                // The key name and the displayed word differ. Callers should rely on the key, not
                // on the text.
                return ResourceManager.GetString("DIAGNOSIS_MESSAGE_STATE_SINGLESHOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholt ähnelt.
        /// </summary>
        public static string DIAGNOSIS_MESSAGE_STATE_TRIGGERED {
            get {
                return ResourceManager.GetString("DIAGNOSIS_MESSAGE_STATE_TRIGGERED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einschließlich der aktuellen Geräteparameter im Export? ähnelt.
        /// </summary>
        public static string DiagnosisHistoryIncludeDeviceParametersInExportHeader {
            get {
                return ResourceManager.GetString("DiagnosisHistoryIncludeDeviceParametersInExportHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie ja wählen, werden die aktuellen Geräteparameter exportiert.
        /// 
        ///Bitte beachten Sie, dass je nach Anzahl der konfigurierten Parameter und der Leistung des PCs der Export viel Zeit in Anspruch nehmen kann. ähnelt.
        /// </summary>
        public static string DiagnosisHistoryIncludeDeviceParametersInExportText {
            get {
                // The text holds line breaks and a blank line, so it is meant for a multi-line
                // message box body under the matching header key.
                return ResourceManager.GetString("DiagnosisHistoryIncludeDeviceParametersInExportText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string DiagnosisIDColumnText {
            get {
                return ResourceManager.GetString("DiagnosisIDColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IO-Status ähnelt.
        /// </summary>
        public static string DiagnosisIoStatePageIoState {
            get {
                // This is a page title. The X1a and X1c headers below are separate keys.
                return ResourceManager.GetString("DiagnosisIoStatePageIoState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieses Signal ist auf hohen Pegel gesetzt. ähnelt.
        /// </summary>
        public static string DiagnosisIoStatePageSignalHighToolTipText {
            get {
                return ResourceManager.GetString("DiagnosisIoStatePageSignalHighToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieses Signal ist auf niedrigen Pegel gesetzt. ähnelt.
        /// </summary>
        public static string DiagnosisIoStatePageSignalLowToolTipText {
            get {
                return ResourceManager.GetString("DiagnosisIoStatePageSignalLowToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Status dieses Signals ist nicht verfügbar. ähnelt.
        /// </summary>
        public static string DiagnosisIoStatePageSignalNotAvailableToolTipText {
            get {
                return ResourceManager.GetString("DiagnosisIoStatePageSignalNotAvailableToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zustand (X1a) ähnelt.
        /// </summary>
        public static string DiagnosisIoStatePageStateOfConnectorX1AHeader {
            get {
                // The connector name appears in mixed case in the text and in upper case in the
                // key.
                return ResourceManager.GetString("DiagnosisIoStatePageStateOfConnectorX1AHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zustand (X1c) ähnelt.
        /// </summary>
        public static string DiagnosisIoStatePageStateOfConnectorX1CHeader {
            get {
                return ResourceManager.GetString("DiagnosisIoStatePageStateOfConnectorX1CHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuelle/konfigurierte Stufe ähnelt.
        /// </summary>
        public static string DiagnosisLevelActualConfiguredColumnText {
            get {
                return ResourceManager.GetString("DiagnosisLevelActualConfiguredColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suchen nach Dingen ähnelt.
        /// </summary>
        public static string DiagnosisListPageSearchText {
            get {
                return ResourceManager.GetString("DiagnosisListPageSearchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Protokolleinstellung ähnelt.
        /// </summary>
        public static string DiagnosisLogSettingColumnText {
            get {
                return ResourceManager.GetString("DiagnosisLogSettingColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        public static string DiagnosisManagementPageActiveText {
            get {
                return ResourceManager.GetString("DiagnosisManagementPageActiveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlermeldungen ähnelt.
        /// </summary>
        public static string DiagnosisManagementPageErrorMessagesText {
            get {
                return ResourceManager.GetString("DiagnosisManagementPageErrorMessagesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der wegen des angegebenen Fehlercodes gewählte Link verweist auf eine nicht verfügbare DPL-Datei. ähnelt.
        /// </summary>
        public static string DiagnosisManagementPageLinkInfoText {
            get {
                // This is shown with the "link not found" and "file not found" captions, which
                // each have their own key.
                return ResourceManager.GetString("DiagnosisManagementPageLinkInfoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schließen ähnelt.
        /// </summary>
        public static string DiagnosisManagementPageViewModelPageCloseText {
            get {
                return ResourceManager.GetString("DiagnosisManagementPageViewModelPageCloseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Sucht eine lokalisierte Zeichenfolge, die DPL-Link nicht gefunden ähnelt.
        /// </summary>
        public static string DiagnosisManagementPageViewModelPageLinkNotFoundText {
            get {
                return ResourceManager.GetString("DiagnosisManagementPageViewModelPageLinkNotFoundText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DPL-Datei nicht gefunden ähnelt.
        /// </summary>
        public static string DiagnosisManagementPageViewModelPageNotFoundText {
            get {
                return ResourceManager.GetString("DiagnosisManagementPageViewModelPageNotFoundText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnungen in das aktuelle Logbuch schreiben ähnelt.
        /// </summary>
        public static string DiagnosisManagementPageWriteWarningsToLogText {
            get {
                return ResourceManager.GetString("DiagnosisManagementPageWriteWarningsToLogText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CSV-Dateien ähnelt.
        /// </summary>
        public static string DiagnosisMemoryCSVFileFilterText {
            get {
                // The word is only a description. Any file dialog filter pattern has to be added
                // by the caller.
                return ResourceManager.GetString("DiagnosisMemoryCSVFileFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Export ist fehlgeschlagen. Siehe die Logbücher während für weitere Informationen. ähnelt.
        /// </summary>
        public static string DiagnosisMemoryErrorText {
            get {
                // The message points the user to the logs. It carries no placeholder, so no error
                // detail is inserted.
                return ResourceManager.GetString("DiagnosisMemoryErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerspeicher exportieren ähnelt.
        /// </summary>
        public static string DiagnosisMemoryExportTitleText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryExportTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht autorisiert ähnelt.
        /// </summary>
        public static string DiagnosisMemoryExportUnauthorizedText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryExportUnauthorizedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um den Diagnosespeicher zu lesen, vergewissern Siesich, dass Sie verbunden sind. ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageDoConnectText {
            get {
                // The text has no placeholder. Callers pass it through as is.
                return ResourceManager.GetString("DiagnosisMemoryPageDoConnectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageExportText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryPageExportText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageIDColumnText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryPageIDColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abrufen der Geräte-Diagnosemeldungen... ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageLazyLoadingWrapperDiagnosisMemoryText {
            get {
                // This text is shown while diagnosis memory entries load. The overview page has
                // its own loading text.
                return ResourceManager.GetString("DiagnosisMemoryPageLazyLoadingWrapperDiagnosisMemoryText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stufe ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageLevelColumnText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryPageLevelColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagnosespeicher lesen ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageMenuReadMemoryText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryPageMenuReadMemoryText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageNameColumnText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryPageNameColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnis der Überprüfung ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageResultLevelColumnText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryPageResultLevelColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status der Überprüfung ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageResultStateColumnText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryPageResultStateColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageStateColumnText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryPageStateColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitstempel ähnelt.
        /// </summary>
        public static string DiagnosisMemoryPageTimestampColumnText {
            get {
                return ResourceManager.GetString("DiagnosisMemoryPageTimestampColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagnosemeldungen des Antriebs des langen {0} vom {1:dd.MM.yyyy} ähnelt.
        /// </summary>
        public static string DiagnosisMemoryProposedExportFileNameText {
            // The text holds {0} and {1:dd.MM.yyyy}. The second argument must be a date-like value
            // that accepts a custom format string. For example, a date of 3 March gives "03.03."
            // followed by the four-digit year, and those dots end up in the proposed file name.
            get {
                return ResourceManager.GetString("DiagnosisMemoryProposedExportFileNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagnosemeldungen des Antriebs des langen {0} vom {1:dd.MM.yyyy} ähnelt.
        /// </summary>
        public static string DiagnosisMemoryProposedExportZipFileNameText {
            // This uses the same two placeholders as DiagnosisMemoryProposedExportFileNameText,
            // {0} and {1:dd.MM.yyyy}. The key is separate, so the ZIP name can be translated on
            // its own even though the current text is identical.
            get {
                return ResourceManager.GetString("DiagnosisMemoryProposedExportZipFileNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZIP-Dateien ähnelt.
        /// </summary>
        public static string DiagnosisMemoryZIPFileFilterText {
            get {
                // This is the description for ZIP files. As with the CSV filter, the pattern part
                // of a dialog filter is not in this resource.
                return ResourceManager.GetString("DiagnosisMemoryZIPFileFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trace lesen ähnelt.
        /// </summary>
        public static string DiagnosisMenuViewReadTraceText {
            get {
                return ResourceManager.GetString("DiagnosisMenuViewReadTraceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trace starten ähnelt.
        /// </summary>
        public static string DiagnosisMenuViewStartTraceText {
            get {
                return ResourceManager.GetString("DiagnosisMenuViewStartTraceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string DiagnosisNameColumnText {
            get {
                return ResourceManager.GetString("DiagnosisNameColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string DiagnosisStatusColumnText {
            get {
                return ResourceManager.GetString("DiagnosisStatusColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle bestätigen ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageAcknowledgeAllText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageAcknowledgeAllText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achse ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageAxisText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageAxisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageCategoryColumnText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageCategoryColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antriebsmodul ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageControllerText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageControllerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageIDColumnText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageIDColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abrufen der Inbetriebnahme-Diagnosemeldungen... ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageLazyLoadingWrapperOverviewText {
            get {
                // This is the loading text for the summary page, separate from
                // DiagnosisMemoryPageLazyLoadingWrapperDiagnosisMemoryText.
                return ResourceManager.GetString("DiagnosisSummaryPageLazyLoadingWrapperOverviewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagnose aktualisieren ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageMenuRefreshDiagnosisText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageMenuRefreshDiagnosisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageNameColumnText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageNameColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnis der Überprüfung ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageResultLevelColumnText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageResultLevelColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status der Überprüfung ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageResultStateColumnText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageResultStateColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageStatusColumnText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageStatusColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitstempel ähnelt.
        /// </summary>
        public static string DiagnosisSummaryPageTimestampColumnText {
            get {
                return ResourceManager.GetString("DiagnosisSummaryPageTimestampColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagnose ähnelt.
        /// </summary>
        public static string DiagnosisWorkSpaceDiagnosisPagesText {
            get {
                // This holds the same word as DIAGNOSIS_LEVEL_INFO under a different key.
                return ResourceManager.GetString("DiagnosisWorkSpaceDiagnosisPagesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Echtzeitwerte ähnelt.
        /// </summary>
        public static string DiagnosisWorkSpaceRealTimeValuesText {
            get {
                // ControlWorkSpaceRealTimeValuesText has the same text. Each workspace reads its
                // own key.
                return ResourceManager.GetString("DiagnosisWorkSpaceRealTimeValuesText", resourceCulture);
            }
        }
    }
}
