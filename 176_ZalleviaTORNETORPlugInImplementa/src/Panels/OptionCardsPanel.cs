/*
 * Shows one tab per entry of the option card configuration array, choosing a panel type from each
 * card's configured type, and shows a no-cards panel when the array is empty. Once the service
 * provider is attached, the page subscribes to the array's init-finished event to rebuild all tabs
 * and to language changes to retitle them, and it unsubscribes from both on cleanup. Each card tab
 * receives an OptionCardConfiguration carrying the card number parsed from the array element's
 * name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Dialogs;
using Zallevia.EditorSDK.Forms.GlobalVariables;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Utils;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms.CopyPaste;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards;

using Constants = Zallevia.TORNETOR.PlugInImplementation.CMXR.Core.Constants;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	/// <summary>
	/// Main page showing one tab per configured option card.
	/// </summary>
	public class OptionCardsPanel : TabableDrivesMainPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OptionCardsPanel()
		{
			InitializeComponent();

			// This placeholder tab is shown until InitSP runs UpdateCards, which removes it along
			// with all other tabs.
			AddTabPage("OptionCards_NoCardsTitle", typeof(NoCardsPanel));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Overrides

		protected override void InitSP()
		{
			base.InitSP();
			ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname].InitFinished += new EventHandler(OptionCards_InitFinished);
			((TranslationTable)ServiceProvider.TransTable).LanguageChanged += new EventHandler(TransTable_LanguageChanged);
			// Builds the tabs right away instead of waiting for the next init-finished event.
			UpdateCards();
		}
		protected override void CleanupSP()
		{
			// Removal works with a fresh delegate because delegates compare equal when they wrap
			// the same method on the same instance.
			ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname].InitFinished -= new EventHandler(OptionCards_InitFinished);
			((TranslationTable)ServiceProvider.TransTable).LanguageChanged -= new EventHandler(TransTable_LanguageChanged);
			base.CleanupSP();
		}
		public override void OnDeselection()
		{
			base.OnDeselection();
		}
		#endregion

		#region Event handling option cards
		private void OptionCards_InitFinished(object sender, EventArgs e)
		{
			UpdateCards();
		}
		#endregion
		#region Card handling
		private void UpdateCards()
		{
			RemoveAllTabPages();

			string cardIdentifier = ((TranslationTable)ServiceProvider.TransTable).Translate("OptionCards_CardIdentifier");
			ArrayVar optionCardArray = ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname] as ArrayVar;
			for (int i = 0; i < optionCardArray.Count; i++)
			{
				// The card number comes from the element name after its first four characters,
				// which must parse as an invariant-culture integer or int.Parse throws. That
				// number indexes the card's Type parameter, while the tab title uses the array
				// position i + 1, so the two need not match.
				int cardId = int.Parse(optionCardArray[i].Name.Substring(4), CultureInfo.InvariantCulture);
				OptionCardConfiguration configuration = new OptionCardConfiguration(cardId);
				Type cardType = null;
				switch (Constants.Params.Cmxr.Configuration.OptionCards[cardId].Type.GetValue(ServiceProvider))
				{
					case Constants.Enums.OptionCardType.IO8:
					case Constants.Enums.OptionCardType.IO16:
					case Constants.Enums.OptionCardType.IO14:
						cardType = typeof(IOCard);
						break;
					case Constants.Enums.OptionCardType.Profibus:
						cardType = typeof(ProfibusCard);
						break;
					case Constants.Enums.OptionCardType.AnalogVoltage:
						cardType = typeof(AnalogVoltageCard);
						break;
					case Constants.Enums.OptionCardType.AnalogCurrent:
						cardType = typeof(AnalogCurrentCard);
						break;
					case Constants.Enums.OptionCardType.Encoder:
						cardType = typeof(EncoderCard);
						break;
				}
				AddTabPage(cardIdentifier + " " + (i + 1), cardType, configuration);
			}

			// With an empty array the loop adds nothing, so a single untitled no-cards tab is
			// shown instead.
			if (optionCardArray.Count == 0)
				AddTabPage(string.Empty, typeof(NoCardsPanel));
		}
		/// <summary>
		/// Retitles existing tabs in place instead of rebuilding them, relying on tab index i still
		/// matching array position i as UpdateCards created them; the no-cards tab keeps its title.
		/// </summary>
		private void UpdateTranslations()
		{
			string cardIdentifier = ((TranslationTable)ServiceProvider.TransTable).Translate("OptionCards_CardIdentifier");
			ArrayVar optionCardArray = ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname] as ArrayVar;
			for (int i = 0; i < optionCardArray.Count; i++)
				SetTitleTranslationKey(i, cardIdentifier + " " + (i + 1));
		}
		#endregion

		#region Event handling

		private void TransTable_LanguageChanged(object sender, EventArgs e)
		{
			UpdateTranslations();
		}
		#endregion

		#region Copy/Paste

		/// <summary>
		/// This page offers nothing to copy, and pasting into it does nothing.
		/// </summary>
		public override CopyPasteVariable[] GetCopyVariables()
		{
			return null;
		}
		public override void PasteVariables(CopyPasteVariable[] pastedVariables)
		{
		}
		#endregion

		#region Designer

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// HelpInfo
			// 
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			// 
			// OptionCardsPanel
			// 
			this.Name = "OptionCardsPanel";
			this.Size = new System.Drawing.Size(892, 595);
			this.ResumeLayout(false);
		}
		#endregion
	}

	#region OptionCardConfiguration class

	/// <summary>
	/// Passes the card number parsed in UpdateCards to the card panel created for that tab.
	/// </summary>
	public class OptionCardConfiguration : DrivesMainPageConfiguration
	{
		private int cardIndex;
		public OptionCardConfiguration(int cardIndex)
		{
			this.cardIndex = cardIndex;
		}

		public int CardIndex
		{
			get
			{
				return cardIndex;
			}
		}
	}
	#endregion
}
