using Zallevia.Common.Translation;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
    public class CamEditorPanel : TabableCmmpAsMainPage
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from a finaliser;
			// the base class is always disposed afterwards.
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		private System.ComponentModel.Container components = null;

		public CamEditorPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Base initialisation runs first, then the tabs are added in display order: master
        /// settings, cam settings, cam lobe, cam in.
        /// </summary>
        protected override void InitSP()
		{
			base.InitSP();

            base.AddTabPage( Translations.CamMasterSettings.ID,  typeof( Panels.Controller.CAMEdit.CamMasterSettings ) );
            base.AddTabPage( Translations.CamSettings.ID,   typeof( Panels.Controller.CAMEdit.CamSettings ) );
            // The cam lobe tab is labelled with the CamLobe translation but hosts the CamSwitch
            // page type.
            base.AddTabPage( Translations.CamLobe.ID,       typeof( Panels.Controller.CAMEdit.CamSwitch ) );
            base.AddTabPage( Translations.CamIn.ID,         typeof( Panels.Controller.CAMEdit.CamInSettings ) );
		}
    }
}
