namespace Zallevia.MyPS.ReSTClient.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.7.0.0")]
    internal sealed partial class Service : global::System.Configuration.ApplicationSettingsBase {
        #region Default settings.
        private static Service defaultInstance = ((Service)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Service())));
        public static Service Default {
            get {
                return defaultInstance;
            }
        }

        #region ReST services.
        /// <summary>
        /// ReST service base url of the product information REST service hosting ecad data:
        /// e.g. http://172.16.160.92:1234/service
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://172.16.160.92:1234/service")]
        public string BaseUrl {
            get {
                return ((string)(this["BaseUrl"]));
            }
        }

        /// <summary>
        /// The url to retrieve all dpcument types from the ReST services.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/documenttypes")]
        public string GetDocumentTypes {
            get {
                return ((string)(this["GetDocumentTypes"]));
            }
        }
        
        /// <summary>
        /// The url to retrieve a document type by its ID.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/documenttypes")]
        public string GetDocumentTypeById {
            get {
                return ((string)(this["GetDocumentTypeById"]));
            }
        }

        /// <summary>
        /// The url to retrieve document types count.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/documenttypes/count")]
        public string GetDocumentTypesCount {
            get {
                return ((string)(this["GetDocumentTypesCount"]));
            }
        }

        /// <summary>
        /// API token passed to the server.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("API_TOKEN_PLACEHOLDER")]
        public string ApiToken {
            get {
                return ((string)(this["ApiToken"]));
            }
        }

        /// <summary>
        /// API version passed to the server.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.3.0.2")]
        public string ApiVersion {
            get {
                return ((string)(this["ApiVersion"]));
            }
        }
        
        /// <summary>
        /// Request timeout in seconds.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int RequestTimeoutSeconds {
            get {
                return ((int)(this["RequestTimeoutSeconds"]));
            }
        }

        /// <summary>
        /// Request for checking if a service is responding.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://{host}/service/documenttypes")]
        public string CheckServicesUrl {
            get {
                return ((string)(this["CheckServicesUrl"]));
            }
        }
        #endregion

        #region Azure Bob Storage.
        /// <summary>
        /// Azure SAS token URL to access the Azure blob storage.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://storage.example/?sv=2017-04-17&ss=b&srt=sco&sp=rwdlac" +
            "&se=2020-02-14T16:02:19Z&st=2018-02-13T08:02:19Z&spr=https&sig=SAS_SIGNATURE_PLACEHOLDER")]
        public string AzureGetBlobUrl {
            get {
                return ((string)(this["AzureGetBlobUrl"]));
            }
        }

        /// <summary>
        /// Azure SAS token URL to access the Azure blob storage.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://storage.example/?sv=2017-04-17&ss=b&srt=sco&sp=rwdlac" +
            "&se=2020-02-14T16:02:19Z&st=2018-02-13T08:02:19Z&spr=https&sig=SAS_SIGNATURE_PLACEHOLDER")]
        public string AzurePostBlobUrl {
            get {
                return ((string)(this["AzurePostBlobUrl"]));
            }
        }

        /// <summary>
        /// Azure blob storage that ist used to save IES generated error logs to.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("myps-errorlogs")]
        public string AzureErrorReportsStorage {
            get {
                return ((string)(this["AzureErrorReportsStorage"]));
            }
        }

        /// <summary>
        /// Connection string of the Azure blob storage.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DefaultEndpointsProtocol=https;AccountName=exampleaccount;AccountKey=ACCOUNT_KEY_PLACEHOLDER;E" +
            "ndpointSuffix=core.windows.net")]
        public string AzureConnectionString {
            get {
                return ((string)(this["AzureConnectionString"]));
            }
        }

        /// <summary>
        /// SAS token of the Azure blob storage.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SAS_SIGNATURE_PLACEHOLDER")]
        public string AzureSASToken {
            get {
                return ((string)(this["AzureSASToken"]));
            }
        }

        /// <summary>
        /// Azure web app base url.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://webapp.example")]
        public string AzureBaseUrl {
            get {
                return ((string)(this["AzureBaseUrl"]));
            }
        }
        #endregion
        #endregion
    }
}
