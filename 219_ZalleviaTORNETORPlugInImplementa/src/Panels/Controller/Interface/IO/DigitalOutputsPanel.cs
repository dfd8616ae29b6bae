/*
 * Builds and runs a page that assigns signals to the drive's digital outputs. The page has a fixed
 * DOUT0 row whose value is a translated message, selectors for DOUT1 to DOUT3, and two groups of
 * eight selectors for option cards 1 and 2. Each selector is bound to its own parameter and gets
 * its own signal tree from GenerateSignalTree. The groups in that tree depend on the controller
 * description and option slot 3, and every tree is rebuilt when either value changes. InitSP and
 * CleanupSP subscribe to language, controller description and option slot 3 changes; OnSelection
 * and OnDeselection subscribe to the DOUT2/DOUT3 enable flags and the two IO extension flags,
 * which show or hide the option card boxes. CommunicationAdapter lists the parameters to
 * synchronise, adding each option card's eight outputs only when that extension is flagged as
 * used.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication.CMMPPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;

using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Common;
using DotNetMagic.Controls;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
    /// <summary>
    /// Derives from CmmpAsMainPage and fills in its override points. Field names pair each label
    /// with a selector by suffix, so labelDout013 and treeComboBoxDout013 belong to the same
    /// output, shown as DOUT_01_3.
    /// </summary>
    public class DigitalOutputsPanel : CmmpAsMainPage
    {
        #region Fields

        /// <summary>
        /// Holds DOUT0 to DOUT3 at the top left of the page, 127 pixels high, above the two option
        /// card boxes, which start at y 141.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxStandardOutputs;
        /// <summary>
        /// Read-only row (Editable is false) for DOUT0. It has no linked variable, and its value
        /// text is set only from a translation in UpdateDigitalOutput0TextBox.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDigitalOutput0;
        /// <summary>
        /// Holds the eight outputs DOUT_01_0 to DOUT_01_7. UpdateIOExtensionVisibility shows or
        /// hides it according to IOExtension1Used.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptionCard1;
        /// <summary>
        /// Same size and row layout as option card 1, placed to its right (x 342 against 8). It
        /// holds DOUT_02_0 to DOUT_02_7 and follows IOExtension2Used.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptionCard2;
        /// <summary>
        /// Created first in InitializeComponent and passed to the three group box constructors;
        /// Dispose disposes it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Label labelDout1;
        /// <summary>
        /// Selector for DOUT3. While the page is selected, it is enabled or disabled from
        /// DigitalOutput3Enabled; the option card selectors have no such enable handling.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout3;
        private Zallevia.EditorSDK.Forms.Label labelDout3;
        /// <summary>
        /// Selector for DOUT2, enabled or disabled from DigitalOutput2Enabled in the same way as
        /// DOUT3.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout2;
        private Zallevia.EditorSDK.Forms.Label labelDout2;
        /// <summary>
        /// Selector for DOUT1. It has no enable parameter, and nothing on this page changes its
        /// Enabled state.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout1;
        /// <summary>
        /// Each option card field must be wired in five places: SetupDataBinding,
        /// SetupTranslations, SetupHelp, UpdateTreeComboBoxes and CommunicationAdapter. Leaving one
        /// out costs that output its tree, its label key, its help bookmark or its synchronisation.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout015;
        private Zallevia.EditorSDK.Forms.Label labelDout015;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout014;
        private Zallevia.EditorSDK.Forms.Label labelDout014;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout013;
        private Zallevia.EditorSDK.Forms.Label labelDout013;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout012;
        private Zallevia.EditorSDK.Forms.Label labelDout012;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout011;
        private Zallevia.EditorSDK.Forms.Label labelDout011;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout010;
        private Zallevia.EditorSDK.Forms.Label labelDout010;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout017;
        private Zallevia.EditorSDK.Forms.Label labelDout017;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout016;
        private Zallevia.EditorSDK.Forms.Label labelDout016;
        /// <summary>
        /// Option card 2 fields mirror option card 1 one for one, with 02 in place of 01 in every
        /// name and label text.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout027;
        private Zallevia.EditorSDK.Forms.Label labelDout027;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout026;
        private Zallevia.EditorSDK.Forms.Label labelDout026;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout025;
        private Zallevia.EditorSDK.Forms.Label labelDout025;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout024;
        private Zallevia.EditorSDK.Forms.Label labelDout024;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout023;
        private Zallevia.EditorSDK.Forms.Label labelDout023;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout022;
        private Zallevia.EditorSDK.Forms.Label labelDout022;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout021;
        private Zallevia.EditorSDK.Forms.Label labelDout021;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxDout020;
        private Zallevia.EditorSDK.Forms.Label labelDout020;

        #endregion

        #region Constructor

        /// <summary>
        /// Only creates and lays out the controls. Filters, trees, value links, translation keys
        /// and help are assigned later in the override methods, so right after construction every
        /// selector has a null filter and a null value link.
        /// </summary>
        public DigitalOutputsPanel()
        {
            // Every control field is null until this call returns, so no override may touch a
            // control before construction has finished.
            this.InitializeComponent();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Rows in the option card boxes sit roughly 24 pixels apart (25, 49, 73, 97, 121, 145,
        /// 168, 192), and each label sits 4 pixels below its selector so their text lines up. Tab
        /// indices run from 0 for DOUT0 to 41 for DOUT_02_7, with each label numbered just before
        /// its selector. Layout is suspended on the three boxes and the page while children are
        /// added, then resumed in the same order at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxStandardOutputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.treeComboBoxDout3 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout3 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout2 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout1 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout1 = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelDigitalOutput0 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxOptionCard1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.treeComboBoxDout017 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout017 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout016 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout016 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout015 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout015 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout014 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout014 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout013 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout013 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout012 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout012 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout011 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout011 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout010 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout010 = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxOptionCard2 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.treeComboBoxDout027 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout027 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout026 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout026 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout025 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout025 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout024 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout024 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout023 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout023 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout022 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout022 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout021 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout021 = new Zallevia.EditorSDK.Forms.Label();
            this.treeComboBoxDout020 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDout020 = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxStandardOutputs.SuspendLayout();
            this.groupBoxOptionCard1.SuspendLayout();
            this.groupBoxOptionCard2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStandardOutputs
            // 
            this.groupBoxStandardOutputs.ComponentsEnabled = true;
            this.groupBoxStandardOutputs.Controls.Add(this.treeComboBoxDout3);
            this.groupBoxStandardOutputs.Controls.Add(this.labelDout3);
            this.groupBoxStandardOutputs.Controls.Add(this.treeComboBoxDout2);
            this.groupBoxStandardOutputs.Controls.Add(this.labelDout2);
            this.groupBoxStandardOutputs.Controls.Add(this.treeComboBoxDout1);
            this.groupBoxStandardOutputs.Controls.Add(this.labelDout1);
            this.groupBoxStandardOutputs.Controls.Add(this.valuePanelDigitalOutput0);
            this.groupBoxStandardOutputs.Location = new System.Drawing.Point(8, 8);
            this.groupBoxStandardOutputs.Name = "groupBoxStandardOutputs";
            this.groupBoxStandardOutputs.Size = new System.Drawing.Size(328, 127);
            this.groupBoxStandardOutputs.TabIndex = 0;
            this.groupBoxStandardOutputs.TabStop = false;
            this.groupBoxStandardOutputs.Text = "groupBoxStandardOutputs";
            this.groupBoxStandardOutputs.TranslationKey = null;
            // 
            // treeComboBoxDout3
            // 
            this.treeComboBoxDout3.AutosizeHeight = 24;
            this.treeComboBoxDout3.AutosizeWidth = 0;
            this.treeComboBoxDout3.Deactivated = false;
            this.treeComboBoxDout3.Location = new System.Drawing.Point(103, 94);
            this.treeComboBoxDout3.Name = "treeComboBoxDout3";
            this.treeComboBoxDout3.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout3.TabIndex = 9;
            this.treeComboBoxDout3.TreeComboBoxFilter = null;
            this.treeComboBoxDout3.ValueVarLink = null;
            // 
            // labelDout3
            // 
            this.labelDout3.AutoSize = true;
            this.labelDout3.DisplayFormat.ReadOnly = false;
            this.labelDout3.Location = new System.Drawing.Point(8, 98);
            this.labelDout3.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout3.Name = "labelDout3";
            this.labelDout3.Size = new System.Drawing.Size(47, 13);
            this.labelDout3.TabIndex = 8;
            this.labelDout3.Text = "DOUT3:";
            this.labelDout3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout3.TextVarLink = null;
            // 
            // treeComboBoxDout2
            // 
            this.treeComboBoxDout2.AutosizeHeight = 24;
            this.treeComboBoxDout2.AutosizeWidth = 0;
            this.treeComboBoxDout2.Deactivated = false;
            this.treeComboBoxDout2.Location = new System.Drawing.Point(103, 70);
            this.treeComboBoxDout2.Name = "treeComboBoxDout2";
            this.treeComboBoxDout2.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout2.TabIndex = 7;
            this.treeComboBoxDout2.TreeComboBoxFilter = null;
            this.treeComboBoxDout2.ValueVarLink = null;
            // 
            // labelDout2
            // 
            this.labelDout2.AutoSize = true;
            this.labelDout2.DisplayFormat.ReadOnly = false;
            this.labelDout2.Location = new System.Drawing.Point(8, 74);
            this.labelDout2.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout2.Name = "labelDout2";
            this.labelDout2.Size = new System.Drawing.Size(47, 13);
            this.labelDout2.TabIndex = 6;
            this.labelDout2.Text = "DOUT2:";
            this.labelDout2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout2.TextVarLink = null;
            // 
            // treeComboBoxDout1
            // 
            this.treeComboBoxDout1.AutosizeHeight = 24;
            this.treeComboBoxDout1.AutosizeWidth = 0;
            this.treeComboBoxDout1.Deactivated = false;
            this.treeComboBoxDout1.Location = new System.Drawing.Point(103, 46);
            this.treeComboBoxDout1.Name = "treeComboBoxDout1";
            this.treeComboBoxDout1.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout1.TabIndex = 5;
            this.treeComboBoxDout1.TreeComboBoxFilter = null;
            this.treeComboBoxDout1.ValueVarLink = null;
            // 
            // labelDout1
            // 
            this.labelDout1.AutoSize = true;
            this.labelDout1.DisplayFormat.ReadOnly = false;
            this.labelDout1.Location = new System.Drawing.Point(8, 50);
            this.labelDout1.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout1.Name = "labelDout1";
            this.labelDout1.Size = new System.Drawing.Size(47, 13);
            this.labelDout1.TabIndex = 4;
            this.labelDout1.Text = "DOUT1:";
            this.labelDout1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout1.TextVarLink = null;
            // 
            // valuePanelDigitalOutput0
            // 
            this.valuePanelDigitalOutput0.AutoHeight = true;
            this.valuePanelDigitalOutput0.Command = null;
            this.valuePanelDigitalOutput0.DisplayFormat.ReadOnly = false;
            this.valuePanelDigitalOutput0.Editable = false;
            this.valuePanelDigitalOutput0.EditFormat.ReadOnly = false;
            this.valuePanelDigitalOutput0.LabelText = "DOUT0:";
            this.valuePanelDigitalOutput0.LabelWidth = 95;
            this.valuePanelDigitalOutput0.LinkedVar = null;
            this.valuePanelDigitalOutput0.Location = new System.Drawing.Point(8, 24);
            this.valuePanelDigitalOutput0.MaxValue = 0D;
            this.valuePanelDigitalOutput0.MinValue = 0D;
            this.valuePanelDigitalOutput0.Name = "valuePanelDigitalOutput0";
            this.valuePanelDigitalOutput0.Size = new System.Drawing.Size(296, 20);
            this.valuePanelDigitalOutput0.TabIndex = 0;
            this.valuePanelDigitalOutput0.TabStop = false;
            this.valuePanelDigitalOutput0.UnitWidth = 0;
            this.valuePanelDigitalOutput0.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelDigitalOutput0.ValueText = "";
            this.valuePanelDigitalOutput0.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelDigitalOutput0.ValueTranslate = false;
            // 
            // groupBoxOptionCard1
            // 
            this.groupBoxOptionCard1.ComponentsEnabled = true;
            this.groupBoxOptionCard1.Controls.Add(this.treeComboBoxDout017);
            this.groupBoxOptionCard1.Controls.Add(this.labelDout017);
            this.groupBoxOptionCard1.Controls.Add(this.treeComboBoxDout016);
            this.groupBoxOptionCard1.Controls.Add(this.labelDout016);
            this.groupBoxOptionCard1.Controls.Add(this.treeComboBoxDout015);
            this.groupBoxOptionCard1.Controls.Add(this.labelDout015);
            this.groupBoxOptionCard1.Controls.Add(this.treeComboBoxDout014);
            this.groupBoxOptionCard1.Controls.Add(this.labelDout014);
            this.groupBoxOptionCard1.Controls.Add(this.treeComboBoxDout013);
            this.groupBoxOptionCard1.Controls.Add(this.labelDout013);
            this.groupBoxOptionCard1.Controls.Add(this.treeComboBoxDout012);
            this.groupBoxOptionCard1.Controls.Add(this.labelDout012);
            this.groupBoxOptionCard1.Controls.Add(this.treeComboBoxDout011);
            this.groupBoxOptionCard1.Controls.Add(this.labelDout011);
            this.groupBoxOptionCard1.Controls.Add(this.treeComboBoxDout010);
            this.groupBoxOptionCard1.Controls.Add(this.labelDout010);
            this.groupBoxOptionCard1.Location = new System.Drawing.Point(8, 141);
            this.groupBoxOptionCard1.Name = "groupBoxOptionCard1";
            this.groupBoxOptionCard1.Size = new System.Drawing.Size(328, 224);
            this.groupBoxOptionCard1.TabIndex = 1;
            this.groupBoxOptionCard1.TabStop = false;
            this.groupBoxOptionCard1.Text = "groupBoxOptionCard1";
            this.groupBoxOptionCard1.TranslationKey = null;
            // 
            // treeComboBoxDout017
            // 
            this.treeComboBoxDout017.AutosizeHeight = 24;
            this.treeComboBoxDout017.AutosizeWidth = 0;
            this.treeComboBoxDout017.Deactivated = false;
            this.treeComboBoxDout017.Location = new System.Drawing.Point(103, 192);
            this.treeComboBoxDout017.Name = "treeComboBoxDout017";
            this.treeComboBoxDout017.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout017.TabIndex = 25;
            this.treeComboBoxDout017.TreeComboBoxFilter = null;
            this.treeComboBoxDout017.ValueVarLink = null;
            // 
            // labelDout017
            // 
            this.labelDout017.AutoSize = true;
            this.labelDout017.DisplayFormat.ReadOnly = false;
            this.labelDout017.Location = new System.Drawing.Point(8, 196);
            this.labelDout017.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout017.Name = "labelDout017";
            this.labelDout017.Size = new System.Drawing.Size(71, 13);
            this.labelDout017.TabIndex = 24;
            this.labelDout017.Text = "DOUT_01_7:";
            this.labelDout017.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout017.TextVarLink = null;
            // 
            // treeComboBoxDout016
            // 
            this.treeComboBoxDout016.AutosizeHeight = 24;
            this.treeComboBoxDout016.AutosizeWidth = 0;
            this.treeComboBoxDout016.Deactivated = false;
            this.treeComboBoxDout016.Location = new System.Drawing.Point(103, 168);
            this.treeComboBoxDout016.Name = "treeComboBoxDout016";
            this.treeComboBoxDout016.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout016.TabIndex = 23;
            this.treeComboBoxDout016.TreeComboBoxFilter = null;
            this.treeComboBoxDout016.ValueVarLink = null;
            // 
            // labelDout016
            // 
            this.labelDout016.AutoSize = true;
            this.labelDout016.DisplayFormat.ReadOnly = false;
            this.labelDout016.Location = new System.Drawing.Point(8, 172);
            this.labelDout016.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout016.Name = "labelDout016";
            this.labelDout016.Size = new System.Drawing.Size(71, 13);
            this.labelDout016.TabIndex = 22;
            this.labelDout016.Text = "DOUT_01_6:";
            this.labelDout016.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout016.TextVarLink = null;
            // 
            // treeComboBoxDout015
            // 
            this.treeComboBoxDout015.AutosizeHeight = 24;
            this.treeComboBoxDout015.AutosizeWidth = 0;
            this.treeComboBoxDout015.Deactivated = false;
            this.treeComboBoxDout015.Location = new System.Drawing.Point(103, 145);
            this.treeComboBoxDout015.Name = "treeComboBoxDout015";
            this.treeComboBoxDout015.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout015.TabIndex = 21;
            this.treeComboBoxDout015.TreeComboBoxFilter = null;
            this.treeComboBoxDout015.ValueVarLink = null;
            // 
            // labelDout015
            // 
            this.labelDout015.AutoSize = true;
            this.labelDout015.DisplayFormat.ReadOnly = false;
            this.labelDout015.Location = new System.Drawing.Point(8, 149);
            this.labelDout015.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout015.Name = "labelDout015";
            this.labelDout015.Size = new System.Drawing.Size(71, 13);
            this.labelDout015.TabIndex = 20;
            this.labelDout015.Text = "DOUT_01_5:";
            this.labelDout015.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout015.TextVarLink = null;
            // 
            // treeComboBoxDout014
            // 
            this.treeComboBoxDout014.AutosizeHeight = 24;
            this.treeComboBoxDout014.AutosizeWidth = 0;
            this.treeComboBoxDout014.Deactivated = false;
            this.treeComboBoxDout014.Location = new System.Drawing.Point(103, 121);
            this.treeComboBoxDout014.Name = "treeComboBoxDout014";
            this.treeComboBoxDout014.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout014.TabIndex = 19;
            this.treeComboBoxDout014.TreeComboBoxFilter = null;
            this.treeComboBoxDout014.ValueVarLink = null;
            // 
            // labelDout014
            // 
            this.labelDout014.AutoSize = true;
            this.labelDout014.DisplayFormat.ReadOnly = false;
            this.labelDout014.Location = new System.Drawing.Point(8, 125);
            this.labelDout014.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout014.Name = "labelDout014";
            this.labelDout014.Size = new System.Drawing.Size(71, 13);
            this.labelDout014.TabIndex = 18;
            this.labelDout014.Text = "DOUT_01_4:";
            this.labelDout014.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout014.TextVarLink = null;
            // 
            // treeComboBoxDout013
            // 
            this.treeComboBoxDout013.AutosizeHeight = 24;
            this.treeComboBoxDout013.AutosizeWidth = 0;
            this.treeComboBoxDout013.Deactivated = false;
            this.treeComboBoxDout013.Location = new System.Drawing.Point(103, 97);
            this.treeComboBoxDout013.Name = "treeComboBoxDout013";
            this.treeComboBoxDout013.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout013.TabIndex = 17;
            this.treeComboBoxDout013.TreeComboBoxFilter = null;
            this.treeComboBoxDout013.ValueVarLink = null;
            // 
            // labelDout013
            // 
            this.labelDout013.AutoSize = true;
            this.labelDout013.DisplayFormat.ReadOnly = false;
            this.labelDout013.Location = new System.Drawing.Point(8, 101);
            this.labelDout013.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout013.Name = "labelDout013";
            this.labelDout013.Size = new System.Drawing.Size(71, 13);
            this.labelDout013.TabIndex = 16;
            this.labelDout013.Text = "DOUT_01_3:";
            this.labelDout013.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout013.TextVarLink = null;
            // 
            // treeComboBoxDout012
            // 
            this.treeComboBoxDout012.AutosizeHeight = 24;
            this.treeComboBoxDout012.AutosizeWidth = 0;
            this.treeComboBoxDout012.Deactivated = false;
            this.treeComboBoxDout012.Location = new System.Drawing.Point(103, 73);
            this.treeComboBoxDout012.Name = "treeComboBoxDout012";
            this.treeComboBoxDout012.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout012.TabIndex = 15;
            this.treeComboBoxDout012.TreeComboBoxFilter = null;
            this.treeComboBoxDout012.ValueVarLink = null;
            // 
            // labelDout012
            // 
            this.labelDout012.AutoSize = true;
            this.labelDout012.DisplayFormat.ReadOnly = false;
            this.labelDout012.Location = new System.Drawing.Point(8, 77);
            this.labelDout012.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout012.Name = "labelDout012";
            this.labelDout012.Size = new System.Drawing.Size(71, 13);
            this.labelDout012.TabIndex = 14;
            this.labelDout012.Text = "DOUT_01_2:";
            this.labelDout012.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout012.TextVarLink = null;
            // 
            // treeComboBoxDout011
            // 
            this.treeComboBoxDout011.AutosizeHeight = 24;
            this.treeComboBoxDout011.AutosizeWidth = 0;
            this.treeComboBoxDout011.Deactivated = false;
            this.treeComboBoxDout011.Location = new System.Drawing.Point(103, 49);
            this.treeComboBoxDout011.Name = "treeComboBoxDout011";
            this.treeComboBoxDout011.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout011.TabIndex = 13;
            this.treeComboBoxDout011.TreeComboBoxFilter = null;
            this.treeComboBoxDout011.ValueVarLink = null;
            // 
            // labelDout011
            // 
            this.labelDout011.AutoSize = true;
            this.labelDout011.DisplayFormat.ReadOnly = false;
            this.labelDout011.Location = new System.Drawing.Point(8, 53);
            this.labelDout011.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout011.Name = "labelDout011";
            this.labelDout011.Size = new System.Drawing.Size(71, 13);
            this.labelDout011.TabIndex = 12;
            this.labelDout011.Text = "DOUT_01_1:";
            this.labelDout011.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout011.TextVarLink = null;
            // 
            // treeComboBoxDout010
            // 
            this.treeComboBoxDout010.AutosizeHeight = 24;
            this.treeComboBoxDout010.AutosizeWidth = 0;
            this.treeComboBoxDout010.Deactivated = false;
            this.treeComboBoxDout010.Location = new System.Drawing.Point(103, 25);
            this.treeComboBoxDout010.Name = "treeComboBoxDout010";
            this.treeComboBoxDout010.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout010.TabIndex = 11;
            this.treeComboBoxDout010.TreeComboBoxFilter = null;
            this.treeComboBoxDout010.ValueVarLink = null;
            // 
            // labelDout010
            // 
            this.labelDout010.AutoSize = true;
            this.labelDout010.DisplayFormat.ReadOnly = false;
            this.labelDout010.Location = new System.Drawing.Point(8, 29);
            this.labelDout010.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout010.Name = "labelDout010";
            this.labelDout010.Size = new System.Drawing.Size(71, 13);
            this.labelDout010.TabIndex = 10;
            this.labelDout010.Text = "DOUT_01_0:";
            this.labelDout010.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout010.TextVarLink = null;
            // 
            // groupBoxOptionCard2
            // 
            this.groupBoxOptionCard2.ComponentsEnabled = true;
            this.groupBoxOptionCard2.Controls.Add(this.treeComboBoxDout027);
            this.groupBoxOptionCard2.Controls.Add(this.labelDout027);
            this.groupBoxOptionCard2.Controls.Add(this.treeComboBoxDout026);
            this.groupBoxOptionCard2.Controls.Add(this.labelDout026);
            this.groupBoxOptionCard2.Controls.Add(this.treeComboBoxDout025);
            this.groupBoxOptionCard2.Controls.Add(this.labelDout025);
            this.groupBoxOptionCard2.Controls.Add(this.treeComboBoxDout024);
            this.groupBoxOptionCard2.Controls.Add(this.labelDout024);
            this.groupBoxOptionCard2.Controls.Add(this.treeComboBoxDout023);
            this.groupBoxOptionCard2.Controls.Add(this.labelDout023);
            this.groupBoxOptionCard2.Controls.Add(this.treeComboBoxDout022);
            this.groupBoxOptionCard2.Controls.Add(this.labelDout022);
            this.groupBoxOptionCard2.Controls.Add(this.treeComboBoxDout021);
            this.groupBoxOptionCard2.Controls.Add(this.labelDout021);
            this.groupBoxOptionCard2.Controls.Add(this.treeComboBoxDout020);
            this.groupBoxOptionCard2.Controls.Add(this.labelDout020);
            this.groupBoxOptionCard2.Location = new System.Drawing.Point(342, 141);
            this.groupBoxOptionCard2.Name = "groupBoxOptionCard2";
            this.groupBoxOptionCard2.Size = new System.Drawing.Size(328, 224);
            this.groupBoxOptionCard2.TabIndex = 2;
            this.groupBoxOptionCard2.TabStop = false;
            this.groupBoxOptionCard2.Text = "groupBoxOptionCard2";
            this.groupBoxOptionCard2.TranslationKey = null;
            // 
            // treeComboBoxDout027
            // 
            this.treeComboBoxDout027.AutosizeHeight = 24;
            this.treeComboBoxDout027.AutosizeWidth = 0;
            this.treeComboBoxDout027.Deactivated = false;
            this.treeComboBoxDout027.Location = new System.Drawing.Point(103, 192);
            this.treeComboBoxDout027.Name = "treeComboBoxDout027";
            this.treeComboBoxDout027.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout027.TabIndex = 41;
            this.treeComboBoxDout027.TreeComboBoxFilter = null;
            this.treeComboBoxDout027.ValueVarLink = null;
            // 
            // labelDout027
            // 
            this.labelDout027.AutoSize = true;
            this.labelDout027.DisplayFormat.ReadOnly = false;
            this.labelDout027.Location = new System.Drawing.Point(8, 196);
            this.labelDout027.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout027.Name = "labelDout027";
            this.labelDout027.Size = new System.Drawing.Size(71, 13);
            this.labelDout027.TabIndex = 40;
            this.labelDout027.Text = "DOUT_02_7:";
            this.labelDout027.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout027.TextVarLink = null;
            // 
            // treeComboBoxDout026
            // 
            this.treeComboBoxDout026.AutosizeHeight = 24;
            this.treeComboBoxDout026.AutosizeWidth = 0;
            this.treeComboBoxDout026.Deactivated = false;
            this.treeComboBoxDout026.Location = new System.Drawing.Point(103, 168);
            this.treeComboBoxDout026.Name = "treeComboBoxDout026";
            this.treeComboBoxDout026.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout026.TabIndex = 39;
            this.treeComboBoxDout026.TreeComboBoxFilter = null;
            this.treeComboBoxDout026.ValueVarLink = null;
            // 
            // labelDout026
            // 
            this.labelDout026.AutoSize = true;
            this.labelDout026.DisplayFormat.ReadOnly = false;
            this.labelDout026.Location = new System.Drawing.Point(8, 172);
            this.labelDout026.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout026.Name = "labelDout026";
            this.labelDout026.Size = new System.Drawing.Size(71, 13);
            this.labelDout026.TabIndex = 38;
            this.labelDout026.Text = "DOUT_02_6:";
            this.labelDout026.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout026.TextVarLink = null;
            // 
            // treeComboBoxDout025
            // 
            this.treeComboBoxDout025.AutosizeHeight = 24;
            this.treeComboBoxDout025.AutosizeWidth = 0;
            this.treeComboBoxDout025.Deactivated = false;
            this.treeComboBoxDout025.Location = new System.Drawing.Point(103, 145);
            this.treeComboBoxDout025.Name = "treeComboBoxDout025";
            this.treeComboBoxDout025.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout025.TabIndex = 37;
            this.treeComboBoxDout025.TreeComboBoxFilter = null;
            this.treeComboBoxDout025.ValueVarLink = null;
            // 
            // labelDout025
            // 
            this.labelDout025.AutoSize = true;
            this.labelDout025.DisplayFormat.ReadOnly = false;
            this.labelDout025.Location = new System.Drawing.Point(8, 149);
            this.labelDout025.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout025.Name = "labelDout025";
            this.labelDout025.Size = new System.Drawing.Size(71, 13);
            this.labelDout025.TabIndex = 36;
            this.labelDout025.Text = "DOUT_02_5:";
            this.labelDout025.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout025.TextVarLink = null;
            // 
            // treeComboBoxDout024
            // 
            this.treeComboBoxDout024.AutosizeHeight = 24;
            this.treeComboBoxDout024.AutosizeWidth = 0;
            this.treeComboBoxDout024.Deactivated = false;
            this.treeComboBoxDout024.Location = new System.Drawing.Point(103, 121);
            this.treeComboBoxDout024.Name = "treeComboBoxDout024";
            this.treeComboBoxDout024.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout024.TabIndex = 35;
            this.treeComboBoxDout024.TreeComboBoxFilter = null;
            this.treeComboBoxDout024.ValueVarLink = null;
            // 
            // labelDout024
            // 
            this.labelDout024.AutoSize = true;
            this.labelDout024.DisplayFormat.ReadOnly = false;
            this.labelDout024.Location = new System.Drawing.Point(8, 125);
            this.labelDout024.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout024.Name = "labelDout024";
            this.labelDout024.Size = new System.Drawing.Size(71, 13);
            this.labelDout024.TabIndex = 34;
            this.labelDout024.Text = "DOUT_02_4:";
            this.labelDout024.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout024.TextVarLink = null;
            // 
            // treeComboBoxDout023
            // 
            this.treeComboBoxDout023.AutosizeHeight = 24;
            this.treeComboBoxDout023.AutosizeWidth = 0;
            this.treeComboBoxDout023.Deactivated = false;
            this.treeComboBoxDout023.Location = new System.Drawing.Point(103, 97);
            this.treeComboBoxDout023.Name = "treeComboBoxDout023";
            this.treeComboBoxDout023.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout023.TabIndex = 33;
            this.treeComboBoxDout023.TreeComboBoxFilter = null;
            this.treeComboBoxDout023.ValueVarLink = null;
            // 
            // labelDout023
            // 
            this.labelDout023.AutoSize = true;
            this.labelDout023.DisplayFormat.ReadOnly = false;
            this.labelDout023.Location = new System.Drawing.Point(8, 101);
            this.labelDout023.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout023.Name = "labelDout023";
            this.labelDout023.Size = new System.Drawing.Size(71, 13);
            this.labelDout023.TabIndex = 32;
            this.labelDout023.Text = "DOUT_02_3:";
            this.labelDout023.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout023.TextVarLink = null;
            // 
            // treeComboBoxDout022
            // 
            this.treeComboBoxDout022.AutosizeHeight = 24;
            this.treeComboBoxDout022.AutosizeWidth = 0;
            this.treeComboBoxDout022.Deactivated = false;
            this.treeComboBoxDout022.Location = new System.Drawing.Point(103, 73);
            this.treeComboBoxDout022.Name = "treeComboBoxDout022";
            this.treeComboBoxDout022.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout022.TabIndex = 31;
            this.treeComboBoxDout022.TreeComboBoxFilter = null;
            this.treeComboBoxDout022.ValueVarLink = null;
            // 
            // labelDout022
            // 
            this.labelDout022.AutoSize = true;
            this.labelDout022.DisplayFormat.ReadOnly = false;
            this.labelDout022.Location = new System.Drawing.Point(8, 77);
            this.labelDout022.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout022.Name = "labelDout022";
            this.labelDout022.Size = new System.Drawing.Size(71, 13);
            this.labelDout022.TabIndex = 30;
            this.labelDout022.Text = "DOUT_02_2:";
            this.labelDout022.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout022.TextVarLink = null;
            // 
            // treeComboBoxDout021
            // 
            this.treeComboBoxDout021.AutosizeHeight = 24;
            this.treeComboBoxDout021.AutosizeWidth = 0;
            this.treeComboBoxDout021.Deactivated = false;
            this.treeComboBoxDout021.Location = new System.Drawing.Point(103, 49);
            this.treeComboBoxDout021.Name = "treeComboBoxDout021";
            this.treeComboBoxDout021.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout021.TabIndex = 29;
            this.treeComboBoxDout021.TreeComboBoxFilter = null;
            this.treeComboBoxDout021.ValueVarLink = null;
            // 
            // labelDout021
            // 
            this.labelDout021.AutoSize = true;
            this.labelDout021.DisplayFormat.ReadOnly = false;
            this.labelDout021.Location = new System.Drawing.Point(8, 53);
            this.labelDout021.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout021.Name = "labelDout021";
            this.labelDout021.Size = new System.Drawing.Size(71, 13);
            this.labelDout021.TabIndex = 28;
            this.labelDout021.Text = "DOUT_02_1:";
            this.labelDout021.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout021.TextVarLink = null;
            // 
            // treeComboBoxDout020
            // 
            this.treeComboBoxDout020.AutosizeHeight = 24;
            this.treeComboBoxDout020.AutosizeWidth = 0;
            this.treeComboBoxDout020.Deactivated = false;
            this.treeComboBoxDout020.Location = new System.Drawing.Point(103, 25);
            this.treeComboBoxDout020.Name = "treeComboBoxDout020";
            this.treeComboBoxDout020.Size = new System.Drawing.Size(202, 21);
            this.treeComboBoxDout020.TabIndex = 27;
            this.treeComboBoxDout020.TreeComboBoxFilter = null;
            this.treeComboBoxDout020.ValueVarLink = null;
            // 
            // labelDout020
            // 
            this.labelDout020.AutoSize = true;
            this.labelDout020.DisplayFormat.ReadOnly = false;
            this.labelDout020.Location = new System.Drawing.Point(8, 29);
            this.labelDout020.Margin = new System.Windows.Forms.Padding(3);
            this.labelDout020.Name = "labelDout020";
            this.labelDout020.Size = new System.Drawing.Size(71, 13);
            this.labelDout020.TabIndex = 26;
            this.labelDout020.Text = "DOUT_02_0:";
            this.labelDout020.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDout020.TextVarLink = null;
            // 
            // DigitalOutputsPanel
            // 
            this.Controls.Add(this.groupBoxOptionCard2);
            this.Controls.Add(this.groupBoxOptionCard1);
            this.Controls.Add(this.groupBoxStandardOutputs);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DigitalOutputsPanel";
            this.Size = new System.Drawing.Size(913, 808);
            this.groupBoxStandardOutputs.ResumeLayout(false);
            this.groupBoxStandardOutputs.PerformLayout();
            this.groupBoxOptionCard1.ResumeLayout(false);
            this.groupBoxOptionCard1.PerformLayout();
            this.groupBoxOptionCard2.ResumeLayout(false);
            this.groupBoxOptionCard2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Runs base.InitSP first, then subscribes handlers that stay attached until CleanupSP. A
        /// language change refreshes the DOUT0 text, and a change of controller description or
        /// option slot 3 rebuilds every signal tree. It ends by filling the DOUT0 text once,
        /// because the language event only reports later changes.
        /// </summary>
        protected override void InitSP()
        {
            // Base setup runs before this.ServiceProvider.TransTable is used below and before
            // UpdateDigitalOutput0TextBox reads it.
            base.InitSP(); 
            // register to language change
            this.ServiceProvider.TransTable.LanguageChanged +=
                new EventHandler(TransTable_LanguageChanged);
            // register to controller description change
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged +=
                new EventHandler(ControllerDescription_ValueChanged);
            // register to option slot 3 value change
            Params.CmmpAs.Configuration.OptionSlot3.ValueChanged +=
                new EventHandler(OptionSlot3_ValueChanged);
            // update digital output 0 text box
            this.UpdateDigitalOutput0TextBox();
        }
        /// <summary>
        /// Mirrors InitSP by removing the same three handlers. C# delegate removal compares target
        /// and method, so a new EventHandler wrapping the same method removes the one added
        /// earlier.
        /// </summary>
        protected override void CleanupSP()
        {
            // unregister from language change
            this.ServiceProvider.TransTable.LanguageChanged -=
                new EventHandler(TransTable_LanguageChanged);
            // unregister from controller description change
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -=
                new EventHandler(ControllerDescription_ValueChanged);
            // unregister from option slot 3 value change
            Params.CmmpAs.Configuration.OptionSlot3.ValueChanged -=
                new EventHandler(OptionSlot3_ValueChanged);
            // Base cleanup runs last, the reverse of InitSP, so ServiceProvider is still used
            // above before the base cleanup runs.
            base.CleanupSP();
        }
        /// <summary>
        /// Repeats three steps for each of the 19 selectors (3 standard plus 8 per option card): a
        /// new DigitalOutputsFilter instance, a separate list from GenerateSignalTree, and the
        /// parameter the selector edits. The trees reflect the controller description and option
        /// slot 3 at the time of this call; later changes reach the selectors only through
        /// UpdateTreeComboBoxes. Option card selectors are bound even when their box is hidden.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // setup filter
            this.treeComboBoxDout1.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout1.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout1.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput1;

            // setup filter
            this.treeComboBoxDout2.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout2.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout2.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput2;

            // setup filter
            this.treeComboBoxDout3.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout3.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout3.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput3;
            
            // setup filter
            this.treeComboBoxDout010.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout010.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout010.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput010;

            // setup filter
            this.treeComboBoxDout011.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout011.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout011.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput011;

            // setup filter
            this.treeComboBoxDout012.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout012.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout012.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput012;

            // setup filter
            this.treeComboBoxDout013.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout013.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout013.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput013;

            // setup filter
            this.treeComboBoxDout014.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout014.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout014.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput014;

            // setup filter
            this.treeComboBoxDout015.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout015.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout015.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput015;

            // setup filter
            this.treeComboBoxDout016.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout016.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout016.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput016;

            // setup filter
            this.treeComboBoxDout017.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout017.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout017.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput017;

            // setup filter
            this.treeComboBoxDout020.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout020.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout020.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput020;

            // setup filter
            this.treeComboBoxDout021.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout021.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout021.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput021;

            // setup filter
            this.treeComboBoxDout022.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout022.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout022.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput022;

            // setup filter
            this.treeComboBoxDout023.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout023.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout023.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput023;

            // setup filter
            this.treeComboBoxDout024.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout024.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout024.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput024;

            // setup filter
            this.treeComboBoxDout025.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout025.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout025.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput025;

            // setup filter
            this.treeComboBoxDout026.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout026.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout026.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput026;

            // setup filter
            this.treeComboBoxDout027.TreeComboBoxFilter = new CmmpAs.Filters.DigitalOutputsFilter();
            // setup affiliations
            this.treeComboBoxDout027.Affiliations = this.GenerateSignalTree();
            // setup tree combo box value var link
            this.treeComboBoxDout027.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput027;
        }
        /// <summary>
        /// Assigns translation keys to the three group boxes, the DOUT0 row label and the 19 output
        /// labels. The DOUT0 value text is not set here, because it is the panel's value rather
        /// than its label; UpdateDigitalOutput0TextBox handles it.
        /// </summary>
        protected override void SetupTranslations()
        {
            // setup translations
            this.groupBoxStandardOutputs.TranslationKey = Translations.IOConfigurationDigitalOutputsStandardOutputs.ID;
            // The option card boxes get their own keys, independent of the per-output label keys
            // below.
            this.groupBoxOptionCard1.TranslationKey = Translations.IOConfigurationOptionCard1.ID;
            this.groupBoxOptionCard2.TranslationKey = Translations.IOConfigurationOptionCard2.ID;
            // Uses LabelTranslationKey rather than TranslationKey because DOUT0 is a ValuePanel
            // with its own label. SetupHelp reads this key back as the DOUT0 help bookmark.
            this.valuePanelDigitalOutput0.LabelTranslationKey = Translations.IOConfigurationDigitalOutputsDigitalOutput0Label.ID;
            this.labelDout1.TranslationKey = Translations.IOConfigurationDigitalOutputsDigitalOutput1Label.ID;
            this.labelDout2.TranslationKey = Translations.IOConfigurationDigitalOutputsDigitalOutput2Label.ID;
            this.labelDout3.TranslationKey = Translations.IOConfigurationDigitalOutputsDigitalOutput3Label.ID;
            // The option card label keys assigned from here on are the same IDs that
            // CommunicationAdapter uses as synchronisation unit names. Through the labels, they
            // also become the help bookmarks in SetupHelp.
            this.labelDout010.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput010.ID;
            this.labelDout011.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput011.ID;
            this.labelDout012.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput012.ID;
            this.labelDout013.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput013.ID;
            this.labelDout014.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput014.ID;
            this.labelDout015.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput015.ID;
            this.labelDout016.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput016.ID;
            this.labelDout017.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput017.ID;
            this.labelDout020.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput020.ID;
            this.labelDout021.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput021.ID;
            this.labelDout022.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput022.ID;
            this.labelDout023.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput023.ID;
            this.labelDout024.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput024.ID;
            this.labelDout025.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput025.ID;
            this.labelDout026.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput026.ID;
            this.labelDout027.TranslationKey = Translations.IOConfigurationDigitalInputsDigitalOutput027.ID;
        }
        /// <summary>
        /// Sets the page help file to the runtime class name, which is "DigitalOutputsPanel" unless
        /// a derived class is used. Each input control's bookmark then points at its label's
        /// translation key. Because the keys are read back from the labels, SetupTranslations must
        /// already have run; otherwise every bookmark takes the null key set in
        /// InitializeComponent.
        /// </summary>
        protected override void SetupHelp()
        {
            // setup help
            this.HelpInfo.HelpFile = GetType().Name;
            // DOUT0 is the only row whose bookmark comes from a value panel's own label key rather
            // than from a separate label.
            this.valuePanelDigitalOutput0.HelpInfo.Bookmark = this.valuePanelDigitalOutput0.LabelTranslationKey;
            // The bookmark goes on the selector, but its key comes from the label beside it, so
            // changing a label's key also changes the selector's help target.
            this.treeComboBoxDout1.HelpInfo.Bookmark = this.labelDout1.TranslationKey;
            this.treeComboBoxDout2.HelpInfo.Bookmark = this.labelDout2.TranslationKey;
            this.treeComboBoxDout3.HelpInfo.Bookmark = this.labelDout3.TranslationKey;
            // Option card selectors get bookmarks whether or not their box is currently visible.
            this.treeComboBoxDout010.HelpInfo.Bookmark = this.labelDout010.TranslationKey;
            this.treeComboBoxDout011.HelpInfo.Bookmark = this.labelDout011.TranslationKey;
            this.treeComboBoxDout012.HelpInfo.Bookmark = this.labelDout012.TranslationKey;
            this.treeComboBoxDout013.HelpInfo.Bookmark = this.labelDout013.TranslationKey;
            this.treeComboBoxDout014.HelpInfo.Bookmark = this.labelDout014.TranslationKey;
            this.treeComboBoxDout015.HelpInfo.Bookmark = this.labelDout015.TranslationKey;
            this.treeComboBoxDout016.HelpInfo.Bookmark = this.labelDout016.TranslationKey;
            this.treeComboBoxDout017.HelpInfo.Bookmark = this.labelDout017.TranslationKey;
            this.treeComboBoxDout020.HelpInfo.Bookmark = this.labelDout020.TranslationKey;
            this.treeComboBoxDout021.HelpInfo.Bookmark = this.labelDout021.TranslationKey;
            this.treeComboBoxDout022.HelpInfo.Bookmark = this.labelDout022.TranslationKey;
            this.treeComboBoxDout023.HelpInfo.Bookmark = this.labelDout023.TranslationKey;
            this.treeComboBoxDout024.HelpInfo.Bookmark = this.labelDout024.TranslationKey;
            this.treeComboBoxDout025.HelpInfo.Bookmark = this.labelDout025.TranslationKey;
            this.treeComboBoxDout026.HelpInfo.Bookmark = this.labelDout026.TranslationKey;
            this.treeComboBoxDout027.HelpInfo.Bookmark = this.labelDout027.TranslationKey;
        }
        /// <summary>
        /// Runs the base selection logic, then attaches four handlers that live only while the page
        /// is selected. It finishes by pulling the current flag values into the UI, because changes
        /// made while the page was deselected reached no handler.
        /// </summary>
        public override void OnSelection()
        {
            // call base method
            base.OnSelection();
            // Applies option card visibility right after base selection, before any subscription
            // is made; the same call is made again at the end, after the enable states.
            this.UpdateIOExtensionVisibility();

            // register to changes of digital output enabled variables
            Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput2Enabled.ValueChanged +=
                new EventHandler(DigitalOutput2Enabled_ValueChanged);
            // DOUT2 and DOUT3 each have their own enable parameter. DOUT1 and the option card
            // outputs have none on this page.
            Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput3Enabled.ValueChanged +=
                new EventHandler(DigitalOutput3Enabled_ValueChanged);
			
            // register IOExtension1Used variable change
            Params.CmmpAs.Configuration.IOExtension1Used.ValueChanged +=
                new EventHandler(this.IOExtension1Used_ValueChanged);
            // register IOExtension2Used variable change
            Params.CmmpAs.Configuration.IOExtension2Used.ValueChanged +=
                new EventHandler(this.IOExtension2Used_ValueChanged);

            // These updates run after subscribing, so a flag change is caught in either case. If
            // it happened before the subscription, these calls read the new value; if it happens
            // after, the handler reacts to it.
            this.UpdateDigitalOutput2Enabled();
            this.UpdateDigitalOutput3Enabled();
            this.UpdateIOExtensionVisibility();
		}
        /// <summary>
        /// Removes the four handlers added in OnSelection. While the page is deselected, the enable
        /// states and option card visibility stay as last set until the next OnSelection refreshes
        /// them.
        /// </summary>
        public override void OnDeselection()
        {
            // unregister from changes of digital output enabled variables
            Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput2Enabled.ValueChanged -=
                new EventHandler(DigitalOutput2Enabled_ValueChanged);
            // The handler is removed with a new delegate for the same method, which matches the
            // one added in OnSelection.
            Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput3Enabled.ValueChanged -=
                new EventHandler(DigitalOutput3Enabled_ValueChanged);
			
            // unregister IOExtension1Used variable change
            Params.CmmpAs.Configuration.IOExtension1Used.ValueChanged -=
                new EventHandler(this.IOExtension1Used_ValueChanged);
            // unregister IOExtension2Used variable change
            Params.CmmpAs.Configuration.IOExtension2Used.ValueChanged -=
                new EventHandler(this.IOExtension2Used_ValueChanged);
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Builds a new adapter on every get from the current IO extension flags, so the
        /// synchronised set follows those flags at call time rather than at page setup. Each unit
        /// pairs a translation key with a parameter's full name and an empty third argument. With
        /// IOExtension1Used true and IOExtension2Used false, the list holds 3 standard units plus 8
        /// card 1 units, 11 in total; both flags true give 19, and neither gives 3. DOUT0 has no
        /// unit because it has no parameter.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            // The untyped ArrayList is converted to SynchronisationUnit[] at the end by
            // ToArray(typeof(SynchronisationUnit)). Adding any other element type would make that
            // conversion throw InvalidCastException.
            get
            {
                // get the list of the synchronisation units
                ArrayList synchronisationUnits = new ArrayList();
                // The three standard outputs are always included, in DOUT1, DOUT2, DOUT3 order,
                // whatever their enable flags say.
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    Translations.IOConfigurationDigitalOutputsDigitalOutput1Label.ID,
                    Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput1.FullName,
                    ""));
                // DOUT2 is synchronised even while DigitalOutput2Enabled has disabled its
                // selector.
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    Translations.IOConfigurationDigitalOutputsDigitalOutput2Label.ID,
                    Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput2.FullName,
                    ""));
                // DOUT3 likewise ignores DigitalOutput3Enabled here.
                synchronisationUnits.Add(
                    new SynchronisationUnit(
                    Translations.IOConfigurationDigitalOutputsDigitalOutput3Label.ID,
                    Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput3.FullName,
                    ""));

                // continue depending on the used IO extension
                if (Params.CmmpAs.Configuration.IOExtension1Used.Value)
                {
                    // Card 1 outputs DOUT_01_0 to DOUT_01_7 are added in pin order, only when
                    // IOExtension1Used is true. Each uses the same translation key as its label in
                    // SetupTranslations.
                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput010.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput010.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput011.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput011.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput012.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput012.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput013.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput013.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput014.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput014.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput015.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput015.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput016.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput016.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput017.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput017.FullName,
                        ""));
                }

                // continue depending on the used IO extension
                if (Params.CmmpAs.Configuration.IOExtension2Used.Value)
                {
                    // Card 2 outputs are gated on IOExtension2Used and appended after card 1. With
                    // only card 2 in use, its units take positions 4 to 11 of the array.
                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput020.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput020.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput021.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput021.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput022.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput022.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput023.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput023.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput024.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput024.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput025.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput025.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput026.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput026.FullName,
                        ""));

                    synchronisationUnits.Add(
                        new SynchronisationUnit(
                        Translations.IOConfigurationDigitalInputsDigitalOutput027.ID,
                        Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput027.FullName,
                        ""));
                }
                // return the communication adapter
                return new CommunicationAdapter(
                    Translations.TreeViewDigitalOutputs.ID,
                    new string[] { "UploadPageDigitalOutputs" },
                    new string[] { "DownloadPageDigitalOutputs" },
                    (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit))
                    );
            }
        }

        /// <summary>
        /// Page validity is taken as a whole from the Valid flag of the DigitalOutputs parameter
        /// group; no per-selector check is done here.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.GetVar().Valid;
        }	
		
        #endregion

        #region Protected methods

        /// <summary>
        /// Follows the usual dispose pattern: the components container is disposed only when
        /// disposing is true, and the base class is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The guard keeps Dispose from throwing if construction failed before
                // InitializeComponent assigned the container.
                if (components != null)
                {
                    // Disposes the container that the three group boxes were constructed with.
                    components.Dispose();
                }
            }
            // Runs in both branches, so base resources are released even on the finaliser path
            // where disposing is false.
            base.Dispose(disposing);
        }

        #endregion

        #region Private event handling

        /// <summary>
        /// Re-reads the DOUT0 message from the translation table so the fixed value follows the new
        /// language. Only this value panel text has a handler on this page.
        /// </summary>
        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            // update digital output 0 text box
            this.UpdateDigitalOutput0TextBox();
        }

        /// <summary>
        /// The controller description feeds the M3 check in GenerateSignalTree, so a change can add
        /// or remove groups and entries. All 19 trees are therefore rebuilt.
        /// </summary>
        private void ControllerDescription_ValueChanged(object sender, EventArgs e)
        {
            // update tree combo boxes
            this.UpdateTreeComboBoxes();
        }
        /// <summary>
        /// Option slot 3 decides whether an M3 controller's tree gets the FSM group, so a change
        /// here also rebuilds all 19 trees.
        /// </summary>
        private void OptionSlot3_ValueChanged(object sender, EventArgs e)
        {
            // update tree combo boxes
            this.UpdateTreeComboBoxes();
        }

        /// <summary>
        /// Handles changes of the variable 'DigitalOutput2Enabled'.
        /// </summary>
        private void DigitalOutput2Enabled_ValueChanged(object sender, EventArgs e)
        {
            // Attached only between OnSelection and OnDeselection; changes made while the page is
            // deselected are caught up by the update calls at the end of OnSelection.
            this.UpdateDigitalOutput2Enabled();
        }

        /// <summary>
        /// Handles changes of the variable 'DigitalOutput3Enabled'.
        /// </summary>
        private void DigitalOutput3Enabled_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateDigitalOutput3Enabled();
        }

        /// <summary>
        /// Like the enable handlers, it is attached only while the page is selected. The same flags
        /// also decide which card 1 outputs CommunicationAdapter includes.
        /// </summary>
        private void IOExtension1Used_ValueChanged(object sender, EventArgs e)
        {
            // update the IO extension visibility
            this.UpdateIOExtensionVisibility();
        }

        private void IOExtension2Used_ValueChanged(object sender, EventArgs e)
        {
            // update the IO extension visibility
            this.UpdateIOExtensionVisibility();
        }
        #endregion

        /// <summary>
        /// Updates the digital output 0 text box.
        /// </summary>
        private void UpdateDigitalOutput0TextBox()
        {
            // The value text is looked up in the translation table under the DOUT0 key. It stays
            // the designer's empty string until InitSP first calls this method.
            this.valuePanelDigitalOutput0.ValueText =
                this.ServiceProvider.TransTable[Translations.IOConfigurationDigitalOutputsDigitalOutput0.ID].TranslatedMsg;
        }

        /// <summary>
        /// Updates the digital output 2 enabled status.
        /// </summary>
        private void UpdateDigitalOutput2Enabled()
        {
            // Enabled follows the parameter's boolean value directly. The value link set in
            // SetupDataBinding is left in place.
            treeComboBoxDout2.Enabled = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput2Enabled.Value;
        }

        /// <summary>
        /// Updates the digital output 3 enabled status.
        /// </summary>
        private void UpdateDigitalOutput3Enabled()
        {
            // Same rule as DOUT2, driven by DigitalOutput3Enabled.
            treeComboBoxDout3.Enabled = Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput3Enabled.Value;
        }

        /// <summary>
        /// Updates the affiliations.
        /// </summary>
        private void UpdateTreeComboBoxes()
        {
            // get the list of affiliations
            treeComboBoxDout1.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout2.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout3.Affiliations = this.GenerateSignalTree();
            
            // get the list of affiliations
            treeComboBoxDout010.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout011.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout012.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout013.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout014.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout015.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout016.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout017.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout020.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout021.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout022.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout023.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout024.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout025.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout026.Affiliations = this.GenerateSignalTree();

            // get the list of affiliations
            treeComboBoxDout027.Affiliations = this.GenerateSignalTree();
        }

        /// <summary>
        /// Generates the signal tree.
        /// </summary>
        private List<Affiliation> GenerateSignalTree()
        {
            // Read once per call, so each rebuilt tree reflects the controller description at that
            // moment. For a controller that is not M3, the tree gets 7 top-level entries and 12
            // movement entries; for M3 with option slot 3 equal to CAMCGF1, it gets 9 top-level
            // entries and 13 movement entries.
            bool isM3Controller = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
            // Consulted only for M3 controllers, when deciding whether to add the FSM group.
            CMMPASVarsT.ConfigurationOptionSlotSafetyEnum option3Value = Params.CmmpAs.Configuration.OptionSlot3.Value;
            // setup tree with affiliations
            List<Affiliation> tree = new List<Affiliation>();
            // Off and On are top-level leaves: each carries its own enum value and an empty child
            // array.
            Affiliation off = new Affiliation((int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.Off, 
                Translations.IOConfigurationDigitalOutputsOff.ID, 
                new int[] { });
            // Like Off, On is present in every configuration.
            Affiliation on = new Affiliation((int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.On, 
                Translations.IOConfigurationDigitalOutputsOn.ID, 
                new int[] { });
            // Group nodes use -1 in place of an enum value and list their selectable values as
            // children; this group has seven entries in every configuration.
            Affiliation releases = new Affiliation(-1, 
                Translations.IOConfigurationDigitalGroupNodeReleases.ID, 
                new int[] { 
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.Drivestate,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.SoftwareEnable,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.PowerStageReady,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.SetEnabled,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.Enabled,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.OutputsEnable,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.SetReady});
            // Starts with eleven values common to all controllers; the controller-dependent
            // entries are added just below.
            Affiliation movement = new Affiliation(-1, 
                Translations.IOConfigurationDigitalGroupNodeMovement.ID, 
                new int[] { 
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.Moving,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.InTargetPosition,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.IPOSuspend,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CapPos1Busy,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CapPos2Busy,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.LowPositionReached,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.SignificantPosReached,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.HighPositionReached,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CommandJobFeedback,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.ControlLoopAdjusted,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.PositioningActive 
                });
            // A controller that is not M3 gets ControllerActive appended, giving 12 movement
            // entries.
            if (!isM3Controller) movement.Add((int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.ControllerActive);
            // An M3 controller gets HomingActive and HomingRestart instead, giving 13 entries. The
            // two conditions exclude each other, so no tree has all three.
            if (isM3Controller)
            {
                // Entries added after construction follow the eleven fixed values in the group's
                // order.
                movement.Add((int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.HomingActive);
                movement.Add((int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.HomingRestart);
            }
            // Five values, the same for every configuration.
            Affiliation camDisc = new Affiliation(-1, 
                Translations.IOConfigurationDigitalGroupNodeCamDisc.ID, 
                new int[] {
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CamStatusSwitchOff,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.PowerstageOffRestart,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CamDisc,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CamStatusSwitchOffDelayed,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CamSafeState
                });
            // Three values, present in every configuration.
            Affiliation errors = new Affiliation(-1,
                Translations.IOConfigurationDigitalGroupNodeError.ID,
                new int[] {
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.Error,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.Reset,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.WarningInformation });
            // Four compare enable values, present in every configuration.
            Affiliation positionTrigger = new Affiliation(-1, 
                Translations.IOConfigurationDigitalGroupNodePositionTrigger.ID, 
                new int[] { 
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CompareEnable1,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CompareEnable2,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CompareEnable3,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.CompareEnable4 });
            // Always built, but added to the tree only for M3 controllers.
            Affiliation teachAndSave = new Affiliation(-1,
                Translations.IOConfigurationDigitalGroupNodeTeachAndSave.ID,
                new int[] {
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.TargetPositionCaptured,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.ConfiguratorModeRealized });
            // Always built, but added only for M3 controllers whose option slot 3 equals CAMCGF1.
            Affiliation fsm = new Affiliation(-1,
                Translations.IOConfigurationDigitalGroupNodeFSM.ID,
                new int[] {
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.FSMOut2,
                    (int)CMMPASVarsT.IOConfigurationDigitalOutputsEnum.FSMOut1});
            // The order of these Add calls fixes the list order: Off, On, then the five groups
            // present in every configuration, and finally the M3-only groups.
            tree.Add(off);
            tree.Add(on);
            tree.Add(releases);
            tree.Add(movement);
            tree.Add(camDisc);
            tree.Add(errors);
            tree.Add(positionTrigger);
            // A controller that is not M3 ends with 7 top-level entries; an M3 controller with
            // another slot 3 value has 8; an M3 controller with CAMCGF1 has 9.
            if (isM3Controller)
            { 
                tree.Add(teachAndSave);
                // An enum equality check against the value read at the top; any other slot 3 value
                // leaves the FSM group out.
                if (CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCGF1 == option3Value)
                    tree.Add(fsm);
            }
            // Returns a new list on each call, so every selector receives its own list instance.
            return tree;
        }

        /// <summary>
        /// Shows or hides each option card box independently, showing it when its flag is true and
        /// hiding it otherwise. Hiding a box leaves its selectors' filters and value links from
        /// SetupDataBinding unchanged. CommunicationAdapter reads the same two flags, so a hidden
        /// card's outputs also drop out of synchronisation.
        /// </summary>
        private void UpdateIOExtensionVisibility()
        {
            // check if the IO extension 1 is used
            if (Params.CmmpAs.Configuration.IOExtension1Used.Value)
            {
                // show the IO extension 1 UI components
                this.groupBoxOptionCard1.Show();
            }
            else
            {
                // hide the IO extension 1 UI components
                this.groupBoxOptionCard1.Hide();
            }

            // check if the IO extension 2 is used
            if (Params.CmmpAs.Configuration.IOExtension2Used.Value)
            {
                // show the IO extension 2 UI components
                this.groupBoxOptionCard2.Show();
            }
            else
            {
                // hide the IO extension 2 UI components
                this.groupBoxOptionCard2.Hide();
            }
        }
    }
}
