/*
 * Wizard view for a download that reuses the base WizardView layout, relabels the finish button
 * "Start" and moves the cancel button. "Start" is added to the translation items so the new button
 * text can be translated like the base texts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Scan.Interfaces;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.Scan.Forms.Wizard
{
    /// <summary>
    /// View for the download wizard
    /// </summary>
    public class DownloadWizardView : WizardView
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passes a null model and skips InitializeComponent, so the Start label and the cancel
        /// button position are not applied.
        /// </summary>
        protected DownloadWizardView()
            : base(null)
        {
        }

        public DownloadWizardView(IWizardModel model)
            : base(model)
        {
            InitializeComponent();
        }

        protected override IEnumerable<TranslationItem> GetTranslationItems()
        {
            var items = new List<TranslationItem>(base.GetTranslationItems());
            items.Add(new TranslationItem(new[] { "Start", "Start" }));
            return items;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // finishButton
            // 
            this.finishButton.Text = "Start";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(430, 11);
            // 
            // DownloadWizardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DownloadWizardView";
            this.Size = new System.Drawing.Size(521, 398);
            this.ResumeLayout(false);
        }
    }
}
