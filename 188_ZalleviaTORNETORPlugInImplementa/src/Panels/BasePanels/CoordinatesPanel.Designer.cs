namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.BasePanels
{
    /// <summary>
    /// Panel for basic coordinates
    /// </summary>
    public class CoordinatesPanel : CmxrMainPage
    {        
        /// <summary>
        /// The x coordinate
        /// </summary>
        protected Zallevia.EditorSDK.Data.Variable CoordinateXVariable
        {
            get
            {
                return this.valuePanelXCoordinate.ValueVarLink;
            }
            set
            {
                this.valuePanelXCoordinate.ValueVarLink = value;
            }
        }

        /// <summary>
        /// The y coordinate
        /// </summary>
        protected Zallevia.EditorSDK.Data.Variable CoordinateYVariable
        {
            get
            {
                return this.valuePanelYCoordinate.ValueVarLink;
            }
            set
            {
                this.valuePanelYCoordinate.ValueVarLink = value;
            }
        }

        /// <summary>
        /// The z coordinate
        /// </summary>
        protected Zallevia.EditorSDK.Data.Variable CoordinateZVariable
        {
            get
            {
                return this.valuePanelZCoordinate.ValueVarLink;
            }
            set
            {
                this.valuePanelZCoordinate.ValueVarLink = value;
            }
        }

        /// <summary>
        /// The rotation A
        /// </summary>
        protected Zallevia.EditorSDK.Data.Variable RotationAVariable
        {
            get
            {
                return this.valuePanelRotationA.ValueVarLink;
            }
            set
            {
                this.valuePanelRotationA.ValueVarLink = value;
            }
        }

        /// <summary>
        /// The rotation B
        /// </summary>
        protected Zallevia.EditorSDK.Data.Variable RotationBVariable
        {
            get
            {
                return this.valuePanelRotationB.ValueVarLink;
            }
            set
            {
                this.valuePanelRotationB.ValueVarLink = value;
            }
        }

        /// <summary>
        /// The rotation C
        /// </summary>
        protected Zallevia.EditorSDK.Data.Variable RotationCVariable
        {
            get
            {
                return this.valuePanelRotationC.ValueVarLink;
            }
            set
            {
                this.valuePanelRotationC.ValueVarLink = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesPanel"/> class.
        /// </summary>
        public CoordinatesPanel()
        {
            InitializeComponent();
            
            this.valuePanelZCoordinate.UnitType = "Length";
            this.valuePanelYCoordinate.UnitType = "Length";
            this.valuePanelXCoordinate.UnitType = "Length";
            this.valuePanelRotationC.UnitType = "Angle";
            this.valuePanelRotationB.UnitType = "Angle";
            this.valuePanelRotationA.UnitType = "Angle";

            pictureBoxCoordinates.Image = System.Drawing.Image.FromStream(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Coordinates.bmp"));
        }

        /// <summary>
        /// Initializes the sp.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            valuePanelHandlingType.ValueVarLink = Params.Cmxr.Handling.HandlingType;
            valuePanelHandlingType.LabelTranslationKey = Translations.HandlingTypeHandlingType.ID;
            groupBoxDisplacementsBox.TranslationKey = Translations.CoordinatesDisplacements.ID;
            groupBoxOrientationAngleBox.TranslationKey = Translations.CoordinatesOrientationAngles.ID;
            valuePanelZCoordinate.LabelTranslationKey = Translations.CoordinatesZCoordinate.ID;
            valuePanelYCoordinate.LabelTranslationKey = Translations.CoordinatesYCoordinate.ID;
            valuePanelXCoordinate.LabelTranslationKey = Translations.CoordinatesXCoordinate.ID;
            valuePanelRotationC.LabelTranslationKey = Translations.CoordinatesTwistC.ID;
            valuePanelRotationB.LabelTranslationKey = Translations.CoordinatesTwistB.ID;
            valuePanelRotationA.LabelTranslationKey = Translations.CoordinatesTwistA.ID;


            this.valuePanelHandlingType.HelpInfo.Bookmark = Translations.HandlingTypeHandlingType.ID;
            this.valuePanelZCoordinate.HelpInfo.Bookmark = Translations.CoordinatesZCoordinate.ID;
            this.valuePanelYCoordinate.HelpInfo.Bookmark = Translations.CoordinatesYCoordinate.ID;
            this.valuePanelXCoordinate.HelpInfo.Bookmark = Translations.CoordinatesXCoordinate.ID;
            this.valuePanelRotationC.HelpInfo.Bookmark = Translations.CoordinatesTwistC.ID;
            this.valuePanelRotationB.HelpInfo.Bookmark = Translations.CoordinatesTwistB.ID;
            this.valuePanelRotationA.HelpInfo.Bookmark = Translations.CoordinatesTwistA.ID;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
            this.valuePanelHandlingType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxDisplacementsBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelZCoordinate = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelYCoordinate = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelXCoordinate = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxOrientationAngleBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelRotationC = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelRotationB = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelRotationA = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pictureBoxCoordinates = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.ghostBox1.SuspendLayout();
            this.groupBoxDisplacementsBox.SuspendLayout();
            this.groupBoxOrientationAngleBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ghostBox1
            // 
            this.ghostBox1.ComponentsEnabled = true;
            this.ghostBox1.Controls.Add(this.valuePanelHandlingType);
            this.ghostBox1.Location = new System.Drawing.Point(8, 0);
            this.ghostBox1.Name = "ghostBox1";
            this.ghostBox1.Size = new System.Drawing.Size(408, 48);
            this.ghostBox1.TabIndex = 0;
            this.ghostBox1.TabStop = false;
            this.ghostBox1.Text = "ghostBox1";
            this.ghostBox1.TranslationKey = null;
            // 
            // valuePanelHandlingType
            // 
            this.valuePanelHandlingType.Editable = false;
            this.valuePanelHandlingType.EnumBinding = true;
            this.valuePanelHandlingType.LabelText = "valuePanelHandlingType";
            this.valuePanelHandlingType.LabelWidth = 144;
            this.valuePanelHandlingType.LinkedVar = null;
            this.valuePanelHandlingType.Location = new System.Drawing.Point(8, 16);
            this.valuePanelHandlingType.MaxValue = 0D;
            this.valuePanelHandlingType.MinValue = 0D;
            this.valuePanelHandlingType.Name = "valuePanelHandlingType";
            this.valuePanelHandlingType.ShowUnit = false;
            this.valuePanelHandlingType.Size = new System.Drawing.Size(384, 24);
            this.valuePanelHandlingType.TabIndex = 0;
            this.valuePanelHandlingType.TabStop = false;
            this.valuePanelHandlingType.UnitWidth = 40;
            this.valuePanelHandlingType.ValueText = "";
            this.valuePanelHandlingType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // groupBoxDisplacementsBox
            // 
            this.groupBoxDisplacementsBox.ComponentsEnabled = true;
            this.groupBoxDisplacementsBox.Controls.Add(this.valuePanelZCoordinate);
            this.groupBoxDisplacementsBox.Controls.Add(this.valuePanelYCoordinate);
            this.groupBoxDisplacementsBox.Controls.Add(this.valuePanelXCoordinate);
            this.groupBoxDisplacementsBox.Location = new System.Drawing.Point(8, 48);
            this.groupBoxDisplacementsBox.Name = "groupBoxDisplacementsBox";
            this.groupBoxDisplacementsBox.Size = new System.Drawing.Size(256, 104);
            this.groupBoxDisplacementsBox.TabIndex = 1;
            this.groupBoxDisplacementsBox.TabStop = false;
            this.groupBoxDisplacementsBox.Text = "groupBoxDisplacementsBox";
            this.groupBoxDisplacementsBox.TranslationKey = null;
            // 
            // valuePanelZCoordinate
            // 
            this.valuePanelZCoordinate.LabelText = "valuePanelZCoordinate";
            this.valuePanelZCoordinate.LabelWidth = 144;
            this.valuePanelZCoordinate.LinkedVar = null;
            this.valuePanelZCoordinate.Location = new System.Drawing.Point(8, 72);
            this.valuePanelZCoordinate.MaxValue = 0D;
            this.valuePanelZCoordinate.MinValue = 0D;
            this.valuePanelZCoordinate.Name = "valuePanelZCoordinate";
            this.valuePanelZCoordinate.Size = new System.Drawing.Size(244, 24);
            this.valuePanelZCoordinate.TabIndex = 2;
            this.valuePanelZCoordinate.UnitWidth = 40;
            this.valuePanelZCoordinate.ValueText = "";
            // 
            // valuePanelYCoordinate
            // 
            this.valuePanelYCoordinate.LabelText = "valuePanelYCoordinate";
            this.valuePanelYCoordinate.LabelWidth = 144;
            this.valuePanelYCoordinate.LinkedVar = null;
            this.valuePanelYCoordinate.Location = new System.Drawing.Point(8, 48);
            this.valuePanelYCoordinate.MaxValue = 0D;
            this.valuePanelYCoordinate.MinValue = 0D;
            this.valuePanelYCoordinate.Name = "valuePanelYCoordinate";
            this.valuePanelYCoordinate.Size = new System.Drawing.Size(244, 24);
            this.valuePanelYCoordinate.TabIndex = 1;
            this.valuePanelYCoordinate.UnitWidth = 40;
            this.valuePanelYCoordinate.ValueText = "";
            // 
            // valuePanelXCoordinate
            // 
            this.valuePanelXCoordinate.LabelText = "valuePanelXCoordinate";
            this.valuePanelXCoordinate.LabelWidth = 144;
            this.valuePanelXCoordinate.LinkedVar = null;
            this.valuePanelXCoordinate.Location = new System.Drawing.Point(8, 24);
            this.valuePanelXCoordinate.MaxValue = 0D;
            this.valuePanelXCoordinate.MinValue = 0D;
            this.valuePanelXCoordinate.Name = "valuePanelXCoordinate";
            this.valuePanelXCoordinate.Size = new System.Drawing.Size(244, 24);
            this.valuePanelXCoordinate.TabIndex = 0;
            this.valuePanelXCoordinate.UnitWidth = 40;
            this.valuePanelXCoordinate.ValueText = "";
            // 
            // groupBoxOrientationAngleBox
            // 
            this.groupBoxOrientationAngleBox.ComponentsEnabled = true;
            this.groupBoxOrientationAngleBox.Controls.Add(this.valuePanelRotationC);
            this.groupBoxOrientationAngleBox.Controls.Add(this.valuePanelRotationB);
            this.groupBoxOrientationAngleBox.Controls.Add(this.valuePanelRotationA);
            this.groupBoxOrientationAngleBox.Location = new System.Drawing.Point(8, 152);
            this.groupBoxOrientationAngleBox.Name = "groupBoxOrientationAngleBox";
            this.groupBoxOrientationAngleBox.Size = new System.Drawing.Size(256, 104);
            this.groupBoxOrientationAngleBox.TabIndex = 2;
            this.groupBoxOrientationAngleBox.TabStop = false;
            this.groupBoxOrientationAngleBox.Text = "groupBoxOrientationAngleBox";
            this.groupBoxOrientationAngleBox.TranslationKey = null;
            // 
            // valuePanelRotationC
            // 
            this.valuePanelRotationC.LabelText = "valuePanelRotationC";
            this.valuePanelRotationC.LabelWidth = 144;
            this.valuePanelRotationC.LinkedVar = null;
            this.valuePanelRotationC.Location = new System.Drawing.Point(8, 72);
            this.valuePanelRotationC.MaxValue = 0D;
            this.valuePanelRotationC.MinValue = 0D;
            this.valuePanelRotationC.Name = "valuePanelRotationC";
            this.valuePanelRotationC.Size = new System.Drawing.Size(244, 24);
            this.valuePanelRotationC.TabIndex = 2;
            this.valuePanelRotationC.UnitWidth = 40;
            this.valuePanelRotationC.ValueText = "";
            // 
            // valuePanelRotationB
            // 
            this.valuePanelRotationB.LabelText = "valuePanelRotationB";
            this.valuePanelRotationB.LabelWidth = 144;
            this.valuePanelRotationB.LinkedVar = null;
            this.valuePanelRotationB.Location = new System.Drawing.Point(8, 48);
            this.valuePanelRotationB.MaxValue = 0D;
            this.valuePanelRotationB.MinValue = 0D;
            this.valuePanelRotationB.Name = "valuePanelRotationB";
            this.valuePanelRotationB.Size = new System.Drawing.Size(244, 24);
            this.valuePanelRotationB.TabIndex = 1;
            this.valuePanelRotationB.UnitWidth = 40;
            this.valuePanelRotationB.ValueText = "";
            // 
            // valuePanelRotationA
            // 
            this.valuePanelRotationA.LabelText = "valuePanelRotationA";
            this.valuePanelRotationA.LabelWidth = 144;
            this.valuePanelRotationA.LinkedVar = null;
            this.valuePanelRotationA.Location = new System.Drawing.Point(8, 24);
            this.valuePanelRotationA.MaxValue = 0D;
            this.valuePanelRotationA.MinValue = 0D;
            this.valuePanelRotationA.Name = "valuePanelRotationA";
            this.valuePanelRotationA.Size = new System.Drawing.Size(244, 24);
            this.valuePanelRotationA.TabIndex = 0;
            this.valuePanelRotationA.UnitWidth = 40;
            this.valuePanelRotationA.ValueText = "";
            // 
            // pictureBoxCoordinates
            // 
            this.pictureBoxCoordinates.BackColor = System.Drawing.Color.White;
            this.pictureBoxCoordinates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxCoordinates.Location = new System.Drawing.Point(272, 53);
            this.pictureBoxCoordinates.Name = "pictureBoxCoordinates";
            this.pictureBoxCoordinates.Size = new System.Drawing.Size(357, 203);
            this.pictureBoxCoordinates.TabIndex = 4;
            this.pictureBoxCoordinates.TabStop = false;
            // 
            // CoordinatesPanel
            // 
            this.Controls.Add(this.pictureBoxCoordinates);
            this.Controls.Add(this.groupBoxOrientationAngleBox);
            this.Controls.Add(this.groupBoxDisplacementsBox);
            this.Controls.Add(this.ghostBox1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "CoordinatesPanel";
            this.Size = new System.Drawing.Size(1085, 569);
            this.ghostBox1.ResumeLayout(false);
            this.groupBoxDisplacementsBox.ResumeLayout(false);
            this.groupBoxOrientationAngleBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.EditorSDK.Forms.GhostBox ghostBox1;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelHandlingType;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDisplacementsBox;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOrientationAngleBox;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelZCoordinate;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelYCoordinate;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelXCoordinate;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRotationC;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRotationB;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRotationA;
        private Zallevia.EditorSDK.Forms.IndexedPictureBox pictureBoxCoordinates;
        private System.ComponentModel.IContainer components;
    }
}
