/*
 * Shows a modal wizard that takes the user through synchronizing the hardware and software of one
 * drive axis, and defines two of its pages. The static ShowDialog stores the axis index and
 * optional error and warning texts on the wizard. It then resets that axis's synchronization
 * parameters to no action, no complete upload and no going offline, and shows the wizard.
 * StartPage reads the error and warning back from the wizard to build its title and icon.
 * UploadPage writes the user's upload choice into the same axis parameters. The wizard closes
 * itself when the CloseOnlineDialogCommand arrives between InitSP and CleanupSP.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.HardwareSynchronization
{
	/// <summary>
	/// This wizard describes the steps for the synchronization of hardware and software 
	/// </summary>
	public class HardwareSynchronizationWizard : CMAXWizardSheet
	{
		/// <summary>
		/// Axis whose synchronization parameters the pages work on; only ShowDialog sets it, before
		/// the wizard is shown.
		/// </summary>
		private int axisIndex;
		/// <summary>
		/// Untranslated error text, or null; when not null, StartPage shows it with the device
		/// error code and ignores the warning.
		/// </summary>
		private string error;
		private string warning;

		private System.ComponentModel.IContainer components = null;

		public HardwareSynchronizationWizard() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			//Add all necessary pages to the wizard (order of pages is important)
			this.Pages.Add(new StartPage());
			this.Pages.Add(new ComparisonPage());
			this.Pages.Add(new ActionChoicePage());
			this.Pages.Add(new UploadPage());
			this.Pages.Add(new CompletePage());

			//Initialise help file
			HelpInfo.HelpFile = "HardwareSynchronizationWizard";
			HelpInfo.Bookmark = "HardwareSynchronizationWizard";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// HardwareSynchronizationWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(570, 327);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HardwareSynchronizationWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

		}
		#endregion

		protected override void InitSP()
		{
			base.InitSP ();

			// The handler stays registered until CleanupSP removes it.
			ServiceProvider.RegCommandHandler("CloseOnlineDialogCommand", new CommandEventHandler(this.CloseOnlineDialog));
			this.Text = Translations.WizardHardwareSynchronizationTitle.TranslatedMsg;
		}

		protected override void CleanupSP()
		{
			// Removes the registration made in InitSP, using an equal delegate for the same
			// instance method, before the base cleanup runs.
			ServiceProvider.UnregCommandHandler("CloseOnlineDialogCommand", new CommandEventHandler(this.CloseOnlineDialog));

			base.CleanupSP ();
		}

		#region Command Handler

		private void CloseOnlineDialog(string command, CommandEventArgs e)
		{
			// BeginInvoke needs a window handle; without one the command is ignored and the wizard
			// stays open.
			if (IsHandleCreated)
			{
				// Queues Close onto the form's thread instead of closing inside the command
				// dispatch.
				BeginInvoke(new MethodInvoker(Close));
			}
		}

		#endregion

		#region Properties

		public int AxisIndex
		{
			get { return axisIndex; }
		}

		public string Error
		{
			get { return error; }
		}

		public string Warning
		{
			get { return warning; }
		}

		#endregion

		/// <summary>
		/// Shows the wizard for one axis and returns its DialogResult; error and warning may be
		/// null. The wizard is disposed on return, but the values the pages write to the axis
		/// parameters remain afterwards.
		/// </summary>
		public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, int axisIndex, string error, string warning)
		{
			using (HardwareSynchronizationWizard wizard = new HardwareSynchronizationWizard())
			{
				wizard.ServiceProvider = serviceProvider;

				wizard.axisIndex = axisIndex;
				wizard.error = error;
				wizard.warning = warning;

				//Initial values
				ParamsAccessor.GetParams(serviceProvider).CMAX.Axis[axisIndex].HardwareSynchronization.Action.Value =
					Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.HardwareSynchronizationActionEnum.NoAction;
				// CompleteUpload starts false to match UploadPage's default choice, Only
				// configuration. That button is checked at design time, before its handler is
				// attached, so no handler runs until the user changes the choice.
				ParamsAccessor.GetParams(serviceProvider).CMAX.Axis[axisIndex].HardwareSynchronization.CompleteUpload.Value = false;
				ParamsAccessor.GetParams(serviceProvider).CMAX.Axis[axisIndex].HardwareSynchronization.GoOffline.Value = false;

				// Blocks until the wizard closes, including a close through
				// CloseOnlineDialogCommand.
				return wizard.ShowDialog(owner);
			}
		}
	}

	#region StartPage

	public class StartPage : CMAXExternalWizardPage
	{
		private Zallevia.EditorSDK.Forms.Label labelDescription;
		private Zallevia.EditorSDK.Forms.Label labelTitle;
		private Zallevia.EditorSDK.Forms.Label labelPrompt;

		/// <summary>
		/// Icon painted beside the title. It starts as the exclamation icon and becomes the error
		/// icon only when an error is passed in, so a warning keeps the exclamation icon.
		/// </summary>
		private Icon icon = SystemIcons.Exclamation;

		public StartPage() : base()
		{
			InitializeComponent();
            // The resource name must match the embedded resource exactly; otherwise the stream is
            // null and Image.FromStream throws.
            this.Sidebar.BackgroundImage = Image.FromStream( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedImages.Sidebar.jpg") );

			//Initialise help file
			HelpInfo.HelpFile = "HardwareSynchronizationWizard";
			HelpInfo.Bookmark = "StartPage";
			this.Sidebar.HelpInfo.Bookmark = "StartPageSidebarImage";

		}

		private void InitializeComponent()
		{
			this.labelTitle = new Zallevia.EditorSDK.Forms.Label();
			this.labelPrompt = new Zallevia.EditorSDK.Forms.Label();
			this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
			
			this.SuspendLayout();
			// 
			// Sidebar
			// 
			this.Sidebar.Name = "Sidebar";
			this.Sidebar.Size = new System.Drawing.Size(165, 320);
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(224, 4);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(312, 44);
			this.labelTitle.TabIndex = 1;
			this.labelTitle.Text = "Title";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelTitle.TextVarLink = null;
			this.labelTitle.TextWrap = true;
			// 
			// labelPrompt
			// 
			this.labelPrompt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelPrompt.Location = new System.Drawing.Point(176, 296);
			this.labelPrompt.Name = "labelPrompt";
			this.labelPrompt.Size = new System.Drawing.Size(320, 16);
			this.labelPrompt.TabIndex = 4;
			this.labelPrompt.Text = "Press Next to continue.";
			this.labelPrompt.TextVarLink = null;

			// 
			// labelDescription
			// 
			this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelDescription.Location = new System.Drawing.Point(176, 72);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(360, 216);
			this.labelDescription.TabIndex = 5;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextVarLink = null;
			this.labelDescription.TextWrap = true;

			// 
			// StartPage
			// 
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.labelPrompt);
			this.Controls.Add(this.labelTitle);
			this.Name = "StartPage";
			this.Size = new System.Drawing.Size(552, 320);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.StartPage_SetActive);
			this.Controls.SetChildIndex(this.labelTitle, 0);
			this.Controls.SetChildIndex(this.Sidebar, 0);
			this.Controls.SetChildIndex(this.labelPrompt, 0);
			this.Controls.SetChildIndex(this.labelDescription, 0);
			this.ResumeLayout(false);
		}

		protected override void InitSP()
		{
			base.InitSP ();
			
			this.labelTitle.TranslationKey = Translations.WizardHardwareSynchronizationStartTitle.ID;
			this.labelDescription.TranslationKey = Translations.WizardHardwareSynchronizationStartDescription.ID;
			this.labelPrompt.TranslationKey = Translations.WizardPrompt.ID;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint (e);

			// Overpaint Icon
			Rectangle iconRectangle = new Rectangle(176, 12, 32, 32);
			// Drawn after the base painting so the icon stays on top, at x 176, just left of
			// labelTitle, which starts at x 224.
			Graphics gr = e.Graphics;
			gr.DrawIconUnstretched(icon, iconRectangle);
		}
		private void StartPage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SetWizardButtons(WizardButtons.Next);

			// Assumes the page is hosted in a HardwareSynchronizationWizard; otherwise the cast
			// yields null and reading the property throws.
			string error = (GetWizard() as HardwareSynchronizationWizard).Error;
			string warning = (GetWizard() as HardwareSynchronizationWizard).Warning;

			// An error takes precedence over a warning; with neither, the designer text remains.
			// D2 pads the code to at least two digits: error code 7 with text "Overtemperature"
			// gives "E07 - Overtemperature", while code 123 gives "E123 - ...".
			if (error != null)
			{
				labelTitle.Text = String.Format("E{0:D2} - {1}", 
					Params.Drives.Device.Data.ErrorCode.Value,
					this.ServiceProvider.TransTable.Translate(error));

				icon = SystemIcons.Error;
			}
			else if (warning != null)
			{
				// Uses the device warning code with the same padding, so code 3 gives "W03 - ...";
				// the icon is left unchanged.
				labelTitle.Text = String.Format("W{0:D2} - {1}", 
					Params.Drives.Device.Data.WarningCode.Value,
					this.ServiceProvider.TransTable.Translate(warning));
			}
		}
	}

	#endregion

	#region UploadPage

	/// <summary>
	/// Page where the user chooses between uploading only the configuration and a complete upload
	/// for the axis.
	/// </summary>
	public class UploadPage : AxisInternalWizardPage
	{
		private Zallevia.EditorSDK.Forms.Label labelDescription;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonCompleteUpload;
		private Zallevia.EditorSDK.Forms.Label labelQuestion;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonOnlyConfiguration;

		private System.ComponentModel.IContainer components;

		public UploadPage() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			//Initialise help file
			HelpInfo.HelpFile = "HardwareSynchronizationWizard";
			HelpInfo.Bookmark = "UploadPage";
			this.radioButtonOnlyConfiguration.HelpInfo.Bookmark = "UploadPageOnlyConfiguration";
			this.radioButtonCompleteUpload.HelpInfo.Bookmark = "UploadPageCompleteUpload";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
			this.radioButtonOnlyConfiguration = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.radioButtonCompleteUpload = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.labelQuestion = new Zallevia.EditorSDK.Forms.Label();
			this.SuspendLayout();
			// 
			// Banner
			// 
			this.Banner.Name = "Banner";
			this.Banner.Size = new System.Drawing.Size(592, 64);
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(56, 72);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(528, 72);
			this.labelDescription.TabIndex = 1;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextVarLink = null;
			this.labelDescription.TextWrap = true;
			// 
			// radioButtonOnlyConfiguration
			// 
			this.radioButtonOnlyConfiguration.Checked = true;
			this.radioButtonOnlyConfiguration.Location = new System.Drawing.Point(56, 208);
			this.radioButtonOnlyConfiguration.Name = "radioButtonOnlyConfiguration";
			this.radioButtonOnlyConfiguration.Size = new System.Drawing.Size(200, 24);
			this.radioButtonOnlyConfiguration.TabIndex = 3;
			this.radioButtonOnlyConfiguration.TabStop = true;
			this.radioButtonOnlyConfiguration.Text = "Only configuration";
			this.radioButtonOnlyConfiguration.TranslationKey = null;
			this.radioButtonOnlyConfiguration.CheckedChanged += new System.EventHandler(this.radioButtonOnlyConfiguration_CheckedChanged);
			// 
			// radioButtonCompleteUpload
			// 
			this.radioButtonCompleteUpload.Location = new System.Drawing.Point(56, 240);
			this.radioButtonCompleteUpload.Name = "radioButtonCompleteUpload";
			this.radioButtonCompleteUpload.Size = new System.Drawing.Size(192, 24);
			this.radioButtonCompleteUpload.TabIndex = 4;
			this.radioButtonCompleteUpload.Text = "Complete upload";
			this.radioButtonCompleteUpload.TranslationKey = null;
			this.radioButtonCompleteUpload.CheckedChanged += new System.EventHandler(this.radioButtonCompleteUpload_CheckedChanged);
			// 
			// labelQuestion
			// 
			this.labelQuestion.Location = new System.Drawing.Point(56, 176);
			this.labelQuestion.Name = "labelQuestion";
			this.labelQuestion.Size = new System.Drawing.Size(528, 24);
			this.labelQuestion.TabIndex = 2;
			this.labelQuestion.Text = "Question";
			this.labelQuestion.TextVarLink = null;
			// 
			// UploadPage
			// 
			this.Controls.Add(this.radioButtonOnlyConfiguration);
			this.Controls.Add(this.radioButtonCompleteUpload);
			this.Controls.Add(this.labelQuestion);
			this.Controls.Add(this.labelDescription);
			this.Name = "UploadPage";
			this.Size = new System.Drawing.Size(592, 312);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.UploadPage_SetActive);
			this.Controls.SetChildIndex(this.Banner, 0);
			this.Controls.SetChildIndex(this.labelDescription, 0);
			this.Controls.SetChildIndex(this.labelQuestion, 0);
			this.Controls.SetChildIndex(this.radioButtonCompleteUpload, 0);
			this.Controls.SetChildIndex(this.radioButtonOnlyConfiguration, 0);
			this.ResumeLayout(false);
		}

		#endregion

		protected override void InitSP()
		{
			base.InitSP ();
			

			Banner.TitleTranslationKey = Translations.WizardHardwareSynchronizationUploadTitle.ID;
			Banner.SubtitleTranslationKey = Translations.WizardHardwareSynchronizationUploadSubTitle.ID;
			this.labelDescription.TranslationKey = Translations.WizardHardwareSynchronizationUploadDescription.ID;

			this.labelQuestion.TranslationKey = Translations.WizardHardwareSynchronizationUploadQuestion.ID;
			this.radioButtonOnlyConfiguration.TranslationKey = Translations.WizardHardwareSynchronizationUploadCoiceOnlyConfiguration.ID;
			this.radioButtonCompleteUpload.TranslationKey = Translations.WizardHardwareSynchronizationUploadCoiceCompleteUpload.ID;
		}

		/// <summary>
		/// Draws a question icon left of the description label, which starts at x 56.
		/// </summary>
		protected override void OnPaint ( PaintEventArgs e )
		{
			base.OnPaint (e);

			// Overpaint Icon
			Rectangle iconRectangle = new Rectangle(8, 72, 32, 32);
			Graphics gr = e.Graphics;
			gr.DrawIconUnstretched(SystemIcons.Question, iconRectangle);
		}

		private void UploadPage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs every time the page becomes active, including on a return through Back, so
			// KeepDeviceConfiguration is called again on each visit.
			ConfigurationComparer cmp = new ConfigurationComparer(this.ServiceProvider, AxisIndex);
			cmp.KeepDeviceConfiguration();

			SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
		}

		/// <summary>
		/// Writes false whenever this button's checked state changes, whether it became checked or
		/// unchecked.
		/// </summary>
		private void radioButtonOnlyConfiguration_CheckedChanged(object sender, EventArgs e)
		{
			Params.CMAX.Axis[AxisIndex].HardwareSynchronization.CompleteUpload.Value = false;
		}

		/// <summary>
		/// Like its sibling, writes a fixed value on any change of checked state, here true.
		/// </summary>
		private void radioButtonCompleteUpload_CheckedChanged(object sender, EventArgs e)
		{
			Params.CMAX.Axis[AxisIndex].HardwareSynchronization.CompleteUpload.Value = true;
		}
	}
	#endregion
}
