using Zallevia.EditorSDK.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
    partial class IoSettingsPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gel re und entsorgt werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode f r die Designerunterst tzung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor ge ndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IoSettingsPage));
            this.groupBoxX40Safety = new GroupBox(this.components);
            this.labelGND = new Label();
            this.label24V = new Label();
            this.labelC2A = new Label();
            this.labelC1A = new Label();
            this.labelDout42B = new Label();
            this.labelDout42A = new Label();
            this.labelDout41B = new Label();
            this.labelDout41A = new Label();
            this.labelDin43B = new Label();
            this.labelDin43A = new Label();
            this.labelDin41B = new Label();
            this.labelDin41A = new Label();
            this.labelDin49 = new Label();
            this.labelDin48 = new Label();
            this.labelDin47 = new Label();
            this.labelDin46 = new Label();
            this.labelDin45 = new Label();
            this.labelDin44 = new Label();
            this.labelDout40B = new Label();
            this.labelDout40A = new Label();
            this.labelDin42B = new Label();
            this.labelDin42A = new Label();
            this.labelDin40B = new Label();
            this.labelDin40A = new Label();
            this.ledStateControlDin40 = new LEDStateControl();
            this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd = new LEDPictureBox(this.components);
            this.ledPictureBox34 = new LEDPictureBox(this.components);
            this.ledPictureBox35 = new LEDPictureBox(this.components);
            this.ledStateControlDin49 = new LEDStateControl();
            this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247 = new LEDPictureBox(this.components);
            this.ledPictureBox14 = new LEDPictureBox(this.components);
            this.ledPictureBox15 = new LEDPictureBox(this.components);
            this.ledPictureBox16 = new LEDPictureBox(this.components);
            this.ledStateControlDin48 = new LEDStateControl();
            this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604 = new LEDPictureBox(this.components);
            this.ledPictureBox17 = new LEDPictureBox(this.components);
            this.ledPictureBox18 = new LEDPictureBox(this.components);
            this.ledStateControlDin47 = new LEDStateControl();
            this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a = new LEDPictureBox(this.components);
            this.ledPictureBox19 = new LEDPictureBox(this.components);
            this.ledPictureBox20 = new LEDPictureBox(this.components);
            this.ledStateControlDin46 = new LEDStateControl();
            this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7 = new LEDPictureBox(this.components);
            this.ledPictureBox21 = new LEDPictureBox(this.components);
            this.ledStateControlDin45 = new LEDStateControl();
            this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038 = new LEDPictureBox(this.components);
            this.ledPictureBox22 = new LEDPictureBox(this.components);
            this.ledPictureBox23 = new LEDPictureBox(this.components);
            this.ledPictureBox24 = new LEDPictureBox(this.components);
            this.ledStateControlDin44 = new LEDStateControl();
            this.object_98f81852_02b4_4943_b5df_39d0e8fc801f = new LEDPictureBox(this.components);
            this.ledPictureBox25 = new LEDPictureBox(this.components);
            this.ledPictureBox26 = new LEDPictureBox(this.components);
            this.ledStateControlDout40 = new LEDStateControl();
            this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964 = new LEDPictureBox(this.components);
            this.ledPictureBox29 = new LEDPictureBox(this.components);
            this.ledStateControlDin42 = new LEDStateControl();
            this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3 = new LEDPictureBox(this.components);
            this.ledPictureBox32 = new LEDPictureBox(this.components);
            this.ledStateControlC = new LEDStateControl();
            this.ledPictureBox13 = new LEDPictureBox(this.components);
            this.ledStateControlDout42 = new LEDStateControl();
            this.object_35359224_e549_415c_b87e_e5b48b248559 = new LEDPictureBox(this.components);
            this.ledPictureBox4 = new LEDPictureBox(this.components);
            this.ledStateControlDout41 = new LEDStateControl();
            this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d = new LEDPictureBox(this.components);
            this.ledStateControlDin43 = new LEDStateControl();
            this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3 = new LEDPictureBox(this.components);
            this.ledStateControlDin41 = new LEDStateControl();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.groupBoxX40Safety.SuspendLayout();
            this.ledStateControlDin40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox35)).BeginInit();
            this.ledStateControlDin49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox16)).BeginInit();
            this.ledStateControlDin48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox18)).BeginInit();
            this.ledStateControlDin47.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox20)).BeginInit();
            this.ledStateControlDin46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox21)).BeginInit();
            this.ledStateControlDin45.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox24)).BeginInit();
            this.ledStateControlDin44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_98f81852_02b4_4943_b5df_39d0e8fc801f)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox26)).BeginInit();
            this.ledStateControlDout40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox29)).BeginInit();
            this.ledStateControlDin42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox32)).BeginInit();
            this.ledStateControlC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox13)).BeginInit();
            this.ledStateControlDout42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_35359224_e549_415c_b87e_e5b48b248559)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox4)).BeginInit();
            this.ledStateControlDout41.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d)).BeginInit();
            this.ledStateControlDin43.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxX40Safety
            // 
            this.groupBoxX40Safety.ComponentsEnabled = true;
            this.groupBoxX40Safety.Controls.Add(this.labelGND);
            this.groupBoxX40Safety.Controls.Add(this.label24V);
            this.groupBoxX40Safety.Controls.Add(this.labelC2A);
            this.groupBoxX40Safety.Controls.Add(this.labelC1A);
            this.groupBoxX40Safety.Controls.Add(this.labelDout42B);
            this.groupBoxX40Safety.Controls.Add(this.labelDout42A);
            this.groupBoxX40Safety.Controls.Add(this.labelDout41B);
            this.groupBoxX40Safety.Controls.Add(this.labelDout41A);
            this.groupBoxX40Safety.Controls.Add(this.labelDin43B);
            this.groupBoxX40Safety.Controls.Add(this.labelDin43A);
            this.groupBoxX40Safety.Controls.Add(this.labelDin41B);
            this.groupBoxX40Safety.Controls.Add(this.labelDin41A);
            this.groupBoxX40Safety.Controls.Add(this.labelDin49);
            this.groupBoxX40Safety.Controls.Add(this.labelDin48);
            this.groupBoxX40Safety.Controls.Add(this.labelDin47);
            this.groupBoxX40Safety.Controls.Add(this.labelDin46);
            this.groupBoxX40Safety.Controls.Add(this.labelDin45);
            this.groupBoxX40Safety.Controls.Add(this.labelDin44);
            this.groupBoxX40Safety.Controls.Add(this.labelDout40B);
            this.groupBoxX40Safety.Controls.Add(this.labelDout40A);
            this.groupBoxX40Safety.Controls.Add(this.labelDin42B);
            this.groupBoxX40Safety.Controls.Add(this.labelDin42A);
            this.groupBoxX40Safety.Controls.Add(this.labelDin40B);
            this.groupBoxX40Safety.Controls.Add(this.labelDin40A);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin40);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin49);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin48);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin47);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin46);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin45);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin44);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDout40);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin42);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlC);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDout42);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDout41);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin43);
            this.groupBoxX40Safety.Controls.Add(this.ledStateControlDin41);
            this.groupBoxX40Safety.Controls.Add(this.pictureBox);
            this.groupBoxX40Safety.Location = new System.Drawing.Point(10, 105);
            this.groupBoxX40Safety.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBoxX40Safety.Name = "groupBoxX40Safety";
            this.groupBoxX40Safety.Size = new System.Drawing.Size(408, 267);
            this.groupBoxX40Safety.TabIndex = 83;
            this.groupBoxX40Safety.TabStop = false;
            this.groupBoxX40Safety.Text = "groupBoxX40Safety";
            this.groupBoxX40Safety.TranslationKey = null;
            // 
            // labelGND
            // 
            this.labelGND.AutoSize = true;
            this.labelGND.DisplayFormat.ReadOnly = false;
            this.labelGND.Location = new System.Drawing.Point(270, 227);
            this.labelGND.Name = "labelGND";
            this.labelGND.Size = new System.Drawing.Size(31, 13);
            this.labelGND.TabIndex = 49;
            this.labelGND.Text = "GND";
            this.labelGND.TextVarLink = null;
            // 
            // label24V
            // 
            this.label24V.AutoSize = true;
            this.label24V.DisplayFormat.ReadOnly = false;
            this.label24V.Location = new System.Drawing.Point(270, 209);
            this.label24V.Name = "label24V";
            this.label24V.Size = new System.Drawing.Size(38, 13);
            this.label24V.TabIndex = 48;
            this.label24V.Text = "+ 24 V";
            this.label24V.TextVarLink = null;
            // 
            // labelC2A
            // 
            this.labelC2A.AutoSize = true;
            this.labelC2A.DisplayFormat.ReadOnly = false;
            this.labelC2A.Location = new System.Drawing.Point(270, 191);
            this.labelC2A.Name = "labelC2A";
            this.labelC2A.Size = new System.Drawing.Size(27, 13);
            this.labelC2A.TabIndex = 47;
            this.labelC2A.Text = "C2A";
            this.labelC2A.TextVarLink = null;
            // 
            // labelC1A
            // 
            this.labelC1A.AutoSize = true;
            this.labelC1A.DisplayFormat.ReadOnly = false;
            this.labelC1A.Location = new System.Drawing.Point(270, 173);
            this.labelC1A.Name = "labelC1A";
            this.labelC1A.Size = new System.Drawing.Size(27, 13);
            this.labelC1A.TabIndex = 46;
            this.labelC1A.Text = "C1A";
            this.labelC1A.TextVarLink = null;
            // 
            // labelDout42B
            // 
            this.labelDout42B.AutoSize = true;
            this.labelDout42B.DisplayFormat.ReadOnly = false;
            this.labelDout42B.Location = new System.Drawing.Point(270, 155);
            this.labelDout42B.Name = "labelDout42B";
            this.labelDout42B.Size = new System.Drawing.Size(57, 13);
            this.labelDout42B.TabIndex = 45;
            this.labelDout42B.Text = "DOUT42B";
            this.labelDout42B.TextVarLink = null;
            // 
            // labelDout42A
            // 
            this.labelDout42A.AutoSize = true;
            this.labelDout42A.DisplayFormat.ReadOnly = false;
            this.labelDout42A.Location = new System.Drawing.Point(270, 137);
            this.labelDout42A.Name = "labelDout42A";
            this.labelDout42A.Size = new System.Drawing.Size(57, 13);
            this.labelDout42A.TabIndex = 44;
            this.labelDout42A.Text = "DOUT42A";
            this.labelDout42A.TextVarLink = null;
            // 
            // labelDout41B
            // 
            this.labelDout41B.AutoSize = true;
            this.labelDout41B.DisplayFormat.ReadOnly = false;
            this.labelDout41B.Location = new System.Drawing.Point(270, 119);
            this.labelDout41B.Name = "labelDout41B";
            this.labelDout41B.Size = new System.Drawing.Size(57, 13);
            this.labelDout41B.TabIndex = 43;
            this.labelDout41B.Text = "DOUT41B";
            this.labelDout41B.TextVarLink = null;
            // 
            // labelDout41A
            // 
            this.labelDout41A.AutoSize = true;
            this.labelDout41A.DisplayFormat.ReadOnly = false;
            this.labelDout41A.Location = new System.Drawing.Point(270, 101);
            this.labelDout41A.Name = "labelDout41A";
            this.labelDout41A.Size = new System.Drawing.Size(57, 13);
            this.labelDout41A.TabIndex = 42;
            this.labelDout41A.Text = "DOUT41A";
            this.labelDout41A.TextVarLink = null;
            // 
            // labelDin43B
            // 
            this.labelDin43B.AutoSize = true;
            this.labelDin43B.DisplayFormat.ReadOnly = false;
            this.labelDin43B.Location = new System.Drawing.Point(270, 83);
            this.labelDin43B.Name = "labelDin43B";
            this.labelDin43B.Size = new System.Drawing.Size(45, 13);
            this.labelDin43B.TabIndex = 41;
            this.labelDin43B.Text = "DIN43B";
            this.labelDin43B.TextVarLink = null;
            // 
            // labelDin43A
            // 
            this.labelDin43A.AutoSize = true;
            this.labelDin43A.DisplayFormat.ReadOnly = false;
            this.labelDin43A.Location = new System.Drawing.Point(270, 65);
            this.labelDin43A.Name = "labelDin43A";
            this.labelDin43A.Size = new System.Drawing.Size(45, 13);
            this.labelDin43A.TabIndex = 40;
            this.labelDin43A.Text = "DIN43A";
            this.labelDin43A.TextVarLink = null;
            // 
            // labelDin41B
            // 
            this.labelDin41B.AutoSize = true;
            this.labelDin41B.DisplayFormat.ReadOnly = false;
            this.labelDin41B.Location = new System.Drawing.Point(270, 47);
            this.labelDin41B.Name = "labelDin41B";
            this.labelDin41B.Size = new System.Drawing.Size(45, 13);
            this.labelDin41B.TabIndex = 39;
            this.labelDin41B.Text = "DIN41B";
            this.labelDin41B.TextVarLink = null;
            // 
            // labelDin41A
            // 
            this.labelDin41A.AutoSize = true;
            this.labelDin41A.DisplayFormat.ReadOnly = false;
            this.labelDin41A.Location = new System.Drawing.Point(270, 29);
            this.labelDin41A.Name = "labelDin41A";
            this.labelDin41A.Size = new System.Drawing.Size(45, 13);
            this.labelDin41A.TabIndex = 38;
            this.labelDin41A.Text = "DIN41A";
            this.labelDin41A.TextVarLink = null;
            // 
            // labelDin49
            // 
            this.labelDin49.AutoSize = true;
            this.labelDin49.DisplayFormat.ReadOnly = false;
            this.labelDin49.Location = new System.Drawing.Point(83, 227);
            this.labelDin49.Name = "labelDin49";
            this.labelDin49.Size = new System.Drawing.Size(38, 13);
            this.labelDin49.TabIndex = 37;
            this.labelDin49.Text = "DIN49";
            this.labelDin49.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin49.TextVarLink = null;
            // 
            // labelDin48
            // 
            this.labelDin48.AutoSize = true;
            this.labelDin48.DisplayFormat.ReadOnly = false;
            this.labelDin48.Location = new System.Drawing.Point(83, 209);
            this.labelDin48.Name = "labelDin48";
            this.labelDin48.Size = new System.Drawing.Size(38, 13);
            this.labelDin48.TabIndex = 36;
            this.labelDin48.Text = "DIN48";
            this.labelDin48.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin48.TextVarLink = null;
            // 
            // labelDin47
            // 
            this.labelDin47.AutoSize = true;
            this.labelDin47.DisplayFormat.ReadOnly = false;
            this.labelDin47.Location = new System.Drawing.Point(83, 191);
            this.labelDin47.Name = "labelDin47";
            this.labelDin47.Size = new System.Drawing.Size(38, 13);
            this.labelDin47.TabIndex = 35;
            this.labelDin47.Text = "DIN47";
            this.labelDin47.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin47.TextVarLink = null;
            // 
            // labelDin46
            // 
            this.labelDin46.AutoSize = true;
            this.labelDin46.DisplayFormat.ReadOnly = false;
            this.labelDin46.Location = new System.Drawing.Point(83, 173);
            this.labelDin46.Name = "labelDin46";
            this.labelDin46.Size = new System.Drawing.Size(38, 13);
            this.labelDin46.TabIndex = 34;
            this.labelDin46.Text = "DIN46";
            this.labelDin46.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin46.TextVarLink = null;
            // 
            // labelDin45
            // 
            this.labelDin45.AutoSize = true;
            this.labelDin45.DisplayFormat.ReadOnly = false;
            this.labelDin45.Location = new System.Drawing.Point(83, 155);
            this.labelDin45.Name = "labelDin45";
            this.labelDin45.Size = new System.Drawing.Size(38, 13);
            this.labelDin45.TabIndex = 33;
            this.labelDin45.Text = "DIN45";
            this.labelDin45.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin45.TextVarLink = null;
            // 
            // labelDin44
            // 
            this.labelDin44.AutoSize = true;
            this.labelDin44.DisplayFormat.ReadOnly = false;
            this.labelDin44.Location = new System.Drawing.Point(83, 137);
            this.labelDin44.Name = "labelDin44";
            this.labelDin44.Size = new System.Drawing.Size(38, 13);
            this.labelDin44.TabIndex = 32;
            this.labelDin44.Text = "DIN44";
            this.labelDin44.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin44.TextVarLink = null;
            // 
            // labelDout40B
            // 
            this.labelDout40B.AutoSize = true;
            this.labelDout40B.DisplayFormat.ReadOnly = false;
            this.labelDout40B.Location = new System.Drawing.Point(64, 119);
            this.labelDout40B.Name = "labelDout40B";
            this.labelDout40B.Size = new System.Drawing.Size(57, 13);
            this.labelDout40B.TabIndex = 31;
            this.labelDout40B.Text = "DOUT40B";
            this.labelDout40B.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDout40B.TextVarLink = null;
            // 
            // labelDout40A
            // 
            this.labelDout40A.AutoSize = true;
            this.labelDout40A.DisplayFormat.ReadOnly = false;
            this.labelDout40A.Location = new System.Drawing.Point(64, 101);
            this.labelDout40A.Name = "labelDout40A";
            this.labelDout40A.Size = new System.Drawing.Size(57, 13);
            this.labelDout40A.TabIndex = 30;
            this.labelDout40A.Text = "DOUT40A";
            this.labelDout40A.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDout40A.TextVarLink = null;
            // 
            // labelDin42B
            // 
            this.labelDin42B.AutoSize = true;
            this.labelDin42B.DisplayFormat.ReadOnly = false;
            this.labelDin42B.Location = new System.Drawing.Point(76, 83);
            this.labelDin42B.Name = "labelDin42B";
            this.labelDin42B.Size = new System.Drawing.Size(45, 13);
            this.labelDin42B.TabIndex = 29;
            this.labelDin42B.Text = "DIN42B";
            this.labelDin42B.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin42B.TextVarLink = null;
            // 
            // labelDin42A
            // 
            this.labelDin42A.AutoSize = true;
            this.labelDin42A.DisplayFormat.ReadOnly = false;
            this.labelDin42A.Location = new System.Drawing.Point(76, 65);
            this.labelDin42A.Name = "labelDin42A";
            this.labelDin42A.Size = new System.Drawing.Size(45, 13);
            this.labelDin42A.TabIndex = 28;
            this.labelDin42A.Text = "DIN42A";
            this.labelDin42A.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin42A.TextVarLink = null;
            // 
            // labelDin40B
            // 
            this.labelDin40B.AutoSize = true;
            this.labelDin40B.DisplayFormat.ReadOnly = false;
            this.labelDin40B.Location = new System.Drawing.Point(76, 47);
            this.labelDin40B.Name = "labelDin40B";
            this.labelDin40B.Size = new System.Drawing.Size(45, 13);
            this.labelDin40B.TabIndex = 27;
            this.labelDin40B.Text = "DIN40B";
            this.labelDin40B.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin40B.TextVarLink = null;
            // 
            // labelDin40A
            // 
            this.labelDin40A.AutoSize = true;
            this.labelDin40A.DisplayFormat.ReadOnly = false;
            this.labelDin40A.Location = new System.Drawing.Point(76, 29);
            this.labelDin40A.Name = "labelDin40A";
            this.labelDin40A.Size = new System.Drawing.Size(45, 13);
            this.labelDin40A.TabIndex = 26;
            this.labelDin40A.Text = "DIN40A";
            this.labelDin40A.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDin40A.TextVarLink = null;
            // 
            // ledStateControlDin40
            // 
            this.ledStateControlDin40.Command = null;
            this.ledStateControlDin40.Controls.Add(this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd);
            this.ledStateControlDin40.Controls.Add(this.ledPictureBox34);
            this.ledStateControlDin40.Controls.Add(this.ledPictureBox35);
            this.ledStateControlDin40.LabelTranslationKey = null;
            this.ledStateControlDin40.LabelWidth = 0;
            this.ledStateControlDin40.LEDLeftSide = true;
            this.ledStateControlDin40.LEDOnOff = false;
            this.ledStateControlDin40.LinkedVar = null;
            this.ledStateControlDin40.Location = new System.Drawing.Point(130, 38);
            this.ledStateControlDin40.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin40.Name = "ledStateControlDin40";
            this.ledStateControlDin40.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin40.TabIndex = 25;
            this.ledStateControlDin40.Translate = false;
            // 
            // object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd
            // 
            this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd.HelpInfo.Events.MouseDownEvent = true;
            this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd.Image = ((System.Drawing.Image)(resources.GetObject("object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd.Image")));
            this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd.Location = new System.Drawing.Point(0, 0);
            this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd.Name = "object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd";
            this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd.Size = new System.Drawing.Size(16, 16);
            this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd.TabIndex = 1;
            this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd.TabStop = false;
            // 
            // ledPictureBox34
            // 
            this.ledPictureBox34.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox34.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox34.Image")));
            this.ledPictureBox34.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox34.Name = "ledPictureBox34";
            this.ledPictureBox34.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox34.TabIndex = 1;
            this.ledPictureBox34.TabStop = false;
            // 
            // ledPictureBox35
            // 
            this.ledPictureBox35.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox35.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox35.Image")));
            this.ledPictureBox35.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox35.Name = "ledPictureBox35";
            this.ledPictureBox35.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox35.TabIndex = 1;
            this.ledPictureBox35.TabStop = false;
            // 
            // ledStateControlDin49
            // 
            this.ledStateControlDin49.Command = null;
            this.ledStateControlDin49.Controls.Add(this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247);
            this.ledStateControlDin49.Controls.Add(this.ledPictureBox14);
            this.ledStateControlDin49.Controls.Add(this.ledPictureBox15);
            this.ledStateControlDin49.Controls.Add(this.ledPictureBox16);
            this.ledStateControlDin49.LabelTranslationKey = null;
            this.ledStateControlDin49.LabelWidth = 0;
            this.ledStateControlDin49.LEDLeftSide = true;
            this.ledStateControlDin49.LEDOnOff = false;
            this.ledStateControlDin49.LinkedVar = null;
            this.ledStateControlDin49.Location = new System.Drawing.Point(130, 227);
            this.ledStateControlDin49.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin49.Name = "ledStateControlDin49";
            this.ledStateControlDin49.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin49.TabIndex = 24;
            this.ledStateControlDin49.Translate = false;
            // 
            // object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247
            // 
            this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247.HelpInfo.Events.MouseDownEvent = true;
            this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247.Image = ((System.Drawing.Image)(resources.GetObject("object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247.Image")));
            this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247.Location = new System.Drawing.Point(0, 0);
            this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247.Name = "object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247";
            this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247.Size = new System.Drawing.Size(16, 16);
            this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247.TabIndex = 1;
            this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247.TabStop = false;
            // 
            // ledPictureBox14
            // 
            this.ledPictureBox14.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox14.Image")));
            this.ledPictureBox14.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox14.Name = "ledPictureBox14";
            this.ledPictureBox14.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox14.TabIndex = 1;
            this.ledPictureBox14.TabStop = false;
            // 
            // ledPictureBox15
            // 
            this.ledPictureBox15.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox15.Image")));
            this.ledPictureBox15.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox15.Name = "ledPictureBox15";
            this.ledPictureBox15.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox15.TabIndex = 1;
            this.ledPictureBox15.TabStop = false;
            // 
            // ledPictureBox16
            // 
            this.ledPictureBox16.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox16.Image")));
            this.ledPictureBox16.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox16.Name = "ledPictureBox16";
            this.ledPictureBox16.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox16.TabIndex = 1;
            this.ledPictureBox16.TabStop = false;
            // 
            // ledStateControlDin48
            // 
            this.ledStateControlDin48.Command = null;
            this.ledStateControlDin48.Controls.Add(this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604);
            this.ledStateControlDin48.Controls.Add(this.ledPictureBox17);
            this.ledStateControlDin48.Controls.Add(this.ledPictureBox18);
            this.ledStateControlDin48.LabelTranslationKey = null;
            this.ledStateControlDin48.LabelWidth = 0;
            this.ledStateControlDin48.LEDLeftSide = true;
            this.ledStateControlDin48.LEDOnOff = false;
            this.ledStateControlDin48.LinkedVar = null;
            this.ledStateControlDin48.Location = new System.Drawing.Point(130, 209);
            this.ledStateControlDin48.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin48.Name = "ledStateControlDin48";
            this.ledStateControlDin48.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin48.TabIndex = 23;
            this.ledStateControlDin48.Translate = false;
            // 
            // object_8078d8f8_6215_49ce_b98d_a5c183f4c604
            // 
            this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604.HelpInfo.Events.MouseDownEvent = true;
            this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604.Image = ((System.Drawing.Image)(resources.GetObject("object_8078d8f8_6215_49ce_b98d_a5c183f4c604.Image")));
            this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604.Location = new System.Drawing.Point(0, 0);
            this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604.Name = "object_8078d8f8_6215_49ce_b98d_a5c183f4c604";
            this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604.Size = new System.Drawing.Size(16, 16);
            this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604.TabIndex = 1;
            this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604.TabStop = false;
            // 
            // ledPictureBox17
            // 
            this.ledPictureBox17.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox17.Image")));
            this.ledPictureBox17.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox17.Name = "ledPictureBox17";
            this.ledPictureBox17.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox17.TabIndex = 1;
            this.ledPictureBox17.TabStop = false;
            // 
            // ledPictureBox18
            // 
            this.ledPictureBox18.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox18.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox18.Image")));
            this.ledPictureBox18.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox18.Name = "ledPictureBox18";
            this.ledPictureBox18.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox18.TabIndex = 1;
            this.ledPictureBox18.TabStop = false;
            // 
            // ledStateControlDin47
            // 
            this.ledStateControlDin47.Command = null;
            this.ledStateControlDin47.Controls.Add(this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a);
            this.ledStateControlDin47.Controls.Add(this.ledPictureBox19);
            this.ledStateControlDin47.Controls.Add(this.ledPictureBox20);
            this.ledStateControlDin47.LabelTranslationKey = null;
            this.ledStateControlDin47.LabelWidth = 0;
            this.ledStateControlDin47.LEDLeftSide = true;
            this.ledStateControlDin47.LEDOnOff = false;
            this.ledStateControlDin47.LinkedVar = null;
            this.ledStateControlDin47.Location = new System.Drawing.Point(130, 191);
            this.ledStateControlDin47.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin47.Name = "ledStateControlDin47";
            this.ledStateControlDin47.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin47.TabIndex = 22;
            this.ledStateControlDin47.Translate = false;
            // 
            // object_7d216356_bd08_4c37_b38e_bcab10eb9b0a
            // 
            this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a.HelpInfo.Events.MouseDownEvent = true;
            this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a.Image = ((System.Drawing.Image)(resources.GetObject("object_7d216356_bd08_4c37_b38e_bcab10eb9b0a.Image")));
            this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a.Location = new System.Drawing.Point(0, 0);
            this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a.Name = "object_7d216356_bd08_4c37_b38e_bcab10eb9b0a";
            this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a.Size = new System.Drawing.Size(16, 16);
            this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a.TabIndex = 1;
            this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a.TabStop = false;
            // 
            // ledPictureBox19
            // 
            this.ledPictureBox19.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox19.Image")));
            this.ledPictureBox19.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox19.Name = "ledPictureBox19";
            this.ledPictureBox19.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox19.TabIndex = 1;
            this.ledPictureBox19.TabStop = false;
            // 
            // ledPictureBox20
            // 
            this.ledPictureBox20.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox20.Image")));
            this.ledPictureBox20.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox20.Name = "ledPictureBox20";
            this.ledPictureBox20.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox20.TabIndex = 1;
            this.ledPictureBox20.TabStop = false;
            // 
            // ledStateControlDin46
            // 
            this.ledStateControlDin46.Command = null;
            this.ledStateControlDin46.Controls.Add(this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7);
            this.ledStateControlDin46.Controls.Add(this.ledPictureBox21);
            this.ledStateControlDin46.LabelTranslationKey = null;
            this.ledStateControlDin46.LabelWidth = 0;
            this.ledStateControlDin46.LEDLeftSide = true;
            this.ledStateControlDin46.LEDOnOff = false;
            this.ledStateControlDin46.LinkedVar = null;
            this.ledStateControlDin46.Location = new System.Drawing.Point(130, 173);
            this.ledStateControlDin46.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin46.Name = "ledStateControlDin46";
            this.ledStateControlDin46.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin46.TabIndex = 21;
            this.ledStateControlDin46.Translate = false;
            // 
            // object_be4f934f_14cd_47e3_85c1_3126fe173cf7
            // 
            this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7.HelpInfo.Events.MouseDownEvent = true;
            this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7.Image = ((System.Drawing.Image)(resources.GetObject("object_be4f934f_14cd_47e3_85c1_3126fe173cf7.Image")));
            this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7.Location = new System.Drawing.Point(0, 0);
            this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7.Name = "object_be4f934f_14cd_47e3_85c1_3126fe173cf7";
            this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7.Size = new System.Drawing.Size(16, 16);
            this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7.TabIndex = 1;
            this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7.TabStop = false;
            // 
            // ledPictureBox21
            // 
            this.ledPictureBox21.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox21.Image")));
            this.ledPictureBox21.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox21.Name = "ledPictureBox21";
            this.ledPictureBox21.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox21.TabIndex = 1;
            this.ledPictureBox21.TabStop = false;
            // 
            // ledStateControlDin45
            // 
            this.ledStateControlDin45.Command = null;
            this.ledStateControlDin45.Controls.Add(this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038);
            this.ledStateControlDin45.Controls.Add(this.ledPictureBox22);
            this.ledStateControlDin45.Controls.Add(this.ledPictureBox23);
            this.ledStateControlDin45.Controls.Add(this.ledPictureBox24);
            this.ledStateControlDin45.LabelTranslationKey = null;
            this.ledStateControlDin45.LabelWidth = 0;
            this.ledStateControlDin45.LEDLeftSide = true;
            this.ledStateControlDin45.LEDOnOff = false;
            this.ledStateControlDin45.LinkedVar = null;
            this.ledStateControlDin45.Location = new System.Drawing.Point(130, 155);
            this.ledStateControlDin45.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin45.Name = "ledStateControlDin45";
            this.ledStateControlDin45.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin45.TabIndex = 20;
            this.ledStateControlDin45.Translate = false;
            // 
            // object_7c0d18a3_2cbe_45f0_88b5_542d83da5038
            // 
            this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038.HelpInfo.Events.MouseDownEvent = true;
            this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038.Image = ((System.Drawing.Image)(resources.GetObject("object_7c0d18a3_2cbe_45f0_88b5_542d83da5038.Image")));
            this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038.Location = new System.Drawing.Point(0, 0);
            this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038.Name = "object_7c0d18a3_2cbe_45f0_88b5_542d83da5038";
            this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038.Size = new System.Drawing.Size(16, 16);
            this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038.TabIndex = 1;
            this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038.TabStop = false;
            // 
            // ledPictureBox22
            // 
            this.ledPictureBox22.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox22.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox22.Image")));
            this.ledPictureBox22.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox22.Name = "ledPictureBox22";
            this.ledPictureBox22.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox22.TabIndex = 1;
            this.ledPictureBox22.TabStop = false;
            // 
            // ledPictureBox23
            // 
            this.ledPictureBox23.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox23.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox23.Image")));
            this.ledPictureBox23.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox23.Name = "ledPictureBox23";
            this.ledPictureBox23.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox23.TabIndex = 1;
            this.ledPictureBox23.TabStop = false;
            // 
            // ledPictureBox24
            // 
            this.ledPictureBox24.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox24.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox24.Image")));
            this.ledPictureBox24.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox24.Name = "ledPictureBox24";
            this.ledPictureBox24.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox24.TabIndex = 1;
            this.ledPictureBox24.TabStop = false;
            // 
            // ledStateControlDin44
            // 
            this.ledStateControlDin44.Command = null;
            this.ledStateControlDin44.Controls.Add(this.object_98f81852_02b4_4943_b5df_39d0e8fc801f);
            this.ledStateControlDin44.Controls.Add(this.ledPictureBox25);
            this.ledStateControlDin44.Controls.Add(this.ledPictureBox26);
            this.ledStateControlDin44.LabelTranslationKey = null;
            this.ledStateControlDin44.LabelWidth = 0;
            this.ledStateControlDin44.LEDLeftSide = true;
            this.ledStateControlDin44.LEDOnOff = false;
            this.ledStateControlDin44.LinkedVar = null;
            this.ledStateControlDin44.Location = new System.Drawing.Point(130, 137);
            this.ledStateControlDin44.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin44.Name = "ledStateControlDin44";
            this.ledStateControlDin44.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin44.TabIndex = 19;
            this.ledStateControlDin44.Translate = false;
            // 
            // object_98f81852_02b4_4943_b5df_39d0e8fc801f
            // 
            this.object_98f81852_02b4_4943_b5df_39d0e8fc801f.HelpInfo.Events.MouseDownEvent = true;
            this.object_98f81852_02b4_4943_b5df_39d0e8fc801f.Image = ((System.Drawing.Image)(resources.GetObject("object_98f81852_02b4_4943_b5df_39d0e8fc801f.Image")));
            this.object_98f81852_02b4_4943_b5df_39d0e8fc801f.Location = new System.Drawing.Point(0, 0);
            this.object_98f81852_02b4_4943_b5df_39d0e8fc801f.Name = "object_98f81852_02b4_4943_b5df_39d0e8fc801f";
            this.object_98f81852_02b4_4943_b5df_39d0e8fc801f.Size = new System.Drawing.Size(16, 16);
            this.object_98f81852_02b4_4943_b5df_39d0e8fc801f.TabIndex = 1;
            this.object_98f81852_02b4_4943_b5df_39d0e8fc801f.TabStop = false;
            // 
            // ledPictureBox25
            // 
            this.ledPictureBox25.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox25.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox25.Image")));
            this.ledPictureBox25.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox25.Name = "ledPictureBox25";
            this.ledPictureBox25.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox25.TabIndex = 1;
            this.ledPictureBox25.TabStop = false;
            // 
            // ledPictureBox26
            // 
            this.ledPictureBox26.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox26.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox26.Image")));
            this.ledPictureBox26.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox26.Name = "ledPictureBox26";
            this.ledPictureBox26.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox26.TabIndex = 1;
            this.ledPictureBox26.TabStop = false;
            // 
            // ledStateControlDout40
            // 
            this.ledStateControlDout40.Command = null;
            this.ledStateControlDout40.Controls.Add(this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964);
            this.ledStateControlDout40.Controls.Add(this.ledPictureBox29);
            this.ledStateControlDout40.LabelTranslationKey = null;
            this.ledStateControlDout40.LabelWidth = 0;
            this.ledStateControlDout40.LEDLeftSide = true;
            this.ledStateControlDout40.LEDOnOff = false;
            this.ledStateControlDout40.LinkedVar = null;
            this.ledStateControlDout40.Location = new System.Drawing.Point(130, 109);
            this.ledStateControlDout40.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDout40.Name = "ledStateControlDout40";
            this.ledStateControlDout40.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDout40.TabIndex = 17;
            this.ledStateControlDout40.Translate = false;
            // 
            // object_de27618b_67ec_4da8_8bc9_6e71df4c5964
            // 
            this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964.HelpInfo.Events.MouseDownEvent = true;
            this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964.Image = ((System.Drawing.Image)(resources.GetObject("object_de27618b_67ec_4da8_8bc9_6e71df4c5964.Image")));
            this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964.Location = new System.Drawing.Point(0, 0);
            this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964.Name = "object_de27618b_67ec_4da8_8bc9_6e71df4c5964";
            this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964.Size = new System.Drawing.Size(16, 16);
            this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964.TabIndex = 1;
            this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964.TabStop = false;
            // 
            // ledPictureBox29
            // 
            this.ledPictureBox29.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox29.Image")));
            this.ledPictureBox29.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox29.Name = "ledPictureBox29";
            this.ledPictureBox29.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox29.TabIndex = 1;
            this.ledPictureBox29.TabStop = false;
            // 
            // ledStateControlDin42
            // 
            this.ledStateControlDin42.Command = null;
            this.ledStateControlDin42.Controls.Add(this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3);
            this.ledStateControlDin42.Controls.Add(this.ledPictureBox32);
            this.ledStateControlDin42.LabelTranslationKey = null;
            this.ledStateControlDin42.LabelWidth = 0;
            this.ledStateControlDin42.LEDLeftSide = true;
            this.ledStateControlDin42.LEDOnOff = false;
            this.ledStateControlDin42.LinkedVar = null;
            this.ledStateControlDin42.Location = new System.Drawing.Point(130, 73);
            this.ledStateControlDin42.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin42.Name = "ledStateControlDin42";
            this.ledStateControlDin42.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin42.TabIndex = 15;
            this.ledStateControlDin42.Translate = false;
            // 
            // object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3
            // 
            this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3.HelpInfo.Events.MouseDownEvent = true;
            this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3.Image = ((System.Drawing.Image)(resources.GetObject("object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3.Image")));
            this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3.Location = new System.Drawing.Point(0, 0);
            this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3.Name = "object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3";
            this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3.Size = new System.Drawing.Size(16, 16);
            this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3.TabIndex = 1;
            this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3.TabStop = false;
            // 
            // ledPictureBox32
            // 
            this.ledPictureBox32.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox32.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox32.Image")));
            this.ledPictureBox32.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox32.Name = "ledPictureBox32";
            this.ledPictureBox32.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox32.TabIndex = 1;
            this.ledPictureBox32.TabStop = false;
            // 
            // ledStateControlC
            // 
            this.ledStateControlC.Command = null;
            this.ledStateControlC.Controls.Add(this.ledPictureBox13);
            this.ledStateControlC.LabelTranslationKey = null;
            this.ledStateControlC.LabelWidth = 0;
            this.ledStateControlC.LEDLeftSide = true;
            this.ledStateControlC.LEDOnOff = false;
            this.ledStateControlC.LinkedVar = null;
            this.ledStateControlC.Location = new System.Drawing.Point(244, 181);
            this.ledStateControlC.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlC.Name = "ledStateControlC";
            this.ledStateControlC.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlC.TabIndex = 9;
            this.ledStateControlC.Translate = false;
            // 
            // ledPictureBox13
            // 
            this.ledPictureBox13.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox13.Image")));
            this.ledPictureBox13.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox13.Name = "ledPictureBox13";
            this.ledPictureBox13.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox13.TabIndex = 1;
            this.ledPictureBox13.TabStop = false;
            // 
            // ledStateControlDout42
            // 
            this.ledStateControlDout42.Command = null;
            this.ledStateControlDout42.Controls.Add(this.object_35359224_e549_415c_b87e_e5b48b248559);
            this.ledStateControlDout42.Controls.Add(this.ledPictureBox4);
            this.ledStateControlDout42.LabelTranslationKey = null;
            this.ledStateControlDout42.LabelWidth = 0;
            this.ledStateControlDout42.LEDLeftSide = true;
            this.ledStateControlDout42.LEDOnOff = false;
            this.ledStateControlDout42.LinkedVar = null;
            this.ledStateControlDout42.Location = new System.Drawing.Point(244, 145);
            this.ledStateControlDout42.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDout42.Name = "ledStateControlDout42";
            this.ledStateControlDout42.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDout42.TabIndex = 7;
            this.ledStateControlDout42.Translate = false;
            // 
            // object_35359224_e549_415c_b87e_e5b48b248559
            // 
            this.object_35359224_e549_415c_b87e_e5b48b248559.HelpInfo.Events.MouseDownEvent = true;
            this.object_35359224_e549_415c_b87e_e5b48b248559.Image = ((System.Drawing.Image)(resources.GetObject("object_35359224_e549_415c_b87e_e5b48b248559.Image")));
            this.object_35359224_e549_415c_b87e_e5b48b248559.Location = new System.Drawing.Point(0, 0);
            this.object_35359224_e549_415c_b87e_e5b48b248559.Name = "object_35359224_e549_415c_b87e_e5b48b248559";
            this.object_35359224_e549_415c_b87e_e5b48b248559.Size = new System.Drawing.Size(16, 16);
            this.object_35359224_e549_415c_b87e_e5b48b248559.TabIndex = 1;
            this.object_35359224_e549_415c_b87e_e5b48b248559.TabStop = false;
            // 
            // ledPictureBox4
            // 
            this.ledPictureBox4.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox4.Image")));
            this.ledPictureBox4.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox4.Name = "ledPictureBox4";
            this.ledPictureBox4.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox4.TabIndex = 1;
            this.ledPictureBox4.TabStop = false;
            // 
            // ledStateControlDout41
            // 
            this.ledStateControlDout41.Command = null;
            this.ledStateControlDout41.Controls.Add(this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d);
            this.ledStateControlDout41.LabelTranslationKey = null;
            this.ledStateControlDout41.LabelWidth = 0;
            this.ledStateControlDout41.LEDLeftSide = true;
            this.ledStateControlDout41.LEDOnOff = false;
            this.ledStateControlDout41.LinkedVar = null;
            this.ledStateControlDout41.Location = new System.Drawing.Point(244, 110);
            this.ledStateControlDout41.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDout41.Name = "ledStateControlDout41";
            this.ledStateControlDout41.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDout41.TabIndex = 5;
            this.ledStateControlDout41.Translate = false;
            // 
            // object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d
            // 
            this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d.HelpInfo.Events.MouseDownEvent = true;
            this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d.Image = ((System.Drawing.Image)(resources.GetObject("object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d.Image")));
            this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d.Location = new System.Drawing.Point(0, 0);
            this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d.Name = "object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d";
            this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d.Size = new System.Drawing.Size(16, 16);
            this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d.TabIndex = 1;
            this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d.TabStop = false;
            // 
            // ledStateControlDin43
            // 
            this.ledStateControlDin43.Command = null;
            this.ledStateControlDin43.Controls.Add(this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3);
            this.ledStateControlDin43.LabelTranslationKey = null;
            this.ledStateControlDin43.LabelWidth = 0;
            this.ledStateControlDin43.LEDLeftSide = true;
            this.ledStateControlDin43.LEDOnOff = false;
            this.ledStateControlDin43.LinkedVar = null;
            this.ledStateControlDin43.Location = new System.Drawing.Point(244, 73);
            this.ledStateControlDin43.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin43.Name = "ledStateControlDin43";
            this.ledStateControlDin43.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin43.TabIndex = 3;
            this.ledStateControlDin43.Translate = false;
            // 
            // object_8723e721_e82e_46c4_bce0_e7c80d661cc3
            // 
            this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3.HelpInfo.Events.MouseDownEvent = true;
            this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3.Image = ((System.Drawing.Image)(resources.GetObject("object_8723e721_e82e_46c4_bce0_e7c80d661cc3.Image")));
            this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3.Location = new System.Drawing.Point(0, 0);
            this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3.Name = "object_8723e721_e82e_46c4_bce0_e7c80d661cc3";
            this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3.Size = new System.Drawing.Size(16, 16);
            this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3.TabIndex = 1;
            this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3.TabStop = false;
            // 
            // ledStateControlDin41
            // 
            this.ledStateControlDin41.Command = null;
            this.ledStateControlDin41.LabelTranslationKey = null;
            this.ledStateControlDin41.LabelWidth = 0;
            this.ledStateControlDin41.LEDLeftSide = true;
            this.ledStateControlDin41.LEDOnOff = false;
            this.ledStateControlDin41.LinkedVar = null;
            this.ledStateControlDin41.Location = new System.Drawing.Point(244, 37);
            this.ledStateControlDin41.Margin = new System.Windows.Forms.Padding(0);
            this.ledStateControlDin41.Name = "ledStateControlDin41";
            this.ledStateControlDin41.Size = new System.Drawing.Size(18, 18);
            this.ledStateControlDin41.TabIndex = 1;
            this.ledStateControlDin41.Translate = false;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Properties.Resources.ConnBasic;
            this.pictureBox.Location = new System.Drawing.Point(151, 26);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(90, 220);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // IoSettingsPage
            // 
            this.Controls.Add(this.groupBoxX40Safety);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "IoSettingsPage";
            this.Name = "IoSettingsPage";
            this.Size = new System.Drawing.Size(1315, 1028);
            this.Controls.SetChildIndex(this.groupBoxX40Safety, 0);
            this.groupBoxX40Safety.ResumeLayout(false);
            this.groupBoxX40Safety.PerformLayout();
            this.ledStateControlDin40.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox35)).EndInit();
            this.ledStateControlDin49.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox16)).EndInit();
            this.ledStateControlDin48.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_8078d8f8_6215_49ce_b98d_a5c183f4c604)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox18)).EndInit();
            this.ledStateControlDin47.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_7d216356_bd08_4c37_b38e_bcab10eb9b0a)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox20)).EndInit();
            this.ledStateControlDin46.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_be4f934f_14cd_47e3_85c1_3126fe173cf7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox21)).EndInit();
            this.ledStateControlDin45.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_7c0d18a3_2cbe_45f0_88b5_542d83da5038)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox24)).EndInit();
            this.ledStateControlDin44.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_98f81852_02b4_4943_b5df_39d0e8fc801f)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox26)).EndInit();
            this.ledStateControlDout40.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_de27618b_67ec_4da8_8bc9_6e71df4c5964)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox29)).EndInit();
            this.ledStateControlDin42.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox32)).EndInit();
            this.ledStateControlC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox13)).EndInit();
            this.ledStateControlDout42.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_35359224_e549_415c_b87e_e5b48b248559)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox4)).EndInit();
            this.ledStateControlDout41.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d)).EndInit();
            this.ledStateControlDin43.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_8723e721_e82e_46c4_bce0_e7c80d661cc3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion 

        private System.Windows.Forms.PictureBox pictureBox;
        private GroupBox groupBoxX40Safety;
        private LEDStateControl ledStateControlDin41;
        private LEDStateControl ledStateControlDin49;
        private LEDPictureBox object_f0e1d7e4_50c9_42b0_83ce_5ae54954f247;
        private LEDPictureBox ledPictureBox14;
        private LEDPictureBox ledPictureBox15;
        private LEDPictureBox ledPictureBox16;
        private LEDStateControl ledStateControlDin48;
        private LEDPictureBox object_8078d8f8_6215_49ce_b98d_a5c183f4c604;
        private LEDPictureBox ledPictureBox17;
        private LEDPictureBox ledPictureBox18;
        private LEDStateControl ledStateControlDin47;
        private LEDPictureBox object_7d216356_bd08_4c37_b38e_bcab10eb9b0a;
        private LEDPictureBox ledPictureBox19;
        private LEDPictureBox ledPictureBox20;
        private LEDStateControl ledStateControlDin46;
        private LEDPictureBox object_be4f934f_14cd_47e3_85c1_3126fe173cf7;
        private LEDPictureBox ledPictureBox21;
        private LEDStateControl ledStateControlDin45;
        private LEDPictureBox object_7c0d18a3_2cbe_45f0_88b5_542d83da5038;
        private LEDPictureBox ledPictureBox22;
        private LEDPictureBox ledPictureBox23;
        private LEDPictureBox ledPictureBox24;
        private LEDStateControl ledStateControlDin44;
        private LEDPictureBox object_98f81852_02b4_4943_b5df_39d0e8fc801f;
        private LEDPictureBox ledPictureBox25;
        private LEDPictureBox ledPictureBox26;
        private LEDStateControl ledStateControlDout40;
        private LEDPictureBox object_de27618b_67ec_4da8_8bc9_6e71df4c5964;
        private LEDPictureBox ledPictureBox29;
        private LEDStateControl ledStateControlDin42;
        private LEDPictureBox object_5dbf9014_9a45_4bf5_8942_9e45e5e4f8f3;
        private LEDPictureBox ledPictureBox32;
        private LEDStateControl ledStateControlC;
        private LEDPictureBox ledPictureBox13;
        private LEDStateControl ledStateControlDout42;
        private LEDPictureBox object_35359224_e549_415c_b87e_e5b48b248559;
        private LEDPictureBox ledPictureBox4;
        private LEDStateControl ledStateControlDout41;
        private LEDPictureBox object_bfc93170_cffe_4e8c_80d9_bd25c6905f1d;
        private LEDStateControl ledStateControlDin43;
        private LEDPictureBox object_8723e721_e82e_46c4_bce0_e7c80d661cc3;
        private LEDStateControl ledStateControlDin40;
        private LEDPictureBox object_f721a6e9_2a85_48d6_a249_7db6e4b8fedd;
        private LEDPictureBox ledPictureBox34;
        private LEDPictureBox ledPictureBox35;
        private Label labelDin40A;
        private Label labelGND;
        private Label label24V;
        private Label labelC2A;
        private Label labelC1A;
        private Label labelDout42B;
        private Label labelDout42A;
        private Label labelDout41B;
        private Label labelDout41A;
        private Label labelDin43B;
        private Label labelDin43A;
        private Label labelDin41B;
        private Label labelDin41A;
        private Label labelDin49;
        private Label labelDin48;
        private Label labelDin47;
        private Label labelDin46;
        private Label labelDin45;
        private Label labelDin44;
        private Label labelDout40B;
        private Label labelDout40A;
        private Label labelDin42B;
        private Label labelDin42A;
        private Label labelDin40B;
    }
}
