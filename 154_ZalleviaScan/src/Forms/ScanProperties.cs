/*
 * Lets the user edit two shared global variables, "ttl" and "SearchTime", and undo those edits on
 * cancel. The constructor selects the combo entry whose position in the ttl array holds the
 * current ttl value, links the text box directly to the SearchTime variable, and saves both
 * values. Edits reach the variables while the dialog is still open. OnClosed writes the saved
 * values back only when the dialog closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using EF = Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.Scan.Forms
{
	/// <summary>
	/// Summary description for ScanProperties.
	/// </summary>
	public class ScanProperties : System.Windows.Forms.Form
	{
		#region Private Fields

		private EditorServiceProvider serviceProvider;

		private Variable ttlVar;

		private System.Windows.Forms.Label ttlLabel;
		private EF.ComboBox ttlComboBox;
		/// <summary>
		/// These are the values written to the ttl variable, matched to ttlComboBox items by index,
		/// so index 2 stores 32. The array needs at least as many entries as the combo box has
		/// items, because the constructor and the change handler index it by combo position.
		/// </summary>
		private int[] ttl = new int[]{1, 2, 32, 64, 255};

		#region Dispose

		private System.ComponentModel.Container components = null;

		#endregion
		private EF.Label searchTimeLabel;
		private EF.TextBox searchTimeTextBox;
		private EF.Button buttonOK;
		private System.Windows.Forms.Label seconds;
		private EF.Button buttonCancel;

		// backup
		private int backupTTL;
		private int backupSearchTime;

		#endregion

		#region Constructor

		public ScanProperties(EditorServiceProvider serviceProvider)
		{
			InitializeComponent();

			this.serviceProvider = serviceProvider;
			Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);

			// If the current ttl value is in none of the array entries, no combo item is selected
			// and the variable keeps its value.
			this.ttlVar = serviceProvider.GlobalVariables["ttl"];

			// select right ttl
			for (int i = 0; i < this.ttlComboBox.Items.Count; i++)
				if (this.ttl[i] == this.ttlVar.Value.IntValue)
					this.ttlComboBox.SelectedIndex = i;

			// search time
			this.searchTimeTextBox.ValueVarLink = (Variable)serviceProvider.GlobalVariables["SearchTime"];

			// backup
			this.backupTTL = this.ttlVar.Value.IntValue;
			this.backupSearchTime = this.searchTimeTextBox.ValueVarLink.Value.IntValue;
		}

		#endregion

		#region Private Methods

		private void ttlComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Writes to the shared variable at once, so the change is live before OK is pressed;
			// only the Cancel path in OnClosed reverts it.
			this.ttlVar.Value = (Variant)this.ttl[this.ttlComboBox.SelectedIndex];
		}

		#region Protected Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{

			if( disposing )
			{
				if ( this.components != null )
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnClosed(EventArgs e)
		{
			// A modal form closed through its title bar also ends with DialogResult Cancel, so
			// that path restores the saved values too.
			if (this.DialogResult == DialogResult.Cancel)
			{
				// back up data
				ttlVar.Value = (Variant)this.backupTTL;
				searchTimeTextBox.ValueVarLink.Value = (Variant)this.backupSearchTime;
			}

			base.OnClosed (e);
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.ttlLabel = new System.Windows.Forms.Label();
			this.ttlComboBox = new EF.ComboBox();
			this.searchTimeLabel = new EF.Label();
			this.searchTimeTextBox = new EF.TextBox();
			this.seconds = new System.Windows.Forms.Label();
			this.buttonOK = new EF.Button();
			this.buttonCancel = new EF.Button();
			this.SuspendLayout();
			this.ttlLabel.Location = new System.Drawing.Point(153, 7);
			this.ttlLabel.Name = "ttlLabel";
			this.ttlLabel.Size = new System.Drawing.Size(40, 20);
			this.ttlLabel.TabIndex = 0;
			this.ttlLabel.Text = "TTL:";
			this.ttlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ttlComboBox.ComboBoxFilter = null;
			this.ttlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ttlComboBox.Items.AddRange(new object[] {
																										 "Local (1 Router)",
																										 "Near distance (2 Router)",
																										 "Company wide",
																										 "Country wide",
																										 "Worldwide"});
			this.ttlComboBox.Location = new System.Drawing.Point(187, 7);
			this.ttlComboBox.Name = "ttlComboBox";
			this.ttlComboBox.Size = new System.Drawing.Size(113, 21);
			this.ttlComboBox.TabIndex = 3;
			this.ttlComboBox.SelectedIndexChanged += new System.EventHandler(this.ttlComboBox_SelectedIndexChanged);
			this.searchTimeLabel.Location = new System.Drawing.Point(7, 7);
			this.searchTimeLabel.Name = "searchTimeLabel";
			this.searchTimeLabel.Size = new System.Drawing.Size(93, 20);
			this.searchTimeLabel.TabIndex = 2;
			this.searchTimeLabel.Text = "Search time:";
			this.searchTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.searchTimeLabel.TextVarLink = null;
			this.searchTimeLabel.TranslationKey = "Searchtime";
			this.searchTimeTextBox.Location = new System.Drawing.Point(100, 7);
			this.searchTimeTextBox.Name = "searchTimeTextBox";
			this.searchTimeTextBox.Size = new System.Drawing.Size(33, 20);
			this.searchTimeTextBox.TabIndex = 2;
			this.searchTimeTextBox.Text = "1";
			this.searchTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.searchTimeTextBox.ValueVarLink = null;
			this.seconds.Location = new System.Drawing.Point(133, 7);
			this.seconds.Name = "seconds";
			this.seconds.Size = new System.Drawing.Size(20, 20);
			this.seconds.TabIndex = 4;
			this.seconds.Text = "s";
			this.seconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonOK.Command = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(144, 40);
			this.buttonOK.MouseDownCommand = null;
			this.buttonOK.MouseUpCommand = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(73, 20);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.TranslationKey = "OK";
			this.buttonCancel.Command = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(224, 40);
			this.buttonCancel.MouseDownCommand = null;
			this.buttonCancel.MouseUpCommand = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(73, 20);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.TranslationKey = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(306, 66);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.seconds);
			this.Controls.Add(this.searchTimeTextBox);
			this.Controls.Add(this.searchTimeLabel);
			this.Controls.Add(this.ttlComboBox);
			this.Controls.Add(this.ttlLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ScanProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Multicast properties";
			this.ResumeLayout(false);
		}
		#endregion

		#endregion
	}
}
