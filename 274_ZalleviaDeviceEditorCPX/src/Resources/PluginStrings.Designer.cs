namespace Zallevia.DeviceEditorCPX.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PluginStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PluginStrings() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zallevia.DeviceEditorCPX.Resources.PluginStrings", typeof(PluginStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apply ähnelt.
        /// </summary>
        public static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Module unter dem CPX-System werden durch die gescannten Module ersetzt. Fortfahren? ähnelt.
        /// </summary>
        public static string ApplyScanConfirmationDlgText {
            get {
                return ResourceManager.GetString("ApplyScanConfirmationDlgText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan übernehmen ähnelt.
        /// </summary>
        public static string ApplyScanConfirmationDlgTitle {
            get {
                return ResourceManager.GetString("ApplyScanConfirmationDlgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die gescannte Konfiguration stimmt mit der Konfiguration im Projekt überein. ähnelt.
        /// </summary>
        public static string ApplyScanSameConfigDlgText {
            get {
                return ResourceManager.GetString("ApplyScanSameConfigDlgText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan übernehmen ähnelt.
        /// </summary>
        public static string ApplyScanSameConfigDlgTitle {
            get {
                return ResourceManager.GetString("ApplyScanSameConfigDlgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kann die Schnittstelle nicht öffnen ähnelt.
        /// </summary>
        public static string CanNotOpenConnector {
            get {
                return ResourceManager.GetString("CanNotOpenConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cyclic power-dissipation restriction groups ähnelt.
        /// </summary>
        public static string CBusSyncGroupHeaderName {
            get {
                return ResourceManager.GetString("CBusSyncGroupHeaderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. number of modules in a cycle ähnelt.
        /// </summary>
        public static string CBusSyncParameterName {
            get {
                return ResourceManager.GetString("CBusSyncParameterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flag Counter ähnelt.
        /// </summary>
        public static string ConditionCounter {
            get {
                return ResourceManager.GetString("ConditionCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei der Kommunikation mit CODESYS-Runtime ist ein Fehler aufgetreten: ähnelt.
        /// </summary>
        public static string ConnectionError {
            get {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte die INI-Datei nicht laden ähnelt.
        /// </summary>
        public static string CouldNotLoadIni {
            get {
                return ResourceManager.GetString("CouldNotLoadIni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte den Knoten nicht einfügen ähnelt.
        /// </summary>
        public static string CouldntAddDeviceToProject {
            get {
                return ResourceManager.GetString("CouldntAddDeviceToProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPX CP modules ähnelt.
        /// </summary>
        public static string CP_Modules {
            get {
                return ResourceManager.GetString("CP_Modules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Basis for efficient solutions in handling ähnelt.
        /// </summary>
        public static string CPX_E_system_slogan {
            get {
                return ResourceManager.GetString("CPX_E_system_slogan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Basis for efficient solutions in handling ähnelt.
        /// </summary>
        public static string CPX_system_slogan {
            get {
                return ResourceManager.GetString("CPX_system_slogan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration der Module ähnelt.
        /// </summary>
        public static string CPXModuleConfigurationPage {
            get {
                return ResourceManager.GetString("CPXModuleConfigurationPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die electrisch ähnelt.
        /// </summary>
        public static string Electric {
            get {
                return ResourceManager.GetString("Electric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Moduldetails ähnelt.
        /// </summary>
        public static string ModuleDetails {
            get {
                return ResourceManager.GetString("ModuleDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan-Ergebnis und Beschreibungsdatei stimmen nicht überein! ähnelt.
        /// </summary>
        public static string ModuleMismatch {
            get {
                return ResourceManager.GetString("ModuleMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Verbindung zum Master ähnelt.
        /// </summary>
        public static string NoConnectionToMaster {
            get {
                return ResourceManager.GetString("NoConnectionToMaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnte keine passende Geräte-Beschreibung gefunden werden ähnelt.
        /// </summary>
        public static string NoDeviceDescriptionFound {
            get {
                return ResourceManager.GetString("NoDeviceDescriptionFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bisher nicht gescannt ähnelt.
        /// </summary>
        public static string NotYetScanned {
            get {
                return ResourceManager.GetString("NotYetScanned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersicht ähnelt.
        /// </summary>
        public static string Overview {
            get {
                return ResourceManager.GetString("Overview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameter ähnelt.
        /// </summary>
        public static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte warten ähnelt.
        /// </summary>
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die pneumatisch ähnelt.
        /// </summary>
        public static string Pneumatic {
            get {
                return ResourceManager.GetString("Pneumatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschau ähnelt.
        /// </summary>
        public static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vom Modul lesen ähnelt.
        /// </summary>
        public static string Read_from_module {
            get {
                return ResourceManager.GetString("Read_from_module", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellschlüssel auslesen ähnelt.
        /// </summary>
        public static string Read_order_code {
            get {
                return ResourceManager.GetString("Read_order_code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellschlüssel auslesen ähnelt.
        /// </summary>
        public static string Read_order_code_page {
            get {
                return ResourceManager.GetString("Read_order_code_page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen zurücksetzen ähnelt.
        /// </summary>
        public static string Reset_Settings {
            get {
                return ResourceManager.GetString("Reset_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholen ähnelt.
        /// </summary>
        public static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suchen ähnelt.
        /// </summary>
        public static string Scan {
            get {
                return ResourceManager.GetString("Scan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan durchführen ähnelt.
        /// </summary>
        public static string Scan_System {
            get {
                return ResourceManager.GetString("Scan_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan-Ergebnis ähnelt.
        /// </summary>
        public static string System_scan_result {
            get {
                return ResourceManager.GetString("System_scan_result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen ähnelt.
        /// </summary>
        public static string System_settings {
            get {
                return ResourceManager.GetString("System_settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf Abweichungen prüfen ähnelt.
        /// </summary>
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ins Modul schreiben ähnelt.
        /// </summary>
        public static string Write_to_module {
            get {
                return ResourceManager.GetString("Write_to_module", resourceCulture);
            }
        }
    }
}
