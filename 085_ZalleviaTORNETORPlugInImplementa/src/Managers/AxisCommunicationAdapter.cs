/*
 * Bundles a communication adapter's settings with an axis index: the translation key, the upload
 * and download method names, the synchronisation units and the tab-page visibility flag. One
 * constructor takes these settings from an existing adapter's getters, and the other two take them
 * as arguments. All three pass the settings to the base constructor and then store the index.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    #region Using directives

    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

    #endregion Using Directives

    public class AxisCommunicationAdapter : CommunicationAdapter
    {
        #region Constructors

        /// <summary>
        /// The source adapter must not be null, because its members are read before this body runs;
        /// the new instance takes the source's DisableWhenTabPageInvisible value.
        /// </summary>
        public AxisCommunicationAdapter(int axisIndex, CommunicationAdapter adapter) : base(
            adapter.TranslationKey,
            adapter.GetUploadMethods(),
            adapter.GetDownloadMethods(),
            adapter.GetSynchronisationUnits(),
            adapter.DisableWhenTabPageInvisible
        )
        {
            AxisIndex = axisIndex;
        }

        /// <summary>
        /// Uses the four-argument base constructor, which decides the tab-page flag itself.
        /// </summary>
        public AxisCommunicationAdapter(int axisIndex,
                                        string translationKey,
                                        string[] uploadMethods,
                                        string[] downloadMethods,
                                        SynchronisationUnit[] synchronisationUnits) : base(
            translationKey,
            uploadMethods,
            downloadMethods,
            synchronisationUnits
        )
        {
            AxisIndex = axisIndex;
        }

        public AxisCommunicationAdapter(int axisIndex,
                                        string translationKey,
                                        string[] uploadMethods,
                                        string[] downloadMethods,
                                        SynchronisationUnit[] synchronisationUnits,
                                        bool disableWhenTabPageInvisible) : base(
            translationKey,
            uploadMethods,
            downloadMethods,
            synchronisationUnits,
            disableWhenTabPageInvisible
        )
        {
            AxisIndex = axisIndex;
        }

        #endregion Constructors

        /// <summary>
        /// Fixed at construction and stored as given, with no range check.
        /// </summary>
        public int AxisIndex { get; }
    }
}
