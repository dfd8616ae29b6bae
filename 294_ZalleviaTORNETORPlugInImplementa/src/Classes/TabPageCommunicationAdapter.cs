using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>
    /// Communication adapter that also carries the translation key of the tab page it serves.
    /// </summary>
    public class TabPageCommunicationAdapter : CMAXCommunicationAdapter
    {
        /// <summary>
        /// Kept apart from the adapter's own translation key, which is passed to the base class.
        /// </summary>
        private String tabPageTranslationKey;

        /// <summary>
        /// Initializes a new instance of the <see cref="TabPageCommunicationAdapter" /> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="tabPageTranslationKey">The tab page translation key.</param>
        /// <param name="uploadMethods">The upload methods.</param>
        /// <param name="downloadMethods">The download methods.</param>
        /// <param name="synchronisationUnits">The synchronisation units.</param>
        public TabPageCommunicationAdapter(String translationKey, String tabPageTranslationKey, String[] uploadMethods, String[] downloadMethods, SynchronisationUnit[] synchronisationUnits)
            : base(translationKey, uploadMethods, downloadMethods, synchronisationUnits, false, false)
        {
            // The tab-page key is stored unchecked; null is kept and returned as is by
            // TabPageTranslationKey.
            this.tabPageTranslationKey = tabPageTranslationKey;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabPageCommunicationAdapter" /> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="tabPageTranslationKey">The tab page translation key.</param>
        /// <param name="uploadMethods">The upload methods.</param>
        /// <param name="downloadMethods">The download methods.</param>
        /// <param name="synchronisationUnits">The synchronisation units.</param>
        /// <param name="disableWhenTabPageInvisible">if [disable when tab page invisible].</param>
        public TabPageCommunicationAdapter(String translationKey, String tabPageTranslationKey, String[] uploadMethods, String[] downloadMethods, SynchronisationUnit[] synchronisationUnits, bool disableWhenTabPageInvisible)
            : base(translationKey, uploadMethods, downloadMethods, synchronisationUnits, disableWhenTabPageInvisible, false, false)
        {
            // This overload passes false for both the commissioning and the identification flag.
            this.tabPageTranslationKey = tabPageTranslationKey;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabPageCommunicationAdapter" /> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="tabPageTranslationKey">The tab page translation key.</param>
        /// <param name="uploadMethods">The upload methods.</param>
        /// <param name="downloadMethods">The download methods.</param>
        /// <param name="synchronisationUnits">The synchronisation units.</param>
        /// <param name="commissioningParameter">if set to <c>true</c> [commissioning parameter].</param>
        /// <param name="identificationParameter">if set to <c>true</c> [identification parameter].</param>
        public TabPageCommunicationAdapter(String translationKey, String tabPageTranslationKey, String[] uploadMethods,
            String[] downloadMethods, SynchronisationUnit[] synchronisationUnits, bool commissioningParameter, bool identificationParameter)
            : base(translationKey, uploadMethods, downloadMethods, synchronisationUnits, commissioningParameter, identificationParameter)
        {
            // This overload passes the two flags to the base overload that takes no disable flag.
            this.tabPageTranslationKey = tabPageTranslationKey;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabPageCommunicationAdapter"/> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="tabPageTranslationKey">The tab page translation key.</param>
        /// <param name="uploadMethods">The upload methods.</param>
        /// <param name="downloadMethods">The download methods.</param>
        /// <param name="synchronisationUnits">The synchronisation units.</param>
        /// <param name="disableWhenTabPageInvisible">if set to <c>true</c> [disable when tab page invisible].</param>
        /// <param name="commissioningParameter">if set to <c>true</c> [commissioning parameter].</param>
        /// <param name="identificationParameter">if set to <c>true</c> [identification parameter].</param>
        public TabPageCommunicationAdapter(string translationKey, string tabPageTranslationKey, string[] uploadMethods,
            string[] downloadMethods, SynchronisationUnit[] synchronisationUnits, bool disableWhenTabPageInvisible,
            bool commissioningParameter, bool identificationParameter)
            : base(translationKey, uploadMethods, downloadMethods, synchronisationUnits, disableWhenTabPageInvisible, commissioningParameter, identificationParameter)
        {
            // All four overloads store the key the same way; only the base constructor chosen
            // differs.
            this.tabPageTranslationKey = tabPageTranslationKey;
        }

        /// <summary>
        /// Gets the tab page translation key.
        /// </summary>
        /// <value>The tab page translation key.</value>
        public String TabPageTranslationKey
        {
            // Read-only after construction; no member of this class changes it.
            get { return tabPageTranslationKey; }
        }        
    }
}
