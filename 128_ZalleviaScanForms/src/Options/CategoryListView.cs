using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Forms.Options
{
    /// <summary>
    /// The option categories (Settings.GetCategories, with their images) as a list; choosing one shows the
    /// OptionPage of that category among the pages of the same form and hides the others.
    /// </summary>
    public class CategoryListView : ListView
    {
        private readonly ImageList images = new ImageList { ImageSize = new System.Drawing.Size(32, 32) };

        public CategoryListView()
        {
            LargeImageList = images;
            View = System.Windows.Forms.View.LargeIcon;
        }

        public IEditorServiceProvider ServiceProvider { get; set; }

        /// <summary>
        /// Selects the category (filling the list first when it is empty) and shows its page.
        /// </summary>
        public void Select(string category)
        {
            if (Items.Count == 0)
                Fill();
            foreach (ListViewItem item in Items)
                item.Selected = (string)item.Tag == category;
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedItems.Count == 1)
                ShowPage((string)SelectedItems[0].Tag, FindForm());
        }

        private void Fill()
        {
            foreach (string category in Settings.GetCategories())
            {
                System.Drawing.Image image = Settings.GetCategoryImage(category);
                if (image != null)
                    images.Images.Add(category, image);
                string text = ServiceProvider != null && ServiceProvider.TransTable != null ? ServiceProvider.TransTable.Translate(category) : category;
                Items.Add(new ListViewItem(text, category) { Tag = category });
            }
        }

        private static void ShowPage(string category, Control parent)
        {
            if (parent == null)
                return;
            foreach (Control control in parent.Controls)
            {
                OptionPage page = control as OptionPage;
                if (page != null)
                    page.Visible = page.Category == category;
                else
                    ShowPage(category, control);
            }
        }
    }
}
