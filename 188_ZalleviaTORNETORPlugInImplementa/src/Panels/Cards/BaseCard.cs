/*
 * Base page for all option cards. It keeps the card variable passed in from the card
 * configuration. In InitSP it picks an embedded picture by card type and links three value panels
 * to the card's type, name and address. Derived cards call base.InitSP first and then add their
 * own controls, as AnalogCurrentCard does. IsValid reads the card variable's Valid flag. Copy
 * returns null and paste does nothing, so cards take no part in copy and paste. With the
 * parameterless constructor CardVariable stays null, and InitSP and IsValid would then fail.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.BackEnd.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using CMXRC2VarsT = Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
    /// <summary>
    /// This class is a base class for all cards
    /// </summary>
    public class BaseCard : CmxrMainPage
    {
        #region members

        /// <summary>
        /// Name of the manifest resource last assigned through PictureResource.
        /// </summary>
        private string pictureResource;

        #endregion

        #region controls

        private ValuePanel valuePanelCardType;
        private ValuePanel valuePanelCardName;
        private ValuePanel valuePanelCardAddress;
        /// <summary>
        /// Protected so that derived cards can set its help data and child order, as
        /// AnalogCurrentCard does.
        /// </summary>
        protected IndexedPictureBox cardPicture;
        protected GhostBox ghostBoxDefaultInfo;
        private IContainer components;

        #endregion

        /// <summary>
        /// Card Variable
        /// </summary>
        protected CMXRC2VarsT.ITypeCardT CardVariable { get; private set; }

        /// <summary>
        /// Card picture resource
        /// </summary>
        protected string PictureResource
        {
            get
            {
                return pictureResource;
            }
            set
            {
                // The name is stored before the load, so if the load fails the field still holds
                // the new name.
                pictureResource = value;
                // A name that matches no embedded resource makes GetManifestResourceStream return
                // null, and the image load then fails. The stream is left open because an image
                // created by FromStream needs its stream for the image's lifetime.
                cardPicture.Image =
                    System.Drawing.Image.FromStream(
                        Assembly.GetExecutingAssembly().GetManifestResourceStream(value));
            }
        }

        /// <summary>
        /// Is card name editable?
        /// </summary>
        protected bool CardNameEditable
        {
            // The name panel is the only one of the three not set to Editable = false in
            // InitializeComponent.
            get { return valuePanelCardName.Editable; }
            set { valuePanelCardName.Editable = value; }
        }

        /// <summary>
        /// Empty plug in constructor
        /// </summary>
        public BaseCard()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Constructor for option card
        /// </summary>
        /// <param name="cardConfiguration">Card configuration from option cards main page</param>
        public BaseCard(OptionCardConfiguration cardConfiguration) : this()
        {
            // This runs after this() has built the controls; InitSP needs CardVariable to be set.
            CardVariable = cardConfiguration.CardVariable;
        }

        /// <summary>
        /// Card initialization
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            var ct = CardVariable.Type;
            // Each listed card type maps to one embedded picture. Any other type throws, so a new
            // card type needs a case here and a matching embedded resource.
            switch (ct.Value)
            {
                case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-8E8A-NP-2.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-14A-2.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-16E.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-6E8A-PN-2.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.FPBSV0:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-F-PB-S-V0.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AV:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4E4A-V.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AA:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4E4A-A.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4EV:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4E-V.jpg";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4AV:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4A-V.jpg";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.C2G2:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-C-2G2.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.C2G1:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-C-2G1.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.E4ETP1:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-E-4E-T-P1.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.E6ETP2:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-E-6E-T-P2.png";
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.FPBV0:
                    PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-F-PB-V1.png";
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The type, name and address panels display the card's own variables through these
            // links.
            valuePanelCardType.ValueVarLink = CardVariable.Type;
            valuePanelCardName.ValueVarLink = CardVariable.Name;

            valuePanelCardAddress.ValueVarLink = CardVariable.Address;

            valuePanelCardType.LabelTranslationKey = Translations.OptionCardsCardType.ID;
            valuePanelCardName.LabelTranslationKey = Translations.OptionCardsCardName.ID;
            valuePanelCardAddress.LabelTranslationKey = Translations.OptionCardsCardAddress.ID;

            // The translation IDs also serve as help bookmarks, so each panel's label and help
            // entry share one key.
            valuePanelCardType.HelpInfo.Bookmark = Translations.OptionCardsCardType.ID;
            valuePanelCardName.HelpInfo.Bookmark = Translations.OptionCardsCardName.ID;
            valuePanelCardAddress.HelpInfo.Bookmark = Translations.OptionCardsCardAddress.ID;

            cardPicture.HelpInfo.Bookmark = cardPicture.Name;
        }

        /// <summary>
        /// Clears the address panel's variable and text and disables it. InitSP assigns
        /// ValueVarLink on this panel, so a call made before base.InitSP would be followed by that
        /// assignment.
        /// </summary>
        protected void DisableCardAddress()
        {
            valuePanelCardAddress.ValueVar = null;
            valuePanelCardAddress.ValueText = string.Empty;
            valuePanelCardAddress.Enabled = false;
        }

        #region implementation of IFCTPanel

        /// <summary>
        /// Returns true if the card variable is valid - false in the other case
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            // Throws if CardVariable was never set, as with the parameterless constructor.
            return CardVariable.GetVar().Valid;
        }

        /// <summary>
        /// Returns all copyable variables as one dimensional array
        /// </summary>
        /// <returns></returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // Callers get null rather than an empty array and must check for it.
            return null;
        }
        
        /// <summary>
        /// Handle copy&paste variables
        /// </summary>
        /// <param name="pastedVariables">Variables to paste</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container is created first because cardPicture is built with it and is then disposed
        /// with it in Dispose. The three value panels sit inside ghostBoxDefaultInfo at y = 16, 40
        /// and 64. The picture sits below that box at y = 100.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.valuePanelCardType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.ghostBoxDefaultInfo = new Zallevia.EditorSDK.Forms.GhostBox();
            this.valuePanelCardAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelCardName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.cardPicture = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.ghostBoxDefaultInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // valuePanelCardType
            // 
            this.valuePanelCardType.Command = null;
            this.valuePanelCardType.DisplayFormat.ReadOnly = false;
            this.valuePanelCardType.Editable = false;
            this.valuePanelCardType.EditFormat.ReadOnly = false;
            this.valuePanelCardType.EnumBinding = true;
            this.valuePanelCardType.LabelText = "valuePanelCardType";
            this.valuePanelCardType.LabelWidth = 144;
            this.valuePanelCardType.LinkedVar = null;
            this.valuePanelCardType.Location = new System.Drawing.Point(8, 16);
            this.valuePanelCardType.MaxValue = 0;
            this.valuePanelCardType.MinValue = 0;
            this.valuePanelCardType.Name = "valuePanelCardType";
            this.valuePanelCardType.ShowUnit = false;
            this.valuePanelCardType.Size = new System.Drawing.Size(384, 24);
            this.valuePanelCardType.TabIndex = 0;
            this.valuePanelCardType.TabStop = false;
            this.valuePanelCardType.UnitWidth = 40;
            this.valuePanelCardType.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelCardType.ValueText = "";
            this.valuePanelCardType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // ghostBoxDefaultInfo
            // 
            this.ghostBoxDefaultInfo.ComponentsEnabled = true;
            this.ghostBoxDefaultInfo.Controls.Add(this.valuePanelCardAddress);
            this.ghostBoxDefaultInfo.Controls.Add(this.valuePanelCardName);
            this.ghostBoxDefaultInfo.Controls.Add(this.valuePanelCardType);
            this.ghostBoxDefaultInfo.Location = new System.Drawing.Point(8, 0);
            this.ghostBoxDefaultInfo.Name = "ghostBoxDefaultInfo";
            this.ghostBoxDefaultInfo.Size = new System.Drawing.Size(408, 96);
            this.ghostBoxDefaultInfo.TabIndex = 0;
            this.ghostBoxDefaultInfo.TabStop = false;
            this.ghostBoxDefaultInfo.Text = "GhostBox TM";
            this.ghostBoxDefaultInfo.TranslationKey = null;
            // 
            // valuePanelCardAddress
            // 
            this.valuePanelCardAddress.Command = null;
            this.valuePanelCardAddress.DisplayFormat.ReadOnly = false;
            this.valuePanelCardAddress.Editable = false;
            this.valuePanelCardAddress.EditFormat.ReadOnly = false;
            this.valuePanelCardAddress.LabelText = "valuePanelCardAddress";
            this.valuePanelCardAddress.LabelWidth = 144;
            this.valuePanelCardAddress.LinkedVar = null;
            this.valuePanelCardAddress.Location = new System.Drawing.Point(8, 64);
            this.valuePanelCardAddress.MaxValue = 0;
            this.valuePanelCardAddress.MinValue = 0;
            this.valuePanelCardAddress.Name = "valuePanelCardAddress";
            this.valuePanelCardAddress.ShowUnit = false;
            this.valuePanelCardAddress.Size = new System.Drawing.Size(204, 24);
            this.valuePanelCardAddress.TabIndex = 2;
            this.valuePanelCardAddress.TabStop = false;
            this.valuePanelCardAddress.UnitWidth = 40;
            this.valuePanelCardAddress.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelCardAddress.ValueText = "";
            // 
            // valuePanelCardName
            // 
            this.valuePanelCardName.Command = null;
            this.valuePanelCardName.DisplayFormat.ReadOnly = false;
            this.valuePanelCardName.EditFormat.ReadOnly = false;
            this.valuePanelCardName.LabelText = "valuePanelCardName";
            this.valuePanelCardName.LabelWidth = 144;
            this.valuePanelCardName.LinkedVar = null;
            this.valuePanelCardName.Location = new System.Drawing.Point(8, 40);
            this.valuePanelCardName.MaxValue = 0;
            this.valuePanelCardName.MinValue = 0;
            this.valuePanelCardName.Name = "valuePanelCardName";
            this.valuePanelCardName.Size = new System.Drawing.Size(398, 24);
            this.valuePanelCardName.TabIndex = 1;
            this.valuePanelCardName.UnitWidth = 10;
            this.valuePanelCardName.ValueText = "";
            this.valuePanelCardName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelCardName.ValueTranslate = false;
            // 
            // cardPicture
            // 
            this.cardPicture.BackColor = System.Drawing.Color.White;
            this.cardPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
            this.cardPicture.Location = new System.Drawing.Point(8, 100);
            this.cardPicture.Name = "cardPicture";
            this.cardPicture.Size = new System.Drawing.Size(54, 225);
            this.cardPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.cardPicture.TabIndex = 3;
            this.cardPicture.TabStop = false;
            // 
            // BaseCard
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.cardPicture);
            this.Controls.Add(this.ghostBoxDefaultInfo);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "BaseCard";
            this.Size = new System.Drawing.Size(1202, 763);
            this.ghostBoxDefaultInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
