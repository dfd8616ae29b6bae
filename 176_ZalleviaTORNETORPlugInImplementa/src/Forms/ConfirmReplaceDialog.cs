/*
 * Shows a modal dialog that asks whether to replace an existing project or program file, lists the
 * old and new modification timestamps with a file icon beside each, and returns which of four
 * answers the user chose. Show is the only way in. It moves the call onto the owner's UI thread if
 * needed, builds the dialog through the private constructor, fills in the translated texts, runs
 * it modally, then reads the stored answer and disposes the dialog. Each button handler stores its
 * answer in result and closes the form, and OnPaint draws the icons next to the timestamp labels.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using System.Reflection;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
	/// <summary>
	/// Summary description for ConfirmProgramReplaceForm.
	/// </summary>
	public class ConfirmReplaceDialog : BaseDialog
	{
		private Zallevia.EditorSDK.Forms.Button buttonYes;
		private Zallevia.EditorSDK.Forms.Button buttonYesAll;
		private Zallevia.EditorSDK.Forms.Button buttonNo;
		private Zallevia.EditorSDK.Forms.Button buttonNoAll;
		private System.Windows.Forms.Label labelTextDescription;
		private System.Windows.Forms.Label labelTextFile1;
		private System.Windows.Forms.Label labelTextFile2;
		private System.Windows.Forms.Label labelModifiedFile1;
		private System.Windows.Forms.Label labelModifiedFile2;
		/// <summary>
		/// Starts as No, so closing the dialog without pressing a button, for example with the
		/// title-bar close box, makes Show return No.
		/// </summary>
		private ConfirmReplaceDialogResult result = ConfirmReplaceDialogResult.No;
		private Bitmap fileIcon;
		private System.ComponentModel.Container components = null;

		public enum ConfirmReplaceDialogResult
		{
			Yes, 
			No, 
			YesToAll, 
			NoToAll
		}

		public enum ReplaceContext
		{
			Project,
			Program
		}

		/// <summary>
		/// Private, so every instance comes from Show, which fills in the texts and service
		/// provider before the dialog is shown.
		/// </summary>
		private ConfirmReplaceDialog( ReplaceContext context )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.buttonYes.TranslationKey = "ConfirmOverwriteDialog_Button_Yes";
			this.buttonYesAll.TranslationKey = "ConfirmOverwriteDialog_Button_YesAll";
			this.buttonNo.TranslationKey = "ConfirmOverwriteDialog_Button_No";
			this.buttonNoAll.TranslationKey = "ConfirmOverwriteDialog_Button_NoAll";

			// Program and any value outside the enum both get the program icon.
			switch( context )
			{
				case ReplaceContext.Project:
					fileIcon = (Bitmap)Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ProjectIcon.bmp"));
					break;

				case ReplaceContext.Program:
				default:
					fileIcon = (Bitmap)Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ProgramIcon.bmp"));
					break;
			}

			// Turns magenta pixels transparent so only the icon shape is painted over the form
			// background.
			fileIcon.MakeTransparent(Color.Magenta);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			
			e.Graphics.DrawIcon(SystemIcons.Question, 11, 11);
			// Puts the icon's right edge 5 pixels left of the timestamp label, top-aligned with
			// it. For a 16-pixel-wide bitmap and the label at x = 112, the icon starts at 112 - 16
			// - 5 = 91.
			e.Graphics.DrawImageUnscaled(fileIcon, this.labelModifiedFile1.Location.X - fileIcon.Width - 5, this.labelModifiedFile1.Location.Y);
			e.Graphics.DrawImageUnscaled(fileIcon, this.labelModifiedFile2.Location.X - fileIcon.Width - 5, this.labelModifiedFile2.Location.Y);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The dialog owns the bitmap loaded in the constructor, and the constructor always
				// assigns it.
				fileIcon.Dispose();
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
			this.buttonYes = new Zallevia.EditorSDK.Forms.Button();
			this.buttonYesAll = new Zallevia.EditorSDK.Forms.Button();
			this.labelTextDescription = new System.Windows.Forms.Label();
			this.buttonNoAll = new Zallevia.EditorSDK.Forms.Button();
			this.buttonNo = new Zallevia.EditorSDK.Forms.Button();
			this.labelTextFile1 = new System.Windows.Forms.Label();
			this.labelTextFile2 = new System.Windows.Forms.Label();
			this.labelModifiedFile1 = new System.Windows.Forms.Label();
			this.labelModifiedFile2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonYes
			// 
			this.buttonYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonYes.Location = new System.Drawing.Point(64, 175);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.TabIndex = 0;
			this.buttonYes.Text = "buttonYes";
			this.buttonYes.Click += new System.EventHandler(this.button1_Click);
			// 
			// buttonYesAll
			// 
			this.buttonYesAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonYesAll.Location = new System.Drawing.Point(144, 175);
			this.buttonYesAll.Name = "buttonYesAll";
			this.buttonYesAll.TabIndex = 1;
			this.buttonYesAll.Text = "buttonYesAll";
			this.buttonYesAll.Click += new System.EventHandler(this.button2_Click);
			// 
			// labelTextDescription
			// 
			this.labelTextDescription.Location = new System.Drawing.Point(63, 16);
			this.labelTextDescription.Name = "labelTextDescription";
			this.labelTextDescription.Size = new System.Drawing.Size(377, 32);
			this.labelTextDescription.TabIndex = 3;
			this.labelTextDescription.Text = "labelTextDescription";
			// 
			// buttonNoAll
			// 
			this.buttonNoAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonNoAll.Location = new System.Drawing.Point(312, 175);
			this.buttonNoAll.Name = "buttonNoAll";
			this.buttonNoAll.TabIndex = 3;
			this.buttonNoAll.Text = "buttonNoAll";
			this.buttonNoAll.Click += new System.EventHandler(this.button3_Click);
			// 
			// buttonNo
			// 
			this.buttonNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonNo.Location = new System.Drawing.Point(232, 175);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.TabIndex = 2;
			this.buttonNo.Text = "buttonNo";
			this.buttonNo.Click += new System.EventHandler(this.button4_Click);
			// 
			// labelTextFile1
			// 
			this.labelTextFile1.Location = new System.Drawing.Point(64, 48);
			this.labelTextFile1.Name = "labelTextFile1";
			this.labelTextFile1.Size = new System.Drawing.Size(376, 23);
			this.labelTextFile1.TabIndex = 6;
			this.labelTextFile1.Text = "labelTextFile1";
			this.labelTextFile1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelTextFile2
			// 
			this.labelTextFile2.Location = new System.Drawing.Point(64, 104);
			this.labelTextFile2.Name = "labelTextFile2";
			this.labelTextFile2.Size = new System.Drawing.Size(376, 23);
			this.labelTextFile2.TabIndex = 7;
			this.labelTextFile2.Text = "labelTextFile2";
			this.labelTextFile2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelModifiedFile1
			// 
			this.labelModifiedFile1.Location = new System.Drawing.Point(112, 72);
			this.labelModifiedFile1.Name = "labelModifiedFile1";
			this.labelModifiedFile1.Size = new System.Drawing.Size(328, 32);
			this.labelModifiedFile1.TabIndex = 9;
			this.labelModifiedFile1.Text = "labelModifiedFile1";
			this.labelModifiedFile1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelModifiedFile2
			// 
			this.labelModifiedFile2.Location = new System.Drawing.Point(112, 128);
			this.labelModifiedFile2.Name = "labelModifiedFile2";
			this.labelModifiedFile2.Size = new System.Drawing.Size(328, 32);
			this.labelModifiedFile2.TabIndex = 11;
			this.labelModifiedFile2.Text = "labelModifiedFile2";
			this.labelModifiedFile2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ConfirmReplaceDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(450, 207);
			this.Controls.Add(this.labelTextDescription);
			this.Controls.Add(this.labelModifiedFile2);
			this.Controls.Add(this.labelModifiedFile1);
			this.Controls.Add(this.labelTextFile2);
			this.Controls.Add(this.labelTextFile1);
			this.Controls.Add(this.buttonNoAll);
			this.Controls.Add(this.buttonNo);
			this.Controls.Add(this.buttonYesAll);
			this.Controls.Add(this.buttonYes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfirmReplaceDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Confirm Program Replace";
			this.ResumeLayout(false);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			this.result = ConfirmReplaceDialogResult.Yes;
			this.Close();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.result = ConfirmReplaceDialogResult.YesToAll;
			this.Close();
		}

		/// <summary>
		/// Wired to buttonNo in InitializeComponent, despite the handler's number.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			this.result = ConfirmReplaceDialogResult.No;
			this.Close();
		}

		/// <summary>
		/// Wired to buttonNoAll in InitializeComponent.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			this.result = ConfirmReplaceDialogResult.NoToAll;
			this.Close();
		}
		
		public static ConfirmReplaceDialogResult Show( Control owner, IEditorServiceProvider serviceProvider, ReplaceContext context, bool allowCollectiveAnswer, string fileName, DateTime modifiedDateOld, DateTime modifiedDateNew )
		{
			// Off the owner's thread, the call re-enters itself through ShowDelegate on that
			// thread with the same arguments, blocks until the dialog closes, and returns its
			// answer. The owner must not be null.
			if( owner.InvokeRequired )
				return (ConfirmReplaceDialogResult)owner.Invoke(new ShowDelegate(Show), new object[] { owner, serviceProvider, context, allowCollectiveAnswer, fileName, modifiedDateOld, modifiedDateNew} );

			// This check runs only after the call has moved to the UI thread.
			if( serviceProvider == null )
				throw new ArgumentNullException( "serviceProvider" );

			ConfirmReplaceDialog confirmProgramReplaceForm = new ConfirmReplaceDialog( context );
			confirmProgramReplaceForm.ServiceProvider = serviceProvider;
			// A context value outside the two enum members leaves the title, description and first
			// question label at their designer placeholder text.
			switch( context )
			{
				case ConfirmReplaceDialog.ReplaceContext.Project:
					confirmProgramReplaceForm.Text = serviceProvider.TransTable.Translate("ConfirmOverwriteDialog_Title_ProjectReplace");
					confirmProgramReplaceForm.labelTextDescription.Text = serviceProvider.TransTable.Translate("ConfirmOverwriteDialog_OverwriteProject", fileName);
					confirmProgramReplaceForm.labelTextFile1.Text = serviceProvider.TransTable.Translate("ConfirmOverwriteDialog_Question_Part1_Project");
					break;

				case ConfirmReplaceDialog.ReplaceContext.Program:
					confirmProgramReplaceForm.Text = serviceProvider.TransTable.Translate("ConfirmOverwriteDialog_Title_ProgramReplace");
					confirmProgramReplaceForm.labelTextDescription.Text = serviceProvider.TransTable.Translate("ConfirmOverwriteDialog_OverwriteProgram", fileName);
					confirmProgramReplaceForm.labelTextFile1.Text = serviceProvider.TransTable.Translate("ConfirmOverwriteDialog_Question_Part1_Program");
					break;
			}
			confirmProgramReplaceForm.labelTextFile2.Text = serviceProvider.TransTable.Translate("ConfirmOverwriteDialog_Question_Part2");
			// Both timestamps use the current culture's long date and long time formats, joined by
			// a space.
			confirmProgramReplaceForm.labelModifiedFile1.Text = modifiedDateOld.ToLongDateString() + " " + modifiedDateOld.ToLongTimeString();
			confirmProgramReplaceForm.labelModifiedFile2.Text = modifiedDateNew.ToLongDateString() + " " + modifiedDateNew.ToLongTimeString();

			// When false, only Yes and No can be clicked, so YesToAll and NoToAll are never
			// returned.
			confirmProgramReplaceForm.buttonYesAll.Enabled = confirmProgramReplaceForm.buttonNoAll.Enabled = allowCollectiveAnswer;

			confirmProgramReplaceForm.ShowDialog( owner );
			// Read the answer before Dispose, and clear ServiceProvider so the disposed form keeps
			// no reference to it.
			ConfirmReplaceDialogResult result = confirmProgramReplaceForm.result;
			confirmProgramReplaceForm.ServiceProvider = null;
			confirmProgramReplaceForm.Dispose();

			return result;
		}

		// Defines the signature of the delegate method 
		private delegate ConfirmReplaceDialogResult ShowDelegate( Control owner, IEditorServiceProvider serviceProvider, ReplaceContext context, bool allowCollectiveAnswer, string fileName, DateTime modifiedDateOld, DateTime modifiedDateNew );
	}
}
