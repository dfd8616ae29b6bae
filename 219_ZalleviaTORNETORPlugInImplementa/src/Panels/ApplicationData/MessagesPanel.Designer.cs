namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.ApplicationData
{
    partial class MessagesPanel
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxFollowingError = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelFollowingErrorDistanceNegative = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelMessageError = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelFollowingErrorDistancePositive = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.checkBoxFollowingDifferent = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxTolerance = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelTolerancePositive = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelToleranceNegative = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.checkBoxToleranceDifferent = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelDampingTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.valuePanelAxisType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxMotorSpeedMessage = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelResponseDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelMessageWindow = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelDeclaredVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxDriveHalted = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelQuietTimeDeviceHalted = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelTargetWindowDeviceHalted = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxComparableTorqueReached = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelComparableTorqueMessageWindow = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelQuietTimeTorque = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelComparableTorque = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxFollowingError.SuspendLayout();
            this.groupBoxTolerance.SuspendLayout();
            this.groupBoxMotorSpeedMessage.SuspendLayout();
            this.groupBoxDriveHalted.SuspendLayout();
            this.groupBoxComparableTorqueReached.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFollowingError
            // 
            this.groupBoxFollowingError.ComponentsEnabled = true;
            this.groupBoxFollowingError.Controls.Add(this.valuePanelFollowingErrorDistanceNegative);
            this.groupBoxFollowingError.Controls.Add(this.valuePanelMessageError);
            this.groupBoxFollowingError.Controls.Add(this.valuePanelFollowingErrorDistancePositive);
            this.groupBoxFollowingError.Controls.Add(this.checkBoxFollowingDifferent);
            this.groupBoxFollowingError.Location = new System.Drawing.Point(8, 152);
            this.groupBoxFollowingError.Name = "groupBoxFollowingError";
            this.groupBoxFollowingError.Size = new System.Drawing.Size(400, 104);
            this.groupBoxFollowingError.TabIndex = 2;
            this.groupBoxFollowingError.TabStop = false;
            this.groupBoxFollowingError.Text = "groupBoxFollowingError";
            // 
            // valuePanelFollowingErrorDistanceNegative
            // 
            this.valuePanelFollowingErrorDistanceNegative.AutoHeight = true;
            this.valuePanelFollowingErrorDistanceNegative.Command = null;
            this.valuePanelFollowingErrorDistanceNegative.LabelText = "valuePanelFollowingErrorDistanceNegative";
            this.valuePanelFollowingErrorDistanceNegative.LabelWidth = 144;
            this.valuePanelFollowingErrorDistanceNegative.LinkedVar = null;
            this.valuePanelFollowingErrorDistanceNegative.Location = new System.Drawing.Point(8, 48);
            this.valuePanelFollowingErrorDistanceNegative.MaxValue = 0;
            this.valuePanelFollowingErrorDistanceNegative.MinValue = 0;
            this.valuePanelFollowingErrorDistanceNegative.Name = "valuePanelFollowingErrorDistanceNegative";
            this.valuePanelFollowingErrorDistanceNegative.Size = new System.Drawing.Size(264, 20);
            this.valuePanelFollowingErrorDistanceNegative.TabIndex = 2;
            this.valuePanelFollowingErrorDistanceNegative.UnitWidth = 56;
            this.valuePanelFollowingErrorDistanceNegative.ValueText = "";
            this.valuePanelFollowingErrorDistanceNegative.Enter += new System.EventHandler(this.FEDistance_Enter);
            // 
            // valuePanelMessageError
            // 
            this.valuePanelMessageError.AutoHeight = true;
            this.valuePanelMessageError.Command = null;
            this.valuePanelMessageError.LabelText = "valuePanelMessageError";
            this.valuePanelMessageError.LabelWidth = 144;
            this.valuePanelMessageError.LinkedVar = null;
            this.valuePanelMessageError.Location = new System.Drawing.Point(8, 72);
            this.valuePanelMessageError.MaxValue = 0;
            this.valuePanelMessageError.MinValue = 0;
            this.valuePanelMessageError.Name = "valuePanelMessageError";
            this.valuePanelMessageError.Size = new System.Drawing.Size(264, 20);
            this.valuePanelMessageError.TabIndex = 3;
            this.valuePanelMessageError.UnitWidth = 56;
            this.valuePanelMessageError.ValueText = "";
            this.valuePanelMessageError.Enter += new System.EventHandler(this.FEMessageTime_Enter);
            // 
            // valuePanelFollowingErrorDistancePositive
            // 
            this.valuePanelFollowingErrorDistancePositive.AutoHeight = true;
            this.valuePanelFollowingErrorDistancePositive.Command = null;
            this.valuePanelFollowingErrorDistancePositive.LabelText = "valuePanelFollowingErrorDistancePositive";
            this.valuePanelFollowingErrorDistancePositive.LabelWidth = 144;
            this.valuePanelFollowingErrorDistancePositive.LinkedVar = null;
            this.valuePanelFollowingErrorDistancePositive.Location = new System.Drawing.Point(8, 24);
            this.valuePanelFollowingErrorDistancePositive.MaxValue = 0;
            this.valuePanelFollowingErrorDistancePositive.MinValue = 0;
            this.valuePanelFollowingErrorDistancePositive.Name = "valuePanelFollowingErrorDistancePositive";
            this.valuePanelFollowingErrorDistancePositive.Size = new System.Drawing.Size(264, 20);
            this.valuePanelFollowingErrorDistancePositive.TabIndex = 0;
            this.valuePanelFollowingErrorDistancePositive.UnitWidth = 56;
            this.valuePanelFollowingErrorDistancePositive.ValueText = "";
            this.valuePanelFollowingErrorDistancePositive.Enter += new System.EventHandler(this.FEDistance_Enter);
            // 
            // checkBoxFollowingDifferent
            // 
            this.checkBoxFollowingDifferent.CheckedVarLink = null;
            this.checkBoxFollowingDifferent.Location = new System.Drawing.Point(272, 16);
            this.checkBoxFollowingDifferent.Name = "checkBoxFollowingDifferent";
            this.checkBoxFollowingDifferent.Size = new System.Drawing.Size(120, 48);
            this.checkBoxFollowingDifferent.TabIndex = 1;
            this.checkBoxFollowingDifferent.Text = "checkBoxFollowingDifferent";
            // 
            // groupBoxTolerance
            // 
            this.groupBoxTolerance.ComponentsEnabled = true;
            this.groupBoxTolerance.Controls.Add(this.valuePanelTolerancePositive);
            this.groupBoxTolerance.Controls.Add(this.valuePanelToleranceNegative);
            this.groupBoxTolerance.Controls.Add(this.checkBoxToleranceDifferent);
            this.groupBoxTolerance.Controls.Add(this.valuePanelDampingTime);
            this.groupBoxTolerance.Location = new System.Drawing.Point(8, 40);
            this.groupBoxTolerance.Name = "groupBoxTolerance";
            this.groupBoxTolerance.Size = new System.Drawing.Size(400, 104);
            this.groupBoxTolerance.TabIndex = 1;
            this.groupBoxTolerance.TabStop = false;
            this.groupBoxTolerance.Text = "groupBoxTolerance";
            // 
            // valuePanelTolerancePositive
            // 
            this.valuePanelTolerancePositive.Command = null;
            this.valuePanelTolerancePositive.LabelText = "valuePanelTolerancePositive";
            this.valuePanelTolerancePositive.LabelWidth = 144;
            this.valuePanelTolerancePositive.LinkedVar = null;
            this.valuePanelTolerancePositive.Location = new System.Drawing.Point(8, 24);
            this.valuePanelTolerancePositive.MaxValue = 0;
            this.valuePanelTolerancePositive.MinValue = 0;
            this.valuePanelTolerancePositive.Name = "valuePanelTolerancePositive";
            this.valuePanelTolerancePositive.Size = new System.Drawing.Size(264, 24);
            this.valuePanelTolerancePositive.TabIndex = 0;
            this.valuePanelTolerancePositive.UnitWidth = 56;
            this.valuePanelTolerancePositive.ValueText = "";
            this.valuePanelTolerancePositive.Enter += new System.EventHandler(this.toleranceDistancePanel_Enter);
            // 
            // valuePanelToleranceNegative
            // 
            this.valuePanelToleranceNegative.Command = null;
            this.valuePanelToleranceNegative.LabelText = "valuePanelToleranceNegative";
            this.valuePanelToleranceNegative.LabelWidth = 144;
            this.valuePanelToleranceNegative.LinkedVar = null;
            this.valuePanelToleranceNegative.Location = new System.Drawing.Point(8, 48);
            this.valuePanelToleranceNegative.MaxValue = 0;
            this.valuePanelToleranceNegative.MinValue = 0;
            this.valuePanelToleranceNegative.Name = "valuePanelToleranceNegative";
            this.valuePanelToleranceNegative.Size = new System.Drawing.Size(264, 24);
            this.valuePanelToleranceNegative.TabIndex = 2;
            this.valuePanelToleranceNegative.UnitWidth = 56;
            this.valuePanelToleranceNegative.ValueText = "";
            this.valuePanelToleranceNegative.Enter += new System.EventHandler(this.toleranceDistancePanel_Enter);
            // 
            // checkBoxToleranceDifferent
            // 
            this.checkBoxToleranceDifferent.CheckedVarLink = null;
            this.checkBoxToleranceDifferent.Location = new System.Drawing.Point(272, 24);
            this.checkBoxToleranceDifferent.Name = "checkBoxToleranceDifferent";
            this.checkBoxToleranceDifferent.Size = new System.Drawing.Size(120, 40);
            this.checkBoxToleranceDifferent.TabIndex = 1;
            this.checkBoxToleranceDifferent.Text = "checkBoxToleranceDifferent";
            // 
            // valuePanelDampingTime
            // 
            this.valuePanelDampingTime.AutoHeight = true;
            this.valuePanelDampingTime.Command = null;
            this.valuePanelDampingTime.LabelText = "valuePanelDampingTime";
            this.valuePanelDampingTime.LabelWidth = 144;
            this.valuePanelDampingTime.LinkedVar = null;
            this.valuePanelDampingTime.Location = new System.Drawing.Point(8, 72);
            this.valuePanelDampingTime.MaxValue = 0;
            this.valuePanelDampingTime.MinValue = 0;
            this.valuePanelDampingTime.Name = "valuePanelDampingTime";
            this.valuePanelDampingTime.Size = new System.Drawing.Size(264, 20);
            this.valuePanelDampingTime.TabIndex = 3;
            this.valuePanelDampingTime.UnitWidth = 56;
            this.valuePanelDampingTime.ValueText = "";
            this.valuePanelDampingTime.Enter += new System.EventHandler(this.DampingTime_Enter);
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox.Location = new System.Drawing.Point(416, 45);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(192, 168);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 23;
            this.pictureBox.TabStop = false;
            // 
            // valuePanelAxisType
            // 
            this.valuePanelAxisType.AutoHeight = true;
            this.valuePanelAxisType.Command = null;
            this.valuePanelAxisType.Editable = false;
            this.valuePanelAxisType.LabelText = "valuePanelAxisType";
            this.valuePanelAxisType.LabelWidth = 144;
            this.valuePanelAxisType.LinkedVar = null;
            this.valuePanelAxisType.Location = new System.Drawing.Point(16, 16);
            this.valuePanelAxisType.MaxValue = 0;
            this.valuePanelAxisType.MinValue = 0;
            this.valuePanelAxisType.Name = "valuePanelAxisType";
            this.valuePanelAxisType.ShowUnit = false;
            this.valuePanelAxisType.Size = new System.Drawing.Size(392, 20);
            this.valuePanelAxisType.TabIndex = 0;
            this.valuePanelAxisType.TabStop = false;
            this.valuePanelAxisType.Tag = "";
            this.valuePanelAxisType.UnitWidth = 56;
            this.valuePanelAxisType.ValueText = "";
            this.valuePanelAxisType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelAxisType.ValueTranslate = false;
            // 
            // groupBoxMotorSpeedMessage
            // 
            this.groupBoxMotorSpeedMessage.ComponentsEnabled = true;
            this.groupBoxMotorSpeedMessage.Controls.Add(this.valuePanelResponseDelay);
            this.groupBoxMotorSpeedMessage.Controls.Add(this.valuePanelMessageWindow);
            this.groupBoxMotorSpeedMessage.Controls.Add(this.valuePanelDeclaredVelocity);
            this.groupBoxMotorSpeedMessage.Location = new System.Drawing.Point(8, 264);
            this.groupBoxMotorSpeedMessage.Name = "groupBoxMotorSpeedMessage";
            this.groupBoxMotorSpeedMessage.Size = new System.Drawing.Size(400, 104);
            this.groupBoxMotorSpeedMessage.TabIndex = 3;
            this.groupBoxMotorSpeedMessage.TabStop = false;
            this.groupBoxMotorSpeedMessage.Text = "groupBoxMotorSpeedMessage";
            // 
            // valuePanelResponseDelay
            // 
            this.valuePanelResponseDelay.AutoHeight = true;
            this.valuePanelResponseDelay.Command = null;
            this.valuePanelResponseDelay.LabelText = "valuePanelResponseDelay";
            this.valuePanelResponseDelay.LabelWidth = 144;
            this.valuePanelResponseDelay.LinkedVar = null;
            this.valuePanelResponseDelay.Location = new System.Drawing.Point(8, 72);
            this.valuePanelResponseDelay.MaxValue = 0;
            this.valuePanelResponseDelay.MinValue = 0;
            this.valuePanelResponseDelay.Name = "valuePanelResponseDelay";
            this.valuePanelResponseDelay.Size = new System.Drawing.Size(264, 20);
            this.valuePanelResponseDelay.TabIndex = 2;
            this.valuePanelResponseDelay.UnitWidth = 56;
            this.valuePanelResponseDelay.ValueText = "";
            this.valuePanelResponseDelay.Enter += new System.EventHandler(this.ResponseDelay_Enter);
            // 
            // valuePanelMessageWindow
            // 
            this.valuePanelMessageWindow.AutoHeight = true;
            this.valuePanelMessageWindow.Command = null;
            this.valuePanelMessageWindow.LabelText = "valuePanelMessageWindow";
            this.valuePanelMessageWindow.LabelWidth = 144;
            this.valuePanelMessageWindow.LinkedVar = null;
            this.valuePanelMessageWindow.Location = new System.Drawing.Point(8, 48);
            this.valuePanelMessageWindow.MaxValue = 0;
            this.valuePanelMessageWindow.MinValue = 0;
            this.valuePanelMessageWindow.Name = "valuePanelMessageWindow";
            this.valuePanelMessageWindow.Size = new System.Drawing.Size(264, 20);
            this.valuePanelMessageWindow.TabIndex = 1;
            this.valuePanelMessageWindow.UnitWidth = 56;
            this.valuePanelMessageWindow.ValueText = "";
            this.valuePanelMessageWindow.Enter += new System.EventHandler(this.MessageWindow_Enter);
            // 
            // valuePanelDeclaredVelocity
            // 
            this.valuePanelDeclaredVelocity.AutoHeight = true;
            this.valuePanelDeclaredVelocity.Command = null;
            this.valuePanelDeclaredVelocity.LabelText = "valuePanelDeclaredVelocity";
            this.valuePanelDeclaredVelocity.LabelWidth = 144;
            this.valuePanelDeclaredVelocity.LinkedVar = null;
            this.valuePanelDeclaredVelocity.Location = new System.Drawing.Point(8, 24);
            this.valuePanelDeclaredVelocity.MaxValue = 0;
            this.valuePanelDeclaredVelocity.MinValue = 0;
            this.valuePanelDeclaredVelocity.Name = "valuePanelDeclaredVelocity";
            this.valuePanelDeclaredVelocity.Size = new System.Drawing.Size(264, 20);
            this.valuePanelDeclaredVelocity.TabIndex = 0;
            this.valuePanelDeclaredVelocity.UnitWidth = 56;
            this.valuePanelDeclaredVelocity.ValueText = "";
            this.valuePanelDeclaredVelocity.Enter += new System.EventHandler(this.DeclaredVelocity_Enter);
            // 
            // groupBoxDriveHalted
            // 
            this.groupBoxDriveHalted.ComponentsEnabled = true;
            this.groupBoxDriveHalted.Controls.Add(this.valuePanelQuietTimeDeviceHalted);
            this.groupBoxDriveHalted.Controls.Add(this.valuePanelTargetWindowDeviceHalted);
            this.groupBoxDriveHalted.Location = new System.Drawing.Point(8, 376);
            this.groupBoxDriveHalted.Name = "groupBoxDriveHalted";
            this.groupBoxDriveHalted.Size = new System.Drawing.Size(400, 80);
            this.groupBoxDriveHalted.TabIndex = 24;
            this.groupBoxDriveHalted.TabStop = false;
            this.groupBoxDriveHalted.Text = "groupBoxDriveHalted";
            // 
            // valuePanelQuietTimeDeviceHalted
            // 
            this.valuePanelQuietTimeDeviceHalted.AutoHeight = true;
            this.valuePanelQuietTimeDeviceHalted.Command = null;
            this.valuePanelQuietTimeDeviceHalted.LabelText = "valuePanelQuietTimeDeviceHalted";
            this.valuePanelQuietTimeDeviceHalted.LabelWidth = 144;
            this.valuePanelQuietTimeDeviceHalted.LinkedVar = null;
            this.valuePanelQuietTimeDeviceHalted.Location = new System.Drawing.Point(8, 48);
            this.valuePanelQuietTimeDeviceHalted.MaxValue = 0;
            this.valuePanelQuietTimeDeviceHalted.MinValue = 0;
            this.valuePanelQuietTimeDeviceHalted.Name = "valuePanelQuietTimeDeviceHalted";
            this.valuePanelQuietTimeDeviceHalted.Size = new System.Drawing.Size(264, 20);
            this.valuePanelQuietTimeDeviceHalted.TabIndex = 1;
            this.valuePanelQuietTimeDeviceHalted.UnitWidth = 56;
            this.valuePanelQuietTimeDeviceHalted.ValueText = "";
            this.valuePanelQuietTimeDeviceHalted.Enter += new System.EventHandler(this.QuietTimeDeviceHalted_Enter);
            // 
            // valuePanelTargetWindowDeviceHalted
            // 
            this.valuePanelTargetWindowDeviceHalted.AutoHeight = true;
            this.valuePanelTargetWindowDeviceHalted.Command = null;
            this.valuePanelTargetWindowDeviceHalted.LabelText = "valuePanelTargetWindowZero";
            this.valuePanelTargetWindowDeviceHalted.LabelWidth = 144;
            this.valuePanelTargetWindowDeviceHalted.LinkedVar = null;
            this.valuePanelTargetWindowDeviceHalted.Location = new System.Drawing.Point(8, 24);
            this.valuePanelTargetWindowDeviceHalted.MaxValue = 0;
            this.valuePanelTargetWindowDeviceHalted.MinValue = 0;
            this.valuePanelTargetWindowDeviceHalted.Name = "valuePanelTargetWindowDeviceHalted";
            this.valuePanelTargetWindowDeviceHalted.Size = new System.Drawing.Size(264, 20);
            this.valuePanelTargetWindowDeviceHalted.TabIndex = 0;
            this.valuePanelTargetWindowDeviceHalted.UnitWidth = 56;
            this.valuePanelTargetWindowDeviceHalted.ValueText = "";
            this.valuePanelTargetWindowDeviceHalted.Enter += new System.EventHandler(this.TargetWindowDeviceHalted_Enter);
            // 
            // groupBoxComparableTorqueReached
            // 
            this.groupBoxComparableTorqueReached.ComponentsEnabled = true;
            this.groupBoxComparableTorqueReached.Controls.Add(this.valuePanelComparableTorqueMessageWindow);
            this.groupBoxComparableTorqueReached.Controls.Add(this.valuePanelQuietTimeTorque);
            this.groupBoxComparableTorqueReached.Controls.Add(this.valuePanelComparableTorque);
            this.groupBoxComparableTorqueReached.Location = new System.Drawing.Point(8, 464);
            this.groupBoxComparableTorqueReached.Name = "groupBoxComparableTorqueReached";
            this.groupBoxComparableTorqueReached.Size = new System.Drawing.Size(400, 104);
            this.groupBoxComparableTorqueReached.TabIndex = 25;
            this.groupBoxComparableTorqueReached.TabStop = false;
            this.groupBoxComparableTorqueReached.Text = "groupBoxComparableTorqueReached";
            // 
            // valuePanelComparableTorqueMessageWindow
            // 
            this.valuePanelComparableTorqueMessageWindow.AutoHeight = true;
            this.valuePanelComparableTorqueMessageWindow.Command = null;
            this.valuePanelComparableTorqueMessageWindow.LabelText = "valuePanelComparableTorqueMessageWindow";
            this.valuePanelComparableTorqueMessageWindow.LabelWidth = 144;
            this.valuePanelComparableTorqueMessageWindow.LinkedVar = null;
            this.valuePanelComparableTorqueMessageWindow.Location = new System.Drawing.Point(8, 48);
            this.valuePanelComparableTorqueMessageWindow.MaxValue = 0;
            this.valuePanelComparableTorqueMessageWindow.MinValue = 0;
            this.valuePanelComparableTorqueMessageWindow.Name = "valuePanelComparableTorqueMessageWindow";
            this.valuePanelComparableTorqueMessageWindow.Size = new System.Drawing.Size(264, 20);
            this.valuePanelComparableTorqueMessageWindow.TabIndex = 2;
            this.valuePanelComparableTorqueMessageWindow.UnitWidth = 56;
            this.valuePanelComparableTorqueMessageWindow.ValueText = "";
            this.valuePanelComparableTorqueMessageWindow.Enter += new System.EventHandler(this.ComparableTorqueMessageWindow_Enter);
            // 
            // valuePanelQuietTimeTorque
            // 
            this.valuePanelQuietTimeTorque.AutoHeight = true;
            this.valuePanelQuietTimeTorque.Command = null;
            this.valuePanelQuietTimeTorque.LabelText = "valuePanelQuietTimeTorque";
            this.valuePanelQuietTimeTorque.LabelWidth = 144;
            this.valuePanelQuietTimeTorque.LinkedVar = null;
            this.valuePanelQuietTimeTorque.Location = new System.Drawing.Point(8, 72);
            this.valuePanelQuietTimeTorque.MaxValue = 0;
            this.valuePanelQuietTimeTorque.MinValue = 0;
            this.valuePanelQuietTimeTorque.Name = "valuePanelQuietTimeTorque";
            this.valuePanelQuietTimeTorque.Size = new System.Drawing.Size(264, 20);
            this.valuePanelQuietTimeTorque.TabIndex = 3;
            this.valuePanelQuietTimeTorque.UnitWidth = 56;
            this.valuePanelQuietTimeTorque.ValueText = "";
            this.valuePanelQuietTimeTorque.Enter += new System.EventHandler(this.QuietTimeTorque_Enter);
            // 
            // valuePanelComparableTorque
            // 
            this.valuePanelComparableTorque.AutoHeight = true;
            this.valuePanelComparableTorque.Command = null;
            this.valuePanelComparableTorque.LabelText = "valuePanelComparableTorque";
            this.valuePanelComparableTorque.LabelWidth = 144;
            this.valuePanelComparableTorque.LinkedVar = null;
            this.valuePanelComparableTorque.Location = new System.Drawing.Point(8, 24);
            this.valuePanelComparableTorque.MaxValue = 0;
            this.valuePanelComparableTorque.MinValue = 0;
            this.valuePanelComparableTorque.Name = "valuePanelComparableTorque";
            this.valuePanelComparableTorque.Size = new System.Drawing.Size(264, 20);
            this.valuePanelComparableTorque.TabIndex = 1;
            this.valuePanelComparableTorque.UnitWidth = 56;
            this.valuePanelComparableTorque.ValueText = "";
            this.valuePanelComparableTorque.Enter += new System.EventHandler(this.ComparableTorque_Enter);
            // 
            // MessagesPanel
            // 
            this.AutoScrollMargin = new System.Drawing.Size(0, 5);
            this.Controls.Add(this.groupBoxComparableTorqueReached);
            this.Controls.Add(this.groupBoxDriveHalted);
            this.Controls.Add(this.groupBoxTolerance);
            this.Controls.Add(this.groupBoxMotorSpeedMessage);
            this.Controls.Add(this.groupBoxFollowingError);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.valuePanelAxisType);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MessagesPanel";
            this.Size = new System.Drawing.Size(967, 603);
            this.groupBoxFollowingError.ResumeLayout(false);
            this.groupBoxTolerance.ResumeLayout(false);
            this.groupBoxMotorSpeedMessage.ResumeLayout(false);
            this.groupBoxDriveHalted.ResumeLayout(false);
            this.groupBoxComparableTorqueReached.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
