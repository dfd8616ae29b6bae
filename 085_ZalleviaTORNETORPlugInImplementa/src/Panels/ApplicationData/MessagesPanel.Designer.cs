namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.ApplicationData
{
	public partial class MessagesPanel
	{
		private global::System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.groupBoxFollowingErrorMessage = new global::Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelFollowingErrorMessageDelay = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelFollowingErrorMessageWindow = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxTargetReachedMessage = new global::Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelTargetReachedMessageDelay = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelTargetReachedMessageWindow = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.appDataPicBox = new global::Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.valuePanelAxisType = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxMotorSpeedMessage = new global::Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelMotorSpeedMessageWindow = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelDeclaredVelocity = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxRemainingDistanceMessage = new global::Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelRemainingDistanceMessageWindow = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxForceReachedMessage = new global::Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelForceReachedMessageWindow = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxFollowingErrorMessage.SuspendLayout();
			this.groupBoxTargetReachedMessage.SuspendLayout();
			this.groupBoxMotorSpeedMessage.SuspendLayout();
			this.groupBoxRemainingDistanceMessage.SuspendLayout();
			this.groupBoxForceReachedMessage.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxFollowingErrorMessage
			// 
			this.groupBoxFollowingErrorMessage.ComponentsEnabled = true;
			this.groupBoxFollowingErrorMessage.Controls.Add(this.valuePanelFollowingErrorMessageDelay);
			this.groupBoxFollowingErrorMessage.Controls.Add(this.valuePanelFollowingErrorMessageWindow);
			this.groupBoxFollowingErrorMessage.Location = new global::System.Drawing.Point(8, 120);
			this.groupBoxFollowingErrorMessage.Name = "groupBoxFollowingErrorMessage";
			this.groupBoxFollowingErrorMessage.Size = new global::System.Drawing.Size(400, 80);
			this.groupBoxFollowingErrorMessage.TabIndex = 30;
			this.groupBoxFollowingErrorMessage.TabStop = false;
			this.groupBoxFollowingErrorMessage.Text = "groupBoxFollowingErrorMessage";
			this.groupBoxFollowingErrorMessage.TranslationKey = null;
			// 
			// valuePanelFollowingErrorMessageDelay
			// 
			this.valuePanelFollowingErrorMessageDelay.AutoHeight = true;
			this.valuePanelFollowingErrorMessageDelay.Command = null;
			this.valuePanelFollowingErrorMessageDelay.LabelText = "valuePanelFollowingErrorMessageDelay";
			this.valuePanelFollowingErrorMessageDelay.LabelWidth = 144;
			this.valuePanelFollowingErrorMessageDelay.LinkedVar = null;
			this.valuePanelFollowingErrorMessageDelay.Location = new global::System.Drawing.Point(8, 48);
			this.valuePanelFollowingErrorMessageDelay.MaxValue = 0;
			this.valuePanelFollowingErrorMessageDelay.MinValue = 0;
			this.valuePanelFollowingErrorMessageDelay.Name = "valuePanelFollowingErrorMessageDelay";
			this.valuePanelFollowingErrorMessageDelay.Size = new global::System.Drawing.Size(264, 20);
			this.valuePanelFollowingErrorMessageDelay.TabIndex = 1;
			this.valuePanelFollowingErrorMessageDelay.UnitWidth = 56;
			this.valuePanelFollowingErrorMessageDelay.ValueText = "";
			this.valuePanelFollowingErrorMessageDelay.Enter += new global::System.EventHandler(this.FeMessageTimeEnter);
			// 
			// valuePanelFollowingErrorMessageWindow
			// 
			this.valuePanelFollowingErrorMessageWindow.AutoHeight = true;
			this.valuePanelFollowingErrorMessageWindow.Command = null;
			this.valuePanelFollowingErrorMessageWindow.LabelText = "valuePanelFollowingErrorMessageWindow";
			this.valuePanelFollowingErrorMessageWindow.LabelWidth = 144;
			this.valuePanelFollowingErrorMessageWindow.LinkedVar = null;
			this.valuePanelFollowingErrorMessageWindow.Location = new global::System.Drawing.Point(8, 24);
			this.valuePanelFollowingErrorMessageWindow.MaxValue = 0;
			this.valuePanelFollowingErrorMessageWindow.MinValue = 0;
			this.valuePanelFollowingErrorMessageWindow.Name = "valuePanelFollowingErrorMessageWindow";
			this.valuePanelFollowingErrorMessageWindow.Size = new global::System.Drawing.Size(264, 20);
			this.valuePanelFollowingErrorMessageWindow.TabIndex = 0;
			this.valuePanelFollowingErrorMessageWindow.UnitWidth = 56;
			this.valuePanelFollowingErrorMessageWindow.ValueText = "";
			this.valuePanelFollowingErrorMessageWindow.Enter += new global::System.EventHandler(this.FeDistanceEnter);
			// 
			// groupBoxTargetReachedMessage
			// 
			this.groupBoxTargetReachedMessage.ComponentsEnabled = true;
			this.groupBoxTargetReachedMessage.Controls.Add(this.valuePanelTargetReachedMessageDelay);
			this.groupBoxTargetReachedMessage.Controls.Add(this.valuePanelTargetReachedMessageWindow);
			this.groupBoxTargetReachedMessage.Location = new global::System.Drawing.Point(8, 32);
			this.groupBoxTargetReachedMessage.Name = "groupBoxTargetReachedMessage";
			this.groupBoxTargetReachedMessage.Size = new global::System.Drawing.Size(400, 80);
			this.groupBoxTargetReachedMessage.TabIndex = 20;
			this.groupBoxTargetReachedMessage.TabStop = false;
			this.groupBoxTargetReachedMessage.Text = "groupBoxTargetReachedMessage";
			this.groupBoxTargetReachedMessage.TranslationKey = null;
			// 
			// valuePanelTargetReachedMessageDelay
			// 
			this.valuePanelTargetReachedMessageDelay.AutoHeight = true;
			this.valuePanelTargetReachedMessageDelay.Command = null;
			this.valuePanelTargetReachedMessageDelay.LabelText = "valuePanelTargetReachedMessageDelay";
			this.valuePanelTargetReachedMessageDelay.LabelWidth = 144;
			this.valuePanelTargetReachedMessageDelay.LinkedVar = null;
			this.valuePanelTargetReachedMessageDelay.Location = new global::System.Drawing.Point(8, 48);
			this.valuePanelTargetReachedMessageDelay.MaxValue = 0;
			this.valuePanelTargetReachedMessageDelay.MinValue = 0;
			this.valuePanelTargetReachedMessageDelay.Name = "valuePanelTargetReachedMessageDelay";
			this.valuePanelTargetReachedMessageDelay.Size = new global::System.Drawing.Size(264, 20);
			this.valuePanelTargetReachedMessageDelay.TabIndex = 1;
			this.valuePanelTargetReachedMessageDelay.UnitWidth = 56;
			this.valuePanelTargetReachedMessageDelay.ValueText = "";
			this.valuePanelTargetReachedMessageDelay.Enter += new global::System.EventHandler(this.DampingTimeEnter);
			// 
			// valuePanelTargetReachedMessageWindow
			// 
			this.valuePanelTargetReachedMessageWindow.AutoHeight = true;
			this.valuePanelTargetReachedMessageWindow.Command = null;
			this.valuePanelTargetReachedMessageWindow.LabelText = "valuePanelTargetReachedMessageWindow";
			this.valuePanelTargetReachedMessageWindow.LabelWidth = 144;
			this.valuePanelTargetReachedMessageWindow.LinkedVar = null;
			this.valuePanelTargetReachedMessageWindow.Location = new global::System.Drawing.Point(8, 24);
			this.valuePanelTargetReachedMessageWindow.MaxValue = 0;
			this.valuePanelTargetReachedMessageWindow.MinValue = 0;
			this.valuePanelTargetReachedMessageWindow.Name = "valuePanelTargetReachedMessageWindow";
			this.valuePanelTargetReachedMessageWindow.Size = new global::System.Drawing.Size(264, 20);
			this.valuePanelTargetReachedMessageWindow.TabIndex = 0;
			this.valuePanelTargetReachedMessageWindow.UnitWidth = 56;
			this.valuePanelTargetReachedMessageWindow.ValueText = "";
			this.valuePanelTargetReachedMessageWindow.Enter += new global::System.EventHandler(this.ToleranceDistanceEnter);
			// 
			// appDataPicBox
			// 
			this.appDataPicBox.BackColor = global::System.Drawing.Color.White;
			this.appDataPicBox.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.appDataPicBox.Location = new global::System.Drawing.Point(416, 40);
			this.appDataPicBox.Name = "appDataPicBox";
			this.appDataPicBox.Size = new global::System.Drawing.Size(192, 168);
			this.appDataPicBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.appDataPicBox.TabIndex = 23;
			this.appDataPicBox.TabStop = false;
			// 
			// valuePanelAxisType
			// 
			this.valuePanelAxisType.AutoHeight = true;
			this.valuePanelAxisType.Command = null;
			this.valuePanelAxisType.Editable = false;
			this.valuePanelAxisType.LabelText = "valuePanelAxisType";
			this.valuePanelAxisType.LabelWidth = 144;
			this.valuePanelAxisType.LinkedVar = null;
			this.valuePanelAxisType.Location = new global::System.Drawing.Point(16, 8);
			this.valuePanelAxisType.MaxValue = 0;
			this.valuePanelAxisType.MinValue = 0;
			this.valuePanelAxisType.Name = "valuePanelAxisType";
			this.valuePanelAxisType.ShowUnit = false;
			this.valuePanelAxisType.Size = new global::System.Drawing.Size(392, 20);
			this.valuePanelAxisType.TabIndex = 10;
			this.valuePanelAxisType.TabStop = false;
			this.valuePanelAxisType.Tag = "";
			this.valuePanelAxisType.UnitWidth = 56;
			this.valuePanelAxisType.ValueText = "";
			this.valuePanelAxisType.ValueTextAlign = global::System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelAxisType.ValueTranslate = false;
			// 
			// groupBoxMotorSpeedMessage
			// 
			this.groupBoxMotorSpeedMessage.ComponentsEnabled = true;
			this.groupBoxMotorSpeedMessage.Controls.Add(this.valuePanelMotorSpeedMessageWindow);
			this.groupBoxMotorSpeedMessage.Controls.Add(this.valuePanelDeclaredVelocity);
			this.groupBoxMotorSpeedMessage.Location = new global::System.Drawing.Point(8, 208);
			this.groupBoxMotorSpeedMessage.Name = "groupBoxMotorSpeedMessage";
			this.groupBoxMotorSpeedMessage.Size = new global::System.Drawing.Size(400, 80);
			this.groupBoxMotorSpeedMessage.TabIndex = 40;
			this.groupBoxMotorSpeedMessage.TabStop = false;
			this.groupBoxMotorSpeedMessage.Text = "groupBoxMotorSpeedMessage";
			this.groupBoxMotorSpeedMessage.TranslationKey = null;
			// 
			// valuePanelMotorSpeedMessageWindow
			// 
			this.valuePanelMotorSpeedMessageWindow.AutoHeight = true;
			this.valuePanelMotorSpeedMessageWindow.Command = null;
			this.valuePanelMotorSpeedMessageWindow.LabelText = "valuePanelMotorSpeedMessageWindow";
			this.valuePanelMotorSpeedMessageWindow.LabelWidth = 144;
			this.valuePanelMotorSpeedMessageWindow.LinkedVar = null;
			this.valuePanelMotorSpeedMessageWindow.Location = new global::System.Drawing.Point(8, 48);
			this.valuePanelMotorSpeedMessageWindow.MaxValue = 0;
			this.valuePanelMotorSpeedMessageWindow.MinValue = 0;
			this.valuePanelMotorSpeedMessageWindow.Name = "valuePanelMotorSpeedMessageWindow";
			this.valuePanelMotorSpeedMessageWindow.Size = new global::System.Drawing.Size(264, 20);
			this.valuePanelMotorSpeedMessageWindow.TabIndex = 1;
			this.valuePanelMotorSpeedMessageWindow.UnitWidth = 56;
			this.valuePanelMotorSpeedMessageWindow.ValueText = "";
			this.valuePanelMotorSpeedMessageWindow.Enter += new global::System.EventHandler(this.MessageWindowEnter);
			// 
			// valuePanelDeclaredVelocity
			// 
			this.valuePanelDeclaredVelocity.AutoHeight = true;
			this.valuePanelDeclaredVelocity.Command = null;
			this.valuePanelDeclaredVelocity.LabelText = "valuePanelDeclaredVelocity";
			this.valuePanelDeclaredVelocity.LabelWidth = 144;
			this.valuePanelDeclaredVelocity.LinkedVar = null;
			this.valuePanelDeclaredVelocity.Location = new global::System.Drawing.Point(8, 24);
			this.valuePanelDeclaredVelocity.MaxValue = 0;
			this.valuePanelDeclaredVelocity.MinValue = 0;
			this.valuePanelDeclaredVelocity.Name = "valuePanelDeclaredVelocity";
			this.valuePanelDeclaredVelocity.Size = new global::System.Drawing.Size(264, 20);
			this.valuePanelDeclaredVelocity.TabIndex = 0;
			this.valuePanelDeclaredVelocity.UnitWidth = 56;
			this.valuePanelDeclaredVelocity.ValueText = "";
			this.valuePanelDeclaredVelocity.Enter += new global::System.EventHandler(this.DeclaredVelocityEnter);
			// 
			// groupBoxRemainingDistanceMessage
			// 
			this.groupBoxRemainingDistanceMessage.ComponentsEnabled = true;
			this.groupBoxRemainingDistanceMessage.Controls.Add(this.valuePanelRemainingDistanceMessageWindow);
			this.groupBoxRemainingDistanceMessage.Location = new global::System.Drawing.Point(8, 296);
			this.groupBoxRemainingDistanceMessage.Name = "groupBoxRemainingDistanceMessage";
			this.groupBoxRemainingDistanceMessage.Size = new global::System.Drawing.Size(400, 56);
			this.groupBoxRemainingDistanceMessage.TabIndex = 50;
			this.groupBoxRemainingDistanceMessage.TabStop = false;
			this.groupBoxRemainingDistanceMessage.Text = "groupBoxRemainingDistanceMessage";
			this.groupBoxRemainingDistanceMessage.TranslationKey = null;
			// 
			// valuePanelRemainingDistanceMessageWindow
			// 
			this.valuePanelRemainingDistanceMessageWindow.AutoHeight = true;
			this.valuePanelRemainingDistanceMessageWindow.Command = null;
			this.valuePanelRemainingDistanceMessageWindow.LabelText = "valuePanelRemainingDistanceMessageWindow";
			this.valuePanelRemainingDistanceMessageWindow.LabelWidth = 144;
			this.valuePanelRemainingDistanceMessageWindow.LinkedVar = null;
			this.valuePanelRemainingDistanceMessageWindow.Location = new global::System.Drawing.Point(8, 24);
			this.valuePanelRemainingDistanceMessageWindow.MaxValue = 0;
			this.valuePanelRemainingDistanceMessageWindow.MinValue = 0;
			this.valuePanelRemainingDistanceMessageWindow.Name = "valuePanelRemainingDistanceMessageWindow";
			this.valuePanelRemainingDistanceMessageWindow.Size = new global::System.Drawing.Size(264, 20);
			this.valuePanelRemainingDistanceMessageWindow.TabIndex = 0;
			this.valuePanelRemainingDistanceMessageWindow.UnitWidth = 56;
			this.valuePanelRemainingDistanceMessageWindow.ValueText = "";
			this.valuePanelRemainingDistanceMessageWindow.Enter += new global::System.EventHandler(this.RemainingDistanceEnter);
			// 
			// groupBoxForceReachedMessage
			// 
			this.groupBoxForceReachedMessage.ComponentsEnabled = true;
			this.groupBoxForceReachedMessage.Controls.Add(this.valuePanelForceReachedMessageWindow);
			this.groupBoxForceReachedMessage.Location = new global::System.Drawing.Point(8, 360);
			this.groupBoxForceReachedMessage.Name = "groupBoxForceReachedMessage";
			this.groupBoxForceReachedMessage.Size = new global::System.Drawing.Size(400, 56);
			this.groupBoxForceReachedMessage.TabIndex = 51;
			this.groupBoxForceReachedMessage.TabStop = false;
			this.groupBoxForceReachedMessage.Text = "groupBoxForceReachedMessage";
			this.groupBoxForceReachedMessage.TranslationKey = null;
			// 
			// valuePanelForceReachedMessageWindow
			// 
			this.valuePanelForceReachedMessageWindow.AutoHeight = true;
			this.valuePanelForceReachedMessageWindow.Command = null;
			this.valuePanelForceReachedMessageWindow.LabelText = "valuePanelForceReachedMessageWindow";
			this.valuePanelForceReachedMessageWindow.LabelWidth = 144;
			this.valuePanelForceReachedMessageWindow.LinkedVar = null;
			this.valuePanelForceReachedMessageWindow.Location = new global::System.Drawing.Point(8, 24);
			this.valuePanelForceReachedMessageWindow.MaxValue = 0;
			this.valuePanelForceReachedMessageWindow.MinValue = 0;
			this.valuePanelForceReachedMessageWindow.Name = "valuePanelForceReachedMessageWindow";
			this.valuePanelForceReachedMessageWindow.Size = new global::System.Drawing.Size(264, 20);
			this.valuePanelForceReachedMessageWindow.TabIndex = 0;
			this.valuePanelForceReachedMessageWindow.UnitWidth = 56;
			this.valuePanelForceReachedMessageWindow.ValueText = "";
			this.valuePanelForceReachedMessageWindow.Enter += new global::System.EventHandler(this.ForceAchievedEnter);
			// 
			// MessagesPanel
			// 
			this.Controls.Add(this.groupBoxForceReachedMessage);
			this.Controls.Add(this.groupBoxRemainingDistanceMessage);
			this.Controls.Add(this.groupBoxTargetReachedMessage);
			this.Controls.Add(this.groupBoxMotorSpeedMessage);
			this.Controls.Add(this.groupBoxFollowingErrorMessage);
			this.Controls.Add(this.appDataPicBox);
			this.Controls.Add(this.valuePanelAxisType);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "MessagesPanel";
			this.Size = new global::System.Drawing.Size(967, 603);
			this.groupBoxFollowingErrorMessage.ResumeLayout(false);
			this.groupBoxTargetReachedMessage.ResumeLayout(false);
			this.groupBoxMotorSpeedMessage.ResumeLayout(false);
			this.groupBoxRemainingDistanceMessage.ResumeLayout(false);
			this.groupBoxForceReachedMessage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private global::Zallevia.EditorSDK.Forms.IndexedPictureBox appDataPicBox;
		private global::Zallevia.EditorSDK.Forms.GroupBox groupBoxFollowingErrorMessage;
		private global::Zallevia.EditorSDK.Forms.GroupBox groupBoxMotorSpeedMessage;
		private global::Zallevia.EditorSDK.Forms.GroupBox groupBoxTargetReachedMessage;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelAxisType;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelDeclaredVelocity;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelFollowingErrorMessageDelay;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelFollowingErrorMessageWindow;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorSpeedMessageWindow;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelTargetReachedMessageDelay;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelTargetReachedMessageWindow;
		private global::Zallevia.EditorSDK.Forms.GroupBox groupBoxRemainingDistanceMessage;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelRemainingDistanceMessageWindow;
		private global::Zallevia.EditorSDK.Forms.GroupBox groupBoxForceReachedMessage;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelForceReachedMessageWindow;
	}
}
