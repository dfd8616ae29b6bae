/*
 * Lets the user pick a parameter file, previews the device information it holds and then asks the
 * host to import that data onto the device. The search handler reads the chosen file through the
 * parameter file manager and stores five strings in the protected properties. UpdateFileInfo then
 * copies those strings into the read-only text boxes. The import button starts disabled and is
 * enabled only after a file has been read without error. The import handler reuses
 * openFileDialog.FileName, so the file that was previewed is the one that gets sent with the
 * "ImportDeviceData" command.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Forms;
using Label = System.Windows.Forms.Label;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
	/// <summary>
	/// Dialog for the import of device data via a document
	/// </summary>
	public class DeviceDataImportDialog : CmmoBaseDialog
	{
		#region Member

		/// <summary>
		/// Container for components
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Type of the pruduct that is connected to TORNETOR
		/// </summary>
		private long productType;

		#endregion // Member


		#region Properties

		/// <summary>
		/// Controller information
		/// </summary>
		protected string Controller
		{
			get
			{
				return controller;
			}
			set
			{
				controller = value;
			}
		} string controller;

		/// <summary>
		/// Motor information
		/// </summary>
		protected string Motor
		{
			get
			{
				return motor;
			}
			set
			{
				motor = value;
			}
		} string motor;

		/// <summary>
		/// Axis information
		/// </summary>
		protected string Axis
		{
			get
			{
				return axis;
			}
			set
			{
				axis = value;
			}
		} string axis;

		/// <summary>
		/// Measurement system information
		/// </summary>
		protected string MeasurmentSystem
		{
			get
			{
				return measurmentSystem;
			}
			set
			{
				measurmentSystem = value;
			}
		} string measurmentSystem;

		/// <summary>
		/// Comment information
		/// </summary>
		protected string Comment
		{
			get
			{
				return comment;
			}
			set
			{
				comment = value;
			}
		} string comment;
		#endregion // Properties


		#region Controls

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxImportFile;

		private Zallevia.EditorSDK.Forms.Button buttonSearchFile;

		private Zallevia.EditorSDK.Forms.TextBox textBoxImportFilePath;

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxFileInfo;

		private Zallevia.EditorSDK.Forms.Button buttonCancel;

		/// <summary>
		/// Designer code creates this button disabled; buttonSearchFile_Click sets Enabled to true
		/// after a successful read and back to false after a failed one.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button buttonImport;

		private Zallevia.EditorSDK.Forms.TextBox textBoxMotorLabel;

		private Zallevia.EditorSDK.Forms.TextBox textBoxCommentLabel;

		private Zallevia.EditorSDK.Forms.TextBox textBoxMeasurementSystemLabel;

		private Zallevia.EditorSDK.Forms.TextBox textBoxAxisLabel;

		private Zallevia.EditorSDK.Forms.TextBox textBoxControllerLabel;

		private Zallevia.EditorSDK.Forms.TextBox textBoxController;

		private Zallevia.EditorSDK.Forms.TextBox textBoxMeasurementSystem;

		private Zallevia.EditorSDK.Forms.TextBox textBoxAxis;

		private Zallevia.EditorSDK.Forms.TextBox textBoxMotor;

		private Zallevia.EditorSDK.Forms.TextBox textBoxComment;

		/// <summary>
		/// Its FileName is the shared link between reading a file for preview and sending the
		/// import command, so it must not be reset between those two steps.
		/// </summary>
		private OpenFileDialog openFileDialog;
		private Zallevia.EditorSDK.Forms.Panel panelTop;
		private Zallevia.EditorSDK.Forms.Label labelComponent;
		private Label labelHeaderDivider;
		private Zallevia.EditorSDK.Forms.Button buttonHelp;
		#endregion // Controls	
	
		#region Constructor

  		/// <summary>
		/// Constructors
		/// </summary>
		public DeviceDataImportDialog()
		{
			InitializeComponent();
		}

		#endregion // Constructor


		#region Setup Dialog
	
		// -----------------------------------------------------------------------
		/// <summary>
		/// Setup the translation keys for all dialog controls
		/// </summary>
		// -----------------------------------------------------------------------
		protected override void SetupTranslations()
		{
			base.SetupTranslations();

			groupBoxImportFile.TranslationKey = Translations.DialogDeviceDataImportImportFile.ID;
			buttonSearchFile.TranslationKey = Translations.DialogDeviceDataImportSearch.ID;

			groupBoxFileInfo.TranslationKey = Translations.DialogDeviceDataImportFileInformation.ID;
			textBoxControllerLabel.Text = Translations.DialogDeviceDataImportController.TranslatedMsg;

            // The product type is read here, during translation setup, because the controller row
            // and the motor label text both depend on it.
            productType = Params.CmmoBase.Data.Identification.ProductType.Value;

            // Only this one product type value hides the controller row and uses the alternative
            // motor label; every other value shows the controller row and the plain motor label.
            if(productType != 34079233) // <> 0x2080201
            {
                textBoxController.Visible = true;
                textBoxControllerLabel.Visible = true;
                textBoxMotorLabel.Text = Translations.DialogDeviceDataImportMotor.TranslatedMsg;
            }
            else
            {
                textBoxController.Visible = false;
                textBoxControllerLabel.Visible = false;
                textBoxMotorLabel.Text = Translations.DialogDeviceDataImportMotorUnit.TranslatedMsg;
            }
			textBoxAxisLabel.Text = Translations.DialogDeviceDataImportAxis.TranslatedMsg;
			textBoxMeasurementSystemLabel.Text = Translations.DialogDeviceDataImportMeasurementSystem.TranslatedMsg;
			textBoxCommentLabel.Text = Translations.DialogDeviceDataImportComment.TranslatedMsg;

			buttonImport.TranslationKey = Translations.DialogDeviceDataImportImport.ID;
			buttonCancel.TranslationKey = Translations.DialogDeviceDataImportCancel.ID;
			buttonHelp.TranslationKey = Translations.DialogDeviceDataImportHelp.ID;
			

			this.Text = Translations.DialogDeviceDataImportTitle.TranslatedMsg;
			labelComponent.TranslationKey = Translations.DialogDeviceDataImportSubTitle.ID;
			
		}


		// -----------------------------------------------------------------------
		/// <summary>
		/// Setup the help for all dialog controls
		/// </summary>
		// -----------------------------------------------------------------------
		protected override void SetupHelp()
		{
			base.SetupHelp();

			// The bookmarks below are looked up inside this help file, so renaming it means the
			// bookmark names must exist in the new file too.
			HelpInfo.HelpFile = "DeviceDataImport";

			textBoxImportFilePath.HelpInfo.Bookmark = "ImportFilePath";
			buttonSearchFile.HelpInfo.Bookmark = "SearchFile";

			textBoxController.HelpInfo.Bookmark = "Controller";
			textBoxMotor.HelpInfo.Bookmark = "Motor";
			textBoxAxis.HelpInfo.Bookmark = "Axis";
			textBoxMeasurementSystem.HelpInfo.Bookmark = "MeasurementSystem";
			textBoxComment.HelpInfo.Bookmark = "Comment";

			buttonImport.HelpInfo.Bookmark = "Import";
			buttonCancel.HelpInfo.Bookmark = "Cancel";
		}

		#endregion // Setup Dialog
	

		#region Update

		// -----------------------------------------------------------------------
		/// <summary>
		/// Update the GUI with the imported file info
		/// </summary>
		// -----------------------------------------------------------------------
		private void UpdateFileInfo()
		{
			// Copies the cached property values into the display boxes; after a failed read all
			// five are String.Empty, which clears any earlier preview.
			textBoxController.Text = this.Controller;
			textBoxMotor.Text = this.Motor;
			textBoxAxis.Text = this.Axis;
			textBoxMeasurementSystem.Text = this.MeasurmentSystem;
			textBoxComment.Text = this.Comment;
		}

		#endregion // Update


		#region GUI - Events

		// -----------------------------------------------------------------------
        /// <summary>
        /// This function handles the Search Files 'Click' event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // -----------------------------------------------------------------------
		private void buttonSearchFile_Click(object sender, EventArgs e)
		{
			// Nothing changes when the file dialog is cancelled, so the previous preview and the
			// import button state are kept.
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// read file
					ZalleviaParameterFileManager manager = ( (Managers.CmmoBaseDataManager)this.ServiceProvider ).ParameterFileManager;
					// Any exception from reading the file lands in the catch below, which turns it
					// into a translated error message instead of letting it escape the click
					// handler.
					ImportResult result = manager.Import( openFileDialog.FileName );

					// display results
					textBoxImportFilePath.Text = openFileDialog.FileName;
					// Values are only cached here; they reach the screen through UpdateFileInfo
					// after the try/catch.
					this.Controller = result.Controller;
					this.Motor = result.Motor;
					this.Axis = result.Axis;
					this.MeasurmentSystem = result.SystemOfMeasurements;
					this.Comment = result.Comment;

					// enable import
					buttonImport.Enabled = true;
				}
				catch( Exception ex )
				{
					// no info
					this.Controller = String.Empty;
					// Each cached value is cleared, so a failed read cannot leave details from an
					// earlier file next to a disabled import button.
					this.Motor = String.Empty;
					this.Axis = String.Empty;
					this.MeasurmentSystem = String.Empty;
					this.Comment = String.Empty;

					// disable import
					buttonImport.Enabled = false;


					// display error message
					string errorMessage = string.Format( 
						System.Globalization.CultureInfo.CurrentCulture,
						Translations.DialogDeviceDataImportReadFileErrorMessage.TranslatedMsg,
						ex.Message );
						
					
					// The message box is owned by this dialog, so it stays on top of the dialog
					// while it is shown.
					MessageBox.Show(
						this,
						errorMessage,
						Translations.DialogDeviceDataImportReadFileErrorCaption.TranslatedMsg,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error );
				}

				// Runs after both the success and the failure path, so the display always matches
				// the cached properties.
				UpdateFileInfo();
			}
		}


		// -----------------------------------------------------------------------
        /// <summary>
        /// This function handles the Cancel 'Click' event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // -----------------------------------------------------------------------
        private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Sets the result explicitly before closing, in the same way as the import handler
			// does.
			DialogResult = DialogResult.Cancel;
			this.Close();
		}



		// -----------------------------------------------------------------------
        /// <summary>
        /// This function handles the Import 'Click' event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // -----------------------------------------------------------------------
        private void buttonImport_Click(object sender, EventArgs e)
		{
			// The result is set to OK before the command runs and stays OK even when the command
			// reports an error, so a caller cannot use it to tell whether the import succeeded.
			DialogResult = DialogResult.OK;

			// Comand to device to import data
			CommandEventArgs eArgs = new CommandEventArgs( openFileDialog.FileName );
			// The host handles the command and signals the outcome through eArgs.ReturnValue: null
			// means success, and a non-null value is read as the exception that describes the
			// failure.
			ServiceProvider.SendCommand( "ImportDeviceData", eArgs );
			if( eArgs.ReturnValue == null )
			{
				// successfully imported
				MessageBox.Show(
					this,
					Translations.DialogDeviceDataImportImportSuccessMessage.TranslatedMsg,
					Translations.DialogDeviceDataImportImportSuccessCaption.TranslatedMsg,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information );
			}
			else
			{
				// error during import
				Exception ex = (Exception)eArgs.ReturnValue;
				// The exception's message is put into the translated template using the current
				// culture, in the same way as the read error in the search handler.
				string errorMessage = string.Format( 
					System.Globalization.CultureInfo.CurrentCulture,
					Translations.DialogDeviceDataImportImportErrorMessage.TranslatedMsg,
					ex.Message );
						
					
				MessageBox.Show(
					this,
					errorMessage,
					Translations.DialogDeviceDataImportImportErrorCaption.TranslatedMsg,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error );
			}
			
			// The dialog closes after either message box, so a failed import has to be retried by
			// opening the dialog again.
			this.Close();
		}

		#endregion // GUI - Events

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			// Shows help for this dialog through the host's help service, which uses the help file
			// and bookmarks set in SetupHelp.
			ServiceProvider.Help.ShowHelp( this );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here; the controls added to Controls are
			// left to the base Dispose call.
			if( disposing && components != null )
			{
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
			this.groupBoxImportFile = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.buttonSearchFile = new Zallevia.EditorSDK.Forms.Button();
			this.textBoxImportFilePath = new Zallevia.EditorSDK.Forms.TextBox();
			this.groupBoxFileInfo = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.textBoxComment = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxMeasurementSystem = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxAxis = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxMotor = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxController = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxCommentLabel = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxMeasurementSystemLabel = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxAxisLabel = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxControllerLabel = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxMotorLabel = new Zallevia.EditorSDK.Forms.TextBox();
			this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
			this.buttonImport = new Zallevia.EditorSDK.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panelTop = new Zallevia.EditorSDK.Forms.Panel();
			this.labelHeaderDivider = new System.Windows.Forms.Label();
			this.labelComponent = new Zallevia.EditorSDK.Forms.Label();
			this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxImportFile.SuspendLayout();
			this.groupBoxFileInfo.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxImportFile
			// 
			this.groupBoxImportFile.ComponentsEnabled = true;
			this.groupBoxImportFile.Controls.Add(this.buttonSearchFile);
			this.groupBoxImportFile.Controls.Add(this.textBoxImportFilePath);
			this.groupBoxImportFile.Location = new System.Drawing.Point(6, 66);
			this.groupBoxImportFile.Name = "groupBoxImportFile";
			this.groupBoxImportFile.Size = new System.Drawing.Size(469, 68);
			this.groupBoxImportFile.TabIndex = 0;
			this.groupBoxImportFile.TabStop = false;
			this.groupBoxImportFile.Text = "Importdatei";
			this.groupBoxImportFile.TranslationKey = null;
			// 
			// buttonSearchFile
			// 
			this.buttonSearchFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSearchFile.BackColor = System.Drawing.SystemColors.Control;
			this.buttonSearchFile.Command = null;
			this.buttonSearchFile.Location = new System.Drawing.Point(356, 29);
			this.buttonSearchFile.MouseDownCommand = null;
			this.buttonSearchFile.MouseUpCommand = null;
			this.buttonSearchFile.Name = "buttonSearchFile";
			this.buttonSearchFile.Size = new System.Drawing.Size(104, 23);
			this.buttonSearchFile.TabIndex = 7;
			this.buttonSearchFile.Text = "Durchsuchen...";
			this.buttonSearchFile.UseVisualStyleBackColor = false;
			this.buttonSearchFile.Click += new System.EventHandler(this.buttonSearchFile_Click);
			// 
			// textBoxImportFilePath
			// 
			this.textBoxImportFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxImportFilePath.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxImportFilePath.DisplayFormat.ReadOnly = false;
			this.textBoxImportFilePath.EditFormat.ReadOnly = false;
			this.textBoxImportFilePath.Location = new System.Drawing.Point(8, 31);
			this.textBoxImportFilePath.Name = "textBoxImportFilePath";
			this.textBoxImportFilePath.ReadOnly = true;
			this.textBoxImportFilePath.Size = new System.Drawing.Size(342, 20);
			this.textBoxImportFilePath.TabIndex = 6;
			this.textBoxImportFilePath.TabStop = false;
			this.textBoxImportFilePath.ValueVarLink = null;
			// 
			// groupBoxFileInfo
			// 
			this.groupBoxFileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxFileInfo.ComponentsEnabled = true;
			this.groupBoxFileInfo.Controls.Add(this.textBoxComment);
			this.groupBoxFileInfo.Controls.Add(this.textBoxMeasurementSystem);
			this.groupBoxFileInfo.Controls.Add(this.textBoxAxis);
			this.groupBoxFileInfo.Controls.Add(this.textBoxMotor);
			this.groupBoxFileInfo.Controls.Add(this.textBoxController);
			this.groupBoxFileInfo.Controls.Add(this.textBoxCommentLabel);
			this.groupBoxFileInfo.Controls.Add(this.textBoxMeasurementSystemLabel);
			this.groupBoxFileInfo.Controls.Add(this.textBoxAxisLabel);
			this.groupBoxFileInfo.Controls.Add(this.textBoxControllerLabel);
			this.groupBoxFileInfo.Controls.Add(this.textBoxMotorLabel);
			this.groupBoxFileInfo.Location = new System.Drawing.Point(6, 140);
			this.groupBoxFileInfo.Name = "groupBoxFileInfo";
			this.groupBoxFileInfo.Size = new System.Drawing.Size(469, 205);
			this.groupBoxFileInfo.TabIndex = 1;
			this.groupBoxFileInfo.TabStop = false;
			this.groupBoxFileInfo.Text = "Dateiinformationen";
			this.groupBoxFileInfo.TranslationKey = null;
			// 
			// textBoxComment
			// 
			this.textBoxComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxComment.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxComment.DisplayFormat.ReadOnly = false;
			this.textBoxComment.EditFormat.ReadOnly = false;
			this.textBoxComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxComment.Location = new System.Drawing.Point(112, 145);
			this.textBoxComment.Multiline = true;
			this.textBoxComment.Name = "textBoxComment";
			this.textBoxComment.ReadOnly = true;
			this.textBoxComment.Size = new System.Drawing.Size(348, 50);
			this.textBoxComment.TabIndex = 11;
			this.textBoxComment.TabStop = false;
			this.textBoxComment.Translate = true;
			this.textBoxComment.ValueVarLink = null;
			// 
			// textBoxMeasurementSystem
			// 
			this.textBoxMeasurementSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxMeasurementSystem.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxMeasurementSystem.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMeasurementSystem.DisplayFormat.ReadOnly = false;
			this.textBoxMeasurementSystem.EditFormat.ReadOnly = false;
			this.textBoxMeasurementSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxMeasurementSystem.Location = new System.Drawing.Point(112, 116);
			this.textBoxMeasurementSystem.Name = "textBoxMeasurementSystem";
			this.textBoxMeasurementSystem.ReadOnly = true;
			this.textBoxMeasurementSystem.Size = new System.Drawing.Size(348, 13);
			this.textBoxMeasurementSystem.TabIndex = 9;
			this.textBoxMeasurementSystem.TabStop = false;
			this.textBoxMeasurementSystem.Translate = true;
			this.textBoxMeasurementSystem.ValueVarLink = null;
			// 
			// textBoxAxis
			// 
			this.textBoxAxis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAxis.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxAxis.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxAxis.DisplayFormat.ReadOnly = false;
			this.textBoxAxis.EditFormat.ReadOnly = false;
			this.textBoxAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxAxis.Location = new System.Drawing.Point(112, 87);
			this.textBoxAxis.Name = "textBoxAxis";
			this.textBoxAxis.ReadOnly = true;
			this.textBoxAxis.Size = new System.Drawing.Size(348, 13);
			this.textBoxAxis.TabIndex = 8;
			this.textBoxAxis.TabStop = false;
			this.textBoxAxis.Translate = true;
			this.textBoxAxis.ValueVarLink = null;
			// 
			// textBoxMotor
			// 
			this.textBoxMotor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxMotor.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxMotor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMotor.DisplayFormat.ReadOnly = false;
			this.textBoxMotor.EditFormat.ReadOnly = false;
			this.textBoxMotor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxMotor.Location = new System.Drawing.Point(112, 58);
			this.textBoxMotor.Name = "textBoxMotor";
			this.textBoxMotor.ReadOnly = true;
			this.textBoxMotor.Size = new System.Drawing.Size(348, 13);
			this.textBoxMotor.TabIndex = 7;
			this.textBoxMotor.TabStop = false;
			this.textBoxMotor.Translate = true;
			this.textBoxMotor.ValueVarLink = null;
			// 
			// textBoxController
			// 
			this.textBoxController.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxController.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxController.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxController.DisplayFormat.ReadOnly = false;
			this.textBoxController.EditFormat.ReadOnly = false;
			this.textBoxController.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxController.Location = new System.Drawing.Point(112, 29);
			this.textBoxController.Name = "textBoxController";
			this.textBoxController.ReadOnly = true;
			this.textBoxController.Size = new System.Drawing.Size(348, 13);
			this.textBoxController.TabIndex = 6;
			this.textBoxController.TabStop = false;
			this.textBoxController.Translate = true;
			this.textBoxController.ValueVarLink = null;
			// 
			// textBoxCommentLabel
			// 
			this.textBoxCommentLabel.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxCommentLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxCommentLabel.DisplayFormat.ReadOnly = false;
			this.textBoxCommentLabel.EditFormat.ReadOnly = false;
			this.textBoxCommentLabel.Location = new System.Drawing.Point(8, 145);
			this.textBoxCommentLabel.Name = "textBoxCommentLabel";
			this.textBoxCommentLabel.ReadOnly = true;
			this.textBoxCommentLabel.Size = new System.Drawing.Size(100, 13);
			this.textBoxCommentLabel.TabIndex = 5;
			this.textBoxCommentLabel.TabStop = false;
			this.textBoxCommentLabel.Text = "Kommentar:";
			this.textBoxCommentLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxCommentLabel.Translate = true;
			this.textBoxCommentLabel.ValueVarLink = null;
			// 
			// textBoxMeasurementSystemLabel
			// 
			this.textBoxMeasurementSystemLabel.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxMeasurementSystemLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMeasurementSystemLabel.DisplayFormat.ReadOnly = false;
			this.textBoxMeasurementSystemLabel.EditFormat.ReadOnly = false;
			this.textBoxMeasurementSystemLabel.Location = new System.Drawing.Point(8, 116);
			this.textBoxMeasurementSystemLabel.Name = "textBoxMeasurementSystemLabel";
			this.textBoxMeasurementSystemLabel.ReadOnly = true;
			this.textBoxMeasurementSystemLabel.Size = new System.Drawing.Size(100, 13);
			this.textBoxMeasurementSystemLabel.TabIndex = 3;
			this.textBoxMeasurementSystemLabel.TabStop = false;
			this.textBoxMeasurementSystemLabel.Text = "Maßsystem:";
			this.textBoxMeasurementSystemLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxMeasurementSystemLabel.Translate = true;
			this.textBoxMeasurementSystemLabel.ValueVarLink = null;
			// 
			// textBoxAxisLabel
			// 
			this.textBoxAxisLabel.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxAxisLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxAxisLabel.DisplayFormat.ReadOnly = false;
			this.textBoxAxisLabel.EditFormat.ReadOnly = false;
			this.textBoxAxisLabel.Location = new System.Drawing.Point(8, 87);
			this.textBoxAxisLabel.Name = "textBoxAxisLabel";
			this.textBoxAxisLabel.ReadOnly = true;
			this.textBoxAxisLabel.Size = new System.Drawing.Size(100, 13);
			this.textBoxAxisLabel.TabIndex = 2;
			this.textBoxAxisLabel.TabStop = false;
			this.textBoxAxisLabel.Text = "Achse:";
			this.textBoxAxisLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxAxisLabel.Translate = true;
			this.textBoxAxisLabel.ValueVarLink = null;
			// 
			// textBoxControllerLabel
			// 
			this.textBoxControllerLabel.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxControllerLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxControllerLabel.DisplayFormat.ReadOnly = false;
			this.textBoxControllerLabel.EditFormat.ReadOnly = false;
			this.textBoxControllerLabel.Location = new System.Drawing.Point(6, 29);
			this.textBoxControllerLabel.Name = "textBoxControllerLabel";
			this.textBoxControllerLabel.ReadOnly = true;
			this.textBoxControllerLabel.Size = new System.Drawing.Size(100, 13);
			this.textBoxControllerLabel.TabIndex = 1;
			this.textBoxControllerLabel.TabStop = false;
			this.textBoxControllerLabel.Text = "Controller:";
			this.textBoxControllerLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxControllerLabel.Translate = true;
			this.textBoxControllerLabel.ValueVarLink = null;
			// 
			// textBoxMotorLabel
			// 
			this.textBoxMotorLabel.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxMotorLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMotorLabel.DisplayFormat.ReadOnly = false;
			this.textBoxMotorLabel.EditFormat.ReadOnly = false;
			this.textBoxMotorLabel.Location = new System.Drawing.Point(6, 58);
			this.textBoxMotorLabel.Name = "textBoxMotorLabel";
			this.textBoxMotorLabel.ReadOnly = true;
			this.textBoxMotorLabel.Size = new System.Drawing.Size(100, 13);
			this.textBoxMotorLabel.TabIndex = 0;
			this.textBoxMotorLabel.TabStop = false;
			this.textBoxMotorLabel.Text = "Motor:";
			this.textBoxMotorLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxMotorLabel.Translate = true;
			this.textBoxMotorLabel.ValueVarLink = null;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Command = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(387, 351);
			this.buttonCancel.MouseDownCommand = null;
			this.buttonCancel.MouseUpCommand = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(94, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonImport
			// 
			this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonImport.Command = null;
			this.buttonImport.Enabled = false;
			this.buttonImport.Location = new System.Drawing.Point(287, 351);
			this.buttonImport.MouseDownCommand = null;
			this.buttonImport.MouseUpCommand = null;
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(94, 23);
			this.buttonImport.TabIndex = 3;
			this.buttonImport.Text = "Importieren";
			this.buttonImport.UseVisualStyleBackColor = true;
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Zallevia Parameter File (*.fpf)|*.fpf";
			this.openFileDialog.RestoreDirectory = true;
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.White;
			this.panelTop.Controls.Add(this.labelHeaderDivider);
			this.panelTop.Controls.Add(this.labelComponent);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(484, 60);
			this.panelTop.TabIndex = 15;
			// 
			// labelHeaderDivider
			// 
			this.labelHeaderDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelHeaderDivider.Location = new System.Drawing.Point(0, 59);
			this.labelHeaderDivider.Name = "labelHeaderDivider";
			this.labelHeaderDivider.Size = new System.Drawing.Size(485, 2);
			this.labelHeaderDivider.TabIndex = 17;
			// 
			// labelComponent
			// 
			this.labelComponent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelComponent.BackColor = System.Drawing.Color.Transparent;
			this.labelComponent.DisplayFormat.ReadOnly = false;
			this.labelComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelComponent.Location = new System.Drawing.Point(12, 9);
			this.labelComponent.Name = "labelComponent";
			this.labelComponent.Size = new System.Drawing.Size(463, 40);
			this.labelComponent.TabIndex = 13;
			this.labelComponent.Text = "ImportDialog";
			this.labelComponent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelComponent.TextVarLink = null;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonHelp.Command = null;
			this.buttonHelp.Location = new System.Drawing.Point(6, 351);
			this.buttonHelp.MouseDownCommand = null;
			this.buttonHelp.MouseUpCommand = null;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 16;
			this.buttonHelp.Text = "Hilfe";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// DeviceDataImportDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(484, 386);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.groupBoxImportFile);
			this.Controls.Add(this.groupBoxFileInfo);
			this.Controls.Add(this.buttonImport);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeviceDataImportDialog";
			this.Text = "Gerätedaten importieren";
			this.groupBoxImportFile.ResumeLayout(false);
			this.groupBoxImportFile.PerformLayout();
			this.groupBoxFileInfo.ResumeLayout(false);
			this.groupBoxFileInfo.PerformLayout();
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
