using System.ComponentModel;

using Zallevia.TORNETOR.Interfaces.GLOBAL_VAR_METHODS;
using Zallevia.TORNETOR.PlugInByteCode;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
	/// <summary>
	/// Base user control for all (drive specific) output pages.
	/// </summary>
	public class CmmpAsOutputPage : Zallevia.EditorSDK.Forms.UserControl
	{
		private CMMPASTranslationTable  translationTable;
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		public CmmpAsOutputPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		protected ICMMPASVarsT Params
		{ 
			// Casts the shared global variables to the CMMP-AS set, so every derived page assumes
			// this service provider belongs to that drive family.
			get { return (ICMMPASVarsT)ServiceProvider.GlobalVariables; }
		}

		protected CMMPASTranslationTable Translations
		{ 
			// Translation keys read through this property are only valid once ServiceProvider is
			// set.
			get { return (CMMPASTranslationTable)ServiceProvider.TransTable; }
		}				


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}
		#endregion
	}
}
