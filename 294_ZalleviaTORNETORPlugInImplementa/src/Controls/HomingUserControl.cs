/*
 * Shows the homing settings of the first CMAX axis, the live actual position and one button that
 * starts or stops homing. InitSP binds the panels to drive parameters, units and translation keys.
 * OnSelection subscribes to changes of motion mode, moving state and enable operation, and
 * OnDeselection asks a running homing to stop and removes those same handlers. Every status change
 * leads to UpdateButton, which sets the button's start or stop image, enablement and caption from
 * the three status values. The click handler sends a stop or start command depending on whether
 * the motion mode currently reads Homing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.UI;
using Zallevia.EditorSDK.Feature;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Logger;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class HomingUserControl : CMAXBaseUserControl
    {
        #region Private Member

        // Control components
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Toggle button: UpdateButton sets its image index, with 0 for start and 1 for stop, and a
        /// matching caption, while clicks go to homingButton_Click.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Button btnHoming;
        private OnlineValuePanel vpHomingVelocity;
        private OnlineValuePanel vpActualPosition;
        private Zallevia.EditorSDK.Forms.GroupBox gbxHomingData;
        private OnlineValuePanel vpHomingMethod;
        /// <summary>
        /// Holds the two button icons, and their indices come from the order of the Add calls in
        /// the constructor.
        /// </summary>
        private ImageList imageList;
        private OnlineValuePanel vpOffsetAxisZeroPoint;

        #endregion


        #region Constructor
    
        public HomingUserControl()
        {
            // Must run first so that imageList, the panels and the button exist before icons and
            // help bookmarks are assigned below.
            InitializeComponent();

            #region Icons

            // change the icon of the button
            this.imageList.Images.Add(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.StartSmall.bmp")));
            // Added second, so the stop icon sits at index 1; UpdateButton relies on 0 being start
            // and 1 being stop, so swapping these Add calls would swap the images.
            this.imageList.Images.Add(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.StopSmall.bmp")));

            #endregion
        
            // Initialize help for this user control
            HelpInfo.HelpFile = this.GetType().Name;

            // Set bookmarks for the content
            vpHomingMethod.HelpInfo.Bookmark = "HomingMethod";
            vpOffsetAxisZeroPoint.HelpInfo.Bookmark = "OffsetAxisZeroPoint";
            vpHomingVelocity.HelpInfo.Bookmark = "HomingVelocity";
            vpActualPosition.HelpInfo.Bookmark = "ActualPosition";
            btnHoming.HelpInfo.Bookmark = "HomingStartButton";
        }

        #endregion


        #region Service-Provider (CIP)

        protected override void InitSP()
        {
            base.InitSP();

            gbxHomingData.TranslationKey = Translations.HomingGroupBox.ID;
            vpHomingMethod.LabelTranslationKey = Translations.HomingMethodComboPanel.ID;
            vpOffsetAxisZeroPoint.LabelTranslationKey = Translations.HomingOffsetAxisZeroPointValuePanel.ID;
            vpHomingVelocity.LabelTranslationKey = Translations.HomingVelocityValuePanel.ID;
            vpActualPosition.LabelTranslationKey = Translations.DynamicDataActualPositionValuePanel.ID;

            vpOffsetAxisZeroPoint.UnitType = "PositionOnline";
            vpHomingVelocity.UnitType = "VelocityOnline";
            vpActualPosition.UnitType = "PositionOnline";

            // The three settings are read from axis index 0 only, while the actual position comes
            // from runtime dynamic data rather than from the axis parameters.
            vpHomingMethod.ValueVarLink = Params.CMAX.Axis[0].HomingData.Method;
            vpHomingVelocity.ValueVarLink = Params.CMAX.Axis[0].HomingData.Velocity;
            vpOffsetAxisZeroPoint.ValueVarLink = Params.CMAX.Axis[0].MeasureData.Position.OffsetAxisZeroPoint;
            vpActualPosition.ValueVarLink = Params.Runtime.DynamicData.ActualPosition;


            // Enabled-Bindings
            vpHomingMethod.EnabledVarLink = Params.Drives.Device.Status.Online;
            // All four panels take their enablement from the device Online flag.
            vpHomingVelocity.EnabledVarLink = Params.Drives.Device.Status.Online;
            vpOffsetAxisZeroPoint.EnabledVarLink = Params.Drives.Device.Status.Online;
            vpActualPosition.EnabledVarLink = Params.Drives.Device.Status.Online;
            // The button's enablement link uses the control-and-enable-operation flag, the same
            // value UpdateButton reads to choose its image and Enabled state.
            btnHoming.EnabledVarLink = Params.Drives.Device.Status.TORNETORControlAndEnableOperation;
        }

        #endregion

        #region TORNETOR3-Events

        /// <summary>
        /// Subscribes the three status handlers, then calls UpdateButton once so the button matches
        /// the current state without waiting for a change event. Each call adds another
        /// subscription, so a matching OnDeselection has to come before the next OnSelection.
        /// </summary>
        public void OnSelection()
        {
            // monitoring events
            Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged += new EventHandler(MotionMode_ValueChanged);
            Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged += new EventHandler(Moving_ValueChanged);
            // Enable operation is watched through AsyncValueChanged, and its handler switches to
            // the UI thread when needed.
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.AsyncValueChanged += new EventHandler(EnableOperation_ValueChanged);

            // update button
            UpdateButton();
        }

        /// <summary>
        /// Sends StopCommand first if the motion mode still reads Homing, so homing started from
        /// here is asked to stop when the control is left; the handlers are detached afterwards.
        /// </summary>
        public void OnDeselection()
        {
            // stop homing if the control has been deselected
            if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.Homing)
            {
                ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
            }

            // dismiss events
            Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged -= new EventHandler(MotionMode_ValueChanged);
            // Removing a newly created EventHandler works because delegate equality compares
            // target and method, so this removes the instance added in OnSelection.
            Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged -= new EventHandler(Moving_ValueChanged);
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.AsyncValueChanged -= new EventHandler(EnableOperation_ValueChanged);
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, and base.Dispose
            // runs in both cases.
            if( disposing )
            {
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbxHomingData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.vpHomingMethod = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.btnHoming = new Zallevia.EditorSDK.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.vpActualPosition = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.vpOffsetAxisZeroPoint = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.vpHomingVelocity = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.gbxHomingData.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxHomingData
            // 
            this.gbxHomingData.ComponentsEnabled = true;
            this.gbxHomingData.Controls.Add(this.vpHomingMethod);
            this.gbxHomingData.Controls.Add(this.btnHoming);
            this.gbxHomingData.Controls.Add(this.vpActualPosition);
            this.gbxHomingData.Controls.Add(this.vpOffsetAxisZeroPoint);
            this.gbxHomingData.Controls.Add(this.vpHomingVelocity);
            this.gbxHomingData.Location = new System.Drawing.Point(0, 0);
            this.gbxHomingData.Name = "gbxHomingData";
            this.gbxHomingData.Size = new System.Drawing.Size(296, 216);
            this.gbxHomingData.TabIndex = 0;
            this.gbxHomingData.TabStop = false;
            this.gbxHomingData.TranslationKey = "";
            // 
            // vpHomingMethod
            // 
            this.vpHomingMethod.CausesValidation = false;
            this.vpHomingMethod.Command = null;
            this.vpHomingMethod.DisplayFormat.ReadOnly = false;
            this.vpHomingMethod.Editable = false;
            this.vpHomingMethod.EditFormat.ReadOnly = false;
            this.vpHomingMethod.EnumBinding = true;
            this.vpHomingMethod.LabelText = "Homing Method:";
            this.vpHomingMethod.LabelWidth = 160;
            this.vpHomingMethod.LinkedVar = null;
            this.vpHomingMethod.Location = new System.Drawing.Point(8, 16);
            this.vpHomingMethod.MaxValue = 0;
            this.vpHomingMethod.MinValue = 0;
            this.vpHomingMethod.Name = "vpHomingMethod";
            this.vpHomingMethod.Size = new System.Drawing.Size(280, 24);
            this.vpHomingMethod.TabIndex = 0;
            this.vpHomingMethod.TabStop = false;
            this.vpHomingMethod.UnitWidth = 0;
            this.vpHomingMethod.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpHomingMethod.ValueText = "";
            // 
            // btnHoming
            // 
            this.btnHoming.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.btnHoming.Command = "HomingCommand";
            this.btnHoming.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHoming.ImageList = this.imageList;
            this.btnHoming.Location = new System.Drawing.Point(8, 184);
            this.btnHoming.MouseDownCommand = null;
            this.btnHoming.MouseUpCommand = null;
            this.btnHoming.Name = "btnHoming";
            this.btnHoming.Size = new System.Drawing.Size(280, 24);
            this.btnHoming.TabIndex = 4;
            this.btnHoming.Text = "Start Homing";
            this.btnHoming.Click += new System.EventHandler(this.homingButton_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Lime;
            // 
            // vpActualPosition
            // 
            this.vpActualPosition.Command = null;
            this.vpActualPosition.DisplayFormat.FormatString = "CD2";
            this.vpActualPosition.DisplayFormat.ReadOnly = false;
            this.vpActualPosition.Editable = false;
            this.vpActualPosition.EditFormat.FormatString = "CD2";
            this.vpActualPosition.EditFormat.ReadOnly = false;
            this.vpActualPosition.LabelText = "Actual Position:";
            this.vpActualPosition.LabelWidth = 160;
            this.vpActualPosition.LinkedVar = null;
            this.vpActualPosition.Location = new System.Drawing.Point(8, 96);
            this.vpActualPosition.MaxValue = 0;
            this.vpActualPosition.MinValue = 0;
            this.vpActualPosition.Name = "vpActualPosition";
            this.vpActualPosition.Size = new System.Drawing.Size(280, 24);
            this.vpActualPosition.TabIndex = 3;
            this.vpActualPosition.TabStop = false;
            this.vpActualPosition.Tag = "";
            this.vpActualPosition.UnitText = "mm";
            this.vpActualPosition.UnitWidth = 40;
            this.vpActualPosition.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpActualPosition.ValueText = "";
            // 
            // vpOffsetAxisZeroPoint
            // 
            this.vpOffsetAxisZeroPoint.Command = null;
            this.vpOffsetAxisZeroPoint.DisplayFormat.FormatString = "CD2";
            this.vpOffsetAxisZeroPoint.DisplayFormat.ReadOnly = false;
            this.vpOffsetAxisZeroPoint.Editable = false;
            this.vpOffsetAxisZeroPoint.EditFormat.FormatString = "CD2";
            this.vpOffsetAxisZeroPoint.EditFormat.ReadOnly = false;
            this.vpOffsetAxisZeroPoint.LabelText = "Offset axis zero point:";
            this.vpOffsetAxisZeroPoint.LabelWidth = 160;
            this.vpOffsetAxisZeroPoint.LinkedVar = null;
            this.vpOffsetAxisZeroPoint.Location = new System.Drawing.Point(8, 48);
            this.vpOffsetAxisZeroPoint.MaxValue = 0;
            this.vpOffsetAxisZeroPoint.MinValue = 0;
            this.vpOffsetAxisZeroPoint.Name = "vpOffsetAxisZeroPoint";
            this.vpOffsetAxisZeroPoint.Size = new System.Drawing.Size(280, 24);
            this.vpOffsetAxisZeroPoint.TabIndex = 1;
            this.vpOffsetAxisZeroPoint.TabStop = false;
            this.vpOffsetAxisZeroPoint.Tag = "";
            this.vpOffsetAxisZeroPoint.UnitText = "mm";
            this.vpOffsetAxisZeroPoint.UnitWidth = 40;
            this.vpOffsetAxisZeroPoint.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpOffsetAxisZeroPoint.ValueText = "";
            // 
            // vpHomingVelocity
            // 
            this.vpHomingVelocity.Command = null;
            this.vpHomingVelocity.DisplayFormat.FormatString = "CD2";
            this.vpHomingVelocity.DisplayFormat.ReadOnly = false;
            this.vpHomingVelocity.Editable = false;
            this.vpHomingVelocity.EditFormat.FormatString = "CD2";
            this.vpHomingVelocity.EditFormat.ReadOnly = false;
            this.vpHomingVelocity.LabelText = "Homing Velocity:";
            this.vpHomingVelocity.LabelWidth = 160;
            this.vpHomingVelocity.LinkedVar = null;
            this.vpHomingVelocity.Location = new System.Drawing.Point(8, 72);
            this.vpHomingVelocity.MaxValue = 0;
            this.vpHomingVelocity.MinValue = 0;
            this.vpHomingVelocity.Name = "vpHomingVelocity";
            this.vpHomingVelocity.Size = new System.Drawing.Size(280, 24);
            this.vpHomingVelocity.TabIndex = 2;
            this.vpHomingVelocity.TabStop = false;
            this.vpHomingVelocity.Tag = "";
            this.vpHomingVelocity.UnitText = "mm/s";
            this.vpHomingVelocity.UnitWidth = 40;
            this.vpHomingVelocity.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpHomingVelocity.ValueText = "";
            // 
            // HomingUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbxHomingData);
            this.Name = "HomingUserControl";
            this.Size = new System.Drawing.Size(296, 216);
            this.gbxHomingData.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        //additional functions

        //called if the buttons is klicked
        private void homingButton_Click(object sender, System.EventArgs e)
        {
            // Works as a toggle: while the motion mode reads Homing a click sends StopCommand,
            // otherwise StartHomingCommand. The choice uses the live mode, not the button's
            // current image.
            if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.Homing)//if homing active
                ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
            else//if not (anymore) active
            {
                ServiceProvider.SendCommand("StartHomingCommand", new CommandEventArgs(null));
            }
        }

        // motion mode events
        private void MotionMode_ValueChanged(object sender, EventArgs e)
        {
            // When the event is raised off the UI thread, Invoke runs UpdateButton on the
            // control's thread and waits, because UpdateButton changes button properties.
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)this.UpdateButton);
            else
                this.UpdateButton();
        }

        // enable operation events
        private void EnableOperation_ValueChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)this.UpdateButton);
            else
                this.UpdateButton();
        }

        // motion events
        private void Moving_ValueChanged(object sender, EventArgs e)
        {
            UpdateButton();
        }

        // updates the button
        private void UpdateButton()
        {
            // retrieve variables
            bool enableOperation = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
            // All three values are read fresh on each call, so any of the three events gives the
            // same button state for the same device state.
            bool moving = Params.Runtime.DeviceStatus.Motion.Moving.Value;
            // Example: with enable operation true, moving true and a mode other than Homing, the
            // button shows start and is disabled because another motion is running. With enable
            // operation true and not moving, it shows start and is enabled. While moving in
            // Homing, it shows stop and stays enabled so homing can be stopped.
            CMAXVarsT.MotionModeEnum mode = Params.Runtime.DeviceStatus.Motion.Mode.Value;

            // if enable operation is set
            if (enableOperation)
            {
                // if it's moving
                if (moving)
                {
                    // if it's the correct move mode (i.e. homing)
                    if (mode == CMAXVarsT.MotionModeEnum.Homing)
                    {
                        // set the button's image to stop
                        btnHoming.ImageIndex = 1;
                        // set the button to be enabled
                        btnHoming.Enabled = true;
                    }
                    else
                    {
                        // set the button's image to start
                        btnHoming.ImageIndex = 0;
                        // set the button to be disabled
                        btnHoming.Enabled = false;
                    }
                }
                else
                {
                    // set the button's image to start
                    btnHoming.ImageIndex = 0;
                    // set the button to be enabled
                    btnHoming.Enabled = true;
                }
            }
            else
            {
                // With enable operation lost, a homing still reported in the mode is sent
                // StopCommand and the image falls back to start. This branch does not change
                // btnHoming.Enabled.
                if (mode == CMAXVarsT.MotionModeEnum.Homing)//if homing is still enabled /ongoing
                {
                    ServiceProvider.SendCommand("StopCommand", new CommandEventArgs(null));
                }
                   
                
                // set the button's image to start
                btnHoming.ImageIndex = 0;
            }
            

            // The caption follows the image index, so whichever branch ran above, index 0 gets the
            // start text and index 1 gets the stop text.
            if (btnHoming.ImageIndex == 0)
                btnHoming.TranslationKey = Translations.HomingStartButton.ID;
            else
                btnHoming.TranslationKey = Translations.HomingStopButton.ID;
           
        }

    }

}
