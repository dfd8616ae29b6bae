/*
 * Hosts the fieldbus tabs. InitSP adds an FHPP settings tab and a factor group tab, and the FHPP
 * tab is shown only when CmmoBaseLogic reports an FHPP profile for the identified bus protocol.
 * Visibility is checked again each time the page is selected.
 */
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Fieldbus
{
	public class FieldbusPage : CmmoBaseTabableMainPage
	{
		/// <summary>
		/// This field is kept so that visibility can be toggled later, and it stays null until
		/// InitSP runs.
		/// </summary>
		private TabableDrivesMainPage.TabablePage _fhppFieldbusPage;

		private IContainer components;

		public FieldbusPage()
		{
			this.InitializeComponent();
		}

		public override void OnSelection()
		{
			base.OnSelection();
			this.UpdateFieldbusPagesVisible();
		}

		protected override void SetupHelp()
		{
			base.HelpInfo.HelpFile = "FhppFieldbus";
		}

		protected override void InitSP()
		{
			base.InitSP();
			this._fhppFieldbusPage = base.AddTabPage(Translations.ParameterPageFieldbusOperationParameters.ID, typeof(FhppFieldbusPage));
			base.AddTabPage(Translations.ParameterPageFieldbusFactorGroup.ID, typeof(FactorGroupPage));
			this.UpdateFieldbusPagesVisible();
		}

		private void UpdateFieldbusPagesVisible()
		{
			// This relies on InitSP having set _fhppFieldbusPage first.
			this._fhppFieldbusPage.Visible = CmmoBaseLogic.IsFhppProfileActive(base.Params.CmmoBase.Data.Identification.BusProtocol.Value);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.HelpInfo.Bookmark = "";
			base.HelpInfo.HelpFile = null;
			base.Name = "FieldbusPage";
			base.Size = new System.Drawing.Size(1500, 842);
			base.ResumeLayout(false);
		}
	}
}
