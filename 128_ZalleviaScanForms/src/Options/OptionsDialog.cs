/*
 * Shows one option page per settings category and lets the user keep or discard the edits made
 * there. The constructor backs up every category setting, then adds a hidden, fill-docked page per
 * category to the option panel and shows the first one. Cancel, or any close whose result is not
 * OK, restores the backups.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.Sys.Persistance;
using Zallevia.Scan.Forms.View;
namespace Zallevia.Scan.Forms.Options
{
    public partial class OptionsDialog : DialogView
    {
        private CategoryListView categories;
        private Panel optionPanel;
        private Panel buttons;
        private Zallevia.EditorSDK.Forms.Button cancel;
        private Zallevia.EditorSDK.Forms.Button ok;
        private readonly Dictionary<string, OptionPage> optionPages = new Dictionary<string, OptionPage>();
        /// <summary>
        /// Stays true until the first activation and guards the one-time title translation and
        /// column sizing.
        /// </summary>
        private bool virgin = true;

        public OptionsDialog(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
        {
            this.InitializeComponent();
            this.ServiceProvider = serviceProvider;
            // Must follow the ServiceProvider assignment, because each page copies that provider.
            this.InitializeOptionPages();
        }

        private void InitializeOptionPages()
        {
            string activePage = string.Empty;
            foreach (Setting setting in Settings.GetAllCategorySettings())
            {
                // Taken before any page exists, so Restore returns to the values as they were when
                // the dialog opened.
                setting.Backup();
            }
            foreach (string category in Settings.GetCategories())
            {
                OptionPage page = new OptionPage { Dock = DockStyle.Fill, ServiceProvider = this.ServiceProvider };
                this.optionPanel.Controls.Add(page);
                page.Hide();
                this.optionPages.Add(category, page);
                page.SetCategory(category);
                // Only the first category becomes active; with no categories nothing is selected
                // or shown.
                if (string.IsNullOrEmpty(activePage)) activePage = category;
            }
            if (!string.IsNullOrEmpty(activePage))
            {
                this.categories.Select(activePage);
                this.optionPages[activePage].Show();
            }
        }

        private void CancelClick(object sender, EventArgs e)
        {
            foreach (Setting setting in Settings.GetAllCategorySettings())
            {
                setting.Restore();
            }
        } 

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Skipped when a handler cancelled the close; a title-bar close also restores.
            if (!e.Cancel && DialogResult != DialogResult.OK)
            {
                foreach (Setting setting in Settings.GetAllCategorySettings())
                {
                    setting.Restore();
                }
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            if (virgin)
            {
                this.virgin = false;
                this.Text = ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("Options");
                // Integer third of the client width, e.g. 590 / 3 = 196 pixels at the designed
                // size.
                foreach (OptionPage optionPage in this.optionPages.Values) optionPage.SetLabelColumnWidth(this.ClientSize.Width / 3);
            }
            base.OnActivated(e);
        }
    }
}
