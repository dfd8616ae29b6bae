/*
 * Wizard step in which the user picks a device type, optionally narrowed by a category, and hands
 * that choice to the parent device wizard. On load it gathers the distinct categories of every
 * device type from the parent wizard and fills the category combo box with their translated names.
 * Changing the category rebuilds the device type list. Picking a list entry stores the selection
 * in the parent wizard and shows its image. The categories list and the combo box items share
 * indices, which is what lets a combo index be mapped back to a category.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Wizard;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.Scan.Forms.Wizard
{
    public class DeviceTypeSelectionStepView : WizardStepView
    {
        private SplitContainer splitContainer1;
        private PictureBox devicePictureBox;
        private ListBox deviceTypeListBox;
        private EditorSDK.Forms.Label deviceTypeLabel;
        private EditorSDK.Forms.ComboBox categoryComboBox;
        private EditorSDK.Forms.Label categoryLabel;
        /// <summary>
        /// Filled in the same loop order as categoryComboBox.Items, so combo index N always means
        /// categories[N].
        /// </summary>
        private readonly List<DeviceCategory> categories = new List<DeviceCategory>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Skips InitializeComponent, so the controls stay null when this constructor is used.
        /// </summary>
        protected DeviceTypeSelectionStepView()
        {
        }

        public DeviceTypeSelectionStepView(IWizardStep model)
            : base(model)
        {
            InitializeComponent();
        }

        protected override IEnumerable<TranslationItem> GetTranslationItems()
        {
            // Starts from the base class items; each new entry pairs an English text with its
            // German text.
            var items = new List<TranslationItem>(base.GetTranslationItems());
            items.Add(new TranslationItem(new[] { "Device Type Selection (EN)", "Device Type Selection (DE)" }, "Device Type Selection"));
            items.Add(new TranslationItem(new[] { "Please select the device type", "Bitte wählen Sie den Gerätetyp" }));
            items.Add(new TranslationItem(new[] { "All", "Alle" }));
            items.Add(new TranslationItem(new[] { "Controller", "Steuerung" }));
            items.Add(new TranslationItem(new[] { "CPX", "CPX" }));
            items.Add(new TranslationItem(new[] { "Fieldbus", "Feldbus" }));
            items.Add(new TranslationItem(new[] { "HMI", "HMI" }));
            items.Add(new TranslationItem(new[] { "Camera", "Kamera" }));
            items.Add(new TranslationItem(new[] { "Electric drive", "Elektrischer Antrieb" }));
            items.Add(new TranslationItem(new[] { "Category", "Kategorie" }));
            items.Add(new TranslationItem(new[] { "Device type", "Gerätetyp" }));
            return items;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // ParentModel casts Model.Parent directly, so this check states that requirement,
            // though only in debug builds.
            Debug.Assert(Model.Parent is IDeviceWizard);
            // Create combobox content
            foreach (var item in ParentModel.GetDeviceTypes())
            {
                foreach (var cat in item.Categories)
                {
                    // Keeps each category once, e.g. two device types that are both in Controller
                    // give one entry.
                    if (!categories.Contains(cat))
                        categories.Add(cat);
                }
            }
            foreach (var item in categories)
            {
                // Falls back to the untranslated name when Translate returns null.
                categoryComboBox.Items.Add(ServiceProvider.TransTable.Translate(item.ToString()) ?? item.ToString());
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which fills the list. With no
            // categories the list is filled directly, unfiltered, and the combo box is disabled.
            if (categoryComboBox.Items.Count > 0)
                categoryComboBox.SelectedIndex = 0;
            else
            {
                UpdateDeviceTypeList();
                categoryComboBox.Enabled = false;
            }
            base.OnLoad(e);
            deviceTypeListBox.Focus();
        }

        /// <summary>
        /// Called when the view will be activated
        /// </summary>
        public override void Activating()
        {
            base.Activating();
            // Each activation clears the selected devices. The image is restored only if a device
            // type is already selected.
            ParentModel.SelectedDevices = new ScanInformationVar[] { };
            if (ParentModel.SelectedDeviceTypes != null && ParentModel.SelectedDeviceTypes.Count > 0)
                devicePictureBox.Image = ParentModel.GetSelectedDeviceTypeImage().Image;
        }

        /// <summary>
        /// Gets the model
        /// </summary>
        public new IWizardStep Model
        {
            // Hides the base Model with a typed cast, so callers get IWizardStep without casting.
            get { return (IWizardStep)base.Model; }
        }

        private IDeviceWizard ParentModel
        {
            get { return (IDeviceWizard)Model.Parent; }
        }
        
        private void deviceListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // An index of -1 (empty or cleared list) resets the parent's selection to null but
            // leaves the old image in the picture box.
            if (deviceTypeListBox.SelectedIndex >= 0)
            {
                var devName = (string)deviceTypeListBox.SelectedItem;
                ParentModel.SetSelectedDeviceType(devName);
                devicePictureBox.Image = ParentModel.GetSelectedDeviceTypeImage().Image;
            }
            else
            {
                ParentModel.SetSelectedDeviceType(null);
            }
        }

        private void categoryComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateDeviceTypeList();
        }

        private void UpdateDeviceTypeList()
        {
            // Read before Items.Clear, which drops the current selection.
            var Selected = deviceTypeListBox.SelectedItem as string;
            // A null category means no filter, so all device types qualify.
            var cat = categoryComboBox.SelectedIndex >= 0 ? categories[categoryComboBox.SelectedIndex] : (DeviceCategory?)null;
            List<string> cats = new List<string>();
            foreach (var item in ParentModel.GetDeviceTypes())
            {
                // Reserved types are skipped, and names are de-duplicated by ToString, so types
                // sharing a name appear once.
                if (cat == null || item.Categories.Contains(cat.Value))
                    if (!cats.Contains(item.ToString()) && !(item.IsReserved))
                        cats.Add(item.ToString());
            }
            deviceTypeListBox.Items.Clear();
            foreach (var item in cats)
            {
                deviceTypeListBox.Items.Add(item);
            }
            // The previous choice is kept if it survives the new filter, e.g. when switching to
            // Controller while a controller is selected. Otherwise the first entry is chosen,
            // which is alphabetical because the list box is Sorted.
            if (cats.Contains(Selected))
                deviceTypeListBox.SelectedItem = Selected;
            else if(deviceTypeListBox.Items.Count > 0)
                deviceTypeListBox.SelectedIndex = 0;
            else
                deviceTypeListBox.SelectedIndex = -1;
        }

        #region Component Designer generated code

        #region IDispose-Pattern

        // overriden from Control class 
        protected override void Dispose(bool disposing)
        {
            // anything disposed with successfully so far?
            if (disposing)
            {
                // is container assigned?
                if (components != null)

                {
                    // -> delegate the disposing
                    components.Dispose();

                }
            }
            // base class dispose
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.devicePictureBox = new System.Windows.Forms.PictureBox();
            this.deviceTypeListBox = new System.Windows.Forms.ListBox();
            this.deviceTypeLabel = new Zallevia.EditorSDK.Forms.Label();
            this.categoryComboBox = new Zallevia.EditorSDK.Forms.ComboBox();
            this.categoryLabel = new Zallevia.EditorSDK.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.DrawSplitHandle = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.devicePictureBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.deviceTypeListBox);
            this.splitContainer1.Panel2.Controls.Add(this.deviceTypeLabel);
            this.splitContainer1.Panel2.Controls.Add(this.categoryComboBox);
            this.splitContainer1.Panel2.Controls.Add(this.categoryLabel);
            this.splitContainer1.Size = new System.Drawing.Size(536, 375);
            this.splitContainer1.SplitterDistance = 353;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // devicePictureBox
            // 
            this.devicePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicePictureBox.Location = new System.Drawing.Point(0, 0);
            this.devicePictureBox.Name = "devicePictureBox";
            this.devicePictureBox.Size = new System.Drawing.Size(353, 375);
            this.devicePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.devicePictureBox.TabIndex = 0;
            this.devicePictureBox.TabStop = false;
            // 
            // deviceTypeListBox
            // 
            this.deviceTypeListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceTypeListBox.FormattingEnabled = true;
            this.deviceTypeListBox.IntegralHeight = false;
            this.deviceTypeListBox.Location = new System.Drawing.Point(0, 67);
            this.deviceTypeListBox.Name = "deviceTypeListBox";
            this.deviceTypeListBox.Size = new System.Drawing.Size(179, 308);
            this.deviceTypeListBox.Sorted = true;
            this.deviceTypeListBox.TabIndex = 0;
            this.deviceTypeListBox.SelectedIndexChanged += new System.EventHandler(this.deviceListBox_SelectedIndexChanged);
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.DisplayFormat.ReadOnly = false;
            this.deviceTypeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.deviceTypeLabel.Location = new System.Drawing.Point(0, 44);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(179, 23);
            this.deviceTypeLabel.TabIndex = 3;
            this.deviceTypeLabel.Text = "Device type";
            this.deviceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deviceTypeLabel.TextVarLink = null;
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.ComboBoxFilter = null;
            this.categoryComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryComboBox.FormattingEnabled = true;
            this.categoryComboBox.Location = new System.Drawing.Point(0, 23);
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Size = new System.Drawing.Size(179, 21);
            this.categoryComboBox.TabIndex = 2;
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.categoryComboBox_SelectedIndexChanged);
            // 
            // categoryLabel
            // 
            this.categoryLabel.DisplayFormat.ReadOnly = false;
            this.categoryLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.categoryLabel.Location = new System.Drawing.Point(0, 0);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Size = new System.Drawing.Size(179, 23);
            this.categoryLabel.TabIndex = 1;
            this.categoryLabel.Text = "Category";
            this.categoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.categoryLabel.TextVarLink = null;
            // 
            // DeviceTypeSelectionStepView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "DeviceTypeSelectionStepView";
            this.Size = new System.Drawing.Size(536, 375);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
