/*
 * Tabbed main page for the measurements of axis 0, with a position tab and a force tab. InitSP
 * adds both tabs and subscribes to the axis's DisableForce value, so the force tab is hidden
 * whenever force is disabled; CleanupSP removes the handler before the base cleanup runs. The PNU
 * items come from the tab pages, and the export node index is 4.
 */
using System;
using System.Windows.Forms;

using Zallevia.Common.Communication.PNU;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Observer;
using Zallevia.EditorSDK.Visualisation;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX
{
    public class MeasureXPage : TabableCMAXMainPage, IPNUExportable
    {
        private TabablePage m_forceTabPage;

        public MeasureXPage() : base()
        {
            this.Name = "MeasureXPage";
        }

        protected override void InitSP()
        {
            base.InitSP();
            InfoLabelTranslationKey = Translations.MeasureInfoTitle.ID;
            AddTabPage(Translations.MeasurePositionControlTabPage.ID, typeof(MeasurePositionXPage));
            // The force tab is kept so that UpdateForceTabPage can toggle it; it stays null until
            // InitSP runs.
            m_forceTabPage = AddTabPage(Translations.MeasureForceControlTabPage.ID, typeof(MeasureForceXPage));
            Params.CMAX.Axis[0].DisableForce.ValueChanged += DisableForce_ValueChanged;
            // Applies the current value at once, because the handler fires only on later changes.
            UpdateForceTabPage();
        }

        protected override void CleanupSP()
        {
            Params.CMAX.Axis[0].DisableForce.ValueChanged -= DisableForce_ValueChanged;
            base.CleanupSP();
        }

        public string PageTranslationKey
        {
            get { return Translations.MeasureName.ID; }
        }

        public int ExportNodeIndex
        {
            get { return 4; }
        }

        public override PNUItemCollection PNUItems
        {
            get { return TabPagesPNUItems; }
        }

        private void DisableForce_ValueChanged(object sender, EventArgs e)
        {
            UpdateForceTabPage();
        }

        private void UpdateForceTabPage()
        {
            m_forceTabPage.Visible = ! Params.CMAX.Axis[0].DisableForce.Value;
        }
    }
}
