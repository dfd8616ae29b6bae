/*
 * Hosts the position-control and force-control tab pages for axis index 1 and shows the force tab
 * only while that axis's DisableForce value is false. InitSP adds both tabs, subscribes to
 * DisableForce changes and applies the current value at once. CleanupSP unsubscribes before
 * calling the base cleanup. The page's PNU items are those gathered from its tab pages.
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
	/// Represents the Main Page "Controller" for Y movment.
	/// </summary>
	public class ControllerDataYPage : TabableCMAXMainPage, IPNUExportable
	{
		TabableDrivesMainPage.TabablePage m_forceTabPage;

        public ControllerDataYPage()
		{
			Name = "ControllerDataYPage";
		}

		protected override void InitSP()
		{
			base.InitSP();

			InfoLabelTranslationKey = Translations.ControllerDataInfoTitle.ID;

			AddTabPage(Translations.ControllerDataPositionControlTabPage.ID, typeof(ControllerDataPositionYPage));
			// Only the force tab is kept, because it is the only tab whose visibility changes
			// later.
			m_forceTabPage = AddTabPage(Translations.ControllerDataForceControlTabPage.ID, typeof(ControllerDataForceYPage));

			Params.CMAX.Axis[1].DisableForce.ValueChanged +=
				this.DisableForce_ValueChanged;
			// The change handler fires only on later changes, so the current value is applied here
			// once.
			UpdateForceTabPage();
		}

		protected override void CleanupSP()
		{
			Params.CMAX.Axis[1].DisableForce.ValueChanged -=
				this.DisableForce_ValueChanged;
			base.CleanupSP();
		}

		public string PageTranslationKey
		{
			get
			{
				return Translations.ControllerDataName.ID;
			}
		}

		public int ExportNodeIndex
		{
			get
			{
				return 8;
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
			// This needs m_forceTabPage, which InitSP assigns before it subscribes the handler and
			// makes this first call.
			this.m_forceTabPage.Visible = !Params.CMAX.Axis[1].DisableForce.Value;
		}
	}
}
