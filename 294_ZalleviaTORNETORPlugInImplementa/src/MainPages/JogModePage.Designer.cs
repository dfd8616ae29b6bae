using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    partial class JogModePage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Designer
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JogModePage));
            this.gbxData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.infoControl0 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
            this.btnResetWorkPieceMass = new Zallevia.EditorSDK.Forms.Button();
            this.vpJogWorkPieceMass = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpJogMaxVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpJogSlowMovingTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpJogDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpJogAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpJogCrawlingVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.ipbJogMode = new Zallevia.EditorSDK.Forms.IndexedPictureBoxEx(this.components);
            this.gbxData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipbJogMode)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxData
            // 
            this.gbxData.ComponentsEnabled = true;
            this.gbxData.Controls.Add(this.infoControl0);
            this.gbxData.Controls.Add(this.btnResetWorkPieceMass);
            this.gbxData.Controls.Add(this.vpJogWorkPieceMass);
            this.gbxData.Controls.Add(this.vpJogMaxVelocity);
            this.gbxData.Controls.Add(this.vpJogSlowMovingTime);
            this.gbxData.Controls.Add(this.vpJogDeceleration);
            this.gbxData.Controls.Add(this.vpJogAcceleration);
            this.gbxData.Controls.Add(this.vpJogCrawlingVelocity);
            this.gbxData.Location = new System.Drawing.Point(8, 32);
            this.gbxData.Name = "gbxData";
            this.gbxData.Size = new System.Drawing.Size(496, 168);
            this.gbxData.TabIndex = 0;
            this.gbxData.TabStop = false;
            this.gbxData.Translate = false;
            this.gbxData.TranslationKey = "";
            // 
            // infoControl0
            // 
            this.infoControl0.AutoSize = true;
            this.infoControl0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl0.BackgroundImage")));
            this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.infoControl0.Command = null;
            this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoControl0.LinkedVar = null;
            this.infoControl0.Location = new System.Drawing.Point(296, 143);
            this.infoControl0.Name = "infoControl0";
            this.infoControl0.Size = new System.Drawing.Size(16, 16);
            this.infoControl0.TabIndex = 8;
            this.infoControl0.TranslationKey = null;
            // 
            // btnResetWorkPieceMass
            // 
            this.btnResetWorkPieceMass.Command = null;
            this.btnResetWorkPieceMass.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResetWorkPieceMass.Location = new System.Drawing.Point(320, 141);
            this.btnResetWorkPieceMass.MouseDownCommand = null;
            this.btnResetWorkPieceMass.MouseUpCommand = null;
            this.btnResetWorkPieceMass.Name = "btnResetWorkPieceMass";
            this.btnResetWorkPieceMass.Size = new System.Drawing.Size(75, 20);
            this.btnResetWorkPieceMass.TabIndex = 6;
            this.btnResetWorkPieceMass.Text = "ResetAuxiliaryMass";
            this.btnResetWorkPieceMass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnResetWorkPieceMass.Click += new System.EventHandler(this.btnResetWorkPieceMass_Click);
            // 
            // vpJogWorkPieceMass
            // 
            this.vpJogWorkPieceMass.Command = null;
            this.vpJogWorkPieceMass.DisplayFormat.FormatString = "CD2";
            this.vpJogWorkPieceMass.DisplayFormat.ReadOnly = false;
            this.vpJogWorkPieceMass.EditFormat.FormatString = "CD2";
            this.vpJogWorkPieceMass.EditFormat.ReadOnly = false;
            this.vpJogWorkPieceMass.LabelText = "Work piece mass:";
            this.vpJogWorkPieceMass.LabelWidth = 174;
            this.vpJogWorkPieceMass.LinkedVar = null;
            this.vpJogWorkPieceMass.Location = new System.Drawing.Point(8, 141);
            this.vpJogWorkPieceMass.MaxValue = 0;
            this.vpJogWorkPieceMass.MinValue = 0;
            this.vpJogWorkPieceMass.Name = "vpJogWorkPieceMass";
            this.vpJogWorkPieceMass.Size = new System.Drawing.Size(304, 24);
            this.vpJogWorkPieceMass.TabIndex = 5;
            this.vpJogWorkPieceMass.Tag = "";
            this.vpJogWorkPieceMass.UnitText = "kg";
            this.vpJogWorkPieceMass.UnitWidth = 60;
            this.vpJogWorkPieceMass.ValueText = "";
            this.vpJogWorkPieceMass.TextGotFocus += new System.EventHandler(this.vpJogWorkPieceMass_TextGotFocus);
            this.vpJogWorkPieceMass.TextLostFocus += new System.EventHandler(this.vpJogWorkPieceMass_TextLostFocus);
            // 
            // vpJogMaxVelocity
            // 
            this.vpJogMaxVelocity.Command = null;
            this.vpJogMaxVelocity.DisplayFormat.FormatString = "CD2";
            this.vpJogMaxVelocity.DisplayFormat.ReadOnly = false;
            this.vpJogMaxVelocity.EditFormat.FormatString = "CD2";
            this.vpJogMaxVelocity.EditFormat.ReadOnly = false;
            this.vpJogMaxVelocity.LabelText = "Max speed phase 2:";
            this.vpJogMaxVelocity.LabelWidth = 174;
            this.vpJogMaxVelocity.LinkedVar = null;
            this.vpJogMaxVelocity.Location = new System.Drawing.Point(8, 66);
            this.vpJogMaxVelocity.MaxValue = 0;
            this.vpJogMaxVelocity.MinValue = 0;
            this.vpJogMaxVelocity.Name = "vpJogMaxVelocity";
            this.vpJogMaxVelocity.Size = new System.Drawing.Size(304, 24);
            this.vpJogMaxVelocity.TabIndex = 1;
            this.vpJogMaxVelocity.Tag = "";
            this.vpJogMaxVelocity.UnitText = "mm/s";
            this.vpJogMaxVelocity.UnitWidth = 60;
            this.vpJogMaxVelocity.ValueText = "";
            // 
            // vpJogSlowMovingTime
            // 
            this.vpJogSlowMovingTime.Command = null;
            this.vpJogSlowMovingTime.DisplayFormat.FormatString = "CD0";
            this.vpJogSlowMovingTime.DisplayFormat.ReadOnly = false;
            this.vpJogSlowMovingTime.EditFormat.FormatString = "CD0";
            this.vpJogSlowMovingTime.EditFormat.ReadOnly = false;
            this.vpJogSlowMovingTime.LabelText = "Time phase 1:";
            this.vpJogSlowMovingTime.LabelWidth = 174;
            this.vpJogSlowMovingTime.LinkedVar = null;
            this.vpJogSlowMovingTime.Location = new System.Drawing.Point(8, 41);
            this.vpJogSlowMovingTime.MaxValue = 0;
            this.vpJogSlowMovingTime.MinValue = 0;
            this.vpJogSlowMovingTime.Name = "vpJogSlowMovingTime";
            this.vpJogSlowMovingTime.Size = new System.Drawing.Size(304, 24);
            this.vpJogSlowMovingTime.TabIndex = 4;
            this.vpJogSlowMovingTime.UnitText = "ms";
            this.vpJogSlowMovingTime.UnitWidth = 60;
            this.vpJogSlowMovingTime.ValueText = "";
            // 
            // vpJogDeceleration
            // 
            this.vpJogDeceleration.Command = null;
            this.vpJogDeceleration.DisplayFormat.FormatString = "CD2";
            this.vpJogDeceleration.DisplayFormat.ReadOnly = false;
            this.vpJogDeceleration.EditFormat.FormatString = "CD2";
            this.vpJogDeceleration.EditFormat.ReadOnly = false;
            this.vpJogDeceleration.LabelText = "Deceleration:";
            this.vpJogDeceleration.LabelWidth = 174;
            this.vpJogDeceleration.LinkedVar = null;
            this.vpJogDeceleration.Location = new System.Drawing.Point(8, 116);
            this.vpJogDeceleration.MaxValue = 0;
            this.vpJogDeceleration.MinValue = 0;
            this.vpJogDeceleration.Name = "vpJogDeceleration";
            this.vpJogDeceleration.Size = new System.Drawing.Size(304, 24);
            this.vpJogDeceleration.TabIndex = 3;
            this.vpJogDeceleration.Tag = "";
            this.vpJogDeceleration.UnitText = "m/s²";
            this.vpJogDeceleration.UnitWidth = 60;
            this.vpJogDeceleration.ValueText = "";
            // 
            // vpJogAcceleration
            // 
            this.vpJogAcceleration.Command = null;
            this.vpJogAcceleration.DisplayFormat.FormatString = "CD2";
            this.vpJogAcceleration.DisplayFormat.ReadOnly = false;
            this.vpJogAcceleration.EditFormat.FormatString = "CD2";
            this.vpJogAcceleration.EditFormat.ReadOnly = false;
            this.vpJogAcceleration.LabelText = "Acceleration:";
            this.vpJogAcceleration.LabelWidth = 174;
            this.vpJogAcceleration.LinkedVar = null;
            this.vpJogAcceleration.Location = new System.Drawing.Point(8, 91);
            this.vpJogAcceleration.MaxValue = 0;
            this.vpJogAcceleration.MinValue = 0;
            this.vpJogAcceleration.Name = "vpJogAcceleration";
            this.vpJogAcceleration.Size = new System.Drawing.Size(304, 24);
            this.vpJogAcceleration.TabIndex = 2;
            this.vpJogAcceleration.Tag = "";
            this.vpJogAcceleration.UnitText = "m/s²";
            this.vpJogAcceleration.UnitWidth = 60;
            this.vpJogAcceleration.ValueText = "";
            // 
            // vpJogCrawlingVelocity
            // 
            this.vpJogCrawlingVelocity.Command = null;
            this.vpJogCrawlingVelocity.DisplayFormat.FormatString = "CD2";
            this.vpJogCrawlingVelocity.DisplayFormat.ReadOnly = false;
            this.vpJogCrawlingVelocity.EditFormat.FormatString = "CD2";
            this.vpJogCrawlingVelocity.EditFormat.ReadOnly = false;
            this.vpJogCrawlingVelocity.LabelText = "Low speed phase 1:";
            this.vpJogCrawlingVelocity.LabelWidth = 174;
            this.vpJogCrawlingVelocity.LinkedVar = null;
            this.vpJogCrawlingVelocity.Location = new System.Drawing.Point(8, 16);
            this.vpJogCrawlingVelocity.MaxValue = 0;
            this.vpJogCrawlingVelocity.MinValue = 0;
            this.vpJogCrawlingVelocity.Name = "vpJogCrawlingVelocity";
            this.vpJogCrawlingVelocity.Size = new System.Drawing.Size(304, 24);
            this.vpJogCrawlingVelocity.TabIndex = 0;
            this.vpJogCrawlingVelocity.Tag = "";
            this.vpJogCrawlingVelocity.UnitText = "mm/s";
            this.vpJogCrawlingVelocity.UnitWidth = 60;
            this.vpJogCrawlingVelocity.ValueText = "";
            // 
            // ipbJogMode
            // 
            this.ipbJogMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipbJogMode.Location = new System.Drawing.Point(8, 208);
            this.ipbJogMode.Name = "ipbJogMode";
            this.ipbJogMode.PictureIndex = "0";
            this.ipbJogMode.Pictures = new Zallevia.EditorSDK.Forms.IndexedPictureEx[0];
            this.ipbJogMode.Size = new System.Drawing.Size(496, 200);
            this.ipbJogMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ipbJogMode.TabIndex = 41;
            this.ipbJogMode.TabStop = false;
            // 
            // JogModePage
            // 
            this.Controls.Add(this.gbxData);
            this.Controls.Add(this.ipbJogMode);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.Name = "JogModePage";
            this.Size = new System.Drawing.Size(1253, 556);
            this.Controls.SetChildIndex(this.ipbJogMode, 0);
            this.Controls.SetChildIndex(this.gbxData, 0);
            this.gbxData.ResumeLayout(false);
            this.gbxData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipbJogMode)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion		

        private Zallevia.EditorSDK.Forms.GroupBox gbxData;
        private InfoControl infoControl0;
        private Zallevia.EditorSDK.Forms.ValuePanel vpJogWorkPieceMass;
        private Zallevia.EditorSDK.Forms.ValuePanel vpJogMaxVelocity;
        private Zallevia.EditorSDK.Forms.ValuePanel vpJogSlowMovingTime;
        private Zallevia.EditorSDK.Forms.ValuePanel vpJogDeceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel vpJogAcceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel vpJogCrawlingVelocity;
        private IndexedPictureBoxEx ipbJogMode;
        private Zallevia.EditorSDK.Forms.Button btnResetWorkPieceMass;



    }
}
