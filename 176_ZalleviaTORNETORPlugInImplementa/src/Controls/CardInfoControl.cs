/*
 * Shows the type, name and address of one option card in a bordered panel. Its value labels are
 * bound to global variables picked by CardArrayIndex. Bindings refresh both when the index is set
 * and when the service provider is initialised, so the two can happen in either order. Whenever
 * any label changes size, UpdateSize realigns the value column and resizes the control to fit the
 * widest caption and the widest value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.TreeModel;
using Zallevia.EditorSDK.Forms.TreeModel.Nodes;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Logging;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
	public class CardInfoControl : UserControl
	{
		private Panel panelBorder;
		private Label labelType;
		private Label labelName;
		private Label labelAddress;
		private Label labelTypeValue;
		private Label labelNameValue;
		private Label labelAddressValue;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The value -1 means no card is selected; UpdateBindings binds nothing until a valid index
		/// into the OptionCards array is set.
		/// </summary>
		private int cardArrayIndex = -1;

		public CardInfoControl()
		{
			InitializeComponent();

			// translation
			this.labelType.TranslationKey = "OptionCards_CardType";
			this.labelName.TranslationKey = "OptionCards_CardName";
			this.labelAddress.TranslationKey = "OptionCards_CardAddress";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Properties
		public int CardArrayIndex
		{
			get { return this.cardArrayIndex; }
			set 
			{ 
				this.cardArrayIndex = value; 
				// Rebinds at once; if the service provider is still null this does nothing, and
				// InitSP repeats it later.
				UpdateBindings();
			}
		}
		#endregion

		#region Overrides
		protected override void InitSP()
		{
			base.InitSP ();

			UpdateBindings();
		}
		#endregion

		public void UpdateBindings()
		{
			if (this.ServiceProvider != null)
			{
				// variables
				ArrayVar cardChannelCount = (ArrayVar)this.ServiceProvider.GlobalVariables[Params.Cmxr.Configuration.OptionCards.Fullname];

				// Out-of-range indexes are ignored and earlier bindings stay in place. The card
				// number is the text after the first four characters of the element's name, so a
				// name ending in "12" after that prefix gives card 12.
				if (this.CardArrayIndex >= 0 && 
					this.CardArrayIndex < cardChannelCount.Count)
				{
					// Extract the card index from the card array index
					int cardIndex = int.Parse(cardChannelCount[this.CardArrayIndex].Name.Substring(4), CultureInfo.InvariantCulture);

					// Only use the variables, if they are valid (base don the index of OptionCards in gloablVariables)
					if (this.ServiceProvider.GlobalVariables.Contains (Params.Cmxr.Configuration.OptionCards[cardIndex].Fullname))
					{
						// Labels bind by variable full name; the Contains check skips cards whose
						// variables are absent and keeps the old bindings.
						this.labelTypeValue.TextVar = Params.Cmxr.Configuration.OptionCards[cardIndex].Type.Fullname;
						this.labelNameValue.TextVar = Params.Cmxr.Configuration.OptionCards[cardIndex].Name.Fullname;
						this.labelAddressValue.TextVar = Params.Cmxr.Configuration.OptionCards[cardIndex].Address.Fullname;
					}
				}
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBorder = new Panel();
			this.labelAddressValue = new Label();
			this.labelNameValue = new Label();
			this.labelTypeValue = new Label();
			this.labelAddress = new Label();
			this.labelName = new Label();
			this.labelType = new Label();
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
			this.labelTypeValue.Mode = Label.ControlMode.TextVarFilter;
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


		/// <summary>
		/// Every label's SizeChanged is wired here, so text changes from bindings or translation
		/// trigger a relayout.
		/// </summary>
		private void Element_SizeChanged(object sender, EventArgs e)
		{
			UpdateSize();
		}

		private void UpdateSize()
		{
			// determine width
			int foreignSizeObject = Math.Max(Math.Max(labelType.Width, labelName.Width), labelAddress.Width);
			int foreignSizeValue = Math.Max(Math.Max(labelTypeValue.Width, labelNameValue.Width), labelAddressValue.Width);

			// The left margin of labelType is the spacing unit for every gap.
			int limit = this.labelType.Location.X;

			// re arrange
			int newX = limit + foreignSizeObject + limit - 1;
			// Example: with margin 8 and widest caption 46, the value column sits at x = 8 + 46 +
			// 8 - 1 = 61.
			this.labelTypeValue.Location = new Point(newX, this.labelTypeValue.Location.Y);
			this.labelNameValue.Location = new Point(newX, this.labelNameValue.Location.Y);
			this.labelAddressValue.Location = new Point(newX, this.labelAddressValue.Location.Y);

			// Width is three margins plus the widest caption and the widest value, e.g. 8 + 46 + 8
			// + 35 + 8 = 105.
			this.Width = limit + foreignSizeObject + limit + foreignSizeValue + limit;
			// Height ends one margin below the address label, which is the lowest row.
			this.Height = this.labelAddress.Location.Y + this.labelAddress.Height + limit;
		}
	}
}
