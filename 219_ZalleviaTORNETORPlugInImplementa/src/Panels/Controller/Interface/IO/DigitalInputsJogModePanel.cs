/*
 * Settings page for the jog-mode digital inputs, where two combo panels bound to the Positive and
 * Negative jog-mode parameters select the input for each driving direction. Each combo gets its
 * own DigitalInputsFilter, built with the name of the parameter that combo edits. The
 * CommunicationAdapter property groups both combos into synchronisation units under the
 * TreeView_DigitalInputs key and names this page's upload and download commands. IsValid reports
 * the validity of the jog-mode parameter entry held in the service provider's global variables.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
	/// <summary>
	/// Summary description for DigitalInputsJogModePanel.
	/// </summary>
	public class DigitalInputsJogModePanel : DrivesMainPage
	{
		#region Attribute
		/// <summary>
		/// Variable container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Drive Group box keyed by transkey
		/// </summary>
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxDrivingDirections;

		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelPositive;

		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelNegative;

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public DigitalInputsJogModePanel() : base()
		{
			//
			// Required for the Windows Form Designer support
			//
			InitializeComponent();

			this.groupBoxDrivingDirections.TransKey = "IOConfiguration_DigitalInputs_DrivingDirections";

			this.comboPanelPositive.LabelTranslationKey = "IOConfiguration_DigitalInputs_Positive";
			this.comboPanelNegative.LabelTranslationKey = "IOConfiguration_DigitalInputs_Negative";

			// ValueVar binds each combo to its parameter by full name. The same names are passed
			// to the filters below, so each pair must be changed together.
			this.comboPanelPositive.ValueVar = Constants.Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.JogMode.Positive.Fullname;
			this.comboPanelNegative.ValueVar = Constants.Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.JogMode.Negative.Fullname;

			// Help bookmarks reuse the label translation keys.
			this.comboPanelPositive.HelpInfo.Bookmark = this.comboPanelPositive.LabelTranslationKey;
			this.comboPanelNegative.HelpInfo.Bookmark = this.comboPanelNegative.LabelTranslationKey;

			this.comboPanelNegative.ComboBoxFilter = new DigitalInputsFilter ( Constants.Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.JogMode.Negative.Fullname);
			this.comboPanelPositive.ComboBoxFilter = new DigitalInputsFilter ( Constants.Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.JogMode.Positive.Fullname);

			this.HelpInfo.HelpFile = this.GetType().Name;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxDrivingDirections = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.comboPanelPositive = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelNegative = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxDrivingDirections.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDrivingDirections
			// 
			this.groupBoxDrivingDirections.ComponentsEnabled = true;
			this.groupBoxDrivingDirections.Controls.Add(this.comboPanelPositive);
			this.groupBoxDrivingDirections.Controls.Add(this.comboPanelNegative);
			this.groupBoxDrivingDirections.Location = new System.Drawing.Point(8, 8);
			this.groupBoxDrivingDirections.Name = "groupBoxDrivingDirections";
			this.groupBoxDrivingDirections.Size = new System.Drawing.Size(360, 80);
			this.groupBoxDrivingDirections.TabIndex = 0;
			this.groupBoxDrivingDirections.TabStop = false;
			this.groupBoxDrivingDirections.Text = "groupBoxDrivingDirections";
			this.groupBoxDrivingDirections.TransKey = null;
			// 
			// comboPanelPositive
			// 
			this.comboPanelPositive.ComboBoxFilter = null;
			this.comboPanelPositive.Command = null;
			this.comboPanelPositive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelPositive.LabelText = "comboPanelPositive";
			this.comboPanelPositive.LabelWidth = 144;
			this.comboPanelPositive.LinkedVar = null;
			this.comboPanelPositive.Location = new System.Drawing.Point(8, 48);
			this.comboPanelPositive.Name = "comboPanelPositive";
			this.comboPanelPositive.SelectedIndex = -1;
			this.comboPanelPositive.SelectedItem = null;
			this.comboPanelPositive.SelectedValue = null;
			this.comboPanelPositive.Size = new System.Drawing.Size(344, 24);
			this.comboPanelPositive.TabIndex = 1;
			// 
			// comboPanelNegative
			// 
			this.comboPanelNegative.ComboBoxFilter = null;
			this.comboPanelNegative.Command = null;
			this.comboPanelNegative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelNegative.LabelText = "comboPanelNegative";
			this.comboPanelNegative.LabelWidth = 144;
			this.comboPanelNegative.LinkedVar = null;
			this.comboPanelNegative.Location = new System.Drawing.Point(8, 24);
			this.comboPanelNegative.Name = "comboPanelNegative";
			this.comboPanelNegative.SelectedIndex = -1;
			this.comboPanelNegative.SelectedItem = null;
			this.comboPanelNegative.SelectedValue = null;
			this.comboPanelNegative.Size = new System.Drawing.Size(344, 24);
			this.comboPanelNegative.TabIndex = 0;
			// 
			// DigitalInputsJogModePanel
			// 
			this.Controls.Add(this.groupBoxDrivingDirections);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "DigitalInputsJogModePanel";
			this.Size = new System.Drawing.Size(811, 881);
			this.groupBoxDrivingDirections.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Angabe bezüglich Datenfluss etc.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter 
		{
			// A new adapter and a new pair of synchronisation units are built on every read.
			// Negative is listed before Positive, which matches their tab order and their
			// top-to-bottom placement in the group box.
			get
			{
				ArrayList list = new ArrayList();
				list.Add ( new SynchronisationUnit ( comboPanelNegative ) );
				list.Add ( new SynchronisationUnit ( comboPanelPositive ) );
				return new CommunicationAdapter( "TreeView_DigitalInputs", new string[]{"UploadPageDigitalInputsJogMode"},
					new string[]{"DownloadPageDigitalInputsJogMode"},
					( SynchronisationUnit[] ) list.ToArray ( typeof ( SynchronisationUnit ) ) );
			}
		}
		#endregion

		#region Methoden
		/// <summary>
		/// Validity is taken from the JogMode entry as a whole, looked up by its full name, rather
		/// than from the Positive and Negative parameters separately.
		/// </summary>
		public override bool IsValid()
		{
			return this.ServiceProvider.GlobalVariables
				[Constants.Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.JogMode.Fullname].Valid;
		}
		#endregion
	}
}
