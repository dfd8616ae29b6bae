/*
 * Builds the settings page for a Profibus option card. The page is a group box holding an address
 * value field, an interface-type drop-down list and a position-resolution value field. The
 * constructor creates the controls through the designer method and sets the help file to the class
 * name. The overridden InitSP then binds each control to its Profibus card variable and sets its
 * translation key and help bookmark. InitSP dereferences the fields that InitializeComponent
 * creates, so it depends on that method having run.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Serinus;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.Interfaces.PlugInInterface.Drive;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.UserControls;
using Zallevia.Libraries.TeachLanguageEditor.Editor;
using Zallevia.TORNETOR.PlugInBase.Drives;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
	public class ProfibusCard : BaseCard
	{
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelProfibusAddress;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelInterfaceType;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxProfibus;
		/// <summary>
		/// This panel is linked, labelled and bookmarked in InitSP like the other two, but the
		/// designer creates it with Visible false, so it stays hidden unless other code shows it.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelPosResolution;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public ProfibusCard(OptionCardConfiguration cardConfiguration) : base(cardConfiguration)
		{
			InitializeComponent();
			// The help file name is the runtime type name, "ProfibusCard" here, or a subclass name
			// if one exists.
			HelpInfo.HelpFile = this.GetType().Name;
			this.DisableCardAddress();
		}
		
		#region InitSP
		protected override void InitSP()
		{
			base.InitSP();
			this.valuePanelProfibusAddress.ValueVarLink = CardVariable.Profibus.Address;
			this.comboPanelInterfaceType.ValueVarLink = CardVariable.Profibus.InterfaceType;
			this.valuePanelPosResolution.ValueVarLink = CardVariable.Profibus.PosResolution;
			
	
			
			// Each field uses one translation ID for both its label and, below, its help bookmark,
			// which keeps a label and its help topic paired.
			this.valuePanelProfibusAddress.LabelTranslationKey = Translations.OptionCardsProfibusAddress.ID;
			this.comboPanelInterfaceType.LabelTranslationKey = Translations.OptionCardsProfibusInterface.ID;
			// The group box gets only a title key; it has no help bookmark of its own.
			this.groupBoxProfibus.TranslationKey = Translations.OptionCardsProfibusGroupBoxTitle.ID;
			this.valuePanelPosResolution.LabelTranslationKey = Translations.OptionCardsProfibusPosResolution.ID;
			
			
			this.valuePanelProfibusAddress.HelpInfo.Bookmark = Translations.OptionCardsProfibusAddress.ID;
			this.comboPanelInterfaceType.HelpInfo.Bookmark = Translations.OptionCardsProfibusInterface.ID;
			this.valuePanelPosResolution.HelpInfo.Bookmark = Translations.OptionCardsProfibusPosResolution.ID;
			
			
		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base disposal runs in both cases, after the designer container has been
			// released.
			base.Dispose( disposing );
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
			((System.ComponentModel.ISupportInitialize)(this.cardPicture)).BeginInit();
			this.groupBoxProfibus.SuspendLayout();
			this.SuspendLayout();
			// 
			// cardPicture
			// 
			this.cardPicture.HelpInfo.Bookmark = "";
			this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
			this.cardPicture.HelpInfo.HelpFile = null;
			// 
			// valuePanelProfibusAddress
			// 
			this.valuePanelProfibusAddress.Command = null;
			this.valuePanelProfibusAddress.LabelText = "valuePanelProfibusAddress";
			this.valuePanelProfibusAddress.LabelWidth = 144;
			this.valuePanelProfibusAddress.LinkedVar = null;
			this.valuePanelProfibusAddress.Location = new System.Drawing.Point(8, 24);
			this.valuePanelProfibusAddress.MaxValue = 0;
			this.valuePanelProfibusAddress.MinValue = 0;
			this.valuePanelProfibusAddress.Name = "valuePanelProfibusAddress";
			this.valuePanelProfibusAddress.Size = new System.Drawing.Size(218, 24);
			this.valuePanelProfibusAddress.TabIndex = 0;
			this.valuePanelProfibusAddress.UnitWidth = 10;
			this.valuePanelProfibusAddress.ValueText = "";
			// 
			// comboPanelInterfaceType
			// 
			this.comboPanelInterfaceType.ComboBoxFilter = null;
			this.comboPanelInterfaceType.Command = null;
			this.comboPanelInterfaceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelInterfaceType.LabelText = "comboPanelInterfaceType";
			this.comboPanelInterfaceType.LabelWidth = 144;
			this.comboPanelInterfaceType.LinkedVar = null;
			this.comboPanelInterfaceType.Location = new System.Drawing.Point(8, 48);
			this.comboPanelInterfaceType.Name = "comboPanelInterfaceType";
			this.comboPanelInterfaceType.SelectedIndex = -1;
			this.comboPanelInterfaceType.SelectedItem = null;
			this.comboPanelInterfaceType.SelectedValue = null;
			this.comboPanelInterfaceType.Size = new System.Drawing.Size(340, 24);
			this.comboPanelInterfaceType.TabIndex = 1;
			// 
			// groupBoxProfibus
			// 
			this.groupBoxProfibus.ComponentsEnabled = true;
			this.groupBoxProfibus.Controls.Add(this.valuePanelPosResolution);
			this.groupBoxProfibus.Controls.Add(this.valuePanelProfibusAddress);
			this.groupBoxProfibus.Controls.Add(this.comboPanelInterfaceType);
			this.groupBoxProfibus.Location = new System.Drawing.Point(68, 102);
			this.groupBoxProfibus.Name = "groupBoxProfibus";
			this.groupBoxProfibus.Size = new System.Drawing.Size(350, 84);
			this.groupBoxProfibus.TabIndex = 1;
			this.groupBoxProfibus.TabStop = false;
			this.groupBoxProfibus.Text = "groupBoxProfibus";
			this.groupBoxProfibus.TranslationKey = null;
			// 
			// valuePanelPosResolution
			// 
			this.valuePanelPosResolution.Command = null;
			this.valuePanelPosResolution.LabelText = "valuePanelPosResolution";
			this.valuePanelPosResolution.LabelWidth = 144;
			this.valuePanelPosResolution.LinkedVar = null;
			this.valuePanelPosResolution.Location = new System.Drawing.Point(8, 72);
			this.valuePanelPosResolution.MaxValue = 0;
			this.valuePanelPosResolution.MinValue = 0;
			this.valuePanelPosResolution.Name = "valuePanelPosResolution";
			this.valuePanelPosResolution.Size = new System.Drawing.Size(218, 24);
			this.valuePanelPosResolution.TabIndex = 2;
			this.valuePanelPosResolution.UnitWidth = 10;
			this.valuePanelPosResolution.ValueText = "";
			this.valuePanelPosResolution.Visible = false;
			// 
			// ProfibusCard
			// 
			this.Controls.Add(this.groupBoxProfibus);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "ProfibusCard";
			this.Size = new System.Drawing.Size(1055, 647);
			this.Controls.SetChildIndex(this.groupBoxProfibus, 0);
			this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
			this.Controls.SetChildIndex(this.cardPicture, 0);
			((System.ComponentModel.ISupportInitialize)(this.cardPicture)).EndInit();
			this.groupBoxProfibus.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
