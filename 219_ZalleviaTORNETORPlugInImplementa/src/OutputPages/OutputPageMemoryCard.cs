/*
 * A tab page that shows the state of a device's memory card and lets the user read it, write it,
 * and choose how it loads. OnSelection subscribes handlers to the memory card status,
 * load-on-reset and load-type values and to the drive's error and online values; OnDeselection
 * removes the same handlers, so the two calls must stay paired. Status, error and online changes
 * all end in UpdateControls. That method moves itself onto the UI thread, queries the device while
 * online, links the checkbox and radio buttons to the shared parameters, and decodes status bits
 * into button, LED and lock-icon state. Changes to load-on-reset and load-type are turned straight
 * into device commands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    /// <summary>
    /// Implements ITabSelection, so the hosting tab control decides when parameter events are
    /// watched and which cyclic command runs.
    /// </summary>
    public class OutputPageMemoryCard : CmmpAsOutputPage, ITabSelection
    {
        #region Fields

        private Zallevia.EditorSDK.Forms.CheckBox checkBoxReadAfterStartup;
        private System.ComponentModel.IContainer components;
        private DeviceStateControl deviceStatusUserControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxMemoryCard;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOperation;
        private Zallevia.EditorSDK.Forms.Label labelReadAfterStartup;
        private Zallevia.EditorSDK.Forms.RadioButton rbNamedDCO;
        private Zallevia.EditorSDK.Forms.RadioButton rbNewestDCO;
        private Zallevia.EditorSDK.Forms.Button buttonWrite;
        private Zallevia.EditorSDK.Forms.Button buttonRead;
        private Zallevia.EditorSDK.Forms.Button buttonChangeName;
        private Zallevia.EditorSDK.Forms.Label labelLocked;
        private System.Windows.Forms.PictureBox pictureBoxLocked;
        /// <summary>
        /// Holds the five LED picture boxes as children; this class only switches it with LEDOnOff.
        /// </summary>
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlMemoryCardReady;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox1;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox2;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox3;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox4;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OutputPageMemoryCard()
        {
            //
            // Required to designer support
            //
            InitializeComponent();

            // Uses the runtime type name, so a derived page gets a help file named after itself.
            HelpInfo.HelpFile = GetType().Name;

            // The resource name must match the embedded file's namespace path exactly; otherwise
            // GetManifestResourceStream returns null and FromStream throws during construction.
            Bitmap bmp = (Bitmap)Bitmap.FromStream(
                Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.Locked.bmp"));
            // Magenta pixels become transparent so the lock icon blends with the page background.
            bmp.MakeTransparent(Color.Magenta);
            pictureBoxLocked.Image = bmp;
        }

        #endregion

        #region ITabSelection

        /// <summary>
        /// Called when tab is activated
        /// </summary>
        public void OnSelection()
        {
            // The status, error and online events are the Async variants, and UpdateControls
            // re-posts itself to the UI thread when InvokeRequired is true.
            Params.Runtime.Device.Data.MemoryCard.Status.AsyncValueChanged += new EventHandler(MemoryCardStatusValueChanged);
            Params.Runtime.Device.Data.MemoryCard.LoadOnReset.ValueChanged += new EventHandler(LoadOnResetValueChanged);
            Params.Runtime.Device.Data.MemoryCard.LoadType.ValueChanged += new EventHandler(LoadTypeValueChanged);
            Params.Drives.Device.Status.Error.AsyncValueChanged += new EventHandler(ErrorValueChanged);
            Params.Drives.Device.Status.Online.AsyncValueChanged += new EventHandler(OnlineValueChanged);
            // Refreshes at once so the page shows current values without waiting for the first
            // change.
            UpdateControls();
        }

        /// <summary>
        /// Called when tab is deactivated
        /// </summary>
        public void OnDeselection()
        {
            // Removing a freshly built delegate works because C# delegates compare equal by target
            // and method. A second OnSelection without an OnDeselection would leave one extra
            // subscription behind.
            Params.Runtime.Device.Data.MemoryCard.Status.AsyncValueChanged -= new EventHandler(MemoryCardStatusValueChanged);
            Params.Runtime.Device.Data.MemoryCard.LoadOnReset.ValueChanged -= new EventHandler(LoadOnResetValueChanged);
            Params.Runtime.Device.Data.MemoryCard.LoadType.ValueChanged -= new EventHandler(LoadTypeValueChanged);
            Params.Drives.Device.Status.Error.AsyncValueChanged -= new EventHandler(ErrorValueChanged);
            Params.Drives.Device.Status.Online.AsyncValueChanged -= new EventHandler(OnlineValueChanged);
            
        }
        /// <summary>
        /// returns all cyclic commands
        /// </summary>
        /// <returns>Cyclic Commands</returns>
        public string[] GetCyclicCommands()
        {
            // Pairs by index with GetCyclicIntervals, so both arrays must keep the same length and
            // order.
            string[] allCommands = new string[] { "ReadMemoryCardStatus" };
            return allCommands;
        }

        /// <summary>
        /// returns all cyclic intervals
        /// </summary>
        /// <returns>Cyclic Intervals</returns>
        public int[] GetCyclicIntervals()
        {
            // The one interval belongs to "ReadMemoryCardStatus" at the same index.
            int[] allIntervals = new int[] { 500 };
            return allIntervals;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// IsValid
        /// </summary>
        /// <returns>Whether page is valid</returns>
        public bool IsValid()
        {
            // The page has no input of its own to check, so it always reports valid.
            return true;
        }

        /// <summary>
        /// InitSP: 
        /// </summary>
        protected override void InitSP()
        {
            /* Help */
            buttonWrite.HelpInfo.Bookmark                               = "buttonWrite";
            buttonRead.HelpInfo.Bookmark                                = "buttonRead";
            buttonChangeName.HelpInfo.Bookmark                          = "buttonChangeName";
            checkBoxReadAfterStartup.HelpInfo.Bookmark                  = "checkBoxReadAfterStartup";
            rbNewestDCO.HelpInfo.Bookmark                               = "rbNewestDCO";
            rbNamedDCO.HelpInfo.Bookmark                                 = "rbNamedDCO";

            // Help bookmarks are set before the base initialisation, and translation keys and
            // command bindings after it.
            base.InitSP();
            SetTranslationKeys();

            // Read and write run through bound commands rather than Click handlers, unlike
            // buttonChangeName.
            buttonRead.Command = Commands.ReadFromMemoryCard;
            buttonWrite.Command = Commands.WriteToMemoryCard;
        }

        #endregion

        #region EventHandler

        private void OnlineValueChanged(object sender, System.EventArgs e)
        {
            UpdateControls();
        }

        private void ErrorValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// used for variable handling
        /// </summary>
        private void MemoryCardStatusValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// used for variable handling
        /// </summary>
        private void LoadOnResetValueChanged(object sender, EventArgs e)
        {
            // UpdateControls links the checkbox to this value while online, so a change to the
            // value is forwarded to the device as an enable or disable command.
            if (Params.Runtime.Device.Data.MemoryCard.LoadOnReset.Value)
            {
                ServiceProvider.SendCommand(Commands.EnableReadMemoryCardOnReset);
            }
            else
            {
                ServiceProvider.SendCommand(Commands.DisableReadMemoryCardOnReset);
            }
        }

        /// <summary>
        /// used for variable handling
        /// </summary>
        private void LoadTypeValueChanged(object sender, EventArgs e)
        {
            // The radio buttons map group index 0 and 1 onto this value: true selects loading by
            // file name (rbNamedDCO, index 1) and false selects the newest file (rbNewestDCO,
            // index 0).
            if (Params.Runtime.Device.Data.MemoryCard.LoadType.Value)
            {
                ServiceProvider.SendCommand(Commands.UseMemoryCardFileName);
            }
            else
            {
                ServiceProvider.SendCommand(Commands.UseMemoryCardNewest);
            }
        }

        private void buttonChangeName_Click(object sender, EventArgs e)
        {
            // The clicked button is passed in the event args as the command's sender.
            ServiceProvider.SendCommand(Commands.ShowMemoryCardFileNameDialog, new CommandEventArgs(sender));
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Set all translations
        /// </summary>
        protected void SetTranslationKeys()
        {
            buttonWrite.TranslationKey                              = Translations.OutputPageMemoryCardWrite.ID;
            buttonRead.TranslationKey                               = Translations.OutputPageMemoryCardRead.ID;
            groupBoxMemoryCard.TranslationKey                       = Translations.OutputPageMemoryCardMemoryCard.ID;
            groupBoxOperation.TranslationKey                        = Translations.OutputPageMemoryCardOperations.ID;
            buttonChangeName.TranslationKey                         = Translations.OutputPageMemoryCardFileNameChange.ID;
            ledStateControlMemoryCardReady.LabelTranslationKey      = Translations.OutputPageMemoryCardStatus.ID;
            labelLocked.TranslationKey                              = Translations.OutputPageMemoryCardLocked.ID;
            checkBoxReadAfterStartup.TranslationKey                 = Translations.OutputPageMemoryCardReadMemoryCardOnReset.ID;
            labelReadAfterStartup.TranslationKey                    = Translations.OutputPageMemoryCardReadMemoryCardOnResetNote.ID;
            rbNewestDCO.TranslationKey                              = Translations.OutputPageMemoryCardReadNewest.ID;
            rbNamedDCO.TranslationKey                                = Translations.OutputPageMemoryCardReadNamed.ID;
        }

        /// <summary>
        /// Sets all bookmarks
        /// </summary>
        protected void SetBookmarks()
        {
        }

        /// <summary>
        /// update the screen controls
        /// </summary>
        private void UpdateControls()
        {
            // With no parent form there is no thread check, and the update runs on the calling
            // thread.
            if (ParentForm != null)
            {
                if (ParentForm.InvokeRequired)
                {
                    // BeginInvoke queues the call and returns at once, so the work happens later
                    // on the UI thread.
                    ParentForm.BeginInvoke(new MethodInvoker(UpdateControls));
                    return;
                }
            }
            // Without a service provider no commands can be sent, so every control keeps its
            // current state.
            if (ServiceProvider == null) return;
            
            // These defaults stay false while offline, which disables Read and Write, turns the
            // LED off and hides the lock.
            bool ready = false;
            bool locked = false;
            bool loadFromFileName = false;
            
            bool error = Params.Drives.Device.Status.Error.Value;
            bool online = Params.Drives.Device.Status.Online.Value;
            if (online == true)
            {
                // Both queries are resent on every update, including each status, error or online
                // change.
                ServiceProvider.SendCommand(Commands.ReadMemoryCardName, new CommandEventArgs(null));
                ServiceProvider.SendCommand(Commands.ReadMemoryCardConfig, new CommandEventArgs(null));
                
                // Links are set again on each online update so that they return after an offline
                // pass has cleared them.
                checkBoxReadAfterStartup.CheckedVarLink = Params.Runtime.Device.Data.MemoryCard.LoadOnReset;
                
                rbNewestDCO.GroupVarLink = Params.Runtime.Device.Data.MemoryCard.LoadType;
                rbNewestDCO.GroupIndex = 0;
                rbNamedDCO.GroupVarLink = Params.Runtime.Device.Data.MemoryCard.LoadType;
                rbNamedDCO.GroupIndex = 1;
                
                labelReadAfterStartup.Enabled = true;
                
                // Example: status 0x0038 sets bits 3, 4 and 5, so locked, loadFromFileName and
                // ready are all true. Read is enabled, Write is disabled and the lock is shown.
                // With status 0x0020 only ready is true, so both buttons are enabled and the lock
                // is hidden.
                locked = ((Params.Runtime.Device.Data.MemoryCard.Status.Value & 0x0008) > 0);//bit 3
                ready = ((Params.Runtime.Device.Data.MemoryCard.Status.Value & 0x0020) > 0);//bit 5
                loadFromFileName = ((Params.Runtime.Device.Data.MemoryCard.Status.Value & 0x0010) > 0);//bit 4
            }
            else
            {
                // The link is cleared before Checked is reset, so the forced false applies to the
                // control and not to the linked parameter; keep this order.
                checkBoxReadAfterStartup.CheckedVarLink = null;
                checkBoxReadAfterStartup.Checked = false;

                // Both radio buttons are unlinked and unchecked, so neither load mode appears
                // selected while offline.
                rbNewestDCO.GroupVarLink = null;
                rbNewestDCO.Checked = false;
                rbNamedDCO.GroupVarLink = null;
                rbNamedDCO.Checked = false;
                labelReadAfterStartup.Enabled = false;
            }

            // The settings controls follow online alone, while Read and Write follow the decoded
            // status bits below.
            checkBoxReadAfterStartup.Enabled = online;
            rbNewestDCO.Enabled = online;
            rbNamedDCO.Enabled = online;

            ledStateControlMemoryCardReady.LEDOnOff = ready;
            buttonChangeName.Enabled = online;
            buttonRead.Enabled = ready;
            // Writing is allowed only when the card is ready and the card is not in
            // load-by-file-name mode.
            buttonWrite.Enabled = ready && !loadFromFileName;
            // The lock shows only in load-by-file-name mode with bit 3 set; the label mirrors the
            // picture.
            pictureBoxLocked.Visible = (loadFromFileName ? locked : false);
            labelLocked.Visible = pictureBoxLocked.Visible;
        }
#endregion

        #region Dispose
        /// <summary>
        /// Method: Dispose 
        /// </summary>
        /// <param name="disposing">TRUE -> Dispose</param>
        protected override void Dispose(bool disposing)
        {
            // The components container disposes the parts created with it, such as the group
            // boxes, LED boxes and radio buttons. The base call disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }	
		#endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the memory card group holds the lock label and icon, the LED, Read,
        /// Write and the operation group. The operation group holds the checkbox, its note, both
        /// radio buttons and the change-name button, which is the only control wired to a Click
        /// handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputPageMemoryCard));
            this.groupBoxMemoryCard = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelLocked = new Zallevia.EditorSDK.Forms.Label();
            this.pictureBoxLocked = new System.Windows.Forms.PictureBox();
            this.ledStateControlMemoryCardReady = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox1 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox2 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox3 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox4 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.buttonWrite = new Zallevia.EditorSDK.Forms.Button();
            this.buttonRead = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxOperation = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonChangeName = new Zallevia.EditorSDK.Forms.Button();
            this.rbNamedDCO = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.rbNewestDCO = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.labelReadAfterStartup = new Zallevia.EditorSDK.Forms.Label();
            this.checkBoxReadAfterStartup = new Zallevia.EditorSDK.Forms.CheckBox();
            this.deviceStatusUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl();
            this.groupBoxMemoryCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLocked)).BeginInit();
            this.ledStateControlMemoryCardReady.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox4)).BeginInit();
            this.groupBoxOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMemoryCard
            // 
            this.groupBoxMemoryCard.ComponentsEnabled = true;
            this.groupBoxMemoryCard.Controls.Add(this.labelLocked);
            this.groupBoxMemoryCard.Controls.Add(this.pictureBoxLocked);
            this.groupBoxMemoryCard.Controls.Add(this.ledStateControlMemoryCardReady);
            this.groupBoxMemoryCard.Controls.Add(this.buttonWrite);
            this.groupBoxMemoryCard.Controls.Add(this.buttonRead);
            this.groupBoxMemoryCard.Controls.Add(this.groupBoxOperation);
            this.groupBoxMemoryCard.Location = new System.Drawing.Point(390, 0);
            this.groupBoxMemoryCard.Name = "groupBoxMemoryCard";
            this.groupBoxMemoryCard.Size = new System.Drawing.Size(409, 216);
            this.groupBoxMemoryCard.TabIndex = 2;
            this.groupBoxMemoryCard.TabStop = false;
            this.groupBoxMemoryCard.Text = "groupBoxMemoryCard";
            // 
            // labelLocked
            // 
            this.labelLocked.Location = new System.Drawing.Point(198, 19);
            this.labelLocked.Name = "labelLocked";
            this.labelLocked.Size = new System.Drawing.Size(204, 20);
            this.labelLocked.TabIndex = 14;
            this.labelLocked.Text = "labelLocked";
            this.labelLocked.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelLocked.TextVarLink = null;
            // 
            // pictureBoxLocked
            // 
            this.pictureBoxLocked.Location = new System.Drawing.Point(168, 15);
            this.pictureBoxLocked.Name = "pictureBoxLocked";
            this.pictureBoxLocked.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLocked.TabIndex = 13;
            this.pictureBoxLocked.TabStop = false;
            // 
            // ledStateControlMemoryCardReady
            // 
            this.ledStateControlMemoryCardReady.Command = null;
            this.ledStateControlMemoryCardReady.Controls.Add(this.ledIndexedPictureBox);
            this.ledStateControlMemoryCardReady.Controls.Add(this.ledPictureBox1);
            this.ledStateControlMemoryCardReady.Controls.Add(this.ledPictureBox2);
            this.ledStateControlMemoryCardReady.Controls.Add(this.ledPictureBox3);
            this.ledStateControlMemoryCardReady.Controls.Add(this.ledPictureBox4);
            this.ledStateControlMemoryCardReady.LabelText = "ledStateControlMemoryCardReady";
            this.ledStateControlMemoryCardReady.LabelTranslationKey = null;
            this.ledStateControlMemoryCardReady.LabelWidth = 128;
            this.ledStateControlMemoryCardReady.LEDLeftSide = true;
            this.ledStateControlMemoryCardReady.LEDOnOff = false;
            this.ledStateControlMemoryCardReady.LinkedVar = null;
            this.ledStateControlMemoryCardReady.Location = new System.Drawing.Point(12, 19);
            this.ledStateControlMemoryCardReady.Name = "ledStateControlMemoryCardReady";
            this.ledStateControlMemoryCardReady.Size = new System.Drawing.Size(158, 20);
            this.ledStateControlMemoryCardReady.TabIndex = 11;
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
            this.ledPictureBox1.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox1.Image")));
            this.ledPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox1.Name = "ledPictureBox1";
            this.ledPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox1.TabIndex = 1;
            this.ledPictureBox1.TabStop = false;
            // 
            // ledPictureBox2
            // 
            this.ledPictureBox2.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox2.Image")));
            this.ledPictureBox2.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox2.Name = "ledPictureBox2";
            this.ledPictureBox2.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox2.TabIndex = 1;
            this.ledPictureBox2.TabStop = false;
            // 
            // ledPictureBox3
            // 
            this.ledPictureBox3.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox3.Image")));
            this.ledPictureBox3.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox3.Name = "ledPictureBox3";
            this.ledPictureBox3.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox3.TabIndex = 1;
            this.ledPictureBox3.TabStop = false;
            // 
            // ledPictureBox4
            // 
            this.ledPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox4.Image")));
            this.ledPictureBox4.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox4.Name = "ledPictureBox4";
            this.ledPictureBox4.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox4.TabIndex = 1;
            this.ledPictureBox4.TabStop = false;
            // 
            // buttonWrite
            // 
            this.buttonWrite.Command = null;
            this.buttonWrite.Location = new System.Drawing.Point(212, 187);
            this.buttonWrite.MouseDownCommand = null;
            this.buttonWrite.MouseUpCommand = null;
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(184, 23);
            this.buttonWrite.TabIndex = 8;
            this.buttonWrite.Text = "buttonWrite";
            // 
            // buttonRead
            // 
            this.buttonRead.Command = null;
            this.buttonRead.Location = new System.Drawing.Point(14, 187);
            this.buttonRead.MouseDownCommand = null;
            this.buttonRead.MouseUpCommand = null;
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(184, 23);
            this.buttonRead.TabIndex = 7;
            this.buttonRead.Text = "buttonRead";
            // 
            // groupBoxOperation
            // 
            this.groupBoxOperation.ComponentsEnabled = true;
            this.groupBoxOperation.Controls.Add(this.buttonChangeName);
            this.groupBoxOperation.Controls.Add(this.rbNamedDCO);
            this.groupBoxOperation.Controls.Add(this.rbNewestDCO);
            this.groupBoxOperation.Controls.Add(this.labelReadAfterStartup);
            this.groupBoxOperation.Controls.Add(this.checkBoxReadAfterStartup);
            this.groupBoxOperation.Location = new System.Drawing.Point(6, 45);
            this.groupBoxOperation.Name = "groupBoxOperation";
            this.groupBoxOperation.Size = new System.Drawing.Size(396, 126);
            this.groupBoxOperation.TabIndex = 4;
            this.groupBoxOperation.TabStop = false;
            this.groupBoxOperation.Text = "groupBoxOperation";
            // 
            // buttonChangeName
            // 
            this.buttonChangeName.Command = null;
            this.buttonChangeName.Location = new System.Drawing.Point(290, 61);
            this.buttonChangeName.MouseDownCommand = null;
            this.buttonChangeName.MouseUpCommand = null;
            this.buttonChangeName.Name = "buttonChangeName";
            this.buttonChangeName.Size = new System.Drawing.Size(100, 23);
            this.buttonChangeName.TabIndex = 9;
            this.buttonChangeName.Text = "buttonChangeName";
            this.buttonChangeName.Click += new System.EventHandler(this.buttonChangeName_Click);
            // 
            // rbNamedDCO
            // 
            this.rbNamedDCO.Location = new System.Drawing.Point(8, 65);
            this.rbNamedDCO.Name = "rbNamedDCO";
            this.rbNamedDCO.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbNamedDCO.Size = new System.Drawing.Size(269, 19);
            this.rbNamedDCO.TabIndex = 8;
            this.rbNamedDCO.Text = "rbNamedDCO";
            // 
            // rbNewestDCO
            // 
            this.rbNewestDCO.Location = new System.Drawing.Point(8, 42);
            this.rbNewestDCO.Name = "rbNewestDCO";
            this.rbNewestDCO.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbNewestDCO.Size = new System.Drawing.Size(269, 19);
            this.rbNewestDCO.TabIndex = 7;
            this.rbNewestDCO.Text = "rbNewestDCO";
            // 
            // labelReadAfterStartup
            // 
            this.labelReadAfterStartup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReadAfterStartup.ForeColor = System.Drawing.Color.Red;
            this.labelReadAfterStartup.Location = new System.Drawing.Point(3, 89);
            this.labelReadAfterStartup.Name = "labelReadAfterStartup";
            this.labelReadAfterStartup.Size = new System.Drawing.Size(387, 32);
            this.labelReadAfterStartup.TabIndex = 6;
            this.labelReadAfterStartup.Text = "labelReadAfterStartup";
            this.labelReadAfterStartup.TextVarLink = null;
            this.labelReadAfterStartup.TextWrap = true;
            // 
            // checkBoxReadAfterStartup
            // 
            this.checkBoxReadAfterStartup.CheckedVarLink = null;
            this.checkBoxReadAfterStartup.Location = new System.Drawing.Point(6, 19);
            this.checkBoxReadAfterStartup.Name = "checkBoxReadAfterStartup";
            this.checkBoxReadAfterStartup.Size = new System.Drawing.Size(271, 19);
            this.checkBoxReadAfterStartup.TabIndex = 5;
            this.checkBoxReadAfterStartup.Text = "checkBoxReadAfterStartup";
            // 
            // deviceStatusUserControl
            // 
            this.deviceStatusUserControl.Command = null;
            this.deviceStatusUserControl.HelpInfo.HelpFile = "DeviceStatusUserControl";
            this.deviceStatusUserControl.LinkedVar = null;
            this.deviceStatusUserControl.Location = new System.Drawing.Point(8, 0);
            this.deviceStatusUserControl.Name = "deviceStatusUserControl";
            this.deviceStatusUserControl.Size = new System.Drawing.Size(376, 216);
            this.deviceStatusUserControl.TabIndex = 1;
            // 
            // OutputPageMemoryCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxMemoryCard);
            this.Controls.Add(this.deviceStatusUserControl);
            this.Name = "OutputPageMemoryCard";
            this.Size = new System.Drawing.Size(1155, 232);
            this.groupBoxMemoryCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLocked)).EndInit();
            this.ledStateControlMemoryCardReady.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox4)).EndInit();
            this.groupBoxOperation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
