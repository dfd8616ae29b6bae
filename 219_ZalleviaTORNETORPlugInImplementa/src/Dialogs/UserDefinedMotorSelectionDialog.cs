/*
 * Shows user defined motors in a single-column, single-select list and hands back the document of
 * the chosen entry. During setup the column is created and the list is filled from a hashtable
 * that the motor document manager builds for the motor files path taken from the service provider.
 * Each list item's text is a key into that hashtable. Refilling tries to keep the previous
 * selection and otherwise selects the first entry. After OK or a double-click, the caller reads
 * the chosen document through UserDefinedMotorDocument.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Doc;
using Zallevia.EditorSDK.DataView;
using Zallevia.EditorSDK.Wide;
using Zallevia.EditorSDK.Device;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.EditorSDK.Forms.Grid;

using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;

using Zallevia.TORNETOR.PlugInBase.Communication;

using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.UserDefinedMotorManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

using Button = Zallevia.EditorSDK.Forms.Button;
using ListView = Zallevia.EditorSDK.Forms.ListView;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	/// <summary>
	/// Represents a dialog to select user defined motor
	/// </summary>
	public class UserDefinedMotorSelectionDialog : BaseDialog
	{
		Button buttonHelp;
		ListView listViewMotors;

		/// <summary>
		/// The required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		Button buttonOK;
		Button buttonCancel;

		/// <summary>
		/// Gets the motor document of the selected list entry, or null if nothing is selected.
		/// </summary>
		public UserDefinedMotorDocument UserDefinedMotorDocument
		{
			get
			{
				// MultiSelect is off, so at most one item is selected; its text is the hashtable
				// key, and null is returned for an empty list or no selection.
				if (listViewMotors.SelectedItems.Count > 0)
					return (UserDefinedMotorDocument) userDefinedMotorList[listViewMotors.Items[listViewMotors.SelectedIndices[0]].Text];
				else
					return null;
			}
		}

		private UserDefinedMotorDocumentManager userDefinedMotorDocumentManager = new UserDefinedMotorDocumentManager();

		//--------------------------------------------------------------
		
		public UserDefinedMotorSelectionDialog(IEditorServiceProvider provider)
		{
			// Throws before any controls are created or translated.
			if (provider == null) throw new ArgumentNullException("provider");
			//
			InitializeComponent();
			//
			Text = ((TranslationTable)provider.TransTable)["UserDefinedMotorSelectionTitle"].TranslatedMsg;
			buttonOK.TranslationKey = "UserDefinedMotorSelectionButtonOK";
			buttonCancel.TranslationKey = "UserDefinedMotorSelectionButtonCancel";
			buttonHelp.TranslationKey = "UserDefinedMotorSelectionButtonHelp";
			listViewMotors.HelpInfo.Bookmark = "MotorList";
			//
			HelpInfo.HelpFile = GetType().Name;
			//
			ServiceProvider = provider;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new Button();
			this.buttonHelp = new Button();
			this.listViewMotors = new ListView();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Command = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.HelpInfo.Bookmark = "OkayButton";
			this.buttonOK.Location = new System.Drawing.Point(251, 16);
			this.buttonOK.MouseDownCommand = null;
			this.buttonOK.MouseUpCommand = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(85, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "buttonOK";
			this.buttonOK.Click += new EventHandler(this.ButtonOk_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Command = null;
			this.buttonHelp.Location = new System.Drawing.Point(251, 205);
			this.buttonHelp.MouseDownCommand = null;
			this.buttonHelp.MouseUpCommand = null;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(85, 23);
			this.buttonHelp.TabIndex = 4;
			this.buttonHelp.Text = "buttonHelp";
			this.buttonHelp.Click += new EventHandler(buttonHelp_Click);
			// 
			// listViewMotors
			// 
			this.listViewMotors.FullRowSelect = true;
			this.listViewMotors.GridLines = true;
			this.listViewMotors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewMotors.HideSelection = false;
			this.listViewMotors.Location = new System.Drawing.Point(13, 16);
			this.listViewMotors.MultiSelect = false;
			this.listViewMotors.Name = "listViewMotors";
			this.listViewMotors.Size = new System.Drawing.Size(224, 212);
			this.listViewMotors.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewMotors.TabIndex = 1;
			this.listViewMotors.View = System.Windows.Forms.View.Details;
			this.listViewMotors.DoubleClick += new EventHandler(listViewMotors_DoubleClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Command = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.HelpInfo.Bookmark = "CancelButton";
			this.buttonCancel.Location = new System.Drawing.Point(252, 48);
			this.buttonCancel.MouseDownCommand = null;
			this.buttonCancel.MouseUpCommand = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(85, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "buttonCancel";
			// 
			// UserDefinedMotorSelectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(349, 241);
			this.ControlBox = false;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.listViewMotors);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpInfo.HelpFile = "MeasurementSettings";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserDefinedMotorSelectionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "UserDefinedMotorSelectionDialog";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Sets up the motor list once the service provider is available.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			//
            SetupMotorListColumns();
            UpdateMotorListBox();
		}

		//--------------------------------------------------------------
		void ButtonOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		void buttonHelp_Click(object sender, EventArgs e)
		{
			ServiceProvider.Help.ShowHelp(this);
		}
		
		void listViewMotors_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking an item accepts it the same way as the OK button.
			DialogResult = DialogResult.OK;
			Close();
		}

		//--------------------------------------------------------------
		private void UpdateMotorListBox()
		{
			listViewMotors.SuspendLayout();
			
			string strCurSelItem = "";
			// The remembered text is the string form of the hashtable value for the selected item;
			// it is reselected after the refill only if it is still a key.
			if (listViewMotors.SelectedIndices.Count > 0)
				strCurSelItem = userDefinedMotorList[listViewMotors.SelectedItems[0].Text].ToString();
                
			//
			listViewMotors.Items.Clear();

			// Replaces the whole hashtable, so the list shows only the manager's latest result.
			GenerateUserDefinedMotorCollection();

			foreach (DictionaryEntry curEntry in userDefinedMotorList)
			{
				// Entries whose value is not a UserDefinedMotorDocument stay in the hashtable but
				// get no list item.
				if (curEntry.Value is UserDefinedMotorDocument)
					listViewMotors.Items.Add(curEntry.Key.ToString());
			}

			listViewMotors.ResumeLayout();
			//
			if (strCurSelItem != "" && userDefinedMotorList.ContainsKey(strCurSelItem))
			{
				// Selects the item whose text matches; if none matches, nothing is selected,
				// whereas a missing key falls through to selecting the first item.
				foreach (ListViewItem curListItem in listViewMotors.Items)
				{
					if (curListItem.Text == strCurSelItem)
					{
						listViewMotors.Items[listViewMotors.Items.IndexOf(curListItem)].Selected = true;
						break;
					}
				}
			}
			else 
				if (listViewMotors.Items.Count > 0)
					listViewMotors.Items[0].Selected = true;
		}

		private void GenerateUserDefinedMotorCollection()
		{
			// The cast requires the service provider to be a DrivesDataManager; any other provider
			// throws InvalidCastException here.
			userDefinedMotorList = userDefinedMotorDocumentManager.GetUserDefinedMotors(((DrivesDataManager)ServiceProvider).UserDefinedMotorFilesPath);
		}

		private void SetupMotorListColumns()
		{
			ListView.ColumnHeader columnHeader = new ListView.ColumnHeader();

			columnHeader.Text = "UserDefinedMotorManagementMotorName";
			columnHeader.TransTable = ServiceProvider.TransTable;
			columnHeader.TranslateHeader = true;

			// The single column spans the list's client width, and its header text is a
			// translation key shown translated.
			columnHeader.Width = listViewMotors.ClientSize.Width;
			
			listViewMotors.Columns.Add(columnHeader);
		}

		/// <summary>
		/// Keys are the names shown as item texts; values are the motor documents.
		/// </summary>
		private Hashtable userDefinedMotorList = new Hashtable();
	}
}
