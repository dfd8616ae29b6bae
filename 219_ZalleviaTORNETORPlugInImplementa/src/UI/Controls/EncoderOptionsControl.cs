/*
 * Shows one group of encoder option checkboxes at a time, chosen by DisplayMode: the X2B digital,
 * X2B analog or X2B serial options, or the X10 synchronization options. SetupDataBinding ties most
 * checkboxes to device parameters by full name, and InitSP subscribes to changes of the X2B
 * interface, X2B mode, X2B construction type and synchronization mode. Each change handler
 * refreshes the enabled state of its group. When the change is not caused by an upload, a sync or
 * a measurement system change, the handler also clears every option parameter through
 * ResetOptions. Setting DisplayMode sets visibility and then reruns all three group refresh
 * methods, and each of those does nothing unless its group is the one shown.
 */
#region Using directives
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
#endregion



namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
    internal class EncoderOptionsControl : CmmpAsUserControl
    {
        #region Nested types

        /// <summary>
        /// Selects which checkbox group is visible, and None hides every checkbox. The values after
        /// None are numbered 1 to 4 in declaration order.
        /// </summary>
        public enum DisplayModes
        {
            None = 0,
            X2BDigital,
            X2BAnalog,
            X2BSerial,
            X10
        }

        #endregion



        #region Public properties

        public DisplayModes DisplayMode
        {
            get
            {
                return displayMode;
            }
            set
            {
                // The field is stored before UpdateDisplayMode runs because that method and the
                // refresh methods read displayMode, not the value argument. Assigning the same
                // mode again still reruns the whole refresh.
                displayMode = value;
                UpdateDisplayMode();
            }
        }

        #endregion



        #region Constructors and destructor

        public EncoderOptionsControl()
        {
            InitializeComponent();

            // With None every checkbox is hidden and all three refresh methods return at once, so
            // no parameter is read during construction.
            DisplayMode = DisplayModes.None;
        }

        #endregion



        #region Protected methods

        protected override void InitSP()
        {
            base.InitSP();

            // Each subscription made here is removed in CleanupSP, which lists the same four
            // parameters in the same order.
            Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.ValueChanged += new EventHandler(EncoderInterface_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.ValueChanged += new EventHandler(EncoderType_ValueChanged);
            Params.CmmpAs.Controller.Synchronization.Mode.ValueChanged += new EventHandler(SynchronizationMode_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.ValueChanged += new EventHandler(ConstructionType_ValueChanged);
        }

        protected override void CleanupSP()
        {
            // Removing a newly created delegate works because C# delegate removal matches on
            // target and method, not on the delegate instance. Unsubscribing happens before
            // base.CleanupSP, the reverse of the order in InitSP.
            Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.ValueChanged -= new EventHandler(EncoderInterface_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.ValueChanged -= new EventHandler(EncoderType_ValueChanged);
            Params.CmmpAs.Controller.Synchronization.Mode.ValueChanged -= new EventHandler(SynchronizationMode_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.ValueChanged -= new EventHandler(ConstructionType_ValueChanged);

            base.CleanupSP();
        }

        protected override void SetupHelp()
        {
            base.SetupHelp();

            // Bookmarks pair with the checkboxes by position within each group, and option 1 of
            // the analog group and option 1 of the serial group share one bookmark.
            checkBoxX2BDigitalOption1.HelpInfo.Bookmark = "EnableABTrace";
            checkBoxX2BDigitalOption2.HelpInfo.Bookmark = "EnableIndexTrack";
            checkBoxX2BDigitalOption3.HelpInfo.Bookmark = "EnableHallSynchronization";
            checkBoxX2BDigitalOption4.HelpInfo.Bookmark = "EnableYaskawa";
            checkBoxX2BAnalogOption1.HelpInfo.Bookmark = "EnableZ0Trace";
            checkBoxX2BAnalogOption2.HelpInfo.Bookmark = "WithReferencePulse";
            checkBoxX2BAnalogOption3.HelpInfo.Bookmark = "EnableZ1Trace";
            checkBoxX2BSerialOption1.HelpInfo.Bookmark = "EnableZ0Trace";
            checkBoxX2BSerialOption2.HelpInfo.Bookmark = "EnableHomingPulse";
            checkBoxX10Option1.HelpInfo.Bookmark = "DisableABTrace";
            checkBoxX10Option2.HelpInfo.Bookmark = "SuppressZeroPulse";
            checkBoxX10Option3.HelpInfo.Bookmark = "DisableCounterSignals";
        }
        
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            // The serial group reuses the analog keys for the Z0 track and the reference pulse
            // texts.
            checkBoxX2BDigitalOption1.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithABTrack";
            checkBoxX2BDigitalOption2.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithIndexTrack";
            checkBoxX2BDigitalOption3.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithHallEncoderSynchronization";
            checkBoxX2BDigitalOption4.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.InterfaceYaskawa1";
            checkBoxX2BAnalogOption1.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithZ0Track";
            checkBoxX2BAnalogOption2.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithReferencePulse";
            checkBoxX2BAnalogOption3.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithZ1Track";
            checkBoxX2BSerialOption1.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithZ0Track";
            checkBoxX2BSerialOption2.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithReferencePulse";
            checkBoxX10Option1.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.DisableTraceAB";
            checkBoxX10Option2.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.SuppressZeroPulse";
            checkBoxX10Option3.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.DeactiveCounterSignals";
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // Options 2 and 3 of the digital and analog groups map crosswise to Bit3 and Bit2. The
            // digital, analog and serial groups share the same X2B option bits, so only the
            // visible group gives them their meaning.
            checkBoxX2BDigitalOption1.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName;
            checkBoxX2BDigitalOption2.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3.FullName;
            checkBoxX2BDigitalOption3.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.FullName;
            checkBoxX2BDigitalOption4.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit4.FullName;
            checkBoxX2BAnalogOption1.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName;
            checkBoxX2BAnalogOption2.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3.FullName;
            checkBoxX2BAnalogOption3.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.FullName;
            // UpdateX2BSerialOptions replaces this binding whenever the serial group is refreshed,
            // depending on the encoder interface.
            checkBoxX2BSerialOption1.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName;
            checkBoxX10Option1.CheckedVar = Params.CmmpAs.Controller.Synchronization.DisableABTrace.FullName;
            checkBoxX10Option2.CheckedVar = Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.FullName;
            // Besides its checked state, X10 option 2 binds its enabled state to
            // SupressZeroPulseSelectable.
            checkBoxX10Option2.EnabledVar = Params.CmmpAs.Controller.Synchronization.SupressZeroPulseSelectable.FullName;
            checkBoxX10Option3.CheckedVar = Params.CmmpAs.Controller.Synchronization.DeactiveCounterSignals.FullName;
        }

        #endregion



        #region Private fields

        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX2BDigitalOption1;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX2BDigitalOption2;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX2BDigitalOption3;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX2BDigitalOption4;

        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX2BAnalogOption1;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX2BAnalogOption2;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX2BAnalogOption3;

        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX2BSerialOption1;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX2BSerialOption2;

        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX10Option1;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX10Option2;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxX10Option3;

        /// <summary>
        /// Backing field for DisplayMode, which every refresh method reads to decide whether its
        /// group is active.
        /// </summary>
        DisplayModes displayMode;

        #endregion



        #region Private methods

        /// <summary>
        /// Only the serial group depends on the encoder interface, so just that group is refreshed,
        /// and no options are reset here.
        /// </summary>
        private void EncoderInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateX2BSerialOptions();
        }

        private void EncoderType_ValueChanged(object sender, EventArgs e)
        {
            UpdateX2BAnalogOptions();

            // A mode change counts as a user edit only when no upload, sync or measurement system
            // change is in progress. In those three cases the option parameters are left as they
            // are.
            bool changedByUser = !Params.Runtime.Device.State.Mode.Uploading.Value &&
                                 !Params.Runtime.Device.State.Mode.Syncing.Value &&
                                 !Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value;
            if (changedByUser)
            {
                ResetOptions();
            }
        }

        private void SynchronizationMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateX10Options();

            bool changedByUser = !Params.Runtime.Device.State.Mode.Uploading.Value &&
                                 !Params.Runtime.Device.State.Mode.Syncing.Value &&
                                 !Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value;
            if (changedByUser)
            {
                ResetOptions();
                // Refreshing again after the reset makes the enabled states match the cleared
                // values. For ABN the reset leaves SupressZeroPulse false.
                UpdateX10Options();
            }
        }
        
        private void ConstructionType_ValueChanged(object sender, EventArgs e)
        {
            // Construction type affects only the analog reference pulse option, yet a user change
            // still clears every option bit and synchronization flag.
            UpdateX2BAnalogOptions();

            bool changedByUser = !Params.Runtime.Device.State.Mode.Uploading.Value &&
                                 !Params.Runtime.Device.State.Mode.Syncing.Value &&
                                 !Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value;
            if (changedByUser)
            {
                ResetOptions();
            }
        }

        private void UpdateDisplayMode()
        {
            checkBoxX2BDigitalOption1.Visible = (displayMode == DisplayModes.X2BDigital);
            checkBoxX2BDigitalOption2.Visible = (displayMode == DisplayModes.X2BDigital);
            // Digital options 3 and 4 stay hidden in every mode, although they are still bound,
            // translated and given help bookmarks.
            checkBoxX2BDigitalOption3.Visible = false;
            checkBoxX2BDigitalOption4.Visible = false;
            checkBoxX2BAnalogOption1.Visible = (displayMode == DisplayModes.X2BAnalog);
            checkBoxX2BAnalogOption2.Visible = (displayMode == DisplayModes.X2BAnalog);
            checkBoxX2BAnalogOption3.Visible = (displayMode == DisplayModes.X2BAnalog);
            checkBoxX2BSerialOption1.Visible = (displayMode == DisplayModes.X2BSerial);
            checkBoxX2BSerialOption2.Visible = (displayMode == DisplayModes.X2BSerial);
            checkBoxX10Option1.Visible = (displayMode == DisplayModes.X10);
            checkBoxX10Option2.Visible = (displayMode == DisplayModes.X10);
            checkBoxX10Option3.Visible = (displayMode == DisplayModes.X10);

            // Each refresh returns early unless its group is the one shown, so calling all three
            // covers any mode.
            UpdateX2BSerialOptions();
            UpdateX2BAnalogOptions();
            UpdateX10Options();
        }

        private void UpdateX2BSerialOptions()
        {
            if (displayMode == DisplayModes.X2BSerial)
            {
                CMMPASVarsT.EncoderInterfaceEnum interfaceType = Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.Value;
                // Example: Endat21 binds option 1 to Bit1 and enables it. Hiperface unbinds it and
                // shows it checked but disabled. Any other interface shows it unchecked and
                // disabled.
                if (interfaceType == CMMPASVarsT.EncoderInterfaceEnum.Endat21)
                {
                    checkBoxX2BSerialOption1.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName;
                }
                else
                {
                    // The binding is dropped first so that setting Checked does not go through the
                    // Bit1 binding.
                    checkBoxX2BSerialOption1.CheckedVar = null;
                    checkBoxX2BSerialOption1.Checked = (interfaceType == CMMPASVarsT.EncoderInterfaceEnum.Hiperface);
                }
                checkBoxX2BSerialOption1.Enabled = (interfaceType == CMMPASVarsT.EncoderInterfaceEnum.Endat21);
                // The reference pulse option of the serial group is never enabled.
                checkBoxX2BSerialOption2.Enabled = false;
            }
        }

        private void UpdateX2BAnalogOptions()
        {
            if (displayMode == DisplayModes.X2BAnalog)
            {
                CMMPASVarsT.ConstructionTypeEnum constructionType = Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.Value;
                // Example: a Linear construction type disables the reference pulse option, and
                // every other type enables it.
                checkBoxX2BAnalogOption2.Enabled = (constructionType != CMMPASVarsT.ConstructionTypeEnum.Linear);
            }
        }

        private void UpdateX10Options()
        {
            if (displayMode == DisplayModes.X10)
            {
                CMMPASVarsT.SynchronizationModeEnum synchronizationMode = Params.CmmpAs.Controller.Synchronization.Mode.Value;
                
                //synchronizationMode is not ABN --> SupressZeroPulse = true
                if (synchronizationMode != CMMPASVarsT.SynchronizationModeEnum.ABN)
                {
                    // This writes straight to the device parameter and does not depend on the
                    // checkbox binding. In SynchronizationMode_ValueChanged, this method runs
                    // again after ResetOptions, so a user-initiated change ends with
                    // SupressZeroPulse true.
                    Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.Value = true;
                }
                
                // Example: in ABN mode options 1 and 2 are enabled, and option 3 is disabled and
                // unchecked. In any other mode option 1 is disabled and unchecked, option 2 is
                // disabled and option 3 is enabled.
                checkBoxX10Option1.Enabled = (synchronizationMode == CMMPASVarsT.SynchronizationModeEnum.ABN);
                if (!checkBoxX10Option1.Enabled)
                {
                    checkBoxX10Option1.Checked = false;
                }
                
                checkBoxX10Option2.Enabled = (synchronizationMode == CMMPASVarsT.SynchronizationModeEnum.ABN);

                checkBoxX10Option3.Enabled = (synchronizationMode != CMMPASVarsT.SynchronizationModeEnum.ABN);
                if (!checkBoxX10Option3.Enabled)
                {
                    checkBoxX10Option3.Checked = false;
                }
            }
        }

        private void ResetOptions()
        {
            // Clears all four X2B option bits and all three synchronization flags, whichever group
            // is visible. A caller that needs the forced SupressZeroPulse must run
            // UpdateX10Options afterwards.
            Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.Value = false;
            Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.Value = false;
            Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3.Value = false;
            Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit4.Value = false;
            Params.CmmpAs.Controller.Synchronization.DisableABTrace.Value = false;
            Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.Value = false;
            Params.CmmpAs.Controller.Synchronization.DeactiveCounterSignals.Value = false;
        }

        #endregion



        #region Component Designer generated code

        /// <summary>
        /// The groups are stacked on the same 24-pixel rows from the top, so with only one group
        /// visible they fit the 288 by 96 control, whose four rows hold the largest group.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxX2BDigitalOption1 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX2BDigitalOption2 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX2BDigitalOption3 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX2BDigitalOption4 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX2BAnalogOption1 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX2BAnalogOption2 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX2BAnalogOption3 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX2BSerialOption1 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX2BSerialOption2 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX10Option1 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX10Option2 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxX10Option3 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxX2BDigitalOption1
            // 
            this.checkBoxX2BDigitalOption1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX2BDigitalOption1.CheckedVarLink = null;
            this.checkBoxX2BDigitalOption1.Location = new System.Drawing.Point(0, 0);
            this.checkBoxX2BDigitalOption1.Name = "checkBoxX2BDigitalOption1";
            this.checkBoxX2BDigitalOption1.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX2BDigitalOption1.TabIndex = 0;
            this.checkBoxX2BDigitalOption1.Text = "checkBoxX2BDigitalOption1";
            // 
            // checkBoxX2BDigitalOption2
            // 
            this.checkBoxX2BDigitalOption2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX2BDigitalOption2.CheckedVarLink = null;
            this.checkBoxX2BDigitalOption2.Location = new System.Drawing.Point(0, 24);
            this.checkBoxX2BDigitalOption2.Name = "checkBoxX2BDigitalOption2";
            this.checkBoxX2BDigitalOption2.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX2BDigitalOption2.TabIndex = 1;
            this.checkBoxX2BDigitalOption2.Text = "checkBoxX2BDigitalOption2";
            // 
            // checkBoxX2BDigitalOption3
            // 
            this.checkBoxX2BDigitalOption3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX2BDigitalOption3.CheckedVarLink = null;
            this.checkBoxX2BDigitalOption3.Location = new System.Drawing.Point(0, 48);
            this.checkBoxX2BDigitalOption3.Name = "checkBoxX2BDigitalOption3";
            this.checkBoxX2BDigitalOption3.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX2BDigitalOption3.TabIndex = 2;
            this.checkBoxX2BDigitalOption3.Text = "checkBoxX2BDigitalOption3";
            // 
            // checkBoxX2BDigitalOption4
            // 
            this.checkBoxX2BDigitalOption4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX2BDigitalOption4.CheckedVarLink = null;
            this.checkBoxX2BDigitalOption4.Location = new System.Drawing.Point(0, 72);
            this.checkBoxX2BDigitalOption4.Name = "checkBoxX2BDigitalOption4";
            this.checkBoxX2BDigitalOption4.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX2BDigitalOption4.TabIndex = 3;
            this.checkBoxX2BDigitalOption4.Text = "checkBoxX2BDigitalOption4";
            // 
            // checkBoxX2BAnalogOption1
            // 
            this.checkBoxX2BAnalogOption1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX2BAnalogOption1.CheckedVarLink = null;
            this.checkBoxX2BAnalogOption1.Location = new System.Drawing.Point(0, 0);
            this.checkBoxX2BAnalogOption1.Name = "checkBoxX2BAnalogOption1";
            this.checkBoxX2BAnalogOption1.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX2BAnalogOption1.TabIndex = 4;
            this.checkBoxX2BAnalogOption1.Text = "checkBoxX2BAnalogOption1";
            // 
            // checkBoxX2BAnalogOption2
            // 
            this.checkBoxX2BAnalogOption2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX2BAnalogOption2.CheckedVarLink = null;
            this.checkBoxX2BAnalogOption2.Location = new System.Drawing.Point(0, 24);
            this.checkBoxX2BAnalogOption2.Name = "checkBoxX2BAnalogOption2";
            this.checkBoxX2BAnalogOption2.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX2BAnalogOption2.TabIndex = 6;
            this.checkBoxX2BAnalogOption2.Text = "checkBoxX2BAnalogOption2";
            // 
            // checkBoxX2BAnalogOption3
            // 
            this.checkBoxX2BAnalogOption3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX2BAnalogOption3.CheckedVarLink = null;
            this.checkBoxX2BAnalogOption3.Location = new System.Drawing.Point(0, 48);
            this.checkBoxX2BAnalogOption3.Name = "checkBoxX2BAnalogOption3";
            this.checkBoxX2BAnalogOption3.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX2BAnalogOption3.TabIndex = 5;
            this.checkBoxX2BAnalogOption3.Text = "checkBoxX2BAnalogOption3";
            // 
            // checkBoxX2BSerialOption1
            // 
            this.checkBoxX2BSerialOption1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX2BSerialOption1.CheckedVarLink = null;
            this.checkBoxX2BSerialOption1.Location = new System.Drawing.Point(0, 0);
            this.checkBoxX2BSerialOption1.Name = "checkBoxX2BSerialOption1";
            this.checkBoxX2BSerialOption1.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX2BSerialOption1.TabIndex = 4;
            this.checkBoxX2BSerialOption1.Text = "checkBoxX2BSerialOption1";
            // 
            // checkBoxX2BSerialOption2
            // 
            this.checkBoxX2BSerialOption2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX2BSerialOption2.CheckedVarLink = null;
            this.checkBoxX2BSerialOption2.Location = new System.Drawing.Point(0, 24);
            this.checkBoxX2BSerialOption2.Name = "checkBoxX2BSerialOption2";
            this.checkBoxX2BSerialOption2.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX2BSerialOption2.TabIndex = 7;
            this.checkBoxX2BSerialOption2.Text = "checkBoxX2BSerialOption2";
            // 
            // checkBoxX10Option1
            // 
            this.checkBoxX10Option1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX10Option1.CheckedVarLink = null;
            this.checkBoxX10Option1.Location = new System.Drawing.Point(0, 0);
            this.checkBoxX10Option1.Name = "checkBoxX10Option1";
            this.checkBoxX10Option1.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX10Option1.TabIndex = 8;
            this.checkBoxX10Option1.Text = "checkBoxX10Option1";
            // 
            // checkBoxX10Option2
            // 
            this.checkBoxX10Option2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX10Option2.CheckedVarLink = null;
            this.checkBoxX10Option2.Location = new System.Drawing.Point(0, 24);
            this.checkBoxX10Option2.Name = "checkBoxX10Option2";
            this.checkBoxX10Option2.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX10Option2.TabIndex = 6;
            this.checkBoxX10Option2.Text = "checkBoxX10Option2";
            // 
            // checkBoxX10Option3
            // 
            this.checkBoxX10Option3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxX10Option3.CheckedVarLink = null;
            this.checkBoxX10Option3.Location = new System.Drawing.Point(0, 48);
            this.checkBoxX10Option3.Name = "checkBoxX10Option3";
            this.checkBoxX10Option3.Size = new System.Drawing.Size(288, 24);
            this.checkBoxX10Option3.TabIndex = 9;
            this.checkBoxX10Option3.Text = "checkBoxX10Option3";
            // 
            // EncoderOptionsControl
            // 
            this.Controls.Add(this.checkBoxX2BDigitalOption1);
            this.Controls.Add(this.checkBoxX2BDigitalOption2);
            this.Controls.Add(this.checkBoxX2BDigitalOption3);
            this.Controls.Add(this.checkBoxX2BDigitalOption4);
            this.Controls.Add(this.checkBoxX2BAnalogOption1);
            this.Controls.Add(this.checkBoxX2BAnalogOption2);
            this.Controls.Add(this.checkBoxX2BAnalogOption3);
            this.Controls.Add(this.checkBoxX2BSerialOption1);
            this.Controls.Add(this.checkBoxX2BSerialOption2);
            this.Controls.Add(this.checkBoxX10Option1);
            this.Controls.Add(this.checkBoxX10Option2);
            this.Controls.Add(this.checkBoxX10Option3);
            this.Name = "EncoderOptionsControl";
            this.Size = new System.Drawing.Size(288, 96);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
