using System;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
	/// <summary>
	/// This class displays a dialog that asks the user if he wants to overwrite a file on disk, that has already changed
	/// since the time, the program has read from that file.
	/// </summary>
    public class ConfirmReplaceDialog : CmxrBaseDialog
    {
        /// <summary>
        /// The result that the client recieves after the dialog has closed.
        /// </summary>
        public enum ConfirmReplaceDialogResult
        {
            /// <summary>Overwrite this file.</summary>
            Yes,
            
            /// <summary>Don't overwrite this file.</summary>
            No,
            
            /// <summary>Overwrite this file and all other files, that may already exist.</summary>
            YesToAll,
            
            /// <summary>Don't overwrite this file and also all other files.</summary>
            NoToAll
        }
        
        /// <summary>The buttons that the dialog has.</summary>
        private Zallevia.EditorSDK.Forms.Button buttonYes, buttonYesAll, buttonNo, buttonNoAll;
        
        /// <summary>The label that displays the description below the header label.</summary>
        private System.Windows.Forms.Label labelTextDescription,
        /// <summary>The first of the two strings that describe the conflict situation below the second header.</summary>
                            labelTextFile1,
        /// <summary>The second of the two strings that describe the conflict situation below the second header.</summary>
                            labelTextFile2,
        /// <summary>This label displays the datetime that was read from the first file.</summary>
                            labelModifiedFile1,
        /// <summary>This label displays the datetime that was read from the second file.</summary>
                            labelModifiedFile2;

        /// <summary>
        /// A small icon of this file.
        /// </summary>
        private Bitmap fileIcon;

        /// <summary>
        /// Shows this dialog box and waits until the user has made a choice.
        /// </summary>
        /// <param name="owner">The dialog owner that This control must use to display itself.</param>
        /// <param name="serviceProvider">Access to some Zallevia services.</param>
        /// <param name="allowCollectiveAnswer">If true all answers are valid, else only "Yes" and "No"</param>
        /// <param name="fileName">The complete path to the file during conflict.</param>
        /// <param name="modifiedDateOld">The datetime that was read from the first file (from the side of the owner program).</param>
        /// <param name="modifiedDateNew">The datetime that was read from the second file.</param>
        
        /// <returns>The result of the dialog.</returns>
        public static ConfirmReplaceDialogResult Show(Control owner, IEditorServiceProvider serviceProvider, ReplaceContext context,
                            bool allowCollectiveAnswer, string fileName, DateTime modifiedDateOld, DateTime modifiedDateNew)
        {
            // The dialog must be created on the owner's UI thread. From any other thread the call
            // is re-sent through Invoke, which blocks until the user has answered and then hands
            // back the same result. The owner must not be null, because it is used before any
            // argument is checked.
            if (owner.InvokeRequired)
            {
                ShowDelegate d = new ShowDelegate(Show);
                // The array must list the arguments in the same order as ShowDelegate declares
                // them. Invoke returns an object, so the result is cast back to the enum.
                return (ConfirmReplaceDialogResult) owner.Invoke(d, new object[] {owner, serviceProvider, context, allowCollectiveAnswer, fileName, modifiedDateOld, modifiedDateNew});
            }
            else
            {
                // On a worker thread this check only runs after the call has been re-sent to the
                // UI thread.
                if (serviceProvider == null)
                    throw new ArgumentNullException("serviceProvider");

                // The constructor already picks the project or program icon from the context.
                ConfirmReplaceDialog dlg = new ConfirmReplaceDialog(context);
                dlg.ServiceProvider = serviceProvider;
                // There is no default branch. Any other context value leaves the title, the
                // description and labelTextFile1 showing their designer texts.
                switch (context)
                {
                    case ReplaceContext.Project:
                        dlg.Text                    = TranslationAccess.GetTranslations(serviceProvider).ConfirmOverwriteDialogTitleProjectReplace.TranslatedMsg;
                        // The file name goes into the {0} placeholder of the translated message.
                        // If that text has a malformed brace item, string.Format throws a
                        // FormatException.
                        dlg.labelTextDescription.Text = string.Format(TranslationAccess.GetTranslations(serviceProvider).ConfirmOverwriteDialogOverwriteProject.TranslatedMsg, fileName);
                        dlg.labelTextFile1.Text     = TranslationAccess.GetTranslations(serviceProvider).ConfirmOverwriteDialogQuestionPart1Project.TranslatedMsg;
                        break;
                    case ReplaceContext.Program:
                        dlg.Text                    = TranslationAccess.GetTranslations(serviceProvider).ConfirmOverwriteDialogTitleProgramReplace.TranslatedMsg;
                        dlg.labelTextDescription.Text = string.Format(TranslationAccess.GetTranslations(serviceProvider).ConfirmOverwriteDialogOverwriteProgram.TranslatedMsg, fileName);
                        dlg.labelTextFile1.Text     = TranslationAccess.GetTranslations(serviceProvider).ConfirmOverwriteDialogQuestionPart1Program.TranslatedMsg;
                        break;
                }
                // This second question text is the same for projects and programs.
                dlg.labelTextFile2.Text             = TranslationAccess.GetTranslations(serviceProvider).ConfirmOverwriteDialogQuestionPart2.TranslatedMsg;

                // Long date and long time follow the current culture and are joined by one space.
                dlg.labelModifiedFile1.Text         = modifiedDateOld.ToLongDateString() + " " + modifiedDateOld.ToLongTimeString();
                dlg.labelModifiedFile2.Text         = modifiedDateNew.ToLongDateString() + " " + modifiedDateNew.ToLongTimeString();
                // When collective answers are not allowed, only Yes and No can be clicked. Closing
                // the window still gives No.
                dlg.buttonYesAll.Enabled    = dlg.buttonNoAll.Enabled = allowCollectiveAnswer;

                dlg.ShowDialog(owner);

                // The result has to be read before Dispose. The button handlers set it while
                // ShowDialog is blocking.
                ConfirmReplaceDialogResult res = dlg.result;
                dlg.ServiceProvider = null;
                dlg.Dispose();

                return res;
            }
        }

        public enum ReplaceContext
        {
            Project,
            Program
        }

        /// <summary>
        /// The default is No. Closing the dialog without pressing a button therefore never
        /// overwrites anything.
        /// </summary>
        private ConfirmReplaceDialogResult result = ConfirmReplaceDialogResult.No;

        /// <summary>
        /// The designer uses this to create the dialog.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// For invoking this dialog when the calling thread is not the same as the dialog's thread.
        /// </summary>
        /// <param name="owner">The dialog owner.</param>
        /// <param name="serviceProvider">Access to some Zallevia services.</param>
        /// <param name="allowCollectiveAnswer">If true all answers are valid, else only "Yes" and "No"</param>
        /// <param name="fileName">The complete path to the file during conflict.</param>
        /// <param name="modifiedDateOld">The datetime that was read from the first file (from the side of the owner program).</param>
        /// <param name="modifiedDateNew">The datetime that was read from the second file.</param>
        /// <returns>The result of the dialog.</returns>
        private delegate ConfirmReplaceDialogResult ShowDelegate(Control owner, IEditorServiceProvider serviceProvider, ReplaceContext context, bool allowCollectiveAnswer, string fileName, DateTime modifiedDateOld, DateTime modifiedDateNew);

        /// <summary>
        /// Constructs a new Dialog object.
        /// </summary>
        private ConfirmReplaceDialog(ReplaceContext context)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // represent the file by its icon
            switch (context)
            {
                case ReplaceContext.Project:
                    // GetManifestResourceStream returns null for an unknown name. Renaming the
                    // resource or the default namespace breaks this load.
                    this.fileIcon = (Bitmap)Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ProjectIcon.bmp"));
                    break;
                case ReplaceContext.Program:
                // Any unknown context also gets the program icon.
                default:
                    this.fileIcon = (Bitmap)Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ProgramIcon.bmp"));
                    break;
            }
            // Magenta pixels in the bitmap are treated as the background and drawn transparent.
            this.fileIcon.MakeTransparent(Color.Magenta);
        }
        
        /// <summary>
        /// Assigns the translation keys of the buttons.
        /// </summary>
        protected override void InitSP()
        {
            // The button captions come from these translation keys, not from the designer Text
            // values.
            base.InitSP();

            this.buttonYes.TranslationKey = Translations.ConfirmOverwriteDialogButtonYes.ID;
            this.buttonYesAll.TranslationKey = Translations.ConfirmOverwriteDialogButtonYesAll.ID;
            this.buttonNo.TranslationKey = Translations.ConfirmOverwriteDialogButtonNo.ID;
            this.buttonNoAll.TranslationKey = Translations.ConfirmOverwriteDialogButtonNoAll.ID;
        }

        /// <summary>
        /// This element is asked to paint itself.
        /// </summary>
        /// <param name="e">Event parameter.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The question icon sits in the top left corner, left of the description, which starts
            // at x 63.
            e.Graphics.DrawIcon(SystemIcons.Question, 11, 11);
            // The file icon is drawn 5 pixels left of each date label and aligned with its top.
            // For example, with a label at x 112 and a 16-pixel-wide bitmap, the icon is drawn at
            // x 91.
            e.Graphics.DrawImageUnscaled(fileIcon, labelModifiedFile1.Location.X - fileIcon.Width - 5, labelModifiedFile1.Location.Y);
            e.Graphics.DrawImageUnscaled(fileIcon, labelModifiedFile2.Location.X - fileIcon.Width - 5, labelModifiedFile2.Location.Y);
        }

        /// <summary>
        /// The user has pressed the yes button.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            result = ConfirmReplaceDialogResult.Yes;
            // Close ends the modal ShowDialog call, so Show can go on and read the result.
            Close();
        }

        /// <summary>
        /// The user has pressed the yes-to-all button.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            result = ConfirmReplaceDialogResult.YesToAll;
            Close();
        }

        /// <summary>
        /// The user has pressed the no button.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            // The designer wires buttonNo to button4_Click and buttonNoAll to button3_Click.
            result = ConfirmReplaceDialogResult.No;
            Close();
        }

        /// <summary>
        /// The user has pressed the no-to-all button.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            result = ConfirmReplaceDialogResult.NoToAll;
            Close();
        }

        /// <summary>
        /// Clean up any resources used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // The constructor always assigns fileIcon, so it is never null here.
                this.fileIcon.Dispose();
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

    }
}
