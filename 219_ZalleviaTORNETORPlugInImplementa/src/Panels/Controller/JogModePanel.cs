/*
 * A settings page for jog-mode motion parameters: six quantities each for the positive and the
 * negative direction are edited in twelve text boxes, with a checkbox for the use-same-parameters
 * flag. InitializeComponent lays the controls out with empty variable links, and the Setup methods
 * then bind each control to a parameter by its full name and give it a unit type, translation key
 * and help bookmark. InitSP subscribes to changes of the flag and CleanupSP removes that
 * subscription. While the flag is true, the negative-direction boxes are read-only.
 * CommunicationAdapter lists the same twelve values for upload and download.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller
{
	/// <summary>
	/// Page class that supplies the jog-mode bindings, validation and transfer list through the
	/// overrides of its CmmpAsMainPage base.
	/// </summary>
	public class JogModePanel : CmmpAsMainPage
	{
        /// <summary>
        /// Bound to the use-same-parameters variable; that variable's value, not this control's,
        /// decides whether the negative column is editable.
        /// </summary>
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxUseSameParameters;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxJogMode;
        private Zallevia.EditorSDK.Forms.Label labelVelocity;
        private Zallevia.EditorSDK.Forms.Label labelMaxVelocity;
        private Zallevia.EditorSDK.Forms.Label labelAcceleration;
        private Zallevia.EditorSDK.Forms.Label labelDeceleration;
        private Zallevia.EditorSDK.Forms.Label labelSmoothing;
        private Zallevia.EditorSDK.Forms.Label labelSlowMotion;
        private Zallevia.EditorSDK.Forms.Label labelPositive;
        private Zallevia.EditorSDK.Forms.Label labelNegative;
        /// <summary>
        /// Positive-direction boxes sit in the column at x=152, negative ones at x=228, and the
        /// unit labels at x=308, so each row reads label, positive, negative, unit.
        /// </summary>
        private Zallevia.EditorSDK.Forms.TextBox textBoxVelocityPositive;
        private Zallevia.EditorSDK.Forms.TextBox textBoxMaxVelocityPositive;
        private Zallevia.EditorSDK.Forms.TextBox textBoxDecelerationPositive;
        private Zallevia.EditorSDK.Forms.TextBox textBoxAccelerationPositive;
        private Zallevia.EditorSDK.Forms.TextBox textBoxSmoothingPositive;
        private Zallevia.EditorSDK.Forms.TextBox textBoxSlowMotionPositive;
        private Zallevia.EditorSDK.Forms.TextBox textBoxMaxVelocityNegative;
        private Zallevia.EditorSDK.Forms.TextBox textBoxVelocityNegative;
        private Zallevia.EditorSDK.Forms.TextBox textBoxAccelerationNegative;
        private Zallevia.EditorSDK.Forms.TextBox textBoxSmoothingNegative;
        private Zallevia.EditorSDK.Forms.TextBox textBoxDecelerationNegative;
        private Zallevia.EditorSDK.Forms.TextBox textBoxSlowMotionNegative;
        private Zallevia.EditorSDK.Forms.Label labelVelocityUnit;
        private Zallevia.EditorSDK.Forms.Label labelMaxVelocityUnit;
        private Zallevia.EditorSDK.Forms.Label labelAccelerationUnit;
        private Zallevia.EditorSDK.Forms.Label labelDecelerationUnit;
        private Zallevia.EditorSDK.Forms.Label labelSmoothingUnit;
        private Zallevia.EditorSDK.Forms.Label labelSlowMotionUnit;
        private System.Windows.Forms.PictureBox pictureBox;
        /// <summary>
        /// Container handed to the group box constructor so that component is owned and disposed
        /// with this panel.
        /// </summary>
        System.ComponentModel.IContainer components;

		/// <summary>
		/// Rows are placed at y=40 (velocity), 64 (slow motion), 88 (max velocity), 112
		/// (acceleration), 136 (deceleration) and 160 (smoothing), with the checkbox at y=192.
		/// Every VarLink is left null here because SetupDataBinding binds by name later. Tab
		/// indexes alternate positive and negative per row (velocity 1/2, slow motion 3/4, max
		/// velocity 5/6, and so on), so Tab moves across a row before going down. HelpFile is set
		/// here and again by SetupHelp, and the assignment that runs last is the one kept.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.checkBoxUseSameParameters = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxJogMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelSlowMotionUnit = new Zallevia.EditorSDK.Forms.Label();
            this.labelDecelerationUnit = new Zallevia.EditorSDK.Forms.Label();
            this.labelAccelerationUnit = new Zallevia.EditorSDK.Forms.Label();
            this.labelMaxVelocityUnit = new Zallevia.EditorSDK.Forms.Label();
            this.labelVelocityUnit = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxSlowMotionNegative = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxSmoothingNegative = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxDecelerationNegative = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxMaxVelocityNegative = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxVelocityNegative = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxAccelerationNegative = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxSlowMotionPositive = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxSmoothingPositive = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxDecelerationPositive = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxMaxVelocityPositive = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxVelocityPositive = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelNegative = new Zallevia.EditorSDK.Forms.Label();
            this.labelPositive = new Zallevia.EditorSDK.Forms.Label();
            this.labelSlowMotion = new Zallevia.EditorSDK.Forms.Label();
            this.labelSmoothing = new Zallevia.EditorSDK.Forms.Label();
            this.labelDeceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelAcceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelMaxVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.labelVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxAccelerationPositive = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelSmoothingUnit = new Zallevia.EditorSDK.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.groupBoxJogMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxUseSameParameters
            // 
            this.checkBoxUseSameParameters.CheckedVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            this.checkBoxUseSameParameters.Location = new System.Drawing.Point(8, 192);
            this.checkBoxUseSameParameters.Name = "checkBoxUseSameParameters";
            this.checkBoxUseSameParameters.Size = new System.Drawing.Size(340, 24);
            this.checkBoxUseSameParameters.TabIndex = 13;
            this.checkBoxUseSameParameters.Text = "checkBoxUseSameParameters";
            // 
            // groupBoxJogMode
            // 
            this.groupBoxJogMode.ComponentsEnabled = true;
            this.groupBoxJogMode.Controls.Add(this.labelSlowMotionUnit);
            this.groupBoxJogMode.Controls.Add(this.labelDecelerationUnit);
            this.groupBoxJogMode.Controls.Add(this.labelAccelerationUnit);
            this.groupBoxJogMode.Controls.Add(this.labelMaxVelocityUnit);
            this.groupBoxJogMode.Controls.Add(this.labelVelocityUnit);
            this.groupBoxJogMode.Controls.Add(this.textBoxSlowMotionNegative);
            this.groupBoxJogMode.Controls.Add(this.textBoxSmoothingNegative);
            this.groupBoxJogMode.Controls.Add(this.textBoxDecelerationNegative);
            this.groupBoxJogMode.Controls.Add(this.textBoxMaxVelocityNegative);
            this.groupBoxJogMode.Controls.Add(this.textBoxVelocityNegative);
            this.groupBoxJogMode.Controls.Add(this.textBoxAccelerationNegative);
            this.groupBoxJogMode.Controls.Add(this.textBoxSlowMotionPositive);
            this.groupBoxJogMode.Controls.Add(this.textBoxSmoothingPositive);
            this.groupBoxJogMode.Controls.Add(this.textBoxDecelerationPositive);
            this.groupBoxJogMode.Controls.Add(this.textBoxMaxVelocityPositive);
            this.groupBoxJogMode.Controls.Add(this.textBoxVelocityPositive);
            this.groupBoxJogMode.Controls.Add(this.labelNegative);
            this.groupBoxJogMode.Controls.Add(this.labelPositive);
            this.groupBoxJogMode.Controls.Add(this.labelSlowMotion);
            this.groupBoxJogMode.Controls.Add(this.labelSmoothing);
            this.groupBoxJogMode.Controls.Add(this.labelDeceleration);
            this.groupBoxJogMode.Controls.Add(this.labelAcceleration);
            this.groupBoxJogMode.Controls.Add(this.labelMaxVelocity);
            this.groupBoxJogMode.Controls.Add(this.labelVelocity);
            this.groupBoxJogMode.Controls.Add(this.checkBoxUseSameParameters);
            this.groupBoxJogMode.Controls.Add(this.textBoxAccelerationPositive);
            this.groupBoxJogMode.Controls.Add(this.labelSmoothingUnit);
            this.groupBoxJogMode.Location = new System.Drawing.Point(8, 8);
            this.groupBoxJogMode.Name = "groupBoxJogMode";
            this.groupBoxJogMode.Size = new System.Drawing.Size(360, 224);
            this.groupBoxJogMode.TabIndex = 3;
            this.groupBoxJogMode.TabStop = false;
            this.groupBoxJogMode.Text = "groupBoxJogMode";
            this.groupBoxJogMode.TranslationKey = null;
            // 
            // labelSlowMotionUnit
            // 
            this.labelSlowMotionUnit.Location = new System.Drawing.Point(308, 64);
            this.labelSlowMotionUnit.Name = "labelSlowMotionUnit";
            this.labelSlowMotionUnit.Size = new System.Drawing.Size(40, 23);
            this.labelSlowMotionUnit.TabIndex = 27;
            this.labelSlowMotionUnit.Text = "labelSlowMotionUnit";
            this.labelSlowMotionUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSlowMotionUnit.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelDecelerationUnit
            // 
            this.labelDecelerationUnit.Location = new System.Drawing.Point(308, 136);
            this.labelDecelerationUnit.Name = "labelDecelerationUnit";
            this.labelDecelerationUnit.Size = new System.Drawing.Size(40, 23);
            this.labelDecelerationUnit.TabIndex = 25;
            this.labelDecelerationUnit.Text = "labelDecelerationUnit";
            this.labelDecelerationUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDecelerationUnit.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelAccelerationUnit
            // 
            this.labelAccelerationUnit.Location = new System.Drawing.Point(308, 112);
            this.labelAccelerationUnit.Name = "labelAccelerationUnit";
            this.labelAccelerationUnit.Size = new System.Drawing.Size(40, 23);
            this.labelAccelerationUnit.TabIndex = 24;
            this.labelAccelerationUnit.Text = "labelAccelerationUnit";
            this.labelAccelerationUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAccelerationUnit.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelMaxVelocityUnit
            // 
            this.labelMaxVelocityUnit.Location = new System.Drawing.Point(308, 88);
            this.labelMaxVelocityUnit.Name = "labelMaxVelocityUnit";
            this.labelMaxVelocityUnit.Size = new System.Drawing.Size(40, 23);
            this.labelMaxVelocityUnit.TabIndex = 23;
            this.labelMaxVelocityUnit.Text = "labelMaxVelocityUnit";
            this.labelMaxVelocityUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMaxVelocityUnit.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelVelocityUnit
            // 
            this.labelVelocityUnit.Location = new System.Drawing.Point(308, 40);
            this.labelVelocityUnit.Name = "labelVelocityUnit";
            this.labelVelocityUnit.Size = new System.Drawing.Size(40, 23);
            this.labelVelocityUnit.TabIndex = 22;
            this.labelVelocityUnit.Text = "labelVelocityUnit";
            this.labelVelocityUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVelocityUnit.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxSlowMotionNegative
            // 
            this.textBoxSlowMotionNegative.Location = new System.Drawing.Point(228, 64);
            this.textBoxSlowMotionNegative.Name = "textBoxSlowMotionNegative";
            this.textBoxSlowMotionNegative.Size = new System.Drawing.Size(72, 20);
            this.textBoxSlowMotionNegative.TabIndex = 4;
            this.textBoxSlowMotionNegative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSlowMotionNegative.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxSmoothingNegative
            // 
            this.textBoxSmoothingNegative.Location = new System.Drawing.Point(228, 160);
            this.textBoxSmoothingNegative.Name = "textBoxSmoothingNegative";
            this.textBoxSmoothingNegative.Size = new System.Drawing.Size(72, 20);
            this.textBoxSmoothingNegative.TabIndex = 12;
            this.textBoxSmoothingNegative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSmoothingNegative.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxDecelerationNegative
            // 
            this.textBoxDecelerationNegative.Location = new System.Drawing.Point(228, 136);
            this.textBoxDecelerationNegative.Name = "textBoxDecelerationNegative";
            this.textBoxDecelerationNegative.Size = new System.Drawing.Size(72, 20);
            this.textBoxDecelerationNegative.TabIndex = 10;
            this.textBoxDecelerationNegative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxDecelerationNegative.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxMaxVelocityNegative
            // 
            this.textBoxMaxVelocityNegative.Location = new System.Drawing.Point(228, 88);
            this.textBoxMaxVelocityNegative.Name = "textBoxMaxVelocityNegative";
            this.textBoxMaxVelocityNegative.Size = new System.Drawing.Size(72, 20);
            this.textBoxMaxVelocityNegative.TabIndex = 6;
            this.textBoxMaxVelocityNegative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMaxVelocityNegative.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxVelocityNegative
            // 
            this.textBoxVelocityNegative.Location = new System.Drawing.Point(228, 40);
            this.textBoxVelocityNegative.Name = "textBoxVelocityNegative";
            this.textBoxVelocityNegative.Size = new System.Drawing.Size(72, 20);
            this.textBoxVelocityNegative.TabIndex = 2;
            this.textBoxVelocityNegative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxVelocityNegative.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxAccelerationNegative
            // 
            this.textBoxAccelerationNegative.Location = new System.Drawing.Point(228, 112);
            this.textBoxAccelerationNegative.Name = "textBoxAccelerationNegative";
            this.textBoxAccelerationNegative.Size = new System.Drawing.Size(72, 20);
            this.textBoxAccelerationNegative.TabIndex = 8;
            this.textBoxAccelerationNegative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAccelerationNegative.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxSlowMotionPositive
            // 
            this.textBoxSlowMotionPositive.Location = new System.Drawing.Point(152, 64);
            this.textBoxSlowMotionPositive.Name = "textBoxSlowMotionPositive";
            this.textBoxSlowMotionPositive.Size = new System.Drawing.Size(72, 20);
            this.textBoxSlowMotionPositive.TabIndex = 3;
            this.textBoxSlowMotionPositive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSlowMotionPositive.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxSmoothingPositive
            // 
            this.textBoxSmoothingPositive.Location = new System.Drawing.Point(152, 160);
            this.textBoxSmoothingPositive.Name = "textBoxSmoothingPositive";
            this.textBoxSmoothingPositive.Size = new System.Drawing.Size(72, 20);
            this.textBoxSmoothingPositive.TabIndex = 11;
            this.textBoxSmoothingPositive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSmoothingPositive.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxDecelerationPositive
            // 
            this.textBoxDecelerationPositive.Location = new System.Drawing.Point(152, 136);
            this.textBoxDecelerationPositive.Name = "textBoxDecelerationPositive";
            this.textBoxDecelerationPositive.Size = new System.Drawing.Size(72, 20);
            this.textBoxDecelerationPositive.TabIndex = 9;
            this.textBoxDecelerationPositive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxDecelerationPositive.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxMaxVelocityPositive
            // 
            this.textBoxMaxVelocityPositive.Location = new System.Drawing.Point(152, 88);
            this.textBoxMaxVelocityPositive.Name = "textBoxMaxVelocityPositive";
            this.textBoxMaxVelocityPositive.Size = new System.Drawing.Size(72, 20);
            this.textBoxMaxVelocityPositive.TabIndex = 5;
            this.textBoxMaxVelocityPositive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMaxVelocityPositive.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxVelocityPositive
            // 
            this.textBoxVelocityPositive.Location = new System.Drawing.Point(152, 40);
            this.textBoxVelocityPositive.Name = "textBoxVelocityPositive";
            this.textBoxVelocityPositive.Size = new System.Drawing.Size(72, 20);
            this.textBoxVelocityPositive.TabIndex = 1;
            this.textBoxVelocityPositive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxVelocityPositive.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelNegative
            // 
            this.labelNegative.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNegative.Location = new System.Drawing.Point(228, 16);
            this.labelNegative.Name = "labelNegative";
            this.labelNegative.Size = new System.Drawing.Size(72, 23);
            this.labelNegative.TabIndex = 10;
            this.labelNegative.Text = "labelNegative";
            this.labelNegative.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNegative.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelPositive
            // 
            this.labelPositive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPositive.Location = new System.Drawing.Point(152, 16);
            this.labelPositive.Name = "labelPositive";
            this.labelPositive.Size = new System.Drawing.Size(72, 23);
            this.labelPositive.TabIndex = 9;
            this.labelPositive.Text = "labelPositive";
            this.labelPositive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPositive.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelSlowMotion
            // 
            this.labelSlowMotion.Location = new System.Drawing.Point(8, 64);
            this.labelSlowMotion.Name = "labelSlowMotion";
            this.labelSlowMotion.Size = new System.Drawing.Size(144, 23);
            this.labelSlowMotion.TabIndex = 8;
            this.labelSlowMotion.Text = "labelSlowMotion";
            this.labelSlowMotion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSlowMotion.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelSmoothing
            // 
            this.labelSmoothing.Location = new System.Drawing.Point(8, 160);
            this.labelSmoothing.Name = "labelSmoothing";
            this.labelSmoothing.Size = new System.Drawing.Size(144, 23);
            this.labelSmoothing.TabIndex = 7;
            this.labelSmoothing.Text = "labelSmoothing";
            this.labelSmoothing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSmoothing.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelDeceleration
            // 
            this.labelDeceleration.Location = new System.Drawing.Point(8, 136);
            this.labelDeceleration.Name = "labelDeceleration";
            this.labelDeceleration.Size = new System.Drawing.Size(144, 23);
            this.labelDeceleration.TabIndex = 6;
            this.labelDeceleration.Text = "labelDeceleration";
            this.labelDeceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeceleration.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelAcceleration
            // 
            this.labelAcceleration.Location = new System.Drawing.Point(8, 112);
            this.labelAcceleration.Name = "labelAcceleration";
            this.labelAcceleration.Size = new System.Drawing.Size(144, 23);
            this.labelAcceleration.TabIndex = 5;
            this.labelAcceleration.Text = "labelAcceleration";
            this.labelAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAcceleration.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelMaxVelocity
            // 
            this.labelMaxVelocity.Location = new System.Drawing.Point(8, 88);
            this.labelMaxVelocity.Name = "labelMaxVelocity";
            this.labelMaxVelocity.Size = new System.Drawing.Size(144, 23);
            this.labelMaxVelocity.TabIndex = 4;
            this.labelMaxVelocity.Text = "labelMaxVelocity";
            this.labelMaxVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMaxVelocity.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelVelocity
            // 
            this.labelVelocity.Location = new System.Drawing.Point(8, 40);
            this.labelVelocity.Name = "labelVelocity";
            this.labelVelocity.Size = new System.Drawing.Size(144, 23);
            this.labelVelocity.TabIndex = 3;
            this.labelVelocity.Text = "labelVelocity";
            this.labelVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVelocity.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // textBoxAccelerationPositive
            // 
            this.textBoxAccelerationPositive.Location = new System.Drawing.Point(152, 112);
            this.textBoxAccelerationPositive.Name = "textBoxAccelerationPositive";
            this.textBoxAccelerationPositive.Size = new System.Drawing.Size(72, 20);
            this.textBoxAccelerationPositive.TabIndex = 7;
            this.textBoxAccelerationPositive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAccelerationPositive.ValueVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // labelSmoothingUnit
            // 
            this.labelSmoothingUnit.Location = new System.Drawing.Point(308, 160);
            this.labelSmoothingUnit.Name = "labelSmoothingUnit";
            this.labelSmoothingUnit.Size = new System.Drawing.Size(40, 23);
            this.labelSmoothingUnit.TabIndex = 26;
            this.labelSmoothingUnit.Text = "labelSmoothingUnit";
            this.labelSmoothingUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSmoothingUnit.TextVarLink = ((Zallevia.EditorSDK.Data.Variable)(null));
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox.Location = new System.Drawing.Point(376, 16);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(175, 150);
            this.pictureBox.TabIndex = 4;
            this.pictureBox.TabStop = false;
            // 
            // JogModePanel
            // 
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.groupBoxJogMode);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "ApplicationDataJog";
            this.Name = "JogModePanel";
            this.Size = new System.Drawing.Size(931, 884);
            this.groupBoxJogMode.ResumeLayout(false);
            this.groupBoxJogMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// The designer layout must exist before the picture box can receive its image.
		/// </summary>
		public JogModePanel()
		{
            InitializeComponent();
			// Loads the picture from a resource embedded in this assembly under its full manifest
			// name. If that name does not match, GetManifestResourceStream returns null and
			// Image.FromStream throws, so construction fails.
			this.pictureBox.Image = System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.Jog.bmp"));
		}

        /// <summary>
        /// Base initialisation runs first, then the flag's change event is hooked.
        /// UpdateNegativeValues is called at once so the read-only state matches the current flag
        /// without waiting for a change.
        /// </summary>
        protected override void InitSP()
        {
        	base.InitSP();
            Params.CmmpAs.Controller.JogMode.UseSameParameters.ValueChanged += new EventHandler(UseSameParameters_ValueChanged);
            UpdateNegativeValues();
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal by target and method.
        /// The handler is detached before base cleanup so no change event reaches a page that is
        /// being torn down.
        /// </summary>
        protected override void CleanupSP()
        {
			Params.CmmpAs.Controller.JogMode.UseSameParameters.ValueChanged -= new EventHandler(UseSameParameters_ValueChanged);
        	base.CleanupSP();
        }

        /// <summary>
        /// Each box is bound by the variable's FullName string. Smoothing binds to its DisplayValue
        /// sub-variable rather than to the Smoothing variable itself.
        /// </summary>
        protected override void SetupDataBinding()
        {
            textBoxVelocityPositive.ValueVar              = Params.CmmpAs.Controller.JogMode.Positive.Velocity.FullName;
            textBoxMaxVelocityPositive.ValueVar           = Params.CmmpAs.Controller.JogMode.Positive.MaxVelocity.FullName;
            textBoxAccelerationPositive.ValueVar          = Params.CmmpAs.Controller.JogMode.Positive.Acceleration.FullName;
            textBoxDecelerationPositive.ValueVar          = Params.CmmpAs.Controller.JogMode.Positive.Deceleration.FullName;
            textBoxSmoothingPositive.ValueVar             = Params.CmmpAs.Controller.JogMode.Positive.Smoothing.DisplayValue.FullName;
            textBoxSlowMotionPositive.ValueVar            = Params.CmmpAs.Controller.JogMode.Positive.SlowMotionTime.FullName;
            textBoxVelocityNegative.ValueVar              = Params.CmmpAs.Controller.JogMode.Negative.Velocity.FullName;
            textBoxMaxVelocityNegative.ValueVar           = Params.CmmpAs.Controller.JogMode.Negative.MaxVelocity.FullName;
            textBoxAccelerationNegative.ValueVar          = Params.CmmpAs.Controller.JogMode.Negative.Acceleration.FullName;
            textBoxDecelerationNegative.ValueVar          = Params.CmmpAs.Controller.JogMode.Negative.Deceleration.FullName;
            textBoxSmoothingNegative.ValueVar             = Params.CmmpAs.Controller.JogMode.Negative.Smoothing.DisplayValue.FullName;
            textBoxSlowMotionNegative.ValueVar            = Params.CmmpAs.Controller.JogMode.Negative.SlowMotionTime.FullName;
            checkBoxUseSameParameters.CheckedVar = Params.CmmpAs.Controller.JogMode.UseSameParameters.FullName;
        }

        /// <summary>
        /// Within each row both text boxes and the unit label get the same unit type string.
        /// Deceleration reuses "Acceleration", and smoothing uses "Percent".
        /// </summary>
        protected override void SetupUnitTypes()
        {
            textBoxVelocityPositive.UnitType       = "Velocity";
            textBoxMaxVelocityPositive.UnitType    = "Velocity";
            textBoxAccelerationPositive.UnitType   = "Acceleration";
            textBoxDecelerationPositive.UnitType   = "Acceleration";
            textBoxSmoothingPositive.UnitType      = "Percent";
            textBoxSlowMotionPositive.UnitType     = "Time";
            textBoxVelocityNegative.UnitType       = "Velocity";
            textBoxMaxVelocityNegative.UnitType    = "Velocity";
            textBoxAccelerationNegative.UnitType   = "Acceleration";
            textBoxDecelerationNegative.UnitType   = "Acceleration";
            textBoxSmoothingNegative.UnitType      = "Percent";
            textBoxSlowMotionNegative.UnitType     = "Time";

            labelVelocityUnit.UnitType       = "Velocity";
            labelMaxVelocityUnit.UnitType    = "Velocity";
            labelAccelerationUnit.UnitType   = "Acceleration";
            labelDecelerationUnit.UnitType   = "Acceleration";
            labelSmoothingUnit.UnitType      = "Percent";
            labelSlowMotionUnit.UnitType     = "Time";
        }

        /// <summary>
        /// Only captions get keys; the text boxes and unit labels are not given one here.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxJogMode.TranslationKey     = Translations.JogModeGroupBoxJogMode.ID;
            labelPositive.TranslationKey      = Translations.JogModePositive.ID;
            labelNegative.TranslationKey      = Translations.JogModeNegative.ID;
            labelVelocity.TranslationKey       = Translations.JogModeVelocity.ID;
            labelMaxVelocity.TranslationKey    = Translations.JogModeMaxVelocity.ID;
            labelAcceleration.TranslationKey   = Translations.JogModeAcceleration.ID;
            labelDeceleration.TranslationKey   = Translations.JogModeDeceleration.ID;
            labelSmoothing.TranslationKey      = Translations.JogModeSmoothing.ID;
            labelSlowMotion.TranslationKey     = Translations.JogModeSlowMotionTime.ID;
            checkBoxUseSameParameters.TranslationKey = Translations.JogModeUseSameParameters.ID;
        }

        /// <summary>
        /// Bookmarks are copied from the row labels' translation keys, so the positive and negative
        /// box of a row share one help entry. This reads TranslationKey, so it depends on
        /// SetupTranslations having run first; otherwise it copies whatever keys the labels hold at
        /// that moment.
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile                                = this.GetType().Name;
            textBoxVelocityPositive.HelpInfo.Bookmark             = labelVelocity.TranslationKey;
            textBoxMaxVelocityPositive.HelpInfo.Bookmark          = labelMaxVelocity.TranslationKey;
            textBoxAccelerationPositive.HelpInfo.Bookmark         = labelAcceleration.TranslationKey;
            textBoxDecelerationPositive.HelpInfo.Bookmark         = labelDeceleration.TranslationKey;
            textBoxSmoothingPositive.HelpInfo.Bookmark            = labelSmoothing.TranslationKey;
            textBoxSlowMotionPositive.HelpInfo.Bookmark           = labelSlowMotion.TranslationKey;
            textBoxVelocityNegative.HelpInfo.Bookmark             = labelVelocity.TranslationKey;
            textBoxMaxVelocityNegative.HelpInfo.Bookmark          = labelMaxVelocity.TranslationKey;
            textBoxAccelerationNegative.HelpInfo.Bookmark         = labelAcceleration.TranslationKey;
            textBoxDecelerationNegative.HelpInfo.Bookmark         = labelDeceleration.TranslationKey;
            textBoxSmoothingNegative.HelpInfo.Bookmark            = labelSmoothing.TranslationKey;
            textBoxSlowMotionNegative.HelpInfo.Bookmark           = labelSlowMotion.TranslationKey;
            checkBoxUseSameParameters.HelpInfo.Bookmark           = checkBoxUseSameParameters.TranslationKey;
		}

        /// <summary>
        /// The whole jog-mode variable is checked first, and only when it is valid does the base
        /// page's own check decide the result.
        /// </summary>
        public override bool IsValid()
        {
            if (Params.CmmpAs.Controller.JogMode.GetVar().Valid)
            {
                return base.IsValid();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A new adapter is built on every get. The transfer units follow the on-screen row order,
        /// first for the positive and then for the negative direction. Both directions reuse the
        /// same translation IDs, so the units differ only by variable name. The unit-type strings
        /// match those set in SetupUnitTypes.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList arrayList = new ArrayList();
                arrayList.Add(new SynchronisationUnit(Translations.JogModeVelocity.ID, Params.CmmpAs.Controller.JogMode.Positive.Velocity.FullName, "Velocity"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeSlowMotionTime.ID, Params.CmmpAs.Controller.JogMode.Positive.SlowMotionTime.FullName, "Time"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeMaxVelocity.ID, Params.CmmpAs.Controller.JogMode.Positive.MaxVelocity.FullName, "Velocity"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeAcceleration.ID, Params.CmmpAs.Controller.JogMode.Positive.Acceleration.FullName, "Acceleration"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeDeceleration.ID, Params.CmmpAs.Controller.JogMode.Positive.Deceleration.FullName, "Acceleration"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeSmoothing.ID, Params.CmmpAs.Controller.JogMode.Positive.Smoothing.DisplayValue.FullName, "Percent"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeVelocity.ID, Params.CmmpAs.Controller.JogMode.Negative.Velocity.FullName, "Velocity"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeSlowMotionTime.ID, Params.CmmpAs.Controller.JogMode.Negative.SlowMotionTime.FullName, "Time"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeMaxVelocity.ID, Params.CmmpAs.Controller.JogMode.Negative.MaxVelocity.FullName, "Velocity"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeAcceleration.ID, Params.CmmpAs.Controller.JogMode.Negative.Acceleration.FullName, "Acceleration"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeDeceleration.ID, Params.CmmpAs.Controller.JogMode.Negative.Deceleration.FullName, "Acceleration"));
                arrayList.Add(new SynchronisationUnit(Translations.JogModeSmoothing.ID, Params.CmmpAs.Controller.JogMode.Negative.Smoothing.DisplayValue.FullName, "Percent"));

                // Takes the tree-view key for this page, one upload page name and one download
                // page name, and the units converted to a typed array by ArrayList.ToArray.
                return new CommunicationAdapter(
                    Translations.TreeViewJogMode.ID,
                    new string[] { "UploadPageJogMode" },
                    new string[] { "DownloadPageJogMode" },
                    (SynchronisationUnit[])arrayList.ToArray(typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// The variable's change event may be raised off the UI thread. InvokeRequired on one
        /// negative box decides whether to marshal, and Invoke blocks until UpdateNegativeValues
        /// has run on the UI thread.
        /// </summary>
        private void UseSameParameters_ValueChanged(object sender, EventArgs e)
        {
            if (textBoxVelocityNegative.InvokeRequired)
            {
                textBoxVelocityNegative.Invoke(new MethodInvoker(UpdateNegativeValues));
            }
            else
            {
                UpdateNegativeValues();
            }
        }

        /// <summary>
        /// Reads the flag straight from the parameter rather than from the checkbox. Only the
        /// negative column is toggled, so the positive boxes always stay editable; true makes the
        /// six negative boxes read-only and false makes them editable again.
        /// </summary>
        private void UpdateNegativeValues()
        {
            bool isReadOnly = Params.CmmpAs.Controller.JogMode.UseSameParameters.Value;

            textBoxVelocityNegative.ReadOnly                  = isReadOnly;
            textBoxMaxVelocityNegative.ReadOnly               = isReadOnly;
            textBoxAccelerationNegative.ReadOnly              = isReadOnly;
            textBoxDecelerationNegative.ReadOnly              = isReadOnly;
            textBoxSmoothingNegative.ReadOnly                 = isReadOnly;
            textBoxSlowMotionNegative.ReadOnly                = isReadOnly;
        }
	}
}
