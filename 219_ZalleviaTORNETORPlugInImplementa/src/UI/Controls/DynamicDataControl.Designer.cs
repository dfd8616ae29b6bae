namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
    partial class DynamicDataControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
			    {
				    components.Dispose();
			    }
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Initializes the component. Contents may be modified manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DynamicDataControl ) );
            this.stateListUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl();
            this.groupBoxTitle = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.labelDocking = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList( this.components );
            this.groupBoxTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // stateListUserControl
            // 
            this.stateListUserControl.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right );
            this.stateListUserControl.Command = null;
            this.stateListUserControl.LinkedVar = null;
            this.stateListUserControl.Location = new System.Drawing.Point( 8, 20 );
            this.stateListUserControl.Name = "stateListUserControl";
            this.stateListUserControl.Size = new System.Drawing.Size( 232, 196 );
            this.stateListUserControl.TabIndex = 0;
            // 
            // groupBoxTitle
            // 
            this.groupBoxTitle.ComponentsEnabled = true;
            this.groupBoxTitle.Controls.Add( this.labelDocking );
            this.groupBoxTitle.Controls.Add( this.stateListUserControl );
            this.groupBoxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTitle.Location = new System.Drawing.Point( 0, 0 );
            this.groupBoxTitle.Name = "groupBoxTitle";
            this.groupBoxTitle.Size = new System.Drawing.Size( 248, 224 );
            this.groupBoxTitle.TabIndex = 1;
            this.groupBoxTitle.TabStop = false;
            this.groupBoxTitle.Text = "DynamicDataControl";
            // 
            // labelDocking
            // 
            this.labelDocking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDocking.ImageIndex = 0;
            this.labelDocking.ImageList = this.imageList;
            this.labelDocking.Location = new System.Drawing.Point( 233, 3 );
            this.labelDocking.Name = "labelDocking";
            this.labelDocking.Size = new System.Drawing.Size( 12, 12 );
            this.labelDocking.TabIndex = 2;
            this.labelDocking.Visible = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ( ( System.Windows.Forms.ImageListStreamer )( resources.GetObject( "imageList.ImageStream" ) ) );
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName( 0, "Icon.Undock.png" );
            this.imageList.Images.SetKeyName( 1, "Icon.Dock.png" );
            // 
            // DynamicDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.Controls.Add( this.groupBoxTitle );
            this.HelpInfo.HelpFile = "DynamicDataUserControl";
            this.Name = "DynamicDataControl";
            this.Size = new System.Drawing.Size( 248, 224 );
            this.groupBoxTitle.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTitle;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl stateListUserControl;        
        private System.Windows.Forms.Label labelDocking;
        private System.Windows.Forms.ImageList imageList;
    }
}
