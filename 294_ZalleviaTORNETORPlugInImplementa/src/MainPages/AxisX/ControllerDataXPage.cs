/*
 * Tabbed main page for the controller data of axis 0, with a position tab and a force tab. InitSP
 * adds both tabs and subscribes to the axis's DisableForce value, so the force tab is hidden
 * whenever force is disabled. CleanupSP removes that handler before the base cleanup runs. The PNU
 * items are those gathered from the tab pages, and the export node index is 8.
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
    public class ControllerDataXPage : TabableCMAXMainPage, IPNUExportable
    {
        /// <summary>
        /// Kept so that its visibility can follow DisableForce; it is assigned in InitSP, so
        /// UpdateForceTabPage needs InitSP to have run.
        /// </summary>
        private TabablePage m_forceTabPage;

        public ControllerDataXPage() : base()
        {
            this.Name = "ControllerDataXPage";
        }

        protected override void InitSP()
        {
            base.InitSP();
            InfoLabelTranslationKey= Translations.ControllerDataInfoTitle.ID;
            AddTabPage(Translations.ControllerDataPositionControlTabPage.ID,typeof(ControllerDataPositionXPage));
            m_forceTabPage = AddTabPage(Translations.ControllerDataForceControlTabPage.ID, typeof(ControllerDataForceXPage));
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
            get { return Translations.ControllerDataName.ID; }
        }

        public int ExportNodeIndex
        {
            get { return 8; }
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
            // True in DisableForce hides the tab, and false shows it.
            m_forceTabPage.Visible = ! Params.CMAX.Axis[0].DisableForce.Value;
        }
    }
}
