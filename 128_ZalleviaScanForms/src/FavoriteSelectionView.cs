// FavoriteDialogModel, behind the Favorite button of the device tool's window, opens it by name through the view
// factory.
using System.Linq;
using System.Windows.Forms;
using Zallevia.Scan.Forms.View;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Model;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Picks a favourite: one of the model's device types (with its picture) and the device's address; Add hands both to
    /// the model, Cancel closes.
    /// </summary>
    public class FavoriteSelectionView : ViewBase, IClosableView
    {
        private readonly ListBox deviceTypes = new ListBox { Name = "deviceTypes", Dock = DockStyle.Fill };
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Right, Width = 140, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly System.Windows.Forms.TextBox address = new System.Windows.Forms.TextBox { Name = "address", Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.Button add = new System.Windows.Forms.Button { Name = "add", Text = "Add", Dock = DockStyle.Right, Enabled = false };

        public FavoriteSelectionView(IFavoriteDialog model) : base(model)
        {
            var cancel = new System.Windows.Forms.Button { Name = "cancel", Text = "Cancel", Dock = DockStyle.Right };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            bottom.Controls.Add(address);
            bottom.Controls.Add(new Label { Text = "Address:", Dock = DockStyle.Left, Width = 60, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            bottom.Controls.Add(add);
            bottom.Controls.Add(cancel);
            Controls.Add(deviceTypes);
            Controls.Add(picture);
            Controls.Add(bottom);

            deviceTypes.SelectedIndexChanged += (sender, e) => Model.SetSelectedDeviceType((string)deviceTypes.SelectedItem);
            address.TextChanged += (sender, e) => Refresh();
            add.Click += (sender, e) =>
            {
                Model.SetDeviceAddress(address.Text.Trim());
                Model.Add();
            };
            cancel.Click += (sender, e) => Model.Cancel();
        }

        public new IFavoriteDialog Model => (IFavoriteDialog)base.Model;

        /// <summary>
        /// The model creates its view before it has gathered the device types, so they are listed when the view is shown.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            deviceTypes.Items.AddRange(Model.GetDeviceTypes().Where(type => !type.IsReserved).Select(type => type.ToString()).Distinct().OrderBy(name => name).ToArray<object>());
            base.OnLoad(e);
        }

        public override void Refresh()
        {
            picture.Image = Model.GetSelectedDeviceTypeImage()?.Image;
            add.Enabled = Model.SelectedDeviceTypes != null && Model.SelectedDeviceTypes.Count > 0 && address.Text.Trim().Length > 0;
            base.Refresh();
        }

        /// <summary>
        /// Closes the dialog the view sits in.
        /// </summary>
        public void Close(bool ok)
        {
            if (ParentForm != null)
            {
                if (ok)
                    ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
        }
    }
}
