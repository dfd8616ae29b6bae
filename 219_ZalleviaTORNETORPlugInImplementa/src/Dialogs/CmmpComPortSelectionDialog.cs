/*
 * Shows one tab per communication settings control, preselects the tab whose control reports an
 * active COM port, and enlarges the form to fit the largest control. Switching tabs turns the old
 * tab's LED gray and the new one's green, copies the new tab's image into the title picture and
 * enables OK only if that control is valid. ActiveSettingsControl maps the selected tab index back
 * into the array, which works because the setter adds tabs in array order. InitSP fills in the
 * device caption and translation keys.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Translation;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInBase.ComponentModel;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;
using Button = Zallevia.EditorSDK.Forms.Button;
using Label = Zallevia.EditorSDK.Forms.Label;
using Panel = Zallevia.EditorSDK.Forms.Panel;
using TabControl = Zallevia.EditorSDK.Forms.TabControl;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ConfigurationWizard.Data;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	public class CmmpComPortSelectionDialog : CmmpAsDialog
	{
		/// <summary>
		/// The designer layout already has room for a tab page of this size, so only a control
		/// larger than this grows the form.
		/// </summary>
		private const int TABPAGE_MINIMUM_WIDTH = 336;
		private const int TABPAGE_MINIMUM_HEIGHT = 125;

		private Panel panelTitle;
		private PictureBox pictureBox;
		private Label labelSeparatorTop;
		private Button buttonOk;
		private Button buttonCancel;
		private Label labelDeviceName;
		private TabControl tabControl;
		private ImageList imageList;
		private IContainer components;
		private Button buttonHelp;
		private ICommunicationSettingsControl[] settingsControls;

		public ICommunicationSettingsControl ActiveSettingsControl
		{
			// No tab exists until SettingsControls has been assigned, so this getter needs that
			// assignment first.
			get { return settingsControls[tabControl.SelectedIndex]; }
		}
		public ICommunicationSettingsControl[] SettingsControls
		{
			// ReSharper disable AccessToModifiedClosure
			set
			{
				int maximumTabPageWidth = TABPAGE_MINIMUM_WIDTH;
				int maximumTabPageHeight = TABPAGE_MINIMUM_HEIGHT;
				settingsControls = value;
				// If several controls report an active port, the last one in the array stays
				// selected.
				foreach (ICommunicationSettingsControl settingsControl in settingsControls)
				{
					maximumTabPageWidth = Math.Max(settingsControl.Size.Width, maximumTabPageWidth);
					maximumTabPageHeight = Math.Max(settingsControl.Size.Height, maximumTabPageHeight);
					SettingsTabPage tabPage = new SettingsTabPage(settingsControl, imageList);
					tabControl.TabPages.Add(tabPage);
					if(settingsControl.HasActiveComPort)
					{
						tabControl.SelectedTab = tabPage;
					}
				}
				// Adds only the excess over the minimum. A control 400 wide grows the form by 64,
				// while one 300 wide leaves it unchanged because Math.Max keeps the current width.
				Width = Math.Max(Width, Width + maximumTabPageWidth - TABPAGE_MINIMUM_WIDTH);
				Height = Math.Max(Height, Height + maximumTabPageHeight - TABPAGE_MINIMUM_HEIGHT);
			}
			// ReSharper restore AccessToModifiedClosure
		}
		public CmmpComPortSelectionDialog()
		{
			InitializeComponent();

			//Caution: For IPlugInDialog.ShowHelp() HelpInfo for the Dialog has to be set
			HelpInfo.HelpFile = "CommunicationSettingsDialog";

			//Caution: ShowHelp() for Controls does not require the setting of HelpInfo.

			//if a buttons HelpID is '-1' not the HelpFile but only the Bookmark is translated --> Procedure to get context sensitive help
			buttonOk.HelpInfo.Bookmark = "OK";
			buttonCancel.HelpInfo.Bookmark = "Cancel";
			buttonHelp.HelpInfo.Bookmark = "Help";

			// Index 0 (gray) marks unselected tabs and index 1 (green) the selected one. The list
			// is built here, before SettingsControls can be assigned, so every SettingsTabPage
			// gets a filled list.
			imageList = new ImageList();
			imageList.ColorDepth = ColorDepth.Depth24Bit;
			imageList.ImageSize = new Size(16,16);
			imageList.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledroundgray.bmp")));
			imageList.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledroundgreen.bmp")));
			imageList.TransparentColor = Color.Cyan;
		}

		// ReSharper disable ExternalFileModified
		private void InitializeComponent()
		{
			components = new Container();
			labelDeviceName = new Label();
			buttonCancel = new Button();
			buttonOk = new Button();
			panelTitle = new Panel();
			pictureBox = new PictureBox();
			labelSeparatorTop = new Label();
			tabControl = new TabControl();
			buttonHelp = new Button();
			panelTitle.SuspendLayout();
			((ISupportInitialize)(pictureBox)).BeginInit();
			SuspendLayout();
			// labelDeviceName
			// 
			labelDeviceName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelDeviceName.DisplayFormat.ReadOnly = false;
			labelDeviceName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelDeviceName.Location = new Point(80, 22);
			labelDeviceName.Name = "labelDeviceName";
			labelDeviceName.Size = new Size(258, 20);
			labelDeviceName.TabIndex = 3;
			labelDeviceName.Text = "Device Family: Device Name";
			labelDeviceName.TextAlign = ContentAlignment.MiddleLeft;
			labelDeviceName.TextVarLink = null;
			labelDeviceName.Translate = false;
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Command = null;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(267, 230);
			buttonCancel.MouseDownCommand = null;
			buttonCancel.MouseUpCommand = null;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.TabIndex = 2;
			buttonCancel.Text = "Cancel";
			buttonCancel.Click += new EventHandler(buttonCancel_Click);
			// 
			// buttonOk
			// 
			buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOk.Command = null;
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.Location = new Point(187, 230);
			buttonOk.MouseDownCommand = null;
			buttonOk.MouseUpCommand = null;
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new Size(75, 23);
			buttonOk.TabIndex = 3;
			buttonOk.Text = "OK";
			buttonOk.Click += new EventHandler(buttonOk_Click);
			// 
			// panelTitle
			// 
			panelTitle.BackColor = Color.White;
			panelTitle.Controls.Add(pictureBox);
			panelTitle.Controls.Add(labelDeviceName);
			panelTitle.Dock = DockStyle.Top;
			panelTitle.Location = new Point(0, 0);
			panelTitle.Name = "panelTitle";
			panelTitle.Size = new Size(346, 60);
			panelTitle.TabIndex = 6;
			// 
			// pictureBox
			// 
			pictureBox.Location = new Point(8, 14);
			pictureBox.Name = "pictureBox";
			pictureBox.Size = new Size(64, 32);
			pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBox.TabIndex = 0;
			pictureBox.TabStop = false;
			// 
			// labelSeparatorTop
			// 
			labelSeparatorTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelSeparatorTop.BorderStyle = BorderStyle.Fixed3D;
			labelSeparatorTop.DisplayFormat.ReadOnly = false;
			labelSeparatorTop.Location = new Point(0, 60);
			labelSeparatorTop.Name = "labelSeparatorTop";
			labelSeparatorTop.Size = new Size(346, 2);
			labelSeparatorTop.TabIndex = 7;
			labelSeparatorTop.TextVarLink = null;
			// 
			// tabControl
			// 
			tabControl.AllowDragReorder = false;
			tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabControl.Command = null;
			tabControl.ContinueCommand = null;
			tabControl.IDEPixelBorder = true;
			tabControl.Location = new Point(4, 66);
			tabControl.Name = "tabControl";
			tabControl.OfficeDockSides = false;
			tabControl.OfficeHeaderBorder = true;
			tabControl.OfficePixelBorder = false;
			tabControl.OfficeStyle = OfficeStyle.WinXPTaskPane;
			tabControl.PositionTop = true;
			tabControl.Size = new Size(338, 156);
			tabControl.Style = VisualStyle.IDE;
			tabControl.TabIndex = 8;
			tabControl.TextTips = true;
			tabControl.SelectionChanged += new SelectTabHandler(tabControl_SelectionChanged);
			// 
			// buttonHelp
			// 
			buttonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonHelp.Command = null;
			buttonHelp.Location = new Point(4, 230);
			buttonHelp.MouseDownCommand = null;
			buttonHelp.MouseUpCommand = null;
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new Size(75, 23);
			buttonHelp.TabIndex = 9;
			buttonHelp.Text = "Help...";
			buttonHelp.Click += new EventHandler(buttonHelp_Click);
			// 
			// CmmpComPortSelectionDialog
			// 
			ClientSize = new Size(346, 258);
			ControlBox = false;
			Controls.Add(buttonHelp);
			Controls.Add(tabControl);
			Controls.Add(labelSeparatorTop);
			Controls.Add(panelTitle);
			Controls.Add(buttonOk);
			Controls.Add(buttonCancel);
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(354, 286);
			Name = "CmmpComPortSelectionDialog";
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Component Settings";
			panelTitle.ResumeLayout(false);
			((ISupportInitialize)(pictureBox)).EndInit();
			ResumeLayout(false);
		}

		// ReSharper restore ExternalFileModified

		//You must overload InitSP if you want to have this Software work with more than one instance per menu command
		protected override void InitSP ()
		{
			base.InitSP(); //***Very Important call, do NOT remove.***

			// Assumes ServiceProvider is a DataManager so its plugin's family name can prefix the
			// device instance name.
			labelDeviceName.Text = string.Format("{0}: {1}", (ServiceProvider as DataManager).Plugin.DeviceFamilyShortName, Params.System.DeviceInstanceName.TextValue);

			buttonOk.TranslationKey = Translations.CommunicationSettingsDialogButtonOk.ID;
			buttonCancel.TranslationKey = Translations.CommunicationSettingsDialogButtonCancel.ID;
			buttonHelp.TranslationKey = Translations.DialogButtonHelp.ID;

			// Binds the form's Text property to the dialog title translation key.
			Zallevia.EditorSDK.Translation.Translator TitleTranslator = new Zallevia.EditorSDK.Translation.Translator(this, "Text");
			TitleTranslator.TransTable = Translations;
			TitleTranslator.TranslationKey = Translations.CommunicationSettingsDialogTitle.ID;

		}

		private void tabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, TabPage oldPage, TabPage newPage)
		{
			// There is no old page on the first selection.
			if (oldPage != null)
			{
				oldPage.ImageIndex = 0;
			}
			if (newPage != null)
			{
				newPage.ImageIndex = 1;
				// This cast holds because the setter adds only SettingsTabPage instances.
				pictureBox.Image = ((SettingsTabPage)newPage).Image;
				// Validity is read only when the tab changes, so OK reflects the control's state
				// at that moment.
				buttonOk.Enabled = ((SettingsTabPage) newPage).SettingsControl.IsValid;
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			ServiceProvider.Help.ShowHelp(this);
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// The designer gives this button DialogResult.OK, so closing returns OK to the caller.
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// The designer gives this button DialogResult.Cancel, so closing returns Cancel.
			Close();
		}
	}
}
