/*
 * Provides a WinForms dialog that lists firmware files, shows the long release notes of the
 * selected entry, hosts an exchangeable detail control and can open the repository folder in
 * Explorer. Callers push data in through SetFirmwareFileInformations, SetFirmwareInformation,
 * SetFirmwareRepository and SetDeviceTypeImage, and the first two queue their work onto the UI
 * thread with BeginInvoke when called from another thread. Every selection, whether made by the
 * user or preset after loading, goes through OnSelectionChanged, which stores it, fills the
 * release notes and raises SelectionChanged. The detail group box can be shown or hidden, which
 * resizes the form and swaps anchors; its visibility is saved to Settings on closing and read back
 * on the first activation outside Visual Studio, where the padding and minimum sizes used by that
 * resizing are also measured.
 */
namespace Zallevia.Scan.Forms.Firmware
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Zallevia.Common;
    using Zallevia.EditorSDK;
    using Zallevia.Scan.Firmware;
    using Zallevia.Scan.Forms.GlacialListView;
    using Zallevia.Sys.Persistance;

    public class FirmwareRepositoryBrowser : BaseForm, IFirmwareRepositoryBrowserGui
    {
        #region Fields
        #region Private fields

        /// <summary>
        /// True until the first OnActivated run, so the measuring and settings setup there happen
        /// only once per form instance.
        /// </summary>
        private bool virgin = true;
        /// <summary>
        /// Minimum form sizes for the detail-shown and detail-hidden layouts, filled in OnActivated
        /// and applied by ShowFirmwareDetail after each resize.
        /// </summary>
        private Size MinimumSizeBackupShown;
        private Size MinimumSizeBackupHidden;
        /// <summary>
        /// Vertical gap between the bottom of the detail button and the top of the detail box; with
        /// the designer values it is 375 - (350 + 18) = 7.
        /// </summary>
        private int detailPadding;

        private readonly Zallevia.EditorSDK.Forms.ToolTip fwRepoButtonToolTip;
        private readonly Zallevia.EditorSDK.Forms.ToolTip firmwareFileDetailToolTip;
        private PictureBox deviceTypePic;
        private FirmwareFileGlacialList firmwareFiles;
        private RichTextBox releaseInformation;
        private Button cancel;
        private Button ok;
        private GroupBox firmwareDetail;
        private Button firmwareDetailButton;
        private Panel firmwareFilesPanel;
        private Label repositoryLabel;
        private TextBox repositoryTextBox;
        private Button repositoryButton;
        private TextBox recommendation;
        private System.ComponentModel.IContainer components = null;

        #endregion Private fields
        #endregion Fields
        #region Constructor

        public FirmwareRepositoryBrowser(IEditorServiceProvider serviceProvider)
        {
            // Must run first because both tooltips attach to buttons that InitializeComponent
            // creates.
            this.InitializeComponent();
            this.fwRepoButtonToolTip = new Zallevia.EditorSDK.Forms.ToolTip(this.repositoryButton)
            {
                Text = "Opens the explorer to show the firmware repository location.",
                ServiceProvider = serviceProvider
            };

            this.firmwareFileDetailToolTip = new Zallevia.EditorSDK.Forms.ToolTip(this.firmwareDetailButton)
            {
                Text = "Shows or hides detail firmware file information.",
                ServiceProvider = serviceProvider
            };

            this.ServiceProvider = serviceProvider;
            // Gives the read-only release notes box the same background as the file list.
            this.releaseInformation.BackColor = this.firmwareFiles.BackColor;
        }

        #endregion Constructor
        #region Properties
        #region Private properties

        /// <summary>
        /// Settings key under which the detail box visibility is written on closing and read on
        /// first activation.
        /// </summary>
        private string RegKeyShowFirmwareDetail
        {
            get
            {
                return this.GetCombinedKey("ShowFirmwareDetail");
            }
        }

        private IEditorServiceProvider ServiceProvider { get; set; }

        #endregion Private properties
        #endregion Properties
        #region Delegates and Events

        /// <summary>
        /// Raised after SelectedFirmwareInformation and the release notes are updated, with empty
        /// args, so handlers read the new selection from the property.
        /// </summary>
        public event EventHandler<EventArgs> SelectionChanged;
        /// <summary>
        /// Raised from OnClosed after the base handling; any exception thrown by a handler is
        /// swallowed.
        /// </summary>
        public event EventHandler<EventArgs> Closed;

        #endregion Delegates and Events

        #region IFirmwareRepositoryBrowserGui Members
        #region Properties

        /// <summary>
        /// Gets the selected firmware information.
        /// </summary>
        public IFirmwareInformation SelectedFirmwareInformation { get; private set; }

        /// <summary>
        /// Gets or sets the title of the firmware repository browser.
        /// </summary>
        public string Title
        {
            get
            {
                return this.Text;
            }

            set
            {
                this.Text = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// Can be called from a worker thread: the reload is queued onto the UI thread with
        /// BeginInvoke and the call returns without waiting for it.
        /// </summary>
        public void SetFirmwareFileInformations(List<IFirmwareInformation> firmwareInformations)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this._SetFirmwareFileInformations(firmwareInformations)));
            }
            else
            {
                this._SetFirmwareFileInformations(firmwareInformations);
            }
        }

        /// <summary>
        /// Unlike the list and detail setters, this and SetDeviceTypeImage write control properties
        /// directly, so callers must already be on the UI thread.
        /// </summary>
        public void SetFirmwareRepository(string path)
        {
            this.repositoryTextBox.Text = path;
        }

        public void SetDeviceTypeImage(Image deviceTypeImage)
        {
            this.deviceTypePic.Image = deviceTypeImage;
        }

        /// <summary>
        /// The argument must be a UserControl, otherwise the cast throws InvalidCastException; off
        /// the UI thread the method re-queues itself with BeginInvoke and runs the else branch
        /// there.
        /// </summary>
        public void SetFirmwareInformation(object firmwareInformation)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this.SetFirmwareInformation(firmwareInformation)));
            }
            else
            {
                // Removes the previous detail control so only one control fills the group box.
                this.firmwareDetail.Controls.Clear();
                UserControl fi = (UserControl)firmwareInformation;
                fi.Dock = DockStyle.Fill;
                this.firmwareDetail.Controls.Add(fi);
                // Runs after Add so the newly added control is already inside firmwareDetail when
                // the service provider is applied to it.
                Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this.firmwareDetail, this.ServiceProvider);
            }
        }

        #endregion IFirmwareRepositoryBrowserGui Members
        #region Private methods
        #region Events handler

        private void FirmwareFilesDblClick(object sender, GlacialListMouseEventArgs e)
        {
            // Only double-clicks on rows in the client area accept the dialog; clicks on the
            // header are ignored.
            if (e.Region == GLListRegion.client)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void RepositoryButtonClick(object sender, EventArgs e)
        {
            // Starts Explorer with the path shown in the read-only repository box as its argument.
            System.Diagnostics.Process.Start("explorer.exe", this.repositoryTextBox.Text);
        }

        private void FirmwareDetailButtonClick(object sender, EventArgs e)
        {
            this.ShowFirmwareDetail(!this.firmwareDetail.Visible);
        }

        private void FirmwareFilesSelectedIndexChanged(object source, FirmwareFileGlacialList.FirmwareFileGlacialListEventArgs e)
        {
            this.OnSelectionChanged(e.FirmwareInformation);
        }

        #endregion Events handler

        private void _SetFirmwareFileInformations(List<IFirmwareInformation> firmwareInformations)
        {
            // Clears the selection, rows and notes first, so a null or empty list leaves the
            // dialog empty and raises no SelectionChanged.
            this.SelectedFirmwareInformation = null;
            this.firmwareFiles.Items.Clear();
            this.releaseInformation.Text = string.Empty;

            if ((firmwareInformations != null) && (firmwareInformations.Count > 0))
            {
                foreach (IFirmwareInformation firmwareInformation in firmwareInformations)
                {
                    this.firmwareFiles.Add(firmwareInformation);
                }

                // Sets column 1 to descending before sorting on it; the row that ends up at index
                // 0 is then selected and reported as the initial selection.
                this.firmwareFiles.Columns[1].LastSortState = SortDirections.SortDescending;
                this.firmwareFiles.SortColumn(1);

                this.firmwareFiles.Items[0].Selected = true;
                this.OnSelectionChanged(this.firmwareFiles.GetSelectedItem(0));
            }

            this.Invalidate(true);
        }

        /// <summary>
        /// Assigns the text directly on the UI thread, or queues the assignment with BeginInvoke
        /// when called from another thread.
        /// </summary>
        private static void SetText(Control control, string text)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(new MethodInvoker(() => { control.Text = text; }));
            }
            else
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// firmwareInformation must not be null because its LongReleaseNotes is read; the property
        /// is set before the event fires so handlers see the new value.
        /// </summary>
        private void OnSelectionChanged(IFirmwareInformation firmwareInformation)
        {
            this.SelectedFirmwareInformation = firmwareInformation;
            SetText(this.releaseInformation, this.SelectedFirmwareInformation.LongReleaseNotes);

            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        private void ShowFirmwareDetail(bool show)
        {
            // Returns early when the box already has the requested state, so repeated calls do not
            // change the form height twice.
            if (this.firmwareDetail.Visible == show)
            {
                return;
            }

            // Every affected control is anchored to the top only before the height changes, so the
            // resize neither moves nor stretches them; the final anchors are set afterwards.
            this.deviceTypePic.Tag = this.deviceTypePic.Anchor;
            this.deviceTypePic.Anchor = AnchorStyles.Top;
            this.firmwareFilesPanel.Anchor = AnchorStyles.Top;
            this.releaseInformation.Anchor = AnchorStyles.Top;
            this.firmwareDetailButton.Anchor = AnchorStyles.Top;
            this.firmwareDetail.Anchor = AnchorStyles.Top;
            this.repositoryLabel.Anchor = AnchorStyles.Top;
            this.repositoryTextBox.Anchor = AnchorStyles.Top;
            this.repositoryButton.Anchor = AnchorStyles.Top;

            this.firmwareDetail.Visible = show;
            this.firmwareDetailButton.Text = show ? "<<" : ">>";

            if (show)
            {
                // The minimum size is cleared before resizing so the old minimum cannot clamp the
                // new height. With the designer values, hiding shrinks the form by 66 + 7 = 73
                // pixels and showing grows it by the same amount.
                this.MinimumSize = new Size(0, 0);
                this.Height = this.Height + this.firmwareDetail.Height + this.detailPadding;
                this.MinimumSize = new Size(this.MinimumSizeBackupShown.Width, this.MinimumSizeBackupShown.Height);
                // In the shown layout the controls stay pinned to the top and only the detail box
                // grows with the form.
                this.deviceTypePic.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                this.firmwareFilesPanel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                this.releaseInformation.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                this.firmwareDetailButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                this.firmwareDetail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
                this.repositoryLabel.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                this.repositoryTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                this.repositoryButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            }
            else
            {
                this.MinimumSize = new Size(0, 0);
                this.Height = this.Height - this.firmwareDetail.Height - this.detailPadding;
                this.MinimumSize = new Size(this.MinimumSizeBackupHidden.Width, this.MinimumSizeBackupHidden.Height);
                // In the hidden layout the list and release notes stretch vertically, and the row
                // with the repository and detail button follows the bottom edge.
                this.deviceTypePic.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                this.firmwareFilesPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
                this.releaseInformation.Anchor = AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
                this.firmwareDetailButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
                this.firmwareDetail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.repositoryLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
                this.repositoryTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.repositoryButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            }
        }

        #endregion Private methods
        #region Overridden

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Handler exceptions are swallowed so that closing the form always completes.
            try
            {
                if (this.Closed != null)
                {
                    this.Closed(this, e);
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Saves whether the detail box is visible so the next first activation can restore
            // that state.
            Settings.Get(this.RegKeyShowFirmwareDetail).SetValue(this.firmwareDetail.Visible);
            base.OnClosing(e); // Must be last
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Sizes are measured at activation instead of in the constructor, so they reflect the
            // form's MinimumSize and control positions at that point.
            if (this.virgin)
            {
                this.virgin = false;
                // Replaces the designer text with the translated recommendation;
                // ServiceProvider.TransTable must be a TranslationTable or the cast throws.
                this.recommendation.Text = ((Zallevia.Common.Translation.TranslationTable)this.ServiceProvider.TransTable).Translate("Firmware update recommandation");

                // Initialize differences of inner/outer heights
                this.detailPadding = this.firmwareDetail.Location.Y
                    - (this.firmwareDetailButton.Location.Y + this.firmwareDetailButton.Height);

                // With the designer minimum of 900 x 520, the shown minimum stays 900 x 520 and
                // the hidden minimum becomes 900 x (520 - 7 - 66) = 900 x 447.
                this.MinimumSizeBackupShown.Height = this.MinimumSize.Height;
                this.MinimumSizeBackupShown.Width = this.MinimumSize.Width;
                this.MinimumSizeBackupHidden.Height = this.MinimumSize.Height - this.detailPadding - this.firmwareDetail.Height;
                this.MinimumSizeBackupHidden.Width = this.MinimumSize.Width;

                // no VS
                if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
                {
                    // Registers the setting with a default of false when it is missing, so on a
                    // first run the detail box starts hidden.
                    if (Settings.Contains(this.RegKeyShowFirmwareDetail) == false)
                    {
                        Settings.Add(new Setting(this.RegKeyShowFirmwareDetail, typeof(bool)) { DefaultValue = false });
                    }

                    if (Settings.Get(this.RegKeyShowFirmwareDetail).GetBoolValue() == false)
                    {
                        // Only the hidden state needs a call, because the designer layout already
                        // shows the detail box.
                        this.ShowFirmwareDetail(false);
                    }
                }

                // Runs after the detail visibility is applied, so it starts from the final form
                // height and minimum size.
                this.RecoverWindowSize();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Overridden

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareRepositoryBrowser));
            this.deviceTypePic = new System.Windows.Forms.PictureBox();
            this.releaseInformation = new System.Windows.Forms.RichTextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.firmwareDetail = new System.Windows.Forms.GroupBox();
            this.firmwareDetailButton = new System.Windows.Forms.Button();
            this.firmwareFilesPanel = new System.Windows.Forms.Panel();
            this.firmwareFiles = new Zallevia.Scan.Forms.Firmware.FirmwareFileGlacialList();
            this.repositoryLabel = new System.Windows.Forms.Label();
            this.repositoryTextBox = new System.Windows.Forms.TextBox();
            this.repositoryButton = new System.Windows.Forms.Button();
            this.recommendation = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.deviceTypePic)).BeginInit();
            this.firmwareFilesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceTypePic
            // 
            this.deviceTypePic.BackColor = System.Drawing.Color.White;
            this.deviceTypePic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.deviceTypePic.Location = new System.Drawing.Point(12, 42);
            this.deviceTypePic.Name = "deviceTypePic";
            this.deviceTypePic.Size = new System.Drawing.Size(200, 300);
            this.deviceTypePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.deviceTypePic.TabIndex = 0;
            this.deviceTypePic.TabStop = false;
            // 
            // releaseInformation
            // 
            this.releaseInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.releaseInformation.Location = new System.Drawing.Point(627, 44);
            this.releaseInformation.Name = "releaseInformation";
            this.releaseInformation.ReadOnly = true;
            this.releaseInformation.Size = new System.Drawing.Size(245, 296);
            this.releaseInformation.TabIndex = 2;
            this.releaseInformation.TabStop = false;
            this.releaseInformation.Text = "";
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(797, 447);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 1;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(716, 447);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 0;
            this.ok.Text = "OK";
            this.ok.UseVisualStyleBackColor = true;
            // 
            // firmwareDetail
            // 
            this.firmwareDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareDetail.Location = new System.Drawing.Point(12, 375);
            this.firmwareDetail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.firmwareDetail.Name = "firmwareDetail";
            this.firmwareDetail.Size = new System.Drawing.Size(860, 66);
            this.firmwareDetail.TabIndex = 5;
            this.firmwareDetail.TabStop = false;
            // 
            // firmwareDetailButton
            // 
            this.firmwareDetailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareDetailButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firmwareDetailButton.Location = new System.Drawing.Point(842, 350);
            this.firmwareDetailButton.Name = "firmwareDetailButton";
            this.firmwareDetailButton.Size = new System.Drawing.Size(30, 18);
            this.firmwareDetailButton.TabIndex = 3;
            this.firmwareDetailButton.Text = "<<";
            this.firmwareDetailButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.firmwareDetailButton.UseVisualStyleBackColor = true;
            this.firmwareDetailButton.Click += new System.EventHandler(this.FirmwareDetailButtonClick);
            // 
            // firmwareFilesPanel
            // 
            this.firmwareFilesPanel.Anchor = (((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareFilesPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.firmwareFilesPanel.Controls.Add(this.firmwareFiles);
            this.firmwareFilesPanel.Location = new System.Drawing.Point(218, 42);
            this.firmwareFilesPanel.Name = "firmwareFilesPanel";
            this.firmwareFilesPanel.Size = new System.Drawing.Size(403, 300);
            this.firmwareFilesPanel.TabIndex = 7;
            // 
            // firmwareFiles
            // 
            this.firmwareFiles.AllowColumnResize = true;
            this.firmwareFiles.AllowMultiselect = false;
            this.firmwareFiles.AlternateBackground = System.Drawing.Color.WhiteSmoke;
            this.firmwareFiles.AlternatingColors = false;
            this.firmwareFiles.AutoHeight = true;
            this.firmwareFiles.AutoSizeColumns = true;
            this.firmwareFiles.AutoSizeCorrection = 0;
            this.firmwareFiles.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.firmwareFiles.BackgroundStretchToFit = true;
            this.firmwareFiles.ControlStyle = Zallevia.Scan.Forms.GlacialListView.GLControlStyles.Normal;
            this.firmwareFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firmwareFiles.FullRowSelect = true;
            this.firmwareFiles.GridColor = System.Drawing.Color.LightGray;
            this.firmwareFiles.GridLines = Zallevia.Scan.Forms.GlacialListView.GLGridLines.gridBoth;
            this.firmwareFiles.GridLineStyle = Zallevia.Scan.Forms.GlacialListView.GLGridLineStyles.gridSolid;
            this.firmwareFiles.GridTypes = Zallevia.Scan.Forms.GlacialListView.GLGridTypes.gridOnExists;
            this.firmwareFiles.HeaderHeight = 22;
            this.firmwareFiles.HeaderVisible = true;
            this.firmwareFiles.HeaderWordWrap = false;
            this.firmwareFiles.HotColumnTracking = false;
            this.firmwareFiles.HotItemTracking = false;
            this.firmwareFiles.HotTrackingColor = System.Drawing.Color.LightGray;
            this.firmwareFiles.HoverEvents = false;
            this.firmwareFiles.HoverTime = 1;
            this.firmwareFiles.ItemHeight = 17;
            this.firmwareFiles.ItemWordWrap = false;
            this.firmwareFiles.Location = new System.Drawing.Point(0, 0);
            this.firmwareFiles.Name = "firmwareFiles";
            this.firmwareFiles.RestoreColumnSize = false;
            this.firmwareFiles.Selectable = true;
            this.firmwareFiles.SelectedTextColor = System.Drawing.Color.White;
            this.firmwareFiles.SelectionColor = System.Drawing.SystemColors.Highlight;
            this.firmwareFiles.ServiceProvider = null;
            this.firmwareFiles.ShowBorder = false;
            this.firmwareFiles.ShowFocusRect = false;
            this.firmwareFiles.Size = new System.Drawing.Size(399, 296);
            this.firmwareFiles.SortType = Zallevia.Scan.Forms.GlacialListView.SortTypes.InsertionSort;
            this.firmwareFiles.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.firmwareFiles.TabIndex = 2;
            this.firmwareFiles.Text = "glacialList1";
            this.firmwareFiles.DoubleClick += new System.EventHandler<GlacialListMouseEventArgs>(this.FirmwareFilesDblClick);
            this.firmwareFiles.SelectionChanged += new System.EventHandler<Zallevia.Scan.Forms.Firmware.FirmwareFileGlacialList.FirmwareFileGlacialListEventArgs>(this.FirmwareFilesSelectedIndexChanged);
            // 
            // repositoryLabel
            // 
            this.repositoryLabel.AutoSize = true;
            this.repositoryLabel.Location = new System.Drawing.Point(12, 353);
            this.repositoryLabel.Name = "repositoryLabel";
            this.repositoryLabel.Size = new System.Drawing.Size(60, 13);
            this.repositoryLabel.TabIndex = 8;
            this.repositoryLabel.Text = "Repository:";
            // 
            // repositoryTextBox
            // 
            this.repositoryTextBox.Anchor = (((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.repositoryTextBox.Location = new System.Drawing.Point(78, 350);
            this.repositoryTextBox.Name = "repositoryTextBox";
            this.repositoryTextBox.ReadOnly = true;
            this.repositoryTextBox.Size = new System.Drawing.Size(722, 20);
            this.repositoryTextBox.TabIndex = 9;
            this.repositoryTextBox.TabStop = false;
            // 
            // repositoryButton
            // 
            this.repositoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.repositoryButton.Image = ((System.Drawing.Image)(resources.GetObject("repositoryButton.Image")));
            this.repositoryButton.Location = new System.Drawing.Point(806, 348);
            this.repositoryButton.Name = "repositoryButton";
            this.repositoryButton.Size = new System.Drawing.Size(30, 24);
            this.repositoryButton.TabIndex = 10;
            this.repositoryButton.UseVisualStyleBackColor = true;
            this.repositoryButton.Click += new System.EventHandler(this.RepositoryButtonClick);
            // 
            // recommendation
            // 
            this.recommendation.Anchor = (((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.recommendation.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recommendation.Location = new System.Drawing.Point(12, 12);
            this.recommendation.Name = "recommendation";
            this.recommendation.ReadOnly = true;
            this.recommendation.Size = new System.Drawing.Size(860, 24);
            this.recommendation.TabIndex = 11;
            this.recommendation.TabStop = false;
            this.recommendation.Text = "Note: It is strongly recommended to update with the latest Firmwareversion. ";
            this.recommendation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FirmwareRepositoryBrowser
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 482);
            this.Controls.Add(this.recommendation);
            this.Controls.Add(this.repositoryButton);
            this.Controls.Add(this.repositoryTextBox);
            this.Controls.Add(this.repositoryLabel);
            this.Controls.Add(this.firmwareFilesPanel);
            this.Controls.Add(this.firmwareDetailButton);
            this.Controls.Add(this.firmwareDetail);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.releaseInformation);
            this.Controls.Add(this.deviceTypePic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 520);
            this.Name = "FirmwareRepositoryBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FirmwareRepositoryBrowser";
            ((System.ComponentModel.ISupportInitialize)(this.deviceTypePic)).EndInit();
            this.firmwareFilesPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
