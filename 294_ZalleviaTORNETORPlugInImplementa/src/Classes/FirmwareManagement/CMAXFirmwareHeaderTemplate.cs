using System.Diagnostics;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement
{
    /// <summary>
    /// A firmware header file switcher for the CMAX firmware types.
    /// </summary>
    public class CMAXFirmwareHeaderTemplate : FirmwareHeaderTemplate
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CMAXFirmwareHeaderTemplate"/> class.
        /// </summary>
        /// <param name="serviceProvider">service provider</param>
        public CMAXFirmwareHeaderTemplate(IEditorServiceProvider serviceProvider)
        {
            this.ServiceProvider = serviceProvider;

            // Only header format "1.09" is registered, so header files of other versions are not
            // handled by this template.
            this.RegisterDocument("1.09", new CMAXFirmwareHeaderV109());
        }
        #endregion

        /// <summary>
        /// Gets the service provider.
        /// </summary>
        /// <value>The service provider.</value>
        protected IEditorServiceProvider ServiceProvider
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the params.
        /// </summary>
        /// <value>The params.</value>
        protected ICMAXVarsT Params
        {
            [DebuggerStepThrough]
            get
            {
                // The casts assume the service provider exposes the CMAX variable and translation
                // types; any other type throws InvalidCastException.
                return (ICMAXVarsT)this.ServiceProvider.GlobalVariables;
            }
        }

        /// <summary>
        /// Gets the translations.
        /// </summary>
        /// <value>The translations.</value>
        protected CMAXTranslationTable Translations
        {
            [DebuggerStepThrough]
            get
            {
                return (CMAXTranslationTable)this.ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// Gets the compatibility criteria.
        /// </summary>
        public CompatibilityCriteriaDictionary CompatibilityCriteria
        {
            get
            {
                // A new dictionary is built on every get, with one entry per criterion that
                // CMAXFirmwareHeader.CheckCompatibility accepts.
                CompatibilityCriteriaDictionary dictionary = new CompatibilityCriteriaDictionary();

                dictionary.Add(new CompatibilityCriteria(this.Translations.FirmwareDownloadHardwareVersion.ID, this.Params.CMAX.Info.HardwareVersion.FullName));
                dictionary.Add(new CompatibilityCriteria(this.Translations.FirmwareDownloadBootloaderVersion.ID, this.Params.CMAX.Info.BootloaderVersion.FullName));
                dictionary.Add(new CompatibilityCriteria(this.Translations.FirmwareDownloadPluginVersion.ID, this.Params.CMAX.Info.PluginVersion.FullName));

                return dictionary;
            }
        }

        /// <summary>
        /// Gets a string representing the firmware version.
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                return this.Params.CMAX.Info.FirmwareVersion.Value;
            }
        }
    }
}
