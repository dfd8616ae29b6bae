/*
 * A wizard page where the user picks an interface type for firmware download of the one device
 * type chosen in the parent wizard, and then a local interface of that type. Activating reads the
 * device type from the parent wizard, fills the type list and restores or defaults its selection.
 * Each type selection runs a handler that writes the type to the parent, refills the interface
 * list and sets disableParentModelUpdate, which decides whether picks in the interface list reach
 * the parent. For network types the interface list is shown disabled and the parent's interface
 * stays null.
 */
namespace Zallevia.Scan.Forms.Wizard
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using Zallevia.EditorSDK.Translation;
    using Zallevia.Scan.Communication;
    using Zallevia.Scan.Interfaces;

    public class CommunicationInterfaceStepView : WizardStepView
    {
        /// <summary>
        /// Cached device type, so the picture is reset only when the parent's selection refers to a
        /// different device type object.
        /// </summary>
        private IDeviceType selectedDeviceType;
        /// <summary>
        /// Set before interfaceListBox is refilled, so the SelectedIndexChanged events raised by
        /// that refill do not write to the parent. True when there is no type, the type has no
        /// local interfaces, or the type is a network type.
        /// </summary>
        private bool disableParentModelUpdate;

        private SplitContainer splitContainer1;
        private PictureBox devicePictureBox;
        private SplitContainer splitContainer2;
        private ListBox interfaceTypeListBox;
        private EditorSDK.Forms.Label noInterfaceLabel;
        private ListBox interfaceListBox;
        private EditorSDK.Forms.Label interfaceTypeLabel;
        private EditorSDK.Forms.Label localInterfaceLabel;
        private EditorSDK.Forms.Label noInterfaceTypeLabel;

        protected CommunicationInterfaceStepView()
            : this(null)
        {
        }

        public CommunicationInterfaceStepView(IWizardStep model)
            : base(model)
        {
            InitializeComponent();
            // The label in each panel is docked Top, and these four fill the remaining space. The
            // list and the no-interface label of a panel overlap, and Visible decides which one
            // shows.
            interfaceListBox.Dock = noInterfaceLabel.Dock = interfaceTypeListBox.Dock = noInterfaceTypeLabel.Dock = DockStyle.Fill;
        }

        protected override IEnumerable<TranslationItem> GetTranslationItems()
        {
            var transItems = new List<TranslationItem>(base.GetTranslationItems());
            // Each item holds English and German text for the page heading or one of the four
            // label texts set in InitializeComponent.
            transItems.Add(new TranslationItem(new[] { "Please select the communication interface", "Bitte wählen Sie die Kommunikationsschnittstelle" }, "Please select the communication interface"));
            transItems.Add(new TranslationItem(new[] { "Interface type", "Schnittstellentyp" }, "Interface type"));
            transItems.Add(new TranslationItem(new[] { "Local interface", "Lokale Schnittstelle" }, "Local interface"));
            transItems.Add(new TranslationItem(new[] { "No local interfaces available.", "Keine lokalen Schnittstellen verfügbar." }, "No local interfaces available."));
            transItems.Add(new TranslationItem(new[] { "The device does not support any interfaces.", "Das Gerät verfügt über keine Schnittstellen." }, "The device does not support any interfaces."));
            return transItems;
        }

        public new IWizardStep Model
        {
            get { return (IWizardStep)base.Model; }
        }

        /// <summary>
        /// Throws InvalidCastException if the step's parent is not an IDeviceWizard. The assert in
        /// Activating checks this only in debug builds.
        /// </summary>
        private Scan.Wizard.IDeviceWizard ParentModel
        {
            get { return (Scan.Wizard.IDeviceWizard)Model.Parent; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Label: Change to bold font.
            interfaceTypeLabel.Font = new Font(interfaceTypeLabel.Font.FontFamily, interfaceTypeLabel.Font.Size, FontStyle.Bold, interfaceTypeLabel.Font.Unit);
            localInterfaceLabel.Font = new Font(localInterfaceLabel.Font.FontFamily, localInterfaceLabel.Font.Size, FontStyle.Bold, localInterfaceLabel.Font.Unit);
        }

        public override void Activating()
        {
            base.Activating();

            Debug.Assert(this.Model.Parent is Scan.Wizard.IDeviceWizard);
            Debug.Assert(ParentModel.SelectedDeviceTypes.Count == 1);

            // This is a reference comparison. Re-activating with the same device type keeps the
            // current picture until a type selection replaces it.
            if (ParentModel.SelectedDeviceTypes[0] != selectedDeviceType)
            {
                selectedDeviceType = ParentModel.SelectedDeviceTypes[0];
                devicePictureBox.Image = ParentModel.GetSelectedDeviceTypeImage().Image;
            }
            // Fill interface-type "listbox".
            if (selectedDeviceType.FirmwareDownloadInterfaceTypes == null || selectedDeviceType.FirmwareDownloadInterfaceTypes.Count == 0)
            {
                // No fw-download-interfaces.
                interfaceTypeListBox.Visible = false;
                noInterfaceTypeLabel.Visible = true;

                interfaceTypeLabel.ForeColor = SystemColors.ControlDark;
                interfaceListBox.Visible = false;
                noInterfaceLabel.Visible = false;
                localInterfaceLabel.ForeColor = SystemColors.ControlDark;
            }
            else
            {
                interfaceTypeListBox.Visible = true;
                noInterfaceTypeLabel.Visible = false;
                interfaceTypeLabel.ForeColor = SystemColors.ControlText;

                FillListBox(interfaceTypeListBox, selectedDeviceType.FirmwareDownloadInterfaceTypes, false);

                // Drops a type left over from another device. For example, a type picked for a
                // previous device that this device does not list becomes null, so the first entry
                // is chosen instead.
                if (!selectedDeviceType.FirmwareDownloadInterfaceTypes.Contains(ParentModel.SelectedInterfaceType))
                    ParentModel.SelectedInterfaceType = null;

                // Select interface?
                if (ParentModel.SelectedInterfaceType != null)
                {
                    // The list was just refilled with nothing selected, so this selection changes
                    // the index and runs interfaceTypeListBox_SelectedIndexChanged.
                    interfaceTypeListBox.SelectedItem = ParentModel.SelectedInterfaceType;
                }
                else if (interfaceTypeListBox.Items.Count > 0)
                {
                    // Select first interface-type.
                    interfaceTypeListBox.SelectedIndex = 0;
                }
            }            
        }

        private void interfaceTypeListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            InterfaceType selectedInterfaceType = (InterfaceType)interfaceTypeListBox.SelectedItem;

            // Computed before the branches below. The non-network branch with local interfaces
            // always leaves it false.
            disableParentModelUpdate = selectedInterfaceType == null || selectedInterfaceType.LocalInterfaces.Count == 0 || selectedInterfaceType.IsNetwork;

            // selectedInterfaceType may be null here, and GetImage receives it as is.
            devicePictureBox.Image = selectedDeviceType.GetImage(selectedInterfaceType).Image;

            if (selectedInterfaceType == null || selectedInterfaceType.LocalInterfaces.Count == 0)
            {
                // No local interfaces available.
                ParentModel.SelectedInterfaceType = selectedInterfaceType;

                interfaceListBox.Items.Clear();
                interfaceListBox.Visible = false;
                noInterfaceLabel.Visible = true;
                // Set after the list is cleared, so nothing in the interface list can later
                // overwrite this null.
                ParentModel.SelectedInterface = null;
            }
            else
            {
                // Fill interface "listbox".
                interfaceListBox.Visible = true;
                noInterfaceLabel.Visible = false;

                // Mark the selected interface-type in parent model.
                ParentModel.SelectedInterfaceType = selectedInterfaceType;

                if (selectedInterfaceType.IsNetwork)
                {
                    localInterfaceLabel.ForeColor = SystemColors.ControlDark;
                    interfaceListBox.Enabled = false;
                    // The flag is true on this path, so clearing the selection does not touch the
                    // parent. The parent's interface is nulled directly on the next line.
                    interfaceListBox.SelectedIndex = -1;
                    ParentModel.SelectedInterface = null;

                }
                else
                {
                    localInterfaceLabel.ForeColor = SystemColors.ControlText;
                    interfaceListBox.Enabled = true;
                    disableParentModelUpdate = false;
                }

                // The first entry is selected only when updates are allowed. For a local type,
                // that selection becomes the parent's SelectedInterface through
                // interfaceListBox_SelectedIndexChanged. A network type lists its entries with
                // none selected.
                FillListBox(interfaceListBox, selectedInterfaceType.LocalInterfaces, !disableParentModelUpdate);

            }
        }

        private void interfaceListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection passes null to the parent.
            if (!disableParentModelUpdate)
                ParentModel.SelectedInterface = (Interface)interfaceListBox.SelectedItem;
        }

        /// <summary>
        /// Replaces the items of listBox with items in enumeration order; interfaceTypeListBox has
        /// Sorted set, so it shows them sorted. A null items leaves the list empty, and selectFirst
        /// has no effect on an empty list.
        /// </summary>
        private static void FillListBox(ListBox listBox, IEnumerable items, bool selectFirst)
        {
            listBox.Items.Clear();
            if (items != null)
            {
                foreach (object item in items)
                    listBox.Items.Add(item);
            }

            if (listBox.Items.Count > 0 && selectFirst)
                listBox.SelectedIndex = 0;
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null once InitializeComponent has run, which the constructor
            // does.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.devicePictureBox = new System.Windows.Forms.PictureBox();
            this.splitContainer2 = new SplitContainer();
            this.noInterfaceTypeLabel = new Zallevia.EditorSDK.Forms.Label();
            this.interfaceTypeListBox = new System.Windows.Forms.ListBox();
            this.interfaceTypeLabel = new Zallevia.EditorSDK.Forms.Label();
            this.noInterfaceLabel = new Zallevia.EditorSDK.Forms.Label();
            this.interfaceListBox = new System.Windows.Forms.ListBox();
            this.localInterfaceLabel = new Zallevia.EditorSDK.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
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
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(639, 388);
            this.splitContainer1.SplitterDistance = 420;
            this.splitContainer1.TabIndex = 2;
            // 
            // devicePictureBox
            // 
            this.devicePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicePictureBox.Location = new System.Drawing.Point(0, 0);
            this.devicePictureBox.Name = "devicePictureBox";
            this.devicePictureBox.Size = new System.Drawing.Size(420, 388);
            this.devicePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.devicePictureBox.TabIndex = 0;
            this.devicePictureBox.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.DrawSplitHandle = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.noInterfaceTypeLabel);
            this.splitContainer2.Panel1.Controls.Add(this.interfaceTypeListBox);
            this.splitContainer2.Panel1.Controls.Add(this.interfaceTypeLabel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.noInterfaceLabel);
            this.splitContainer2.Panel2.Controls.Add(this.interfaceListBox);
            this.splitContainer2.Panel2.Controls.Add(this.localInterfaceLabel);
            this.splitContainer2.Size = new System.Drawing.Size(215, 388);
            this.splitContainer2.SplitterDistance = 207;
            this.splitContainer2.TabIndex = 1;
            // 
            // noInterfaceTypeLabel
            // 
            this.noInterfaceTypeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.noInterfaceTypeLabel.DisplayFormat.ReadOnly = false;
            this.noInterfaceTypeLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.noInterfaceTypeLabel.Location = new System.Drawing.Point(15, 97);
            this.noInterfaceTypeLabel.Name = "noInterfaceTypeLabel";
            this.noInterfaceTypeLabel.Size = new System.Drawing.Size(178, 52);
            this.noInterfaceTypeLabel.TabIndex = 2;
            this.noInterfaceTypeLabel.Text = "The device does not support any interfaces.";
            this.noInterfaceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.noInterfaceTypeLabel.TextVarLink = null;
            this.noInterfaceTypeLabel.TextWrap = true;
            this.noInterfaceTypeLabel.Visible = false;
            // 
            // interfaceTypeListBox
            // 
            this.interfaceTypeListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.interfaceTypeListBox.FormattingEnabled = true;
            this.interfaceTypeListBox.IntegralHeight = false;
            this.interfaceTypeListBox.Location = new System.Drawing.Point(15, 23);
            this.interfaceTypeListBox.Name = "interfaceTypeListBox";
            this.interfaceTypeListBox.Size = new System.Drawing.Size(178, 50);
            this.interfaceTypeListBox.Sorted = true;
            this.interfaceTypeListBox.TabIndex = 0;
            this.interfaceTypeListBox.SelectedIndexChanged += new System.EventHandler(this.interfaceTypeListBox_SelectedIndexChanged);
            // 
            // interfaceTypeLabel
            // 
            this.interfaceTypeLabel.DisplayFormat.ReadOnly = false;
            this.interfaceTypeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.interfaceTypeLabel.Location = new System.Drawing.Point(0, 0);
            this.interfaceTypeLabel.Name = "interfaceTypeLabel";
            this.interfaceTypeLabel.Size = new System.Drawing.Size(215, 23);
            this.interfaceTypeLabel.TabIndex = 1;
            this.interfaceTypeLabel.Text = "Interface type";
            this.interfaceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.interfaceTypeLabel.TextVarLink = null;
            // 
            // noInterfaceLabel
            // 
            this.noInterfaceLabel.BackColor = System.Drawing.SystemColors.Control;
            this.noInterfaceLabel.DisplayFormat.ReadOnly = false;
            this.noInterfaceLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.noInterfaceLabel.Location = new System.Drawing.Point(15, 95);
            this.noInterfaceLabel.Name = "noInterfaceLabel";
            this.noInterfaceLabel.Size = new System.Drawing.Size(178, 52);
            this.noInterfaceLabel.TabIndex = 1;
            this.noInterfaceLabel.Text = "No local interfaces available.";
            this.noInterfaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.noInterfaceLabel.TextVarLink = null;
            this.noInterfaceLabel.TextWrap = true;
            // 
            // interfaceListBox
            // 
            this.interfaceListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.interfaceListBox.FormattingEnabled = true;
            this.interfaceListBox.IntegralHeight = false;
            this.interfaceListBox.Location = new System.Drawing.Point(15, 26);
            this.interfaceListBox.Name = "interfaceListBox";
            this.interfaceListBox.Size = new System.Drawing.Size(178, 53);
            this.interfaceListBox.TabIndex = 0;
            this.interfaceListBox.Visible = false;
            this.interfaceListBox.SelectedIndexChanged += new System.EventHandler(this.interfaceListBox_SelectedIndexChanged);
            // 
            // localInterfaceLabel
            // 
            this.localInterfaceLabel.DisplayFormat.ReadOnly = false;
            this.localInterfaceLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.localInterfaceLabel.Location = new System.Drawing.Point(0, 0);
            this.localInterfaceLabel.Name = "localInterfaceLabel";
            this.localInterfaceLabel.Size = new System.Drawing.Size(215, 23);
            this.localInterfaceLabel.TabIndex = 2;
            this.localInterfaceLabel.Text = "Local interface";
            this.localInterfaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.localInterfaceLabel.TextVarLink = null;
            // 
            // CommunicationInterfaceStepView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CommunicationInterfaceStepView";
            this.Size = new System.Drawing.Size(639, 388);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
