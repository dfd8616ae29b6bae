using System;
using System.Drawing;
using Zallevia.Common;
using Zallevia.Common.Resources;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Controllers;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Extensions;
using Zallevia.EditorSDK.Forms.VariableBinding;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;

using BorderStyle = System.Windows.Forms.BorderStyle;
using ComboBoxStyle = System.Windows.Forms.ComboBoxStyle;
using Cursors = System.Windows.Forms.Cursors;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using Dialog = Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
  partial class ConfigurationPanel
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Designer

    private ComboPanel comboPanelControlInterface;
    private GroupBox groupBoxControllerOptions;
    private Button buttonAddCard;
    private Button buttonRemoveCard;
    private ComboPanel comboPanelOptionCardSelection;
    private Panel panelPicture;
    private IndexedPictureBox card1PictureBox;
    private IndexedPictureBox card2PictureBox;
    private IndexedPictureBox card3PictureBox;
    private IndexedPictureBox card4PictureBox;
    private IndexedPictureBox card5PictureBox; 
    private IndexedPictureBox card6PictureBox;
    private IndexedPictureBox card7PictureBox;
    private IndexedPictureBox card8PictureBox;
    private IndexedPictureBox card9PictureBox;
    private IndexedPictureBox card10PictureBox;
    private IndexedPictureBox card11PictureBox;
    private IndexedPictureBox card12PictureBox;
    private IndexedPictureBox controllerPictureBox;
    private TextBox textBoxCard12Address;
    private TextBox textBoxCard11Address;
    private TextBox textBoxCard10Address;
    private TextBox textBoxCard9Address;
    private TextBox textBoxCard8Address;
    private TextBox textBoxCard7Address;
    private TextBox textBoxCard6Address;
    private TextBox textBoxCard5Address;
    private TextBox textBoxCard4Address;
    private TextBox textBoxCard3Address;
    private TextBox textBoxCard2Address;
    private TextBox textBoxCard1Address;
    private Label labelAddresses;
    private CheckBox checkBoxCodesys;

    private IndexedPictureBox arrowPictureBox;
    private CardInfoControl cardInfo;
    private Zallevia.EditorSDK.Forms.GhostBox ghostBox1;

    private void InitializeComponent ()
    {
      this.components = new System.ComponentModel.Container();
      this.comboPanelControlInterface = new ComboPanel();
      this.groupBoxControllerOptions = new GroupBox(this.components);
      this.buttonAddCard = new Button();
      this.buttonRemoveCard = new Button();
      this.panelPicture = new Panel();
      this.textBoxCard12Address = new TextBox();
      this.textBoxCard11Address = new TextBox();
      this.textBoxCard10Address = new TextBox();
      this.textBoxCard9Address = new TextBox();
      this.card12PictureBox = new IndexedPictureBox(this.components);
      this.card11PictureBox = new IndexedPictureBox(this.components);
      this.card10PictureBox = new IndexedPictureBox(this.components);
      this.card9PictureBox = new IndexedPictureBox(this.components);
      this.labelAddresses = new Label();
      this.textBoxCard8Address = new TextBox();
      this.textBoxCard7Address = new TextBox();
      this.textBoxCard6Address = new TextBox();
      this.textBoxCard5Address = new TextBox();
      this.textBoxCard4Address = new TextBox();
      this.textBoxCard3Address = new TextBox();
      this.textBoxCard2Address = new TextBox();
      this.arrowPictureBox = new IndexedPictureBox(this.components);
      this.card8PictureBox = new IndexedPictureBox(this.components);
      this.card6PictureBox = new IndexedPictureBox(this.components);
      this.card4PictureBox = new IndexedPictureBox(this.components);
      this.card5PictureBox = new IndexedPictureBox(this.components);
      this.card2PictureBox = new IndexedPictureBox(this.components);
      this.card7PictureBox = new IndexedPictureBox(this.components);
      this.card3PictureBox = new IndexedPictureBox(this.components);
      this.card1PictureBox = new IndexedPictureBox(this.components);
      this.controllerPictureBox = new IndexedPictureBox(this.components);
      this.textBoxCard1Address = new TextBox();
      this.comboPanelOptionCardSelection = new ComboPanel();
      this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
      cardInfo = new CardInfoControl ();
      this.checkBoxCodesys = new Zallevia.EditorSDK.Forms.CheckBox();
  
      ((System.ComponentModel.ISupportInitialize)(this.card12PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card11PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card10PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card9PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.arrowPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card8PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card6PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card4PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card5PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card2PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card7PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card3PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.card1PictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).BeginInit();
      this.groupBoxControllerOptions.SuspendLayout();
      this.panelPicture.SuspendLayout();
      this.ghostBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // comboPanelControlInterface
      // 
      this.comboPanelControlInterface.ComboBoxFilter = null;
      this.comboPanelControlInterface.Command = null;
      this.comboPanelControlInterface.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboPanelControlInterface.LabelText = "comboPanelControlInterface";
      this.comboPanelControlInterface.LabelWidth = 144;
      this.comboPanelControlInterface.LinkedVar = null;
      this.comboPanelControlInterface.Location = new System.Drawing.Point(8, 16);
      this.comboPanelControlInterface.Name = "comboPanelControlInterface";
      this.comboPanelControlInterface.SelectedIndex = -1;
      this.comboPanelControlInterface.SelectedItem = null;
      this.comboPanelControlInterface.SelectedValue = null;
      this.comboPanelControlInterface.Size = new System.Drawing.Size(400, 24);
      this.comboPanelControlInterface.TabIndex = 0;
      // 
      // groupBoxControllerOptions
      // 
      this.groupBoxControllerOptions.ComponentsEnabled = true;
      this.groupBoxControllerOptions.Controls.Add(this.buttonAddCard);
      this.groupBoxControllerOptions.Controls.Add(this.buttonRemoveCard);
      this.groupBoxControllerOptions.Controls.Add(this.panelPicture);
      this.groupBoxControllerOptions.Controls.Add(this.comboPanelOptionCardSelection);
      this.groupBoxControllerOptions.Location = new System.Drawing.Point(8, 48);
      this.groupBoxControllerOptions.Name = "groupBoxControllerOptions";
      this.groupBoxControllerOptions.Size = new System.Drawing.Size(713, 288);
      this.groupBoxControllerOptions.TabIndex = 1;
      this.groupBoxControllerOptions.TabStop = false;
      this.groupBoxControllerOptions.Text = "groupBoxControllerOptions";
      this.groupBoxControllerOptions.TranslationKey = null;
      // 
      // buttonAddCard
      // 
      this.buttonAddCard.Command = null;
      this.buttonAddCard.Location = new System.Drawing.Point(508, 258);
      this.buttonAddCard.MouseDownCommand = null;
      this.buttonAddCard.MouseUpCommand = null;
      this.buttonAddCard.Name = "buttonAddCard";
      this.buttonAddCard.Size = new System.Drawing.Size(96, 23);
      this.buttonAddCard.TabIndex = 2;
      this.buttonAddCard.Text = "buttonAddCard";
      // 
      // buttonRemoveCard
      // 
      this.buttonRemoveCard.Command = null;
      this.buttonRemoveCard.Location = new System.Drawing.Point(610, 258);
      this.buttonRemoveCard.MouseDownCommand = null;
      this.buttonRemoveCard.MouseUpCommand = null;
      this.buttonRemoveCard.Name = "buttonRemoveCard";
      this.buttonRemoveCard.Size = new System.Drawing.Size(96, 23);
      this.buttonRemoveCard.TabIndex = 3;
      this.buttonRemoveCard.Text = "buttonRemoveCard";
      this.buttonRemoveCard.Click += new System.EventHandler(removeCardButton_Click);
      // 
      // panelPicture
      // 
      this.panelPicture.BackColor = System.Drawing.Color.White;
      this.panelPicture.BorderStyle = BorderStyle.Fixed3D;
      this.panelPicture.Controls.Add(this.textBoxCard12Address);
      this.panelPicture.Controls.Add(this.textBoxCard11Address);
      this.panelPicture.Controls.Add(this.textBoxCard10Address);
      this.panelPicture.Controls.Add(this.textBoxCard9Address);
      this.panelPicture.Controls.Add(this.card12PictureBox);
      this.panelPicture.Controls.Add(this.card11PictureBox);
      this.panelPicture.Controls.Add(this.card10PictureBox);
      this.panelPicture.Controls.Add(this.card9PictureBox);
      this.panelPicture.Controls.Add(this.labelAddresses);
      this.panelPicture.Controls.Add(this.textBoxCard8Address);
      this.panelPicture.Controls.Add(this.textBoxCard7Address);
      this.panelPicture.Controls.Add(this.textBoxCard6Address);
      this.panelPicture.Controls.Add(this.textBoxCard5Address);
      this.panelPicture.Controls.Add(this.textBoxCard4Address);
      this.panelPicture.Controls.Add(this.textBoxCard3Address);
      this.panelPicture.Controls.Add(this.textBoxCard2Address);
      this.panelPicture.Controls.Add(this.arrowPictureBox);
      this.panelPicture.Controls.Add(this.card8PictureBox);
      this.panelPicture.Controls.Add(this.card6PictureBox);
      this.panelPicture.Controls.Add(this.card4PictureBox);
      this.panelPicture.Controls.Add(this.card5PictureBox);
      this.panelPicture.Controls.Add(this.card2PictureBox);
      this.panelPicture.Controls.Add(this.card7PictureBox);
      this.panelPicture.Controls.Add(this.card3PictureBox);
      this.panelPicture.Controls.Add(this.card1PictureBox);
      this.panelPicture.Controls.Add(this.controllerPictureBox);
      this.panelPicture.Controls.Add(this.textBoxCard1Address);
      this.panelPicture.Location = new System.Drawing.Point(8, 24);
      this.panelPicture.Name = "panelPicture";
      this.panelPicture.Size = new System.Drawing.Size(698, 228);
      this.panelPicture.TabIndex = 0;
      // 
      // textBoxCard12Address
      // 
      this.textBoxCard12Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard12Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard12Address.EditFormat.ReadOnly = false;
      this.textBoxCard12Address.Location = new System.Drawing.Point(653, 6);
      this.textBoxCard12Address.MaxLength = 2;
      this.textBoxCard12Address.Name = "textBoxCard12Address";
      this.textBoxCard12Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard12Address.TabIndex = 27;
      this.textBoxCard12Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard12Address.ValueVarLink = null;
      // 
      // textBoxCard11Address
      // 
      this.textBoxCard11Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard11Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard11Address.EditFormat.ReadOnly = false;
      this.textBoxCard11Address.Location = new System.Drawing.Point(619, 6);
      this.textBoxCard11Address.MaxLength = 2;
      this.textBoxCard11Address.Name = "textBoxCard11Address";
      this.textBoxCard11Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard11Address.TabIndex = 26;
      this.textBoxCard11Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard11Address.ValueVarLink = null;
      // 
      // textBoxCard10Address
      // 
      this.textBoxCard10Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard10Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard10Address.EditFormat.ReadOnly = false;
      this.textBoxCard10Address.Location = new System.Drawing.Point(585, 6);
      this.textBoxCard10Address.MaxLength = 2;
      this.textBoxCard10Address.Name = "textBoxCard10Address";
      this.textBoxCard10Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard10Address.TabIndex = 25;
      this.textBoxCard10Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard10Address.ValueVarLink = null;
      // 
      // textBoxCard9Address
      // 
      this.textBoxCard9Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard9Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard9Address.EditFormat.ReadOnly = false;
      this.textBoxCard9Address.Location = new System.Drawing.Point(551, 6);
      this.textBoxCard9Address.MaxLength = 2;
      this.textBoxCard9Address.Name = "textBoxCard9Address";
      this.textBoxCard9Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard9Address.TabIndex = 24;
      this.textBoxCard9Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard9Address.ValueVarLink = null;
      // 
      // card12PictureBox
      // 
      this.card12PictureBox.BackColor = System.Drawing.Color.White;
      this.card12PictureBox.Cursor = Cursors.Default;
      // 
      // card12PictureBox.HelpInfo
      // 
      this.card12PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card12PictureBox.Location = new System.Drawing.Point(653, 27);
      this.card12PictureBox.Name = "card12PictureBox";
      this.card12PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card12PictureBox.TabIndex = 23;
      this.card12PictureBox.TabStop = false;
      // 
      // card11PictureBox
      // 
      this.card11PictureBox.BackColor = System.Drawing.Color.White;
      this.card11PictureBox.Cursor = Cursors.Default;
      // 
      // card11PictureBox.HelpInfo
      // 
      this.card11PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card11PictureBox.Location = new System.Drawing.Point(619, 27);
      this.card11PictureBox.Name = "card11PictureBox";
      this.card11PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card11PictureBox.TabIndex = 22;
      this.card11PictureBox.TabStop = false;
      // 
      // card10PictureBox
      // 
      this.card10PictureBox.BackColor = System.Drawing.Color.White;
      this.card10PictureBox.Cursor = Cursors.Default;
      // 
      // card10PictureBox.HelpInfo
      // 
      this.card10PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card10PictureBox.Location = new System.Drawing.Point(585, 27);
      this.card10PictureBox.Name = "card10PictureBox";
      this.card10PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card10PictureBox.TabIndex = 21;
      this.card10PictureBox.TabStop = false;
      // 
      // card9PictureBox
      // 
      this.card9PictureBox.BackColor = System.Drawing.Color.White;
      this.card9PictureBox.Cursor = Cursors.Default;
      // 
      // card9PictureBox.HelpInfo
      // 
      this.card9PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card9PictureBox.Location = new System.Drawing.Point(551, 27);
      this.card9PictureBox.Name = "card9PictureBox";
      this.card9PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card9PictureBox.TabIndex = 20;
      this.card9PictureBox.TabStop = false;
      // 
      // labelAddresses
      // 
      this.labelAddresses.DisplayFormat.ReadOnly = false;
      this.labelAddresses.Location = new System.Drawing.Point(105, 3);
      this.labelAddresses.Name = "labelAddresses";
      this.labelAddresses.Size = new System.Drawing.Size(168, 23);
      this.labelAddresses.TabIndex = 19;
      this.labelAddresses.Text = "labelAddresses";
      this.labelAddresses.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.labelAddresses.TextVarLink = null;
      // 
      // textBoxCard8Address
      // 
      this.textBoxCard8Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard8Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard8Address.EditFormat.ReadOnly = false;
      this.textBoxCard8Address.Location = new System.Drawing.Point(517, 6);
      this.textBoxCard8Address.MaxLength = 2;
      this.textBoxCard8Address.Name = "textBoxCard8Address";
      this.textBoxCard8Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard8Address.TabIndex = 7;
      this.textBoxCard8Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard8Address.ValueVarLink = null;
      // 
      // textBoxCard7Address
      // 
      this.textBoxCard7Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard7Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard7Address.EditFormat.ReadOnly = false;
      this.textBoxCard7Address.Location = new System.Drawing.Point(483, 6);
      this.textBoxCard7Address.MaxLength = 2;
      this.textBoxCard7Address.Name = "textBoxCard7Address";
      this.textBoxCard7Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard7Address.TabIndex = 6;
      this.textBoxCard7Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard7Address.ValueVarLink = null;
      // 
      // textBoxCard6Address
      // 
      this.textBoxCard6Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard6Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard6Address.EditFormat.ReadOnly = false;
      this.textBoxCard6Address.Location = new System.Drawing.Point(449, 6);
      this.textBoxCard6Address.MaxLength = 2;
      this.textBoxCard6Address.Name = "textBoxCard6Address";
      this.textBoxCard6Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard6Address.TabIndex = 5;
      this.textBoxCard6Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard6Address.ValueVarLink = null;
      // 
      // textBoxCard5Address
      // 
      this.textBoxCard5Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard5Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard5Address.EditFormat.ReadOnly = false;
      this.textBoxCard5Address.Location = new System.Drawing.Point(415, 6);
      this.textBoxCard5Address.MaxLength = 2;
      this.textBoxCard5Address.Name = "textBoxCard5Address";
      this.textBoxCard5Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard5Address.TabIndex = 4;
      this.textBoxCard5Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard5Address.ValueVarLink = null;
      // 
      // textBoxCard4Address
      // 
      this.textBoxCard4Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard4Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard4Address.EditFormat.ReadOnly = false;
      this.textBoxCard4Address.Location = new System.Drawing.Point(381, 6);
      this.textBoxCard4Address.MaxLength = 2;
      this.textBoxCard4Address.Name = "textBoxCard4Address";
      this.textBoxCard4Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard4Address.TabIndex = 3;
      this.textBoxCard4Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard4Address.ValueVarLink = null;
      // 
      // textBoxCard3Address
      // 
      this.textBoxCard3Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard3Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard3Address.EditFormat.ReadOnly = false;
      this.textBoxCard3Address.Location = new System.Drawing.Point(347, 6);
      this.textBoxCard3Address.MaxLength = 2;
      this.textBoxCard3Address.Name = "textBoxCard3Address";
      this.textBoxCard3Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard3Address.TabIndex = 2;
      this.textBoxCard3Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard3Address.ValueVarLink = null;
      // 
      // textBoxCard2Address
      // 
      this.textBoxCard2Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard2Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard2Address.EditFormat.ReadOnly = false;
      this.textBoxCard2Address.Location = new System.Drawing.Point(313, 6);
      this.textBoxCard2Address.MaxLength = 2;
      this.textBoxCard2Address.Name = "textBoxCard2Address";
      this.textBoxCard2Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard2Address.TabIndex = 1;
      this.textBoxCard2Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard2Address.ValueVarLink = null;
      // 
      // arrowPictureBox
      // 
      this.arrowPictureBox.BackColor = System.Drawing.Color.Transparent;
      this.arrowPictureBox.Location = new System.Drawing.Point(8, 213);
      this.arrowPictureBox.Name = "arrowPictureBox";
      this.arrowPictureBox.Size = new System.Drawing.Size(34, 8);
      this.arrowPictureBox.TabIndex = 9;
      this.arrowPictureBox.TabStop = false;
      // 
      // card8PictureBox
      // 
      this.card8PictureBox.BackColor = System.Drawing.Color.White;
      this.card8PictureBox.Cursor = Cursors.Default;
      // 
      // card8PictureBox.HelpInfo
      // 
      this.card8PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card8PictureBox.Location = new System.Drawing.Point(517, 27);
      this.card8PictureBox.Name = "card8PictureBox";
      this.card8PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card8PictureBox.TabIndex = 8;
      this.card8PictureBox.TabStop = false;
      // 
      // card6PictureBox
      // 
      this.card6PictureBox.BackColor = System.Drawing.Color.White;
      this.card6PictureBox.Cursor = Cursors.Default;
      // 
      // card6PictureBox.HelpInfo
      // 
      this.card6PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card6PictureBox.Location = new System.Drawing.Point(449, 27);
      this.card6PictureBox.Name = "card6PictureBox";
      this.card6PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card6PictureBox.TabIndex = 7;
      this.card6PictureBox.TabStop = false;
      // 
      // card4PictureBox
      // 
      this.card4PictureBox.BackColor = System.Drawing.Color.White;
      this.card4PictureBox.Cursor = Cursors.Default;
      // 
      // card4PictureBox.HelpInfo
      // 
      this.card4PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card4PictureBox.Location = new System.Drawing.Point(381, 27);
      this.card4PictureBox.Name = "card4PictureBox";
      this.card4PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card4PictureBox.TabIndex = 6;
      this.card4PictureBox.TabStop = false;
      // 
      // card5PictureBox
      // 
      this.card5PictureBox.BackColor = System.Drawing.Color.White;
      this.card5PictureBox.Cursor = Cursors.Default;
      // 
      // card5PictureBox.HelpInfo
      // 
      this.card5PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card5PictureBox.Location = new System.Drawing.Point(415, 27);
      this.card5PictureBox.Name = "card5PictureBox";
      this.card5PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card5PictureBox.TabIndex = 5;
      this.card5PictureBox.TabStop = false;
      // 
      // card2PictureBox
      // 
      this.card2PictureBox.BackColor = System.Drawing.Color.White;
      this.card2PictureBox.Cursor = Cursors.Default;
      // 
      // card2PictureBox.HelpInfo
      // 
      this.card2PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card2PictureBox.Location = new System.Drawing.Point(313, 27);
      this.card2PictureBox.Name = "card2PictureBox";
      this.card2PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card2PictureBox.TabIndex = 4;
      this.card2PictureBox.TabStop = false;
      // 
      // card7PictureBox
      // 
      this.card7PictureBox.BackColor = System.Drawing.Color.White;
      this.card7PictureBox.Cursor = Cursors.Default;
      // 
      // card7PictureBox.HelpInfo
      // 
      this.card7PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card7PictureBox.Location = new System.Drawing.Point(483, 27);
      this.card7PictureBox.Name = "card7PictureBox";
      this.card7PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card7PictureBox.TabIndex = 3;
      this.card7PictureBox.TabStop = false;
      // 
      // card3PictureBox
      // 
      this.card3PictureBox.BackColor = System.Drawing.Color.White;
      this.card3PictureBox.Cursor = Cursors.Default;
      // 
      // card3PictureBox.HelpInfo
      // 
      this.card3PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card3PictureBox.Location = new System.Drawing.Point(347, 27);
      this.card3PictureBox.Name = "card3PictureBox";
      this.card3PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card3PictureBox.TabIndex = 2;
      this.card3PictureBox.TabStop = false;
      // 
      // card1PictureBox
      // 
      this.card1PictureBox.BackColor = System.Drawing.Color.White;
      this.card1PictureBox.Cursor = Cursors.Default;
      // 
      // card1PictureBox.HelpInfo
      // 
      this.card1PictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.card1PictureBox.Location = new System.Drawing.Point(279, 27);
      this.card1PictureBox.Name = "card1PictureBox";
      this.card1PictureBox.Size = new System.Drawing.Size(34, 185);
      this.card1PictureBox.TabIndex = 1;
      this.card1PictureBox.TabStop = false;
      // 
      // controllerPictureBox
      // 
      this.controllerPictureBox.BackColor = System.Drawing.Color.Transparent;
      // 
      // controllerPictureBox.HelpInfo
      // 
      this.controllerPictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.controllerPictureBox.Location = new System.Drawing.Point(8, 27);
      this.controllerPictureBox.Name = "controllerPictureBox";
      this.controllerPictureBox.Size = new System.Drawing.Size(271, 185);
      this.controllerPictureBox.TabIndex = 0;
      this.controllerPictureBox.TabStop = false;
      // 
      // textBoxCard1Address
      // 
      this.textBoxCard1Address.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxCard1Address.DisplayFormat.ReadOnly = false;
      this.textBoxCard1Address.EditFormat.ReadOnly = false;
      this.textBoxCard1Address.Location = new System.Drawing.Point(279, 6);
      this.textBoxCard1Address.MaxLength = 2;
      this.textBoxCard1Address.Name = "textBoxCard1Address";
      this.textBoxCard1Address.Size = new System.Drawing.Size(34, 20);
      this.textBoxCard1Address.TabIndex = 0;
      this.textBoxCard1Address.TextAlign = HorizontalAlignment.Right;
      this.textBoxCard1Address.ValueVarLink = null;
      // 
      // comboPanelOptionCardSelection
      // 
      this.comboPanelOptionCardSelection.ComboBoxFilter = null;
      this.comboPanelOptionCardSelection.Command = null;
      this.comboPanelOptionCardSelection.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboPanelOptionCardSelection.LabelText = "comboPanelOptionCardSelection";
      this.comboPanelOptionCardSelection.LabelWidth = 144;
      this.comboPanelOptionCardSelection.LinkedVar = null;
      this.comboPanelOptionCardSelection.Location = new System.Drawing.Point(8, 258);
      this.comboPanelOptionCardSelection.Name = "comboPanelOptionCardSelection";
      this.comboPanelOptionCardSelection.SelectedIndex = -1;
      this.comboPanelOptionCardSelection.SelectedItem = null;
      this.comboPanelOptionCardSelection.SelectedValue = null;
      this.comboPanelOptionCardSelection.Size = new System.Drawing.Size(494, 24);
      this.comboPanelOptionCardSelection.TabIndex = 1;
      // 
      // ghostBox1
      // 
      this.ghostBox1.ComponentsEnabled = true;
      this.ghostBox1.Controls.Add(this.comboPanelControlInterface);      
      this.ghostBox1.Location = new System.Drawing.Point(8, 0);
      this.ghostBox1.Name = "ghostBox1";
      this.ghostBox1.Size = new System.Drawing.Size(412, 48);
      this.ghostBox1.TabIndex = 0;
      this.ghostBox1.TabStop = false;
      this.ghostBox1.Text = "GhostBox TM";
      this.ghostBox1.TranslationKey = null;

      this.cardInfo.BackColor = SystemColors.Info;
      this.cardInfo.CardArrayIndex = -1;
      this.cardInfo.Command = null;
      this.cardInfo.LinkedVar = null;
      this.cardInfo.Location = new System.Drawing.Point( 8, 352);
      this.cardInfo.Name = "cardInfo";
      this.cardInfo.Size = new System.Drawing.Size( 312, 81);
      this.cardInfo.TabIndex = 3;
      this.cardInfo.Visible = false;
      // 
      // checkBoxCodesys
      // 
      this.checkBoxCodesys.CheckedVarLink = null;
      this.checkBoxCodesys.Location = new System.Drawing.Point(426, 23);
      this.checkBoxCodesys.Name = "checkBoxCodesys";
      this.checkBoxCodesys.Size = new System.Drawing.Size(119, 17);
      this.checkBoxCodesys.TabIndex = 4;
      this.checkBoxCodesys.Text = "CoDeSys aktivieren";
      this.checkBoxCodesys.UseVisualStyleBackColor = true;
      this.checkBoxCodesys.Visible = false;
      // 
      // ConfigurationPanel
      // 
      this.Controls.Add(this.checkBoxCodesys);
      this.Controls.Add(this.cardInfo);
      this.Controls.Add(this.ghostBox1);
      this.Controls.Add(this.groupBoxControllerOptions);
      // 
      // HelpInfo
      // 
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "ConfigurationPanel";
      this.Size = new System.Drawing.Size(1225, 763);
      this.groupBoxControllerOptions.ResumeLayout(false);
      this.panelPicture.ResumeLayout(false);
      this.panelPicture.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.card12PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card11PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card10PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card9PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.arrowPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card8PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card6PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card4PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card5PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card2PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card7PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card3PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.card1PictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).EndInit();
      this.ghostBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
