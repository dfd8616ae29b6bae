/*
 * Shows the type, name and address of one option card from the CMXR configuration in a bordered
 * box of labels. Setting CardArrayIndex, or initialising the service provider, links the value
 * labels to that card's variables. Every size change of any label recomputes the layout, so the
 * value column and the control's own size follow the current texts.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls {
	public class CardInfoControl : Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.CmxrUserControl {
		private Zallevia.EditorSDK.Forms.Panel panelBorder;
		private Zallevia.EditorSDK.Forms.Label labelType;
		private Zallevia.EditorSDK.Forms.Label labelName;
		private Zallevia.EditorSDK.Forms.Label labelAddress;
		private Zallevia.EditorSDK.Forms.Label labelTypeValue;
		private Zallevia.EditorSDK.Forms.Label labelNameValue;
		private Zallevia.EditorSDK.Forms.Label labelAddressValue;

		/// <summary>
		/// -1 means no card. UpdateBindings ignores any index outside 0 to count-1 and leaves the
		/// labels linked as they were before.
		/// </summary>
		private int cardArrayIndex = -1;

		public CardInfoControl() {
			InitializeComponent();
		}

		#region Properties

		public int CardArrayIndex {
			get { return cardArrayIndex; }
			set {
				cardArrayIndex = value;
				// Rebinds at once. Before a service provider exists this call does nothing, and
				// InitSP repeats it later.
				UpdateBindings();
			}
		}

		#endregion

		protected override void InitSP() {
			base.InitSP();
			this.labelType.TranslationKey = Translations.OptionCardsCardType.ID;
			this.labelName.TranslationKey = Translations.OptionCardsCardName.ID;
			this.labelAddress.TranslationKey = Translations.OptionCardsCardAddress.ID;
			UpdateBindings();
		}

		public void UpdateBindings() {
			if (ServiceProvider != null) {
				CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT cards = Params.Cmxr.Configuration.OptionCards;

				if (this.CardArrayIndex >= 0 && this.CardArrayIndex < cards.GetCount()) {
					this.labelTypeValue.TextVarLink = cards[this.CardArrayIndex].Type;
					this.labelNameValue.TextVarLink = cards[this.CardArrayIndex].Name;
					this.labelAddressValue.TextVarLink = cards[this.CardArrayIndex].Address;
				}
			}
		}

		#region Event handlers

		/// <summary>
		/// Wired to SizeChanged of all six auto-sized labels, so a new caption or bound value
		/// triggers relayout.
		/// </summary>
		private void Element_SizeChanged(object sender, System.EventArgs e) {
			UpdateSize();
		}

		#endregion

		#region Size handling

		/// <summary>
		/// Uses the left margin of labelType as the padding everywhere. With the designer values, x
		/// is 8 and the widest caption is 46, so the values start at 8 + 46 + 8 - 1 = 61.
		/// </summary>
		private void UpdateSize() {
			int maxContentWidth = System.Math.Max(System.Math.Max(this.labelType.Width, this.labelName.Width), this.labelAddress.Width);
			int maxContentWidthValues = System.Math.Max(System.Math.Max(this.labelTypeValue.Width, this.labelNameValue.Width), this.labelAddressValue.Width);

			int x = this.labelType.Location.X;

			int labelGap = 1;
			int valueX = x + maxContentWidth + x - labelGap;

			this.labelTypeValue.Location = new System.Drawing.Point(valueX, this.labelTypeValue.Location.Y);
			this.labelNameValue.Location = new System.Drawing.Point(valueX, this.labelNameValue.Location.Y);
			this.labelAddressValue.Location = new System.Drawing.Point(valueX, this.labelAddressValue.Location.Y);

			// The width adds three margins to the widest caption and the widest value: with value
			// labels 35 wide this is 8 + 46 + 8 + 35 + 8 = 105. The height is 48 + 16 + 8 = 72.
			this.Width = x + maxContentWidth + x + maxContentWidthValues + x;
			this.Height = labelAddress.Location.Y + labelAddress.Height + x;
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Apearance

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent() {
			this.panelBorder = new Zallevia.EditorSDK.Forms.Panel();
			this.labelAddressValue = new Zallevia.EditorSDK.Forms.Label();
			this.labelNameValue = new Zallevia.EditorSDK.Forms.Label();
			this.labelTypeValue = new Zallevia.EditorSDK.Forms.Label();
			this.labelAddress = new Zallevia.EditorSDK.Forms.Label();
			this.labelName = new Zallevia.EditorSDK.Forms.Label();
			this.labelType = new Zallevia.EditorSDK.Forms.Label();
			this.panelBorder.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBorder
			// 
			this.panelBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBorder.Controls.Add(this.labelAddressValue);
			this.panelBorder.Controls.Add(this.labelNameValue);
			this.panelBorder.Controls.Add(this.labelTypeValue);
			this.panelBorder.Controls.Add(this.labelAddress);
			this.panelBorder.Controls.Add(this.labelName);
			this.panelBorder.Controls.Add(this.labelType);
			this.panelBorder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBorder.Location = new System.Drawing.Point(0, 0);
			this.panelBorder.Name = "panelBorder";
			this.panelBorder.Size = new System.Drawing.Size(208, 72);
			this.panelBorder.TabIndex = 0;
			// 
			// labelAddressValue
			// 
			this.labelAddressValue.AutoSize = true;
			this.labelAddressValue.Location = new System.Drawing.Point(100, 48);
			this.labelAddressValue.Name = "labelAddressValue";
			this.labelAddressValue.Size = new System.Drawing.Size(35, 16);
			this.labelAddressValue.TabIndex = 5;
			this.labelAddressValue.Text = "labelAddressValue";
			this.labelAddressValue.Translate = false;
			this.labelAddressValue.SizeChanged += new System.EventHandler(this.Element_SizeChanged);
			// 
			// labelNameValue
			// 
			this.labelNameValue.AutoSize = true;
			this.labelNameValue.Location = new System.Drawing.Point(100, 28);
			this.labelNameValue.Name = "labelNameValue";
			this.labelNameValue.Size = new System.Drawing.Size(35, 16);
			this.labelNameValue.TabIndex = 4;
			this.labelNameValue.Text = "labelNameValue";
			this.labelNameValue.Translate = false;
			this.labelNameValue.SizeChanged += new System.EventHandler(this.Element_SizeChanged);
			// 
			// labelTypeValue
			// 
			this.labelTypeValue.AutoSize = true;
			this.labelTypeValue.BackColor = System.Drawing.SystemColors.Info;
			this.labelTypeValue.Location = new System.Drawing.Point(100, 8);
			this.labelTypeValue.Mode = Zallevia.EditorSDK.Forms.Label.ControlMode.EnumBinding;
			this.labelTypeValue.Name = "labelTypeValue";
			this.labelTypeValue.Size = new System.Drawing.Size(35, 16);
			this.labelTypeValue.TabIndex = 3;
			this.labelTypeValue.Text = "labelTypeValue";
			this.labelTypeValue.SizeChanged += new System.EventHandler(this.Element_SizeChanged);
			// 
			// labelAddress
			// 
			this.labelAddress.AutoSize = true;
			this.labelAddress.Location = new System.Drawing.Point(8, 48);
			this.labelAddress.Name = "labelAddress";
			this.labelAddress.Size = new System.Drawing.Size(46, 16);
			this.labelAddress.TabIndex = 2;
			this.labelAddress.Text = "labelAddress";
			this.labelAddress.SizeChanged += new System.EventHandler(this.Element_SizeChanged);
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(8, 28);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(34, 16);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "labelName";
			this.labelName.SizeChanged += new System.EventHandler(this.Element_SizeChanged);
			// 
			// labelType
			// 
			this.labelType.AutoSize = true;
			this.labelType.BackColor = System.Drawing.SystemColors.Info;
			this.labelType.Location = new System.Drawing.Point(8, 8);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(29, 16);
			this.labelType.TabIndex = 0;
			this.labelType.Text = "labelType";
			this.labelType.SizeChanged += new System.EventHandler(this.Element_SizeChanged);
			// 
			// CardInfoControl
			// 
			this.BackColor = System.Drawing.SystemColors.Info;
			this.Controls.Add(this.panelBorder);
			this.Name = "CardInfoControl";
			this.Size = new System.Drawing.Size(208, 72);
			this.panelBorder.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
