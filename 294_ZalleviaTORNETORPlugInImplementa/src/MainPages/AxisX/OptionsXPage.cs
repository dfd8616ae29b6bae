/*
 * Tabbed main page for the options of axis 0, holding the diagnosis filter, diagnosis
 * configuration, message configuration and IO data tabs. Unlike the measure, direct mode and
 * controller data pages, it has no force tab and no DisableForce handler, so all four tabs always
 * stay as added. The PNU items come from the tab pages, and the export node index is 9.
 */
using System.Windows.Forms;

using Zallevia.Common.Communication.PNU;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Observer;
using Zallevia.EditorSDK.Visualisation;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX
{
    public class OptionsXPage : TabableCMAXMainPage, IPNUExportable
    {
        public OptionsXPage() : base()
        {
            this.Name = "OptionsXPage";
        }

        protected override void InitSP()
        {
            base.InitSP();
            InfoLabelTranslationKey= Translations.OptionsInfoTitle.ID;
            AddTabPage(Translations.OptionsDiagnosisFilterTabPage.ID,typeof(OptionsDiagnosisXPage));
            AddTabPage(Translations.OptionsDiagnosisConfigTabPage.ID,typeof(OptionsDiagnosisConfigXPage));
            AddTabPage(Translations.OptionsDiagnosisConfigureMessagesTabPage.ID,typeof(OptionsDiagnosisConfigureMessagesXPage));
            AddTabPage(Translations.OptionsIODataTabPage.ID, typeof(OptionsIODataXPage));
        }

        public string PageTranslationKey
        {
            get { return Translations.OptionsName.ID; }
        }

        public int ExportNodeIndex
        {
            get { return 9; }
        }

        /// <summary>
        /// This collects the PNU items of the four tabs added in InitSP.
        /// </summary>
        public override PNUItemCollection PNUItems
        {
            get { return TabPagesPNUItems; }
        }
    }
}
