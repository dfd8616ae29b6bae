/*
 * Tabbed main page for the direct mode of axis 0, with a position tab and a force tab. InitSP adds
 * both tabs and subscribes to the axis's DisableForce value, so the force tab is hidden whenever
 * force is disabled; CleanupSP removes the handler before the base cleanup runs. MassInfo joins
 * the mass info of the position and force modes into one state. The PNU items come from the tab
 * pages, and the export node index is 7.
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
    public class DirectModeXPage : TabableCMAXMainPage, IPNUExportable
    {
        private TabablePage m_forceTabPage;

        public DirectModeXPage() : base()
        {
            this.Name = "DirectModeXPage";
        }

        public override CMAXVarsT.MassInfoEnum MassInfo
        {
            get
            {
                // UpperRed results if either mode is anything but Green; for example, Green and
                // UpperRed gives UpperRed, and only Green in both modes gives Green.
                return (Params.CMAX.Axis[0].DirectData.PositionMode.MassInfo.Value != CMAXVarsT.MassInfoEnum.Green ||
                    Params.CMAX.Axis[0].DirectData.ForceMode.MassInfo.Value != CMAXVarsT.MassInfoEnum.Green) ? CMAXVarsT.MassInfoEnum.UpperRed : CMAXVarsT.MassInfoEnum.Green;
            }
        }   

        protected override void InitSP()
        {
            base.InitSP();
            InfoLabelTranslationKey = Translations.DirectModeInfoTitle.ID;
            AddTabPage(Translations.DirectModePositionModeTabPage.ID, typeof(DirectModePositionXPage));
            // The force tab is kept so that its visibility can be toggled later.
            m_forceTabPage = AddTabPage(Translations.DirectModeForceModeTabPage.ID, typeof(DirectModeForceXPage));
            Params.CMAX.Axis[0].DisableForce.ValueChanged += DisableForce_ValueChanged;
            // Applies the current DisableForce value at once, because the handler reacts only to
            // later changes.
            UpdateForceTabPage();
        }

        protected override void CleanupSP()
        {
            Params.CMAX.Axis[0].DisableForce.ValueChanged -= DisableForce_ValueChanged;
            base.CleanupSP();
        }

        public string PageTranslationKey
        {
            get { return Translations.DirectModeName.ID; }
        }

        public int ExportNodeIndex
        {
            get { return 7; }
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
            m_forceTabPage.Visible = !Params.CMAX.Axis[0].DisableForce.Value;
        }
    }
}
