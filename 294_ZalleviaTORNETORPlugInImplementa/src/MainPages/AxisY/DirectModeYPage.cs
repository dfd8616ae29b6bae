/*
 * Hosts the position-mode and force-mode tab pages of direct mode for axis index 1 and shows the
 * force-mode tab only while that axis's DisableForce value is false. InitSP adds both tabs, keeps
 * the force tab, subscribes to DisableForce changes and applies the current value immediately.
 * CleanupSP removes that subscription before calling the base cleanup. PNU items come from the tab
 * pages, and the export node index is 7.
 */
using System;

using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "Direct Mode" for Y movment.
	/// </summary>
	public class DirectModeYPage : TabableCMAXMainPage, IPNUExportable
	{
		TabableDrivesMainPage.TabablePage m_forceTabPage;

        public DirectModeYPage()
		{
			Name = "DirectModeYPage";
		}

		protected override void InitSP()
		{
			base.InitSP();

			InfoLabelTranslationKey = Translations.DirectModeInfoTitle.ID;

			AddTabPage(Translations.DirectModePositionModeTabPage.ID, typeof(DirectModePositionYPage));
			// The force tab is stored because its visibility is the only one toggled afterwards.
			m_forceTabPage = AddTabPage(Translations.DirectModeForceModeTabPage.ID, typeof(DirectModeForceYPage));

            Params.CMAX.Axis[1].DisableForce.ValueChanged +=
                this.DisableForce_ValueChanged;
            // Applies the current DisableForce value now, since the handler reacts only to later
            // changes.
            UpdateForceTabPage();
        }

        protected override void CleanupSP()
        {
            // Unsubscribing before base cleanup keeps the shared variable from calling back into a
            // page that is being torn down.
            Params.CMAX.Axis[1].DisableForce.ValueChanged -=
                this.DisableForce_ValueChanged;
            base.CleanupSP();
        }

        public string PageTranslationKey
        {
            get
            {
                return Translations.DirectModeName.ID;
            }
        }

        public int ExportNodeIndex
        {
            get
            {
                return 7;
            }
        }

		public override PNUItemCollection PNUItems
		{
			get
			{
				return this.TabPagesPNUItems;
			}
		}

        private void DisableForce_ValueChanged(object sender, EventArgs e)
        {
            UpdateForceTabPage();
        }

        /// <summary>
        /// Updates the visibility of the force tab page (according to variable
        /// Params.CMAX.Axis[1].DisableForce)
        /// </summary>
        private void UpdateForceTabPage()
        {
            // Example: DisableForce true hides the force-mode tab, and false shows it.
            this.m_forceTabPage.Visible = !Params.CMAX.Axis[1].DisableForce.Value;
        }
	}
}
