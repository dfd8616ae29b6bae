using System;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>
    /// Synchronisation unit whose translated label is followed by the translated tab-page path that
    /// leads to its value panel.
    /// </summary>
    public class SyncUnitExtended : SynchronisationUnit
    {
        #region Fields
        private readonly string[] m_pathTranslationKeys;
        #endregion

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="SyncUnitExtended"/> class.
        /// </summary>
        /// <param name="valuePanel">The value panel that belongs to the synchronisation unit.</param>
        /// <param name="pathTranslationKeys">The path translation keys of the synchronisation unit in through the tree view selectable tab pages</param>
        public SyncUnitExtended(ValuePanel valuePanel, string[] pathTranslationKeys)
            : base(valuePanel)
        {
            // The keys are copied so later changes to the caller's array do not alter the label; a
            // null array throws here.
            m_pathTranslationKeys = (string[])(pathTranslationKeys.Clone());
        }

        #endregion Constructors 
        #region Methods (1)

        /// <summary>
        /// Get the translated information about the synchronisation unit
        /// </summary>
        /// <param name="plugin">The plugin for getting the translation.</param>
        /// <returns>Returns the translated information about the synchronisation unit</returns>
        public override string GetTranslation(DrivesPlugin plugin)
        {
            // check parameters
            if (plugin == null)
            {
                // Checked before the base call so a null plugin fails with this exception rather
                // than inside the translation lookup.
                throw new ArgumentNullException("plugin");
            }
            // get original translation
            string translation = base.GetTranslation(plugin);
            translation += " (";
            // Puts " - " only between keys, so keys A and B give "Label (A - B)"; no keys give
            // "Label ()".
            bool addSeparator = false;
            // add translations of the path translation keys
            foreach (string translationKey in m_pathTranslationKeys)
            {
                if (addSeparator)
                {
                    translation += " - ";
                }
                translation += plugin.DrivesDataManager.GetTranslation(translationKey);
                addSeparator = true;
            }
            translation += ")";
            return translation;
        }
        #endregion Methods
    }
}
