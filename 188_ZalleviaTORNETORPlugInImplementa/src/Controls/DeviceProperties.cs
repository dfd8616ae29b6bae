/*
 * Displays the properties of one device list entry: name, type, CAN ID, comment and I/O count.
 * InitSP assigns translation keys and help bookmarks for the labels. Initialize must then be
 * called with an entry to bind the panels to that entry's variables.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls {

    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;

    public partial class DeviceProperties : CmxrUserControl {

        public DeviceProperties() {
            InitializeComponent();
		}

		protected override void InitSP() {
            base.InitSP();
			this.groupBoxProperties.TranslationKey = Translations.ProjectListControlGroupProperties.ID;
			this.valuePanelType.LabelTranslationKey = Translations.Type.ID;
			this.valuePanelCanID.LabelTranslationKey = Translations.CANID.ID;
			this.valuePanelComment.LabelTranslationKey = Translations.Comment.ID;
			this.valuePanelDeviceName.LabelTranslationKey = Translations.DeviceName.ID;
			this.comboPanelIOs.LabelTranslationKey = Translations.IOs.ID;
			this.valuePanelType.HelpInfo.Bookmark = Translations.Type.ID;
			this.valuePanelCanID.HelpInfo.Bookmark = Translations.CANID.ID;
			this.valuePanelComment.HelpInfo.Bookmark = Translations.Comment.ID;
			this.valuePanelDeviceName.HelpInfo.Bookmark = Translations.DeviceName.ID;
			this.comboPanelIOs.HelpInfo.Bookmark = Translations.IOs.ID;
		}

        /// <summary>
        /// Name, comment, CAN ID and I/O count are bound as variable links. Type is turned into
        /// fixed text from the entry's value at the time of the call.
        /// </summary>
        public void Initialize(CMXRC2VarsT.ITypeDeviceListEntryT deviceEntry){
                this.valuePanelDeviceName.ValueVarLink = deviceEntry.DeviceName;
                // The enum value is cast to int so it can index the enum's entry texts. The
                // selected text is then passed through the translation table.
                int typeIndex = (int)deviceEntry.Type.Value;
                this.valuePanelType.ValueText = ((CMXRC2TranslationTable)ServiceProvider.TransTable).Translate(deviceEntry.Type.EnumEntries.GetText(typeIndex));
                this.valuePanelComment.ValueVarLink = deviceEntry.Comment;
                this.valuePanelCanID.ValueVarLink = deviceEntry.CANID;
                this.comboPanelIOs.ValueVarLink = deviceEntry.CyclicIOs.IOCount;
        }

		/// <summary>
		/// Exposes the I/O combo panel so that code outside this control can work with it directly.
		/// </summary>
		public Zallevia.EditorSDK.Forms.ComboPanel CPIOs
		{
			get { return comboPanelIOs; }
		}
	}
}
