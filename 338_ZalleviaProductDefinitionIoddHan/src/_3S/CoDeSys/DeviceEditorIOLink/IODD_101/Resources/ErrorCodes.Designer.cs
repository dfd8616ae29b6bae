namespace _3S.CoDeSys.DeviceEditorIOLink.IODD_101.Resources {

    /// <summary>
    ///<para language="de-DE">    Eine stark typisierte Ressourcenklasse zum Nachschlagen lokalisierter Zeichenfolgen usw.</para>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    ///</summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert.
    // Ein Tool wie ResGen oder Visual Studio wurde verwendet, um automatisch eine Klasse mit den Stammoptionen "/str" zu generieren.
    // Um einen Mitgliederzugriff hinzuzufügen oder zu entfernen, bearbeiten Sie Ihre ResX-Datei und führen Sie ResGen erneut aus
    // (mit der Option /str) oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorCodes {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorCodes() {
        }

        /// <summary>
        ///<para language="de-DE">     Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.</para>
        ///     Returns the cached ResourceManager instance used by this class.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("_3S.CoDeSys.DeviceEditorIOLink.IODD_101.Resources.ErrorCodes", typeof(ErrorCodes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///<para language="de-DE">    Überschreibt die aktuelle Thread-CurrentUICulture-Eigenschaft aller
        /// Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.</para>
        ///    Overrides the current thread's CurrentUICulture property for all
        ///    resource lookups using this strongly typed resource class.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string er_1000 {
            get {
                return ResourceManager.GetString("er_1000", resourceCulture);
            }
        }

        internal static string er_1100 {
            get {
                return ResourceManager.GetString("er_1100", resourceCulture);
            }
        }

        internal static string er_8000 {
            get {
                return ResourceManager.GetString("er_8000", resourceCulture);
            }
        }

        internal static string er_8011 {
            get {
                return ResourceManager.GetString("er_8011", resourceCulture);
            }
        }

        internal static string er_8012 {
            get {
                return ResourceManager.GetString("er_8012", resourceCulture);
            }
        }

        internal static string er_8020 {
            get {
                return ResourceManager.GetString("er_8020", resourceCulture);
            }
        }

        internal static string er_8021 {
            get {
                return ResourceManager.GetString("er_8021", resourceCulture);
            }
        }

        internal static string er_8022 {
            get {
                return ResourceManager.GetString("er_8022", resourceCulture);
            }
        }

        internal static string er_8023 {
            get {
                return ResourceManager.GetString("er_8023", resourceCulture);
            }
        }

        internal static string er_8030 {
            get {
                return ResourceManager.GetString("er_8030", resourceCulture);
            }
        }

        internal static string er_8031 {
            get {
                return ResourceManager.GetString("er_8031", resourceCulture);
            }
        }

        internal static string er_8032 {
            get {
                return ResourceManager.GetString("er_8032", resourceCulture);
            }
        }

        internal static string er_8033 {
            get {
                return ResourceManager.GetString("er_8033", resourceCulture);
            }
        }

        internal static string er_8034 {
            get {
                return ResourceManager.GetString("er_8034", resourceCulture);
            }
        }

        internal static string er_8035 {
            get {
                return ResourceManager.GetString("er_8035", resourceCulture);
            }
        }

        internal static string er_8036 {
            get {
                return ResourceManager.GetString("er_8036", resourceCulture);
            }
        }

        internal static string er_8040 {
            get {
                return ResourceManager.GetString("er_8040", resourceCulture);
            }
        }

        internal static string er_8041 {
            get {
                return ResourceManager.GetString("er_8041", resourceCulture);
            }
        }

        internal static string er_8082 {
            get {
                return ResourceManager.GetString("er_8082", resourceCulture);
            }
        }

        internal static string er_8100 {
            get {
                return ResourceManager.GetString("er_8100", resourceCulture);
            }
        }

        internal static string er_noerrorcode {
            get {
                return ResourceManager.GetString("er_noerrorcode", resourceCulture);
            }
        }

        internal static string er_unknown {
            get {
                return ResourceManager.GetString("er_unknown", resourceCulture);
            }
        }
    }
}
