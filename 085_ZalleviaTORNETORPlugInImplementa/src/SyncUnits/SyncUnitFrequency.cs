/*
 * Sync unit for one text box value, labelled at display time by joining the resonance filter
 * translation with a translated key.
 */
using System;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitFrequency : SynchronisationUnit
    {
        /// <summary>
        /// Key appended to the label after translation; the constructor rejects null.
        /// </summary>
        private readonly string _key;

        public SyncUnitFrequency(string key, TextBox textBox)
            : base(String.Empty, textBox.ValueVar, textBox.UnitType)
        {
            if (textBox == null)
            {
                throw new ArgumentNullException("textBox");
            }
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            _key = key;
        }


        public override string GetTranslation(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }
            // Example: if the resonance filter text is "Filter" and _key translates to "2", the
            // label is "Filter 2".
            return ((CmmxBaseDataManager)plugin.DataManager).Translations.MotorFilterResonanceFilter.TranslatedMsg
                   + " " + plugin.DataManager.TransTable.Translate(_key);
        }
    }
}
