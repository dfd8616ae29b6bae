/*
 * Shows a multiline monospaced text box bound to the patch data variable, with an advice label
 * above it and a button below that switches editing on and off. The text box starts read-only.
 * Each button click flips isEditable, and SetEditability then sets the read-only state and the
 * button's caption key to match. ResizeLabelAdvice fits the label to its wrapped text and
 * stretches the text box into the space between the label and the button. It runs from InitSP,
 * OnResize and the label's TextChanged, and it draws through one cached Graphics object that
 * Dispose releases.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Parameters;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    public class PatchPanel : CmxrMainPage
    {
        /// <summary>
        /// Starts false to match the designer's ReadOnly = true on the text box, so the first click
        /// enables editing.
        /// </summary>
        bool isEditable = false;
        /// <summary>
        /// Created on the first layout pass and then reused by every later one; it is released only
        /// in Dispose.
        /// </summary>
        System.Drawing.Graphics graphics;
        Zallevia.EditorSDK.Forms.Label labelAdvice;
        Zallevia.EditorSDK.Forms.Button buttonEditEnable;
        Zallevia.EditorSDK.Forms.TextBox textBoxPatch;

        private System.ComponentModel.IContainer components = null;
        
        public PatchPanel()
        {
            InitializeComponent();

            HelpInfo.HelpFile = this.GetType().Name;
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Binds the text box to the patch data variable by its full name, so edits flow into
            // that variable.
            this.textBoxPatch.ValueVar = Params.Cmxr.PatchEditor.PatchData.FullName;

            this.labelAdvice.TranslationKey = Translations.PatchEditorAdvice.ID;
            this.buttonEditEnable.TranslationKey = Translations.EnableEditing.ID;

            this.buttonEditEnable.HelpInfo.Bookmark = Translations.EnableEditing.ID;
            this.textBoxPatch.HelpInfo.Bookmark = this.textBoxPatch.Name;

            // If the control is not yet created, this call does nothing, and layout waits for a
            // later resize or text change.
            ResizeLabelAdvice();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            ResizeLabelAdvice();
        }

        private void ResizeLabelAdvice()
        {
            // This guard also skips calls made before creation, for example from InitSP.
            if (!this.Created)
                return;
            // Das Resize wird teilweise bereits aufgerufen, nachdem das Form geschlossen wurde
            // zu diesem Zeitpunkt sind natürlich keine Controls mehr vorhanden!!
            //

            if (graphics == null)
                graphics = CreateGraphics();
            if (graphics != null)
            {
                // The text is measured 64 px narrower than the panel, while the label is made 32
                // px narrower. With Width 1037 the text wraps at 973 and the label is 1005 wide,
                // so the height allows for the label's own padding.
                System.Drawing.SizeF size = graphics.MeasureString(this.labelAdvice.Text, this.labelAdvice.Font, this.Width - 64);
                this.labelAdvice.Width = this.Width - 32;
                // Rounds up so the last wrapped line is never clipped; a measured height of 31.2
                // gives 32.
                this.labelAdvice.Height = (int)Math.Ceiling(size.Height);
                this.textBoxPatch.Location = new System.Drawing.Point(this.textBoxPatch.Location.X,
                                                                      this.labelAdvice.Location.Y + this.labelAdvice.Height + 8);
                this.textBoxPatch.Width = this.Width - 32;
                // The button is anchored to the bottom, so it moves when the panel resizes and the
                // text box fills the gap. With the button at Y 595 and the text box at Y 56, the
                // height is 595 - 56 - 8 = 531.
                this.textBoxPatch.Height = this.buttonEditEnable.Location.Y - this.textBoxPatch.Location.Y - 8;
            }
        }

        public override bool IsValid()
        {
            // The page is valid exactly when the patch data variable reports itself valid.
            return ((Zallevia.EditorSDK.Data.Variable)Params.Cmxr.PatchEditor.PatchData).Valid;
        }

        private void SetEditability()
        {
            // The read-only state and the caption are always set together, so the button offers
            // the opposite of the current mode.
            this.textBoxPatch.ReadOnly = !this.isEditable;
            if (this.isEditable)
                this.buttonEditEnable.TranslationKey = Translations.DisableEditing.ID;
            else
                this.buttonEditEnable.TranslationKey = Translations.EnableEditing.ID;
        }

        private void buttonEditEnable_Click(object sender, EventArgs e)
        {
            this.isEditable = !this.isEditable;
            SetEditability();
        }

        /// <summary>
        /// New label text can wrap to a different height, so layout is redone.
        /// </summary>
        private void labelAdvice_TextChanged(object sender, EventArgs e)
        {
            ResizeLabelAdvice();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                // The cached graphics object is released here as well
                //
                if (graphics != null)
                {
                    graphics.Dispose();
                    // Cleared so that no later call uses the disposed object.
                    graphics = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxPatch = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelAdvice = new Zallevia.EditorSDK.Forms.Label();
            this.buttonEditEnable = new Zallevia.EditorSDK.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxPatch
            // 
            this.textBoxPatch.AcceptsReturn = true;
            this.textBoxPatch.AcceptsTab = true;
            this.textBoxPatch.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.textBoxPatch.ImmediateVarUpdate = true;
            this.textBoxPatch.Location = new System.Drawing.Point(16, 36);
            this.textBoxPatch.Multiline = true;
            this.textBoxPatch.Name = "textBoxPatch";
            this.textBoxPatch.ReadOnly = true;
            this.textBoxPatch.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxPatch.Size = new System.Drawing.Size(999, 544);
            this.textBoxPatch.TabIndex = 0;
            this.textBoxPatch.TabOnReturn = false;
            this.textBoxPatch.TabStop = false;
            this.textBoxPatch.Text = "";
            this.textBoxPatch.ValueVarLink = null;
            // 
            // labelAdvice
            // 
            this.labelAdvice.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelAdvice.Location = new System.Drawing.Point(16, 16);
            this.labelAdvice.Name = "labelAdvice";
            this.labelAdvice.Size = new System.Drawing.Size(296, 16);
            this.labelAdvice.TabIndex = 6;
            this.labelAdvice.Text = "labelAdvice";
            this.labelAdvice.TextVarLink = null;
            this.labelAdvice.TextWrap = true;
            this.labelAdvice.TextChanged += new System.EventHandler(this.labelAdvice_TextChanged);
            // 
            // buttonEditEnable
            // 
            this.buttonEditEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEditEnable.Command = null;
            this.buttonEditEnable.Location = new System.Drawing.Point(16, 595);
            this.buttonEditEnable.MouseDownCommand = null;
            this.buttonEditEnable.MouseUpCommand = null;
            this.buttonEditEnable.Name = "buttonEditEnable";
            this.buttonEditEnable.Size = new System.Drawing.Size(180, 24);
            this.buttonEditEnable.TabIndex = 7;
            this.buttonEditEnable.Text = "buttonEditEnable";
            this.buttonEditEnable.Click += new System.EventHandler(this.buttonEditEnable_Click);
            // 
            // PatchPanel
            // 
            this.Controls.Add(this.buttonEditEnable);
            this.Controls.Add(this.labelAdvice);
            this.Controls.Add(this.textBoxPatch);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "PatchPanel";
            this.Size = new System.Drawing.Size(1037, 630);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
