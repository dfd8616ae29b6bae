/*
 * Modal editor for one trace channel's command object and filter. The two value panels edit
 * temporary global variables, not the channel itself. InitSP copies the channel's values into the
 * temporaries and remembers the originals. OK copies the temporaries into the channel only when
 * both are valid, and Cancel writes the remembered originals back. The channel number is 1-based
 * and becomes an index by subtracting one on every access. The static ShowDialog creates, shows
 * and disposes an instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Info;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.EditorSDK.Utilities;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	public class TraceFreeCommunicationObjectDialog : Dialogs.CmmpAsDialog
	{
		private Zallevia.EditorSDK.Forms.Button buttonCancel;
		private Zallevia.EditorSDK.Forms.Button buttonOk;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFilter;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelCO;
		/// <summary>
		/// These are the channel values captured in InitSP, which Cancel writes back.
		/// </summary>
		private int originalCO;
		private int originalFilter;
		private Zallevia.EditorSDK.Forms.Label labelSeparator;
        private Zallevia.EditorSDK.Forms.Button buttonHelp;
        /// <summary>
        /// This is the 1-based channel number: 1 maps to Channels[0], while 0 or a number above the
        /// channel count fails on every channel access.
        /// </summary>
        private int traceChannel;

		public TraceFreeCommunicationObjectDialog(IEditorServiceProvider provider, int channel)
		{
            this.traceChannel = channel;

			// A null provider is rejected before any control is built.
			if(provider == null)
				throw new ArgumentNullException("provider");
			
			this.InitializeComponent();

			// Init services
			this.ServiceProvider = provider;

			// Set translation keys
            this.buttonHelp.TranslationKey =Translations.TraceFreeCommunicationObjectDialogHelpButton.ID;
			this.buttonCancel.TranslationKey = Translations.TraceFreeCommunicationObjectDialogCancelButton.ID;
			this.buttonOk.TranslationKey = Translations.TraceFreeCommunicationObjectDialogOkButton.ID;
            valuePanelCO.LabelTranslationKey = Translations.TraceFreeCommunicationObjectDialogCo.ID;
            valuePanelFilter.LabelTranslationKey = Translations.TraceFreeCommunicationObjectDialogFilter.ID;
			
            // Binding the panels to these full variable names means typing changes only the
            // temporaries, and the channel stays untouched until OK.
            valuePanelCO.ValueVar = Params.CmmpAs.TraceConfiguration.TempCommandObject.FullName;
			valuePanelFilter.ValueVar = Params.CmmpAs.TraceConfiguration.TempFilter.FullName;
			
            // Set help bookmarks
			this.buttonCancel.HelpInfo.Bookmark = this.buttonCancel.TranslationKey;
			// Each help bookmark reuses its control's translation key, so help topics and texts
			// share the same keys.
			this.buttonOk.HelpInfo.Bookmark = this.buttonOk.TranslationKey;
            valuePanelCO.HelpInfo.Bookmark = valuePanelCO.LabelTranslationKey;
            valuePanelFilter.HelpInfo.Bookmark = valuePanelFilter.LabelTranslationKey;

            this.valuePanelCO.UnitType = "HexValue32Bit";
            this.valuePanelFilter.UnitType = "HexValue32Bit";

			// Set help file
			this.HelpInfo.HelpFile = this.GetType().Name;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.valuePanelFilter = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelCO = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.labelSeparator = new Zallevia.EditorSDK.Forms.Label();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.SuspendLayout();
            // 
            // valuePanelFilter
            // 
            this.valuePanelFilter.Command = null;
            this.valuePanelFilter.DisplayFormat.FormatString = "CX4";
            this.valuePanelFilter.EditFormat.FormatString = "CX4";
            this.valuePanelFilter.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelFilter.LabelText = "valuePanelFilter";
            this.valuePanelFilter.LabelWidth = 122;
            this.valuePanelFilter.LinkedVar = null;
            this.valuePanelFilter.Location = new System.Drawing.Point(16, 36);
            this.valuePanelFilter.MaxValue = 0;
            this.valuePanelFilter.MinValue = 0;
            this.valuePanelFilter.Name = "valuePanelFilter";
            this.valuePanelFilter.Size = new System.Drawing.Size(264, 20);
            this.valuePanelFilter.TabIndex = 1;
            this.valuePanelFilter.UnitWidth = 56;
            this.valuePanelFilter.ValueText = "";
            // 
            // valuePanelCO
            // 
            this.valuePanelCO.Command = null;
            this.valuePanelCO.DisplayFormat.FormatString = "CX4";
            this.valuePanelCO.EditFormat.FormatString = "CX4";
            this.valuePanelCO.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelCO.LabelText = "valuePanelCO";
            this.valuePanelCO.LabelWidth = 122;
            this.valuePanelCO.LinkedVar = null;
            this.valuePanelCO.Location = new System.Drawing.Point(16, 12);
            this.valuePanelCO.MaxValue = 0;
            this.valuePanelCO.MinValue = 0;
            this.valuePanelCO.Name = "valuePanelCO";
            this.valuePanelCO.Size = new System.Drawing.Size(264, 20);
            this.valuePanelCO.TabIndex = 0;
            this.valuePanelCO.UnitWidth = 56;
            this.valuePanelCO.ValueText = "";
            // 
            // buttonOk
            // 
            this.buttonOk.Command = null;
            this.buttonOk.Location = new System.Drawing.Point(128, 72);
            this.buttonOk.MouseDownCommand = null;
            this.buttonOk.MouseUpCommand = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.okButton_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Command = null;
            this.buttonCancel.Location = new System.Drawing.Point(208, 72);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // labelSeparator
            // 
            this.labelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator.Location = new System.Drawing.Point(0, 64);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(288, 2);
            this.labelSeparator.TabIndex = 12;
            this.labelSeparator.TextVarLink = null;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(4, 72);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabIndex = 13;
            this.buttonHelp.Text = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // TraceFreeCommunicationObjectDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(286, 98);
            this.ControlBox = false;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.valuePanelCO);
            this.Controls.Add(this.valuePanelFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.HelpInfo.HelpFile = "PositionTableDetailsDialog";
            this.MinimizeBox = false;
            this.Name = "TraceFreeCommunicationObjectDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TraceFreeCommunicationObjectDialog";
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both temporaries are looked up by the names bound to the panels. If either is invalid,
		/// nothing is written, an error box is shown and the dialog stays open.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Check if both values are valid
			Variable tempTrigger = ServiceProvider.GlobalVariables[valuePanelCO.ValueVar];
			Variable tempWindow = ServiceProvider.GlobalVariables[valuePanelFilter.ValueVar];
			
			if( tempTrigger.Valid && tempWindow.Valid )
			{
                // This is the only place the channel takes the edited values; for example, channel
                // 2 writes Channels[1].
                Params.CmmpAs.TraceConfiguration.Channels[this.traceChannel - 1].CommandObject.Value = Params.CmmpAs.TraceConfiguration.TempCommandObject.Value;
				Params.CmmpAs.TraceConfiguration.Channels[this.traceChannel-1].Filter.Value = Params.CmmpAs.TraceConfiguration.TempFilter.Value;

                this.Close();
			}
			else
			{
                Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, ServiceProvider, Translations.TraceFreeCommunicationObjectActionNotPossible.ID, Translations.TraceFreeCommunicationObjectActionNotPossibleTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes back the values saved in InitSP without any validity check, then closes.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
            Params.CmmpAs.TraceConfiguration.Channels[traceChannel - 1].CommandObject.Value = originalCO;
            Params.CmmpAs.TraceConfiguration.Channels[traceChannel - 1].Filter.Value = originalFilter;
            this.Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Display help
			this.ServiceProvider.Help.ShowHelp(this);
		}

		/// <summary>
		/// The using block disposes the dialog once the modal loop returns, whichever button closed
		/// it.
		/// </summary>
		public static void ShowDialog(IWin32Window parent, IEditorServiceProvider provider, int channel)
		{
			using ( TraceFreeCommunicationObjectDialog targetDialog = new TraceFreeCommunicationObjectDialog(provider, channel) )
				targetDialog.ShowDialog(parent);
		}

		protected override void InitSP()
		{
			base.InitSP ();

			// Set title
			this.Text = this.ServiceProvider.TransTable.Translate(Translations.TraceFreeCommunicationObjectDialogTitle.ID);
            // The originals are saved before the temporaries are overwritten, so Cancel can
            // restore the state the dialog opened with.
            originalCO=Params.CmmpAs.TraceConfiguration.Channels[traceChannel - 1].CommandObject.Value;
            originalFilter = Params.CmmpAs.TraceConfiguration.Channels[traceChannel - 1].Filter.Value;

            Params.CmmpAs.TraceConfiguration.TempCommandObject.Value=Params.CmmpAs.TraceConfiguration.Channels[traceChannel - 1].CommandObject.Value;
            Params.CmmpAs.TraceConfiguration.TempFilter.Value= Params.CmmpAs.TraceConfiguration.Channels[traceChannel - 1].Filter.Value;
		}

	}
}
