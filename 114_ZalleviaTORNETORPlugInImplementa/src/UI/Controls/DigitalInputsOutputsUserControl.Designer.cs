namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls
{
    public partial class DigitalInputsOutputsUserControl
    {
        private System.ComponentModel.IContainer components;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxInputs;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN4;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN3;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN2;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN1;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN7;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN5;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN9;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox7;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox8;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox9;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN8;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox4;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox5;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox6;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN10;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_12192643_daad_443f_aba1_3cf19696c582;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox2;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox3;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN6;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_a7da63b0_b629_40c9_a911_43ebf82dbd67;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOutputs;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT3;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_a884cd63_8f0b_46a6_9be8_629a37f8c076;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT4;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_1eccf671_07de_4cc0_b162_baf8611d7a2f;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN14;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_d46bb630_e562_4d85_b808_71f8b7514ec3;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN11;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_5b0e48ac_d0c2_4419_9174_d9ac0816be14;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN16;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_99fed7f3_e468_4899_aef3_a4d1812a1286;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN15;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN12;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_0845c442_f394_49a9_a33f_dfe86c17fcf8;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN13;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT2;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_7572293d_426c_496d_b97d_d6bdd59d260a;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox10;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT1;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_a6c613f2_afaf_49ba_bec5_7af8d22bb946;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalInputsOutputsUserControl));
            this.groupBoxInputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledDIN14 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_d46bb630_e562_4d85_b808_71f8b7514ec3 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN11 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN16 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_99fed7f3_e468_4899_aef3_a4d1812a1286 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN15 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN9 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPictureBox7 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox8 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox9 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN12 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN13 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN8 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPictureBox4 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox5 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox6 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN10 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_12192643_daad_443f_aba1_3cf19696c582 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox2 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox3 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN6 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox1 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN5 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDIN4 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN7 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.groupBoxOutputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledDOUT2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_7572293d_426c_496d_b97d_d6bdd59d260a = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox10 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDOUT1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDOUT3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDOUT4 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.groupBoxInputs.SuspendLayout();
            this.ledDIN14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_d46bb630_e562_4d85_b808_71f8b7514ec3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95)).BeginInit();
            this.ledDIN11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14)).BeginInit();
            this.ledDIN16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_99fed7f3_e468_4899_aef3_a4d1812a1286)).BeginInit();
            this.ledDIN15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f)).BeginInit();
            this.ledDIN9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox9)).BeginInit();
            this.ledDIN12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8)).BeginInit();
            this.ledDIN13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378)).BeginInit();
            this.ledDIN8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox6)).BeginInit();
            this.ledDIN10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_12192643_daad_443f_aba1_3cf19696c582)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).BeginInit();
            this.ledDIN6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
            this.ledDIN5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            this.groupBoxOutputs.SuspendLayout();
            this.ledDOUT2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_7572293d_426c_496d_b97d_d6bdd59d260a)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox10)).BeginInit();
            this.ledDOUT1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946)).BeginInit();
            this.ledDOUT3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076)).BeginInit();
            this.ledDOUT4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.ComponentsEnabled = true;
            this.groupBoxInputs.Controls.Add(this.ledDIN14);
            this.groupBoxInputs.Controls.Add(this.ledDIN11);
            this.groupBoxInputs.Controls.Add(this.ledDIN16);
            this.groupBoxInputs.Controls.Add(this.ledDIN15);
            this.groupBoxInputs.Controls.Add(this.ledDIN9);
            this.groupBoxInputs.Controls.Add(this.ledDIN12);
            this.groupBoxInputs.Controls.Add(this.ledDIN13);
            this.groupBoxInputs.Controls.Add(this.ledDIN8);
            this.groupBoxInputs.Controls.Add(this.ledDIN10);
            this.groupBoxInputs.Controls.Add(this.ledDIN6);
            this.groupBoxInputs.Controls.Add(this.ledDIN5);
            this.groupBoxInputs.Controls.Add(this.ledDIN4);
            this.groupBoxInputs.Controls.Add(this.ledDIN3);
            this.groupBoxInputs.Controls.Add(this.ledDIN2);
            this.groupBoxInputs.Controls.Add(this.ledDIN1);
            this.groupBoxInputs.Controls.Add(this.ledDIN7);
            this.groupBoxInputs.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.Size = new System.Drawing.Size(495, 216);
            this.groupBoxInputs.TabIndex = 2;
            this.groupBoxInputs.TabStop = false;
            this.groupBoxInputs.Text = "Digitale Eingänge";
            this.groupBoxInputs.TranslationKey = null;
            // 
            // ledDIN14
            // 
            this.ledDIN14.Command = null;
            this.ledDIN14.Controls.Add(this.object_d46bb630_e562_4d85_b808_71f8b7514ec3);
            this.ledDIN14.Controls.Add(this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95);
            this.ledDIN14.LabelText = "STO-Eingang 2";
            this.ledDIN14.LabelTranslationKey = null;
            this.ledDIN14.LabelWidth = 260;
            this.ledDIN14.LEDLeftSide = true;
            this.ledDIN14.LEDOnOff = false;
            this.ledDIN14.LinkedVar = null;
            this.ledDIN14.Location = new System.Drawing.Point(224, 144);
            this.ledDIN14.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN14.Name = "ledDIN14";
            this.ledDIN14.Size = new System.Drawing.Size(266, 20);
            this.ledDIN14.TabIndex = 18;
            // 
            // object_d46bb630_e562_4d85_b808_71f8b7514ec3
            // 
            this.object_d46bb630_e562_4d85_b808_71f8b7514ec3.HelpInfo.Events.MouseDownEvent = true;
            this.object_d46bb630_e562_4d85_b808_71f8b7514ec3.Image = ((System.Drawing.Image)(resources.GetObject("object_d46bb630_e562_4d85_b808_71f8b7514ec3.Image")));
            this.object_d46bb630_e562_4d85_b808_71f8b7514ec3.Location = new System.Drawing.Point(0, 0);
            this.object_d46bb630_e562_4d85_b808_71f8b7514ec3.Name = "object_d46bb630_e562_4d85_b808_71f8b7514ec3";
            this.object_d46bb630_e562_4d85_b808_71f8b7514ec3.Size = new System.Drawing.Size(16, 16);
            this.object_d46bb630_e562_4d85_b808_71f8b7514ec3.TabIndex = 1;
            this.object_d46bb630_e562_4d85_b808_71f8b7514ec3.TabStop = false;
            // 
            // object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95
            // 
            this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95.HelpInfo.Events.MouseDownEvent = true;
            this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95.Image = ((System.Drawing.Image)(resources.GetObject("object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95.Image")));
            this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95.Location = new System.Drawing.Point(0, 0);
            this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95.Name = "object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95";
            this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95.Size = new System.Drawing.Size(16, 16);
            this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95.TabIndex = 1;
            this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95.TabStop = false;
            // 
            // ledDIN11
            // 
            this.ledDIN11.Command = null;
            this.ledDIN11.Controls.Add(this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14);
            this.ledDIN11.LabelText = "Freigabe";
            this.ledDIN11.LabelTranslationKey = null;
            this.ledDIN11.LabelWidth = 260;
            this.ledDIN11.LEDLeftSide = true;
            this.ledDIN11.LEDOnOff = false;
            this.ledDIN11.LinkedVar = null;
            this.ledDIN11.Location = new System.Drawing.Point(224, 69);
            this.ledDIN11.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN11.Name = "ledDIN11";
            this.ledDIN11.Size = new System.Drawing.Size(265, 20);
            this.ledDIN11.TabIndex = 17;
            // 
            // object_5b0e48ac_d0c2_4419_9174_d9ac0816be14
            // 
            this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14.HelpInfo.Events.MouseDownEvent = true;
            this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14.Image = ((System.Drawing.Image)(resources.GetObject("object_5b0e48ac_d0c2_4419_9174_d9ac0816be14.Image")));
            this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14.Location = new System.Drawing.Point(0, 0);
            this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14.Name = "object_5b0e48ac_d0c2_4419_9174_d9ac0816be14";
            this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14.Size = new System.Drawing.Size(16, 16);
            this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14.TabIndex = 1;
            this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14.TabStop = false;
            // 
            // ledDIN16
            // 
            this.ledDIN16.Command = null;
            this.ledDIN16.Controls.Add(this.object_99fed7f3_e468_4899_aef3_a4d1812a1286);
            this.ledDIN16.LabelText = "Schalter-Eingang 2";
            this.ledDIN16.LabelTranslationKey = null;
            this.ledDIN16.LabelWidth = 260;
            this.ledDIN16.LEDLeftSide = true;
            this.ledDIN16.LEDOnOff = false;
            this.ledDIN16.LinkedVar = null;
            this.ledDIN16.Location = new System.Drawing.Point(224, 194);
            this.ledDIN16.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN16.Name = "ledDIN16";
            this.ledDIN16.Size = new System.Drawing.Size(265, 20);
            this.ledDIN16.TabIndex = 16;
            // 
            // object_99fed7f3_e468_4899_aef3_a4d1812a1286
            // 
            this.object_99fed7f3_e468_4899_aef3_a4d1812a1286.HelpInfo.Events.MouseDownEvent = true;
            this.object_99fed7f3_e468_4899_aef3_a4d1812a1286.Image = ((System.Drawing.Image)(resources.GetObject("object_99fed7f3_e468_4899_aef3_a4d1812a1286.Image")));
            this.object_99fed7f3_e468_4899_aef3_a4d1812a1286.Location = new System.Drawing.Point(0, 0);
            this.object_99fed7f3_e468_4899_aef3_a4d1812a1286.Name = "object_99fed7f3_e468_4899_aef3_a4d1812a1286";
            this.object_99fed7f3_e468_4899_aef3_a4d1812a1286.Size = new System.Drawing.Size(16, 16);
            this.object_99fed7f3_e468_4899_aef3_a4d1812a1286.TabIndex = 1;
            this.object_99fed7f3_e468_4899_aef3_a4d1812a1286.TabStop = false;
            // 
            // ledDIN15
            // 
            this.ledDIN15.Command = null;
            this.ledDIN15.Controls.Add(this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f);
            this.ledDIN15.LabelText = "Schalter-Eingang 1";
            this.ledDIN15.LabelTranslationKey = null;
            this.ledDIN15.LabelWidth = 260;
            this.ledDIN15.LEDLeftSide = true;
            this.ledDIN15.LEDOnOff = false;
            this.ledDIN15.LinkedVar = null;
            this.ledDIN15.Location = new System.Drawing.Point(224, 169);
            this.ledDIN15.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN15.Name = "ledDIN15";
            this.ledDIN15.Size = new System.Drawing.Size(265, 20);
            this.ledDIN15.TabIndex = 15;
            // 
            // object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f
            // 
            this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f.HelpInfo.Events.MouseDownEvent = true;
            this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f.Image = ((System.Drawing.Image)(resources.GetObject("object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f.Image")));
            this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f.Location = new System.Drawing.Point(0, 0);
            this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f.Name = "object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f";
            this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f.Size = new System.Drawing.Size(16, 16);
            this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f.TabIndex = 1;
            this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f.TabStop = false;
            // 
            // ledDIN9
            // 
            this.ledDIN9.Command = null;
            this.ledDIN9.Controls.Add(this.ledPictureBox7);
            this.ledDIN9.Controls.Add(this.ledPictureBox8);
            this.ledDIN9.Controls.Add(this.ledPictureBox9);
            this.ledDIN9.LabelText = "Bremse öffnen / Restweg löschen";
            this.ledDIN9.LabelTranslationKey = null;
            this.ledDIN9.LabelWidth = 260;
            this.ledDIN9.LEDLeftSide = true;
            this.ledDIN9.LEDOnOff = false;
            this.ledDIN9.LinkedVar = null;
            this.ledDIN9.Location = new System.Drawing.Point(224, 19);
            this.ledDIN9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN9.Name = "ledDIN9";
            this.ledDIN9.Size = new System.Drawing.Size(265, 20);
            this.ledDIN9.TabIndex = 12;
            // 
            // ledPictureBox7
            // 
            this.ledPictureBox7.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox7.Image")));
            this.ledPictureBox7.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox7.Name = "ledPictureBox7";
            this.ledPictureBox7.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox7.TabIndex = 1;
            this.ledPictureBox7.TabStop = false;
            // 
            // ledPictureBox8
            // 
            this.ledPictureBox8.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox8.Image")));
            this.ledPictureBox8.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox8.Name = "ledPictureBox8";
            this.ledPictureBox8.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox8.TabIndex = 1;
            this.ledPictureBox8.TabStop = false;
            // 
            // ledPictureBox9
            // 
            this.ledPictureBox9.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox9.Image")));
            this.ledPictureBox9.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox9.Name = "ledPictureBox9";
            this.ledPictureBox9.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox9.TabIndex = 1;
            this.ledPictureBox9.TabStop = false;
            // 
            // ledDIN12
            // 
            this.ledDIN12.Command = null;
            this.ledDIN12.Controls.Add(this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8);
            this.ledDIN12.LabelText = "SampleInput";
            this.ledDIN12.LabelTranslationKey = null;
            this.ledDIN12.LabelWidth = 260;
            this.ledDIN12.LEDLeftSide = true;
            this.ledDIN12.LEDOnOff = false;
            this.ledDIN12.LinkedVar = null;
            this.ledDIN12.Location = new System.Drawing.Point(224, 94);
            this.ledDIN12.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN12.Name = "ledDIN12";
            this.ledDIN12.Size = new System.Drawing.Size(265, 20);
            this.ledDIN12.TabIndex = 14;
            // 
            // object_0845c442_f394_49a9_a33f_dfe86c17fcf8
            // 
            this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8.HelpInfo.Events.MouseDownEvent = true;
            this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8.Image = ((System.Drawing.Image)(resources.GetObject("object_0845c442_f394_49a9_a33f_dfe86c17fcf8.Image")));
            this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8.Location = new System.Drawing.Point(0, 0);
            this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8.Name = "object_0845c442_f394_49a9_a33f_dfe86c17fcf8";
            this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8.Size = new System.Drawing.Size(16, 16);
            this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8.TabIndex = 1;
            this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8.TabStop = false;
            // 
            // ledDIN13
            // 
            this.ledDIN13.Command = null;
            this.ledDIN13.Controls.Add(this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378);
            this.ledDIN13.LabelText = "STO-Eingang 1";
            this.ledDIN13.LabelTranslationKey = null;
            this.ledDIN13.LabelWidth = 260;
            this.ledDIN13.LEDLeftSide = true;
            this.ledDIN13.LEDOnOff = false;
            this.ledDIN13.LinkedVar = null;
            this.ledDIN13.Location = new System.Drawing.Point(224, 119);
            this.ledDIN13.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN13.Name = "ledDIN13";
            this.ledDIN13.Size = new System.Drawing.Size(265, 20);
            this.ledDIN13.TabIndex = 13;
            // 
            // object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378
            // 
            this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378.HelpInfo.Events.MouseDownEvent = true;
            this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378.Image = ((System.Drawing.Image)(resources.GetObject("object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378.Image")));
            this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378.Location = new System.Drawing.Point(0, 0);
            this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378.Name = "object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378";
            this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378.Size = new System.Drawing.Size(16, 16);
            this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378.TabIndex = 1;
            this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378.TabStop = false;
            // 
            // ledDIN8
            // 
            this.ledDIN8.Command = null;
            this.ledDIN8.Controls.Add(this.ledPictureBox4);
            this.ledDIN8.Controls.Add(this.ledPictureBox5);
            this.ledDIN8.Controls.Add(this.ledPictureBox6);
            this.ledDIN8.LabelText = "Start";
            this.ledDIN8.LabelTranslationKey = null;
            this.ledDIN8.LabelWidth = 200;
            this.ledDIN8.LEDLeftSide = true;
            this.ledDIN8.LEDOnOff = false;
            this.ledDIN8.LinkedVar = null;
            this.ledDIN8.Location = new System.Drawing.Point(5, 194);
            this.ledDIN8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN8.Name = "ledDIN8";
            this.ledDIN8.Size = new System.Drawing.Size(209, 20);
            this.ledDIN8.TabIndex = 11;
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
            // ledPictureBox5
            // 
            this.ledPictureBox5.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox5.Image")));
            this.ledPictureBox5.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox5.Name = "ledPictureBox5";
            this.ledPictureBox5.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox5.TabIndex = 1;
            this.ledPictureBox5.TabStop = false;
            // 
            // ledPictureBox6
            // 
            this.ledPictureBox6.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox6.Image")));
            this.ledPictureBox6.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox6.Name = "ledPictureBox6";
            this.ledPictureBox6.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox6.TabIndex = 1;
            this.ledPictureBox6.TabStop = false;
            // 
            // ledDIN10
            // 
            this.ledDIN10.Command = null;
            this.ledDIN10.Controls.Add(this.object_12192643_daad_443f_aba1_3cf19696c582);
            this.ledDIN10.Controls.Add(this.ledPictureBox2);
            this.ledDIN10.Controls.Add(this.ledPictureBox3);
            this.ledDIN10.LabelText = "Stop";
            this.ledDIN10.LabelTranslationKey = null;
            this.ledDIN10.LabelWidth = 260;
            this.ledDIN10.LEDLeftSide = true;
            this.ledDIN10.LEDOnOff = false;
            this.ledDIN10.LinkedVar = null;
            this.ledDIN10.Location = new System.Drawing.Point(224, 44);
            this.ledDIN10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN10.Name = "ledDIN10";
            this.ledDIN10.Size = new System.Drawing.Size(209, 20);
            this.ledDIN10.TabIndex = 10;
            // 
            // object_12192643_daad_443f_aba1_3cf19696c582
            // 
            this.object_12192643_daad_443f_aba1_3cf19696c582.HelpInfo.Events.MouseDownEvent = true;
            this.object_12192643_daad_443f_aba1_3cf19696c582.Image = ((System.Drawing.Image)(resources.GetObject("object_12192643_daad_443f_aba1_3cf19696c582.Image")));
            this.object_12192643_daad_443f_aba1_3cf19696c582.Location = new System.Drawing.Point(0, 0);
            this.object_12192643_daad_443f_aba1_3cf19696c582.Name = "object_12192643_daad_443f_aba1_3cf19696c582";
            this.object_12192643_daad_443f_aba1_3cf19696c582.Size = new System.Drawing.Size(16, 16);
            this.object_12192643_daad_443f_aba1_3cf19696c582.TabIndex = 1;
            this.object_12192643_daad_443f_aba1_3cf19696c582.TabStop = false;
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
            // ledDIN6
            // 
            this.ledDIN6.Command = null;
            this.ledDIN6.Controls.Add(this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67);
            this.ledDIN6.Controls.Add(this.ledPictureBox1);
            this.ledDIN6.LabelText = "Satzselektion 6";
            this.ledDIN6.LabelTranslationKey = null;
            this.ledDIN6.LabelWidth = 200;
            this.ledDIN6.LEDLeftSide = true;
            this.ledDIN6.LEDOnOff = false;
            this.ledDIN6.LinkedVar = null;
            this.ledDIN6.Location = new System.Drawing.Point(5, 144);
            this.ledDIN6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN6.Name = "ledDIN6";
            this.ledDIN6.Size = new System.Drawing.Size(209, 20);
            this.ledDIN6.TabIndex = 9;
            // 
            // object_a7da63b0_b629_40c9_a911_43ebf82dbd67
            // 
            this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67.HelpInfo.Events.MouseDownEvent = true;
            this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67.Image = ((System.Drawing.Image)(resources.GetObject("object_a7da63b0_b629_40c9_a911_43ebf82dbd67.Image")));
            this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67.Location = new System.Drawing.Point(0, 0);
            this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67.Name = "object_a7da63b0_b629_40c9_a911_43ebf82dbd67";
            this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67.Size = new System.Drawing.Size(16, 16);
            this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67.TabIndex = 1;
            this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67.TabStop = false;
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
            // ledDIN5
            // 
            this.ledDIN5.Command = null;
            this.ledDIN5.Controls.Add(this.ledIndexedPictureBox);
            this.ledDIN5.LabelText = "Satzselektion 5";
            this.ledDIN5.LabelTranslationKey = null;
            this.ledDIN5.LabelWidth = 200;
            this.ledDIN5.LEDLeftSide = true;
            this.ledDIN5.LEDOnOff = false;
            this.ledDIN5.LinkedVar = null;
            this.ledDIN5.Location = new System.Drawing.Point(5, 119);
            this.ledDIN5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN5.Name = "ledDIN5";
            this.ledDIN5.Size = new System.Drawing.Size(209, 20);
            this.ledDIN5.TabIndex = 8;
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
            // ledDIN4
            // 
            this.ledDIN4.Command = null;
            this.ledDIN4.LabelText = "Satzselektion 4";
            this.ledDIN4.LabelTranslationKey = null;
            this.ledDIN4.LabelWidth = 200;
            this.ledDIN4.LEDLeftSide = true;
            this.ledDIN4.LEDOnOff = false;
            this.ledDIN4.LinkedVar = null;
            this.ledDIN4.Location = new System.Drawing.Point(5, 94);
            this.ledDIN4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN4.Name = "ledDIN4";
            this.ledDIN4.Size = new System.Drawing.Size(209, 20);
            this.ledDIN4.TabIndex = 0;
            // 
            // ledDIN3
            // 
            this.ledDIN3.Command = null;
            this.ledDIN3.LabelText = "Satzselektion 3";
            this.ledDIN3.LabelTranslationKey = null;
            this.ledDIN3.LabelWidth = 200;
            this.ledDIN3.LEDLeftSide = true;
            this.ledDIN3.LEDOnOff = false;
            this.ledDIN3.LinkedVar = null;
            this.ledDIN3.Location = new System.Drawing.Point(5, 69);
            this.ledDIN3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN3.Name = "ledDIN3";
            this.ledDIN3.Size = new System.Drawing.Size(209, 20);
            this.ledDIN3.TabIndex = 1;
            // 
            // ledDIN2
            // 
            this.ledDIN2.Command = null;
            this.ledDIN2.LabelText = "Satzselektion 2";
            this.ledDIN2.LabelTranslationKey = null;
            this.ledDIN2.LabelWidth = 200;
            this.ledDIN2.LEDLeftSide = true;
            this.ledDIN2.LEDOnOff = false;
            this.ledDIN2.LinkedVar = null;
            this.ledDIN2.Location = new System.Drawing.Point(5, 44);
            this.ledDIN2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN2.Name = "ledDIN2";
            this.ledDIN2.Size = new System.Drawing.Size(209, 20);
            this.ledDIN2.TabIndex = 2;
            // 
            // ledDIN1
            // 
            this.ledDIN1.Command = null;
            this.ledDIN1.LabelText = "Satzselektion 1";
            this.ledDIN1.LabelTranslationKey = null;
            this.ledDIN1.LabelWidth = 200;
            this.ledDIN1.LEDLeftSide = true;
            this.ledDIN1.LEDOnOff = false;
            this.ledDIN1.LinkedVar = null;
            this.ledDIN1.Location = new System.Drawing.Point(5, 19);
            this.ledDIN1.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN1.Name = "ledDIN1";
            this.ledDIN1.Size = new System.Drawing.Size(209, 20);
            this.ledDIN1.TabIndex = 7;
            // 
            // ledDIN7
            // 
            this.ledDIN7.Command = null;
            this.ledDIN7.LabelText = "Mode";
            this.ledDIN7.LabelTranslationKey = null;
            this.ledDIN7.LabelWidth = 200;
            this.ledDIN7.LEDLeftSide = true;
            this.ledDIN7.LEDOnOff = false;
            this.ledDIN7.LinkedVar = null;
            this.ledDIN7.Location = new System.Drawing.Point(5, 169);
            this.ledDIN7.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN7.Name = "ledDIN7";
            this.ledDIN7.Size = new System.Drawing.Size(209, 20);
            this.ledDIN7.TabIndex = 6;
            // 
            // groupBoxOutputs
            // 
            this.groupBoxOutputs.ComponentsEnabled = true;
            this.groupBoxOutputs.Controls.Add(this.ledDOUT2);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT1);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT3);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT4);
            this.groupBoxOutputs.Location = new System.Drawing.Point(501, 0);
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.groupBoxOutputs.Size = new System.Drawing.Size(260, 216);
            this.groupBoxOutputs.TabIndex = 3;
            this.groupBoxOutputs.TabStop = false;
            this.groupBoxOutputs.Text = "Digitale Ausgänge";
            this.groupBoxOutputs.TranslationKey = null;
            // 
            // ledDOUT2
            // 
            this.ledDOUT2.Command = null;
            this.ledDOUT2.Controls.Add(this.object_7572293d_426c_496d_b97d_d6bdd59d260a);
            this.ledDOUT2.Controls.Add(this.ledPictureBox10);
            this.ledDOUT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledDOUT2.LabelText = "";
            this.ledDOUT2.LabelTranslationKey = null;
            this.ledDOUT2.LabelWidth = 250;
            this.ledDOUT2.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT2.LEDLeftSide = true;
            this.ledDOUT2.LEDOnOff = false;
            this.ledDOUT2.LinkedVar = null;
            this.ledDOUT2.Location = new System.Drawing.Point(5, 44);
            this.ledDOUT2.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT2.Name = "ledDOUT2";
            this.ledDOUT2.Size = new System.Drawing.Size(250, 20);
            this.ledDOUT2.TabIndex = 7;
            this.ledDOUT2.Translate = false;
            // 
            // object_7572293d_426c_496d_b97d_d6bdd59d260a
            // 
            this.object_7572293d_426c_496d_b97d_d6bdd59d260a.HelpInfo.Events.MouseDownEvent = true;
            this.object_7572293d_426c_496d_b97d_d6bdd59d260a.Image = ((System.Drawing.Image)(resources.GetObject("object_7572293d_426c_496d_b97d_d6bdd59d260a.Image")));
            this.object_7572293d_426c_496d_b97d_d6bdd59d260a.Location = new System.Drawing.Point(0, 0);
            this.object_7572293d_426c_496d_b97d_d6bdd59d260a.Name = "object_7572293d_426c_496d_b97d_d6bdd59d260a";
            this.object_7572293d_426c_496d_b97d_d6bdd59d260a.Size = new System.Drawing.Size(16, 16);
            this.object_7572293d_426c_496d_b97d_d6bdd59d260a.TabIndex = 1;
            this.object_7572293d_426c_496d_b97d_d6bdd59d260a.TabStop = false;
            // 
            // ledPictureBox10
            // 
            this.ledPictureBox10.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox10.Image")));
            this.ledPictureBox10.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox10.Name = "ledPictureBox10";
            this.ledPictureBox10.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox10.TabIndex = 1;
            this.ledPictureBox10.TabStop = false;
            // 
            // ledDOUT1
            // 
            this.ledDOUT1.Command = null;
            this.ledDOUT1.Controls.Add(this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6);
            this.ledDOUT1.Controls.Add(this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946);
            this.ledDOUT1.LabelText = "Motion Complete (MC)";
            this.ledDOUT1.LabelTranslationKey = null;
            this.ledDOUT1.LabelWidth = 250;
            this.ledDOUT1.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT1.LEDLeftSide = true;
            this.ledDOUT1.LEDOnOff = false;
            this.ledDOUT1.LinkedVar = null;
            this.ledDOUT1.Location = new System.Drawing.Point(5, 19);
            this.ledDOUT1.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT1.Name = "ledDOUT1";
            this.ledDOUT1.Size = new System.Drawing.Size(250, 20);
            this.ledDOUT1.TabIndex = 6;
            // 
            // object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6
            // 
            this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6.HelpInfo.Events.MouseDownEvent = true;
            this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6.Image = ((System.Drawing.Image)(resources.GetObject("object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6.Image")));
            this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6.Location = new System.Drawing.Point(0, 0);
            this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6.Name = "object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6";
            this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6.Size = new System.Drawing.Size(16, 16);
            this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6.TabIndex = 1;
            this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6.TabStop = false;
            // 
            // object_a6c613f2_afaf_49ba_bec5_7af8d22bb946
            // 
            this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946.HelpInfo.Events.MouseDownEvent = true;
            this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946.Image = ((System.Drawing.Image)(resources.GetObject("object_a6c613f2_afaf_49ba_bec5_7af8d22bb946.Image")));
            this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946.Location = new System.Drawing.Point(0, 0);
            this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946.Name = "object_a6c613f2_afaf_49ba_bec5_7af8d22bb946";
            this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946.Size = new System.Drawing.Size(16, 16);
            this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946.TabIndex = 1;
            this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946.TabStop = false;
            // 
            // ledDOUT3
            // 
            this.ledDOUT3.Command = null;
            this.ledDOUT3.Controls.Add(this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076);
            this.ledDOUT3.LabelText = "Start Acknowledge";
            this.ledDOUT3.LabelTranslationKey = null;
            this.ledDOUT3.LabelWidth = 250;
            this.ledDOUT3.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT3.LEDLeftSide = true;
            this.ledDOUT3.LEDOnOff = false;
            this.ledDOUT3.LinkedVar = null;
            this.ledDOUT3.Location = new System.Drawing.Point(5, 69);
            this.ledDOUT3.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT3.Name = "ledDOUT3";
            this.ledDOUT3.Size = new System.Drawing.Size(250, 20);
            this.ledDOUT3.TabIndex = 1;
            // 
            // object_a884cd63_8f0b_46a6_9be8_629a37f8c076
            // 
            this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076.HelpInfo.Events.MouseDownEvent = true;
            this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076.Image = ((System.Drawing.Image)(resources.GetObject("object_a884cd63_8f0b_46a6_9be8_629a37f8c076.Image")));
            this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076.Location = new System.Drawing.Point(0, 0);
            this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076.Name = "object_a884cd63_8f0b_46a6_9be8_629a37f8c076";
            this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076.Size = new System.Drawing.Size(16, 16);
            this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076.TabIndex = 1;
            this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076.TabStop = false;
            // 
            // ledDOUT4
            // 
            this.ledDOUT4.Command = null;
            this.ledDOUT4.Controls.Add(this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f);
            this.ledDOUT4.LabelText = "Motion Complete (MC)";
            this.ledDOUT4.LabelTranslationKey = null;
            this.ledDOUT4.LabelWidth = 250;
            this.ledDOUT4.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT4.LEDLeftSide = true;
            this.ledDOUT4.LEDOnOff = false;
            this.ledDOUT4.LinkedVar = null;
            this.ledDOUT4.Location = new System.Drawing.Point(5, 94);
            this.ledDOUT4.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT4.Name = "ledDOUT4";
            this.ledDOUT4.Size = new System.Drawing.Size(250, 20);
            this.ledDOUT4.TabIndex = 0;
            // 
            // object_1eccf671_07de_4cc0_b162_baf8611d7a2f
            // 
            this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f.HelpInfo.Events.MouseDownEvent = true;
            this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f.Image = ((System.Drawing.Image)(resources.GetObject("object_1eccf671_07de_4cc0_b162_baf8611d7a2f.Image")));
            this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f.Location = new System.Drawing.Point(0, 0);
            this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f.Name = "object_1eccf671_07de_4cc0_b162_baf8611d7a2f";
            this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f.Size = new System.Drawing.Size(16, 16);
            this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f.TabIndex = 1;
            this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f.TabStop = false;
            // 
            // DigitalInputsOutputsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxInputs);
            this.Controls.Add(this.groupBoxOutputs);
            this.Name = "DigitalInputsOutputsUserControl";
            this.Size = new System.Drawing.Size(765, 216);
            this.Controls.SetChildIndex(this.groupBoxOutputs, 0);
            this.Controls.SetChildIndex(this.groupBoxInputs, 0);
            this.groupBoxInputs.ResumeLayout(false);
            this.ledDIN14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_d46bb630_e562_4d85_b808_71f8b7514ec3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.object_0a8dcfb4_271d_4a09_bfe1_65ae846a7b95)).EndInit();
            this.ledDIN11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_5b0e48ac_d0c2_4419_9174_d9ac0816be14)).EndInit();
            this.ledDIN16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_99fed7f3_e468_4899_aef3_a4d1812a1286)).EndInit();
            this.ledDIN15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_3262c9b6_5321_4ea0_b3f5_7209a6a4946f)).EndInit();
            this.ledDIN9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox9)).EndInit();
            this.ledDIN12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_0845c442_f394_49a9_a33f_dfe86c17fcf8)).EndInit();
            this.ledDIN13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_3df71e6d_7327_4de7_ac50_e7c8b0f1b378)).EndInit();
            this.ledDIN8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox6)).EndInit();
            this.ledDIN10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_12192643_daad_443f_aba1_3cf19696c582)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).EndInit();
            this.ledDIN6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_a7da63b0_b629_40c9_a911_43ebf82dbd67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
            this.ledDIN5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            this.groupBoxOutputs.ResumeLayout(false);
            this.ledDOUT2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_7572293d_426c_496d_b97d_d6bdd59d260a)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox10)).EndInit();
            this.ledDOUT1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_76a6d2da_bcde_4c6e_bca8_0be8c6d0dcd6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.object_a6c613f2_afaf_49ba_bec5_7af8d22bb946)).EndInit();
            this.ledDOUT3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_a884cd63_8f0b_46a6_9be8_629a37f8c076)).EndInit();
            this.ledDOUT4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_1eccf671_07de_4cc0_b162_baf8611d7a2f)).EndInit();
            this.ResumeLayout(false);

        }

    }
} //end of root namespace
