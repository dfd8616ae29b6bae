using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Panel to select language.
	/// </summary>
	public class LanguageSelectPanel : UserControl
	{
		private Zallevia.Common.Translation.TranslationTable transTable;
        private ComboBox languagesComboBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public LanguageSelectPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Centers the combo at once, before any layout pass has run.
			UpdateLayout();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				ServiceProvider = null;
				if (components != null) 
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
            this.languagesComboBox = new ComboBox();
            this.SuspendLayout();
            // 
            // languagesComboBox
            // 
            this.languagesComboBox.Dock = DockStyle.Fill;
            this.languagesComboBox.HelpInfo.Bookmark = null;
            this.languagesComboBox.Location = new System.Drawing.Point(0, 0);
            this.languagesComboBox.Name = "languagesComboBox";
            this.languagesComboBox.Size = new System.Drawing.Size(144, 21);
            this.languagesComboBox.TabIndex = 0;
            this.languagesComboBox.SelectedIndexChanged += new System.EventHandler(this.Languages_SelectedIndexChanged);
            // 
            // LanguageSelectPanel
            // 
            this.Controls.Add(this.languagesComboBox);
            this.HelpInfo.Bookmark = null;
            this.Name = "LanguageSelectPanel";
            this.Size = new System.Drawing.Size(144, 40);
            this.ResumeLayout(false);
		}
		#endregion

		private void Languages_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (transTable != null && languagesComboBox.SelectedIndex >= 0)
				transTable.CurrentLanguage = languagesComboBox.SelectedIndex;
		}

		/// <summary>
		/// Centers the language combo vertically after the base layout has been performed.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);
			UpdateLayout();
		}

		private void UpdateLayout()
		{
			if (languagesComboBox != null)
				languagesComboBox.Top = (this.Height - languagesComboBox.Height) / 2;
		}

		private void TransTable_LanguageChanged(object sender, EventArgs e)
		{
			// Guards against a language index that has no entry in the combo list.
			if (transTable.CurrentLanguage < languagesComboBox.Items.Count)
				languagesComboBox.SelectedIndex = transTable.CurrentLanguage;
		}

		/// <summary>
		/// Provides a service object which may retrieve various unspecific services.
		/// </summary>
		public override IEditorServiceProvider ServiceProvider
		{
			get
			{
				return base.ServiceProvider;
			}
			set
			{
				if (value != base.ServiceProvider)
				{
					// Unsubscribes from the old table so it doesn't keep updating this panel.
					if (transTable != null)
						transTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);

					transTable = null;
					languagesComboBox.Items.Clear();

					if (value != null)
					{
						// get translation table
						transTable = Zallevia.Common.Translation.TranslationTable.GetTranslationTable(value);
						if (transTable != null && transTable.Languages.Count > 0)
						{
							transTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
							
							string[] languages = new string[transTable.Languages.Count];
							transTable.Languages.CopyTo(languages, 0);
							languagesComboBox.Items.AddRange(languages);
							// Selecting here raises SelectedIndexChanged, which writes the same
							// language back to the table.
							languagesComboBox.SelectedIndex = transTable.CurrentLanguage;
						}
					}
					base.ServiceProvider = value;
				}
			}
		}
	}
}
