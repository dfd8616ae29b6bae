/*
 * Provides a memory-card output page for a drive: it lays out filename and operation controls,
 * binds them to runtime parameters and command names in InitSP, and keeps their enabled state in
 * step with the device. Selecting the tab subscribes to four parameter change events, requests the
 * card name and refreshes the controls, while deselecting removes the same four handlers, so the
 * two calls must stay paired. When InvokeRequired is true, UpdateControls and UpdateMemoryCardName
 * re-post themselves through the parent form's BeginInvoke before touching any control. Enablement
 * is derived from the initialized, error, online and operation-enabled flags.
 */
using System;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    #region API
    
    /// <summary>
    /// Implementation of class OutputPageMemoryCard.
    /// </summary>
    public class OutputPageMemoryCard : OnlineAxisOutputPage, Zallevia.TORNETOR.PlugInBase.Drives.Forms.ITabSelection
    {
        #region Member Variables
         
        private Button _buttonChangeName;
        private Button _buttonRead;
        private Button _buttonReadLatest;
        private Button _buttonWrite;
        private CheckBox _checkBoxReadAfterStartup;
        /// <summary>
        /// Owns the components created with it in InitializeComponent (the three group boxes and
        /// both LED picture boxes) and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DeviceStatusControl deviceStatusUserControl;
        private GroupBox groupBoxFilename;
        private GroupBox groupBoxMemoryCard;
        private GroupBox groupBoxOperation;
        private Label labelReadAfterStartup;
        private LEDPictureBox ledIndexedPictureBox;
        private LEDPictureBox ledPictureBox1;
        private LEDStateControl ledStateControlMemoryCardReady;
        /// <summary>
        /// Holds all visible content and is the panel handed to ResetPanelDocking after
        /// construction.
        /// </summary>
        private Panel _panelContent;
        private ValuePanel valuePanelFileNameCurrent;
        private ValuePanel valuePanelFileNameNew;
        #endregion Member Variables

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose(true), not from a finalizer
            // path, and the base call follows in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       #region Method InitializeComponent

       /// <summary>
       /// Initializes the controls and set their properties.
       /// </summary>
       private void InitializeComponent()
       {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources  = new System.ComponentModel.ComponentResourceManager(typeof(OutputPageMemoryCard));
            this._panelContent = new Zallevia.EditorSDK.Forms.Panel();
            this.groupBoxMemoryCard = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxFilename = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelFileNameCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelFileNameNew = new Zallevia.EditorSDK.Forms.ValuePanel();
            this._buttonChangeName = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxOperation = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelReadAfterStartup = new Zallevia.EditorSDK.Forms.Label();
            this._checkBoxReadAfterStartup = new Zallevia.EditorSDK.Forms.CheckBox();
            this.ledStateControlMemoryCardReady = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox1 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this._buttonWrite = new Zallevia.EditorSDK.Forms.Button();
            this._buttonRead = new Zallevia.EditorSDK.Forms.Button();
            this._buttonReadLatest = new Zallevia.EditorSDK.Forms.Button();
            this.deviceStatusUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages.DeviceStatusControl();
            this._panelContent.SuspendLayout();
            this.groupBoxMemoryCard.SuspendLayout();
            this.groupBoxFilename.SuspendLayout();
            this.groupBoxOperation.SuspendLayout();
            this.ledStateControlMemoryCardReady.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelContent
            // 
            this._panelContent.Controls.Add(this.groupBoxMemoryCard);
            this._panelContent.Controls.Add(this.deviceStatusUserControl);
            this._panelContent.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelContent.Location = new System.Drawing.Point(30, 0);
            this._panelContent.MinimumSize = new System.Drawing.Size(854, 216);
            this._panelContent.Name = "panelContent";
            this._panelContent.Size = new System.Drawing.Size(899, 224);
            this._panelContent.TabIndex = 5;
            // 
            // groupBoxMemoryCard
            // 
            this.groupBoxMemoryCard.ComponentsEnabled = true;
            this.groupBoxMemoryCard.Controls.Add(this.groupBoxFilename);
            this.groupBoxMemoryCard.Controls.Add(this.groupBoxOperation);
            this.groupBoxMemoryCard.Location = new System.Drawing.Point(382, 0);
            this.groupBoxMemoryCard.Name = "groupBoxMemoryCard";
            this.groupBoxMemoryCard.Size = new System.Drawing.Size(472, 216);
            this.groupBoxMemoryCard.TabIndex = 2;
            this.groupBoxMemoryCard.TabStop = false;
            this.groupBoxMemoryCard.Text = "groupBoxMemoryCard";
            this.groupBoxMemoryCard.TranslationKey = null;
            // 
            // groupBoxFilename
            // 
            this.groupBoxFilename.ComponentsEnabled = true;
            this.groupBoxFilename.Controls.Add(this.valuePanelFileNameCurrent);
            this.groupBoxFilename.Controls.Add(this.valuePanelFileNameNew);
            this.groupBoxFilename.Controls.Add(this._buttonChangeName);
            this.groupBoxFilename.Location = new System.Drawing.Point(8, 16);
            this.groupBoxFilename.Name = "groupBoxFilename";
            this.groupBoxFilename.Size = new System.Drawing.Size(456, 72);
            this.groupBoxFilename.TabIndex = 6;
            this.groupBoxFilename.TabStop = false;
            this.groupBoxFilename.Text = "groupBoxFilename";
            this.groupBoxFilename.TranslationKey = null;
            // 
            // valuePanelFileNameCurrent
            // 
            this.valuePanelFileNameCurrent.Command = null;
            this.valuePanelFileNameCurrent.Editable = false;
            this.valuePanelFileNameCurrent.LabelText = "valuePanelFileNameCurrent";
            this.valuePanelFileNameCurrent.LabelWidth = 96;
            this.valuePanelFileNameCurrent.LinkedVar = null;
            this.valuePanelFileNameCurrent.Location = new System.Drawing.Point(8, 40);
            this.valuePanelFileNameCurrent.MaxValue = 0D;
            this.valuePanelFileNameCurrent.MinValue = 0D;
            this.valuePanelFileNameCurrent.Name = "valuePanelFileNameCurrent";
            this.valuePanelFileNameCurrent.Size = new System.Drawing.Size(240, 24);
            this.valuePanelFileNameCurrent.TabIndex = 4;
            this.valuePanelFileNameCurrent.TabStop = false;
            this.valuePanelFileNameCurrent.UnitWidth = 20;
            this.valuePanelFileNameCurrent.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelFileNameCurrent.ValueText = "";
            this.valuePanelFileNameCurrent.ValueTranslate = false;
            // 
            // valuePanelFileNameNew
            // 
            this.valuePanelFileNameNew.Command = null;
            this.valuePanelFileNameNew.LabelText = "valuePanelFileNameNew";
            this.valuePanelFileNameNew.LabelWidth = 96;
            this.valuePanelFileNameNew.LinkedVar = null;
            this.valuePanelFileNameNew.Location = new System.Drawing.Point(8, 16);
            this.valuePanelFileNameNew.MaxValue = 0D;
            this.valuePanelFileNameNew.MinValue = 0D;
            this.valuePanelFileNameNew.Name = "valuePanelFileNameNew";
            this.valuePanelFileNameNew.Size = new System.Drawing.Size(240, 24);
            this.valuePanelFileNameNew.TabIndex = 1;
            this.valuePanelFileNameNew.UnitWidth = 20;
            this.valuePanelFileNameNew.ValueText = "";
            this.valuePanelFileNameNew.ValueTranslate = false;
            // 
            // _buttonChangeName
            // 
            this._buttonChangeName.Command = null;
            this._buttonChangeName.Location = new System.Drawing.Point(264, 15);
            this._buttonChangeName.MouseDownCommand = null;
            this._buttonChangeName.MouseUpCommand = null;
            this._buttonChangeName.Name = "buttonChangeName";
            this._buttonChangeName.Size = new System.Drawing.Size(184, 23);
            this._buttonChangeName.TabIndex = 3;
            this._buttonChangeName.Text = "buttonChangeName";
            // 
            // groupBoxOperation
            // 
            this.groupBoxOperation.ComponentsEnabled = true;
            this.groupBoxOperation.Controls.Add(this.labelReadAfterStartup);
            this.groupBoxOperation.Controls.Add(this._checkBoxReadAfterStartup);
            this.groupBoxOperation.Controls.Add(this.ledStateControlMemoryCardReady);
            this.groupBoxOperation.Controls.Add(this._buttonWrite);
            this.groupBoxOperation.Controls.Add(this._buttonRead);
            this.groupBoxOperation.Controls.Add(this._buttonReadLatest);
            this.groupBoxOperation.Location = new System.Drawing.Point(8, 88);
            this.groupBoxOperation.Name = "groupBoxOperation";
            this.groupBoxOperation.Size = new System.Drawing.Size(456, 120);
            this.groupBoxOperation.TabIndex = 4;
            this.groupBoxOperation.TabStop = false;
            this.groupBoxOperation.Text = "groupBoxOperation";
            this.groupBoxOperation.TranslationKey = null;
            // 
            // labelReadAfterStartup
            // 
            this.labelReadAfterStartup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReadAfterStartup.ForeColor = System.Drawing.Color.Red;
            this.labelReadAfterStartup.Location = new System.Drawing.Point(7, 69);
            this.labelReadAfterStartup.Name = "labelReadAfterStartup";
            this.labelReadAfterStartup.Size = new System.Drawing.Size(241, 40);
            this.labelReadAfterStartup.TabIndex = 6;
            this.labelReadAfterStartup.Text = "labelReadAfterStartup";
            this.labelReadAfterStartup.TextVarLink = null;
            this.labelReadAfterStartup.TextWrap = true;
            // 
            // checkBoxReadAfterStartup
            // 
            this._checkBoxReadAfterStartup.CheckedVarLink = null;
            this._checkBoxReadAfterStartup.Location = new System.Drawing.Point(8, 50);
            this._checkBoxReadAfterStartup.Name = "checkBoxReadAfterStartup";
            this._checkBoxReadAfterStartup.Size = new System.Drawing.Size(235, 19);
            this._checkBoxReadAfterStartup.TabIndex = 5;
            this._checkBoxReadAfterStartup.Text = "checkBoxReadAfterStartup";
            this._checkBoxReadAfterStartup.CheckedChanged += new System.EventHandler(this.ValueReadAfterStartupCheckedChanged);
            // 
            // ledStateControlMemoryCardReady
            // 
            this.ledStateControlMemoryCardReady.Command = null;
            this.ledStateControlMemoryCardReady.Controls.Add(this.ledIndexedPictureBox);
            this.ledStateControlMemoryCardReady.Controls.Add(this.ledPictureBox1);
            this.ledStateControlMemoryCardReady.LabelText = "ledStateControlMemoryCardReady";
            this.ledStateControlMemoryCardReady.LabelTranslationKey = null;
            this.ledStateControlMemoryCardReady.LabelWidth = 128;
            this.ledStateControlMemoryCardReady.LEDLeftSide = true;
            this.ledStateControlMemoryCardReady.LEDOnOff = false;
            this.ledStateControlMemoryCardReady.LinkedVar = null;
            this.ledStateControlMemoryCardReady.Location = new System.Drawing.Point(8, 22);
            this.ledStateControlMemoryCardReady.Name = "ledStateControlMemoryCardReady";
            this.ledStateControlMemoryCardReady.Size = new System.Drawing.Size(235, 20);
            this.ledStateControlMemoryCardReady.TabIndex = 4;
            // 
            // ledIndexedPictureBox
            // 
            this.ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
            this.ledIndexedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ledIndexedPictureBox.Image")));
            this.ledIndexedPictureBox.Location = new System.Drawing.Point(0, 0);
            this.ledIndexedPictureBox.Name = "ledIndexedPictureBox";
            this.ledIndexedPictureBox.Size = new System.Drawing.Size(16, 16);
            this.ledIndexedPictureBox.TabIndex = 1;
            this.ledIndexedPictureBox.TabStop = false;
            // 
            // ledPictureBox1
            // 
            this.ledPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox1.Image")));
            this.ledPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox1.Name = "ledPictureBox1";
            this.ledPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox1.TabIndex = 1;
            this.ledPictureBox1.TabStop = false;
            // 
            // _buttonWrite
            // 
            this._buttonWrite.Command = null;
            this._buttonWrite.Location = new System.Drawing.Point(264, 82);
            this._buttonWrite.MouseDownCommand = null;
            this._buttonWrite.MouseUpCommand = null;
            this._buttonWrite.Name = "buttonWrite";
            this._buttonWrite.Size = new System.Drawing.Size(184, 23);
            this._buttonWrite.TabIndex = 2;
            this._buttonWrite.Text = "buttonWrite";
            // 
            // _buttonRead
            // 
            this._buttonRead.Command = null;
            this._buttonRead.Location = new System.Drawing.Point(264, 18);
            this._buttonRead.MouseDownCommand = null;
            this._buttonRead.MouseUpCommand = null;
            this._buttonRead.Name = "buttonRead";
            this._buttonRead.Size = new System.Drawing.Size(184, 23);
            this._buttonRead.TabIndex = 3;
            this._buttonRead.Text = "buttonRead";
            // 
            // _buttonReadLatest
            // 
            this._buttonReadLatest.Command = null;
            this._buttonReadLatest.Location = new System.Drawing.Point(264, 50);
            this._buttonReadLatest.MouseDownCommand = null;
            this._buttonReadLatest.MouseUpCommand = null;
            this._buttonReadLatest.Name = "buttonReadLatest";
            this._buttonReadLatest.Size = new System.Drawing.Size(184, 23);
            this._buttonReadLatest.TabIndex = 3;
            this._buttonReadLatest.Text = "buttonReadLatest";
            // 
            // deviceStatusUserControl
            // 
            this.deviceStatusUserControl.Command = null;
            this.deviceStatusUserControl.HelpInfo.HelpFile = "DeviceStatusUserControl";
            this.deviceStatusUserControl.LinkedVar = null;
            this.deviceStatusUserControl.Location = new System.Drawing.Point(0, 0);
            this.deviceStatusUserControl.Name = "deviceStatusUserControl";
            this.deviceStatusUserControl.Size = new System.Drawing.Size(376, 216);
            this.deviceStatusUserControl.TabIndex = 1;
            // 
            // OutputPageMemoryCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this._panelContent);
            this.Name = "OutputPageMemoryCard";
            this.Size = new System.Drawing.Size(1155, 224);
            this.Controls.SetChildIndex(this._panelContent, 0);
            this._panelContent.ResumeLayout(false);
            this.groupBoxMemoryCard.ResumeLayout(false);
            this.groupBoxFilename.ResumeLayout(false);
            this.groupBoxOperation.ResumeLayout(false);
            this.ledStateControlMemoryCardReady.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Method InitializeComponent
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the OutputPageMemoryCard class.
        /// </summary>
        public OutputPageMemoryCard(AxisOutputTabPageConfiguration configuration) : base(configuration)
        {
            // InitializeComponent must run first so the controls exist, and SetBookmarks must
            // follow SetTranslationKeys because it copies those keys into the help bookmarks.
            InitializeComponent();
            ResetPanelDocking(this._panelContent);
            SetTranslationKeys();
            SetBookmarks();
        }
        #endregion Constructor

        #region ITabSelection

        /// <summary>
        /// Event handler that is raised when the tab page of this output page is selected.
        /// </summary>
        public void OnSelection()
        {
            // Each subscription here has a matching removal in OnDeselection; selecting twice
            // without a deselection would attach every handler twice, and each event would then
            // refresh the controls twice.
            Params.Runtime.Device.Data.MemoryCard.Initialized.AsyncValueChanged += MemoryCardInitializedValueChanged;
            Params.Drives.Device.Status.Error.AsyncValueChanged += ErrorValueChanged;
            Params.Drives.Device.Status.Online.AsyncValueChanged += OnlineValueChanged;
            Params.Drives.MultiDevice[0].Status.EnableOperation.AsyncValueChanged += EnabledValueChanged;

            // Requests the card name each time the page is shown, before the first refresh.
            ServiceProvider.SendCommand("ReadMemoryCardName", new CommandEventArgs(null));

            // Refreshes at once instead of waiting for the first change event.
            this.UpdateControls();
        }

        /// <summary>
        /// Event handler that is raised when the tab page of this output page is de-selected.
        /// </summary>
        public void OnDeselection()
        {
            // Must mirror OnSelection exactly, including the MultiDevice[0] index, or a handler
            // stays attached after the page is hidden.
            Params.Runtime.Device.Data.MemoryCard.Initialized.AsyncValueChanged -= MemoryCardInitializedValueChanged;
            Params.Drives.Device.Status.Error.AsyncValueChanged -= ErrorValueChanged;
            Params.Drives.Device.Status.Online.AsyncValueChanged -= OnlineValueChanged;
            Params.Drives.MultiDevice[0].Status.EnableOperation.AsyncValueChanged -= EnabledValueChanged;
        }

        /// <summary>
        /// Retrieves all cyclic commands that need to be executed while this Page is selected.
        /// </summary>
        public string[] GetCyclicCommands()
        {
            // Null here, and in GetCyclicIntervals, means the page registers no cyclic commands.
            return null;
        }

        /// <summary>
        /// Retrieves the intervals (in ms) for all cyclic commands that need to be executed while this Page is selected.
        /// </summary>
        public int[] GetCyclicIntervals()
        {
            return null;
        }

        /// <summary>
        /// Checks the validity of all variable values displayed for this page.
        /// </summary>
        public bool IsValid()
        {
            return true; // nothing was invalid
        }

        #endregion

        #region initialization
        
        /// <summary>
        /// Initializes Service Provider.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // Set display limit of max filename string length to 6 characters
            valuePanelFileNameNew.ValueMaxLength = 6;
            // The new-name panel is editable and capped at 6 characters, while the current-name
            // panel was made read-only in InitializeComponent; both show the linked runtime
            // parameters.
            valuePanelFileNameNew.ValueVarLink = Params.Runtime.Plugin.MemoryCard.FileNameNew;
            valuePanelFileNameCurrent.ValueVarLink = Params.Runtime.Plugin.MemoryCard.FileNameCurrent;
            _checkBoxReadAfterStartup.CheckedVarLink = Params.Runtime.Device.Data.MemoryCard.ReadAfterStartup;
            
            // The command names follow the same string convention that this page passes to
            // ServiceProvider.SendCommand elsewhere.
            _buttonChangeName.Command = "ChangeMemoryCardName";
            this._buttonRead.Command = "ReadFromMemoryCard";
            this._buttonReadLatest.Command = "ReadLatestFromMemoryCard"; 
            this._buttonWrite.Command = "WriteToMemoryCard";
        }

        protected void SetTranslationKeys()
        {
            // The designer Text values are the control names; these translation keys are the
            // values SetBookmarks later reuses as help bookmarks.
            this._buttonWrite.TranslationKey = Translations.OutputPageMemoryCardWrite.ID;
            this._buttonRead.TranslationKey = Translations.OutputPageMemoryCardRead.ID;
            this.groupBoxMemoryCard.TranslationKey = Translations.OutputPageMemoryCardMemoryCard.ID;
            this._buttonReadLatest.TranslationKey = Translations.OutputPageMemoryCardReadLatest.ID;
            this.groupBoxOperation.TranslationKey = Translations.OutputPageMemoryCardOperations.ID;
            this.groupBoxFilename.TranslationKey = Translations.OutputPageMemoryCardFileName.ID;
            this.valuePanelFileNameNew.LabelTranslationKey = Translations.OutputPageMemoryCardFileNameNew.ID;
            this._buttonChangeName.TranslationKey = Translations.OutputPageMemoryCardFileNameChange.ID;
            this.valuePanelFileNameCurrent.LabelTranslationKey = Translations.OutputPageMemoryCardFileNameCurrent.ID;
            this.ledStateControlMemoryCardReady.LabelTranslationKey = Translations.OutputPageMemoryCardStatus.ID;
            this._checkBoxReadAfterStartup.TranslationKey = Translations.OutputPageMemoryCardReadMemoryCardAfterStartup.ID;
            this.labelReadAfterStartup.TranslationKey = Translations.OutputPageMemoryCardReadMemoryCardAfterStartupNote.ID;
        }

        protected void SetBookmarks()
        {
            // The help file name comes from the runtime type name, so a subclass gets its own
            // file; the group boxes and labelReadAfterStartup receive no bookmark.
            base.HelpInfo.HelpFile = this.GetType().Name;
            this._buttonWrite.HelpInfo.Bookmark = this._buttonWrite.TranslationKey;
            this._buttonRead.HelpInfo.Bookmark = this._buttonRead.TranslationKey;
            this._buttonReadLatest.HelpInfo.Bookmark = this._buttonReadLatest.TranslationKey;
            this.valuePanelFileNameNew.HelpInfo.Bookmark = this.valuePanelFileNameNew.LabelTranslationKey;
            this._buttonChangeName.HelpInfo.Bookmark = this._buttonChangeName.TranslationKey;
            this.valuePanelFileNameCurrent.HelpInfo.Bookmark = this.valuePanelFileNameCurrent.LabelTranslationKey;
            this.ledStateControlMemoryCardReady.HelpInfo.Bookmark = this.ledStateControlMemoryCardReady.LabelTranslationKey;
            this._checkBoxReadAfterStartup.HelpInfo.Bookmark = this._checkBoxReadAfterStartup.TranslationKey;
        }
     
        #endregion
        #region Event handling

        /// <summary>
        /// Online, enable-operation and error changes all re-evaluate every control state, and
        /// UpdateControls does its own thread marshalling.
        /// </summary>
        private void OnlineValueChanged(object sender, EventArgs e) { UpdateControls(); }
        private void EnabledValueChanged(object sender, EventArgs e) { UpdateControls(); }

        /// <summary>
        /// Checkbox selection changed
        /// </summary>
        private void ValueReadAfterStartupCheckedChanged(object sender, EventArgs e)
        {
            // Online is read at the moment of the click, so a toggle made while offline never
            // reaches the device.
            bool isOnline = Params.Drives.Device.Status.Online.Value;

            if (isOnline)
            {
                // only execute command if device is online
                ServiceProvider.SendCommand(_checkBoxReadAfterStartup.Checked ? "EnableReadMemoryCardAfterStartup" : "DisableReadMemoryCardAfterStartup", null);
            }
        }

        private void ErrorValueChanged(object sender, EventArgs e) { UpdateControls(); }

        /// <summary>
        /// Controls update
        /// </summary>
        private void MemoryCardInitializedValueChanged(object sender, EventArgs e)
        {
            // The card name is re-read before the controls are refreshed.
            UpdateMemoryCardName();
            UpdateControls();
        }

        private void UpdateMemoryCardName()
        {
            // With no parent form yet, the method runs directly on the calling thread; BeginInvoke
            // queues the same method on the form's thread and returns without waiting.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(UpdateMemoryCardName));
            }
            else
            {
                // The null-conditional skips the request while no service provider exists.
                ServiceProvider?.SendCommand("ReadMemoryCardName", new CommandEventArgs(null));
            }
        }

        private void UpdateControls()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(UpdateControls));
            }
            else 
            {
                // Without a service provider nothing changes, and the controls keep their previous
                // state.
                if (ServiceProvider != null)
                {
                    // get device status
                    bool initialized = Params.Runtime.Device.Data.MemoryCard.Initialized.Value;
                    bool error = Params.Drives.Device.Status.Error.Value;
                    bool isOnline = Params.Drives.Device.Status.Online.Value;

                    // These are the base rules: everything follows initialized, and write also
                    // needs no error; the online branch below tightens three of them.
                    ledStateControlMemoryCardReady.LEDOnOff = initialized;
                    _buttonChangeName.Enabled = initialized;
                    valuePanelFileNameNew.Enabled = initialized;
                    _buttonRead.Enabled = initialized;
                    _buttonWrite.Enabled = initialized && !error;
                    _buttonReadLatest.Enabled = initialized;
                    valuePanelFileNameCurrent.Enabled = initialized;

                    if (isOnline)
                    {
                        // Because every one of the four events lands here, this upload request is
                        // resent on each refresh while the device is online.
                        ServiceProvider.SendCommand("UploadReadMemoryCardAfterStartup", new CommandEventArgs(null));
                        _checkBoxReadAfterStartup.Enabled = true;
                        labelReadAfterStartup.Enabled = true;
                        // Example: initialized true, error false, online, EnableOperation true
                        // gives disableOperationMode false, so read, read-latest and write turn
                        // off while change-name and the name panels stay enabled.
                        bool disableOperationMode = !Params.Drives.MultiDevice[0].Status.EnableOperation.Value;
                        // When online, these three buttons additionally require the operation
                        // to be disabled, on top of the initialized and error checks set just
                        // above.
                        _buttonRead.Enabled = initialized && disableOperationMode;
                        _buttonReadLatest.Enabled = initialized && disableOperationMode;
                        _buttonWrite.Enabled = initialized && !error && disableOperationMode;
                    }
                    else
                    {
                        // If clearing Checked raises CheckedChanged, the handler reads Online as
                        // false and sends no command, so the device setting is left untouched.
                        _checkBoxReadAfterStartup.Checked = false;
                        _checkBoxReadAfterStartup.Enabled = false;
                        labelReadAfterStartup.Enabled = false;
                    }
                }
            }
        }

        #endregion
    }
    #endregion
}
