/*
 * Option card page for a Profibus card at one slot. Three fields in a group box show the Profibus
 * address, interface type and position resolution of the option card at CardIndex. The constructor
 * first runs the designer layout, then sets translation keys, bound variable names and help
 * bookmarks. It also sets the card picture, makes the card name read-only and disables the card
 * address field inherited from the base card.
 */
using System.ComponentModel;
using System.Drawing;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Variables;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
    /// <summary>
    /// Summary description for ProfibusCard.
    /// </summary>
    public class ProfibusCard : BaseCard
    {
        private ValuePanel valuePanelProfibusAddress;
        private ComboPanel comboPanelInterfaceType;
        private GroupBox groupBoxProfibus;
        private ValuePanel valuePanelPosResolution;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ProfibusCard(OptionCardConfiguration cardConfiguration) : base(cardConfiguration)
        {
            // The designer must run first, because the lines below set properties on controls that
            // it creates.
            this.InitializeComponent();

            this.valuePanelProfibusAddress.LabelTranslationKey = "OptionCards_ProfibusAddress";
            this.comboPanelInterfaceType.LabelTranslationKey = "OptionCards_ProfibusInterface";
            this.groupBoxProfibus.TransKey = "OptionCards_ProfibusGroupBoxTitle";
            this.valuePanelPosResolution.LabelTranslationKey = "OptionCards_ProfibusPosResolution";

            // The base constructor has already received cardConfiguration, so CardIndex points
            // each instance at its own OptionCards entry.
            this.valuePanelProfibusAddress.ValueVar = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].Profibus.Address.Fullname;
            this.comboPanelInterfaceType.ValueVar = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].Profibus.InterfaceType.Fullname;
            this.valuePanelPosResolution.ValueVar = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].Profibus.PosResolution.Fullname;

            this.valuePanelProfibusAddress.HelpInfo.Bookmark = "OptionCards_ProfibusAddress";
            this.comboPanelInterfaceType.HelpInfo.Bookmark = "OptionCards_ProfibusInterface";
            this.valuePanelPosResolution.HelpInfo.Bookmark = "OptionCards_ProfibusPosResolution";

            // Help is looked up under the runtime type name, so a subclass would use its own help
            // file.
            this.HelpInfo.HelpFile = GetType().Name;
            // The picture is given as a manifest resource name.
            this.PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Profibus.bmp";
            this.CardNameEditable = false;
            // Combined with the read-only name, this leaves only the Profibus fields editable on
            // this card.
            this.DisableCardAddress();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true.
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
            this.valuePanelProfibusAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelInterfaceType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxProfibus = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelPosResolution = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxProfibus.SuspendLayout();
            this.SuspendLayout();
            // 
            // cardPicture
            // 
            this.cardPicture.HelpInfo.Bookmark = "";
            this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
            this.cardPicture.HelpInfo.HelpFile = null;
            this.cardPicture.Name = "cardPicture";
            // 
            // ghostBoxDefaultInfo
            // 
            this.ghostBoxDefaultInfo.Name = "ghostBoxDefaultInfo";
            this.ghostBoxDefaultInfo.TabIndex = 0;
            // 
            // valuePanelProfibusAddress
            // 
            this.valuePanelProfibusAddress.LabelText = "valuePanelProfibusAddress";
            this.valuePanelProfibusAddress.LabelWidth = 144;
            this.valuePanelProfibusAddress.LinkedVar = null;
            this.valuePanelProfibusAddress.Location = new System.Drawing.Point(8, 24);
            this.valuePanelProfibusAddress.MaxValue = 0D;
            this.valuePanelProfibusAddress.MinValue = 0D;
            this.valuePanelProfibusAddress.Name = "valuePanelProfibusAddress";
            this.valuePanelProfibusAddress.Size = new System.Drawing.Size(218, 24);
            this.valuePanelProfibusAddress.TabIndex = 0;
            this.valuePanelProfibusAddress.UnitWidth = 10;
            this.valuePanelProfibusAddress.ValueText = "";
            // 
            // comboPanelInterfaceType
            // 
            this.comboPanelInterfaceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelInterfaceType.LabelText = "comboPanelInterfaceType";
            this.comboPanelInterfaceType.LabelWidth = 144;
            this.comboPanelInterfaceType.LinkedVar = null;
            this.comboPanelInterfaceType.Location = new System.Drawing.Point(8, 48);
            this.comboPanelInterfaceType.Name = "comboPanelInterfaceType";
            this.comboPanelInterfaceType.SelectedIndex = -1;
            this.comboPanelInterfaceType.SelectedItem = null;
            this.comboPanelInterfaceType.SelectedValue = null;
            this.comboPanelInterfaceType.Size = new System.Drawing.Size(384, 24);
            this.comboPanelInterfaceType.TabIndex = 1;
            // 
            // groupBoxProfibus
            // 
            this.groupBoxProfibus.ComponentsEnabled = true;
            this.groupBoxProfibus.Controls.Add(this.valuePanelPosResolution);
            this.groupBoxProfibus.Controls.Add(this.valuePanelProfibusAddress);
            this.groupBoxProfibus.Controls.Add(this.comboPanelInterfaceType);
            this.groupBoxProfibus.Location = new System.Drawing.Point(72, 100);
            this.groupBoxProfibus.Name = "groupBoxProfibus";
            this.groupBoxProfibus.Size = new System.Drawing.Size(394, 104);
            this.groupBoxProfibus.TabIndex = 1;
            this.groupBoxProfibus.TabStop = false;
            this.groupBoxProfibus.Text = "groupBoxProfibus";
            this.groupBoxProfibus.TransKey = null;
            // 
            // valuePanelPosResolution
            // 
            this.valuePanelPosResolution.LabelText = "valuePanelPosResolution";
            this.valuePanelPosResolution.LabelWidth = 144;
            this.valuePanelPosResolution.LinkedVar = null;
            this.valuePanelPosResolution.Location = new System.Drawing.Point(8, 72);
            this.valuePanelPosResolution.MaxValue = 0D;
            this.valuePanelPosResolution.MinValue = 0D;
            this.valuePanelPosResolution.Name = "valuePanelPosResolution";
            this.valuePanelPosResolution.Size = new System.Drawing.Size(218, 24);
            this.valuePanelPosResolution.TabIndex = 2;
            this.valuePanelPosResolution.UnitWidth = 10;
            this.valuePanelPosResolution.ValueText = "";
            // 
            // ProfibusCard
            // 
            this.Controls.Add(this.groupBoxProfibus);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProfibusCard";
            this.Size = new System.Drawing.Size(1085, 569);
            this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
            this.Controls.SetChildIndex(this.cardPicture, 0);
            this.Controls.SetChildIndex(this.groupBoxProfibus, 0);
            this.groupBoxProfibus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
