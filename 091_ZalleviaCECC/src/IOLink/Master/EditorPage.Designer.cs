using System.Windows.Forms;
using System.ComponentModel;


namespace Zallevia.CECC.IOLink.Master
{
    partial class EditorPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorPage));
            this.pB_VendorLogo = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.bPort1 = new System.Windows.Forms.Button();
            this.bPort2 = new System.Windows.Forms.Button();
            this.bPort3 = new System.Windows.Forms.Button();
            this.bPort4 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bPort5 = new System.Windows.Forms.Button();
            this.bPort6 = new System.Windows.Forms.Button();
            this.bPort7 = new System.Windows.Forms.Button();
            this.bPort8 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pB_VendorLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pB_VendorLogo
            // 
            this.pB_VendorLogo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pB_VendorLogo, "pB_VendorLogo");
            this.pB_VendorLogo.Name = "pB_VendorLogo";
            this.pB_VendorLogo.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // bPort1
            // 
            this.bPort1.BackColor = System.Drawing.Color.White;
            this.bPort1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bPort1.FlatAppearance.BorderSize = 0;
            this.bPort1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.bPort1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.bPort1, "bPort1");
            this.bPort1.Name = "bPort1";
            this.bPort1.UseVisualStyleBackColor = false;
            // 
            // bPort2
            // 
            this.bPort2.BackColor = System.Drawing.Color.White;
            this.bPort2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bPort2.FlatAppearance.BorderSize = 0;
            this.bPort2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.bPort2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.bPort2, "bPort2");
            this.bPort2.Name = "bPort2";
            this.bPort2.UseVisualStyleBackColor = false;
            // 
            // bPort3
            // 
            this.bPort3.BackColor = System.Drawing.Color.White;
            this.bPort3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bPort3.FlatAppearance.BorderSize = 0;
            this.bPort3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.bPort3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.bPort3, "bPort3");
            this.bPort3.Name = "bPort3";
            this.bPort3.UseVisualStyleBackColor = false;
            // 
            // bPort4
            // 
            this.bPort4.BackColor = System.Drawing.Color.White;
            this.bPort4.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bPort4.FlatAppearance.BorderSize = 0;
            this.bPort4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.bPort4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.bPort4, "bPort4");
            this.bPort4.Name = "bPort4";
            this.bPort4.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // bPort5
            // 
            this.bPort5.BackColor = System.Drawing.Color.White;
            this.bPort5.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bPort5.FlatAppearance.BorderSize = 0;
            this.bPort5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.bPort5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.bPort5, "bPort5");
            this.bPort5.Name = "bPort5";
            this.bPort5.UseVisualStyleBackColor = false;
            // 
            // bPort6
            // 
            this.bPort6.BackColor = System.Drawing.Color.White;
            this.bPort6.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bPort6.FlatAppearance.BorderSize = 0;
            this.bPort6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.bPort6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.bPort6, "bPort6");
            this.bPort6.Name = "bPort6";
            this.bPort6.UseVisualStyleBackColor = false;
            // 
            // bPort7
            // 
            this.bPort7.BackColor = System.Drawing.Color.White;
            this.bPort7.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bPort7.FlatAppearance.BorderSize = 0;
            this.bPort7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.bPort7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.bPort7, "bPort7");
            this.bPort7.Name = "bPort7";
            this.bPort7.UseVisualStyleBackColor = false;
            // 
            // bPort8
            // 
            this.bPort8.BackColor = System.Drawing.Color.White;
            this.bPort8.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bPort8.FlatAppearance.BorderSize = 0;
            this.bPort8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.bPort8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.bPort8, "bPort8");
            this.bPort8.Name = "bPort8";
            this.bPort8.UseVisualStyleBackColor = false;
            // 
            // EditorPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bPort8);
            this.Controls.Add(this.bPort7);
            this.Controls.Add(this.bPort6);
            this.Controls.Add(this.bPort5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bPort4);
            this.Controls.Add(this.bPort3);
            this.Controls.Add(this.bPort2);
            this.Controls.Add(this.bPort1);
            this.Controls.Add(this.pB_VendorLogo);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Name = "EditorPage";
            ((System.ComponentModel.ISupportInitialize)(this.pB_VendorLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private string ByteArrayToString(byte[] arr)
        {
            string tmp = "[";
            foreach (byte b in arr)
            {
                tmp += string.Format("{0} ,", b);
            }
            tmp = tmp.TrimEnd(" ,".ToCharArray());
            tmp += "]";
            return tmp;
        }

        private PictureBox pB_VendorLogo;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private Button bPort1;
        private Button bPort2;
        private Button bPort3;
        private Button bPort4;
        private Panel panel1;
        private Button bPort5;
        private Button bPort6;
        private Button bPort7;
        private Button bPort8;

    }
}
