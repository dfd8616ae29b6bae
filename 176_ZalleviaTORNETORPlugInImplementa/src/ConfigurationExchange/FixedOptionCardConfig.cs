/*
 * Reads and writes a single fixed IO8 option card using its own configuration file. It reuses the
 * base-information and IO-card helpers inherited from OptionCardConfig. Writing happens only when
 * the controller interface is not Profibus, and it always uses the first card in the option card
 * list. Reading registers a fixed card through the data manager and then fills it from the first
 * section whose header names a DM272A card.
 */
using System;
using System.Text.RegularExpressions;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Types;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	public class FixedOptionCardConfig : OptionCardConfig
	{
		public FixedOptionCardConfig(IEditorServiceProvider serviceProvider)
			: base (serviceProvider, @"application\control\config\FixedCard.cfg") { }
		
		protected override void WriteConfigurationInternal()
		{
			// Under a Profibus controller interface nothing is written for the fixed card.
			if (Cmxr.Configuration.ControllerInterface.GetValue(ServiceProvider) != ControllerInterface.Profibus)
			{

				// The fixed card is taken to be the one at index 0 of the option card list.
				TypeCard card = Cmxr.Configuration.OptionCards[0];
				
				IConfigurationSection cardSection = this.WriteBaseInformation(card);
				
				this.WriteIOCard(card, cardSection);
			}
		}
		
		protected override void ReadConfigurationInternal()
		{
			// A file with no sections returns here, so no fixed card is added.
			if (this.Configuration.GetAllSections().Length == 0)
				return;

			Regex fixedOptionCardHeaderExpresssion = new Regex(@"^IO\.ONBOARD\.KBUS:0\.DM272A:\d{1,2}$", RegexOptions.Compiled | RegexOptions.Singleline);
			
			CmxrDataManager dataManager = (CmxrDataManager)ServiceProvider;
			// The card is added before its header section is looked for. The returned index is
			// then used to fetch the card's data object.
			int cardIndex = dataManager.AddFixedOptionCard(OptionCardType.IO8, false);
			TypeCard card = Cmxr.Configuration.OptionCards[cardIndex];

			IConfigurationSection cardSection = null;
			IConfigurationSection[] allSections = this.Configuration.GetAllSections();
			// Only the first section matching the DM272A header pattern is used; any later matches
			// are ignored.
			foreach (IConfigurationSection section in allSections)
				if (fixedOptionCardHeaderExpresssion.Match(section.Name).Success)
				{
					cardSection = section;
					break;
				}
			// If no matching header is found, reading fails with an ApplicationException.
			if (cardSection != null && cardSection.Name.Length > 0)
			{
				this.ReadBaseInformation(card, cardSection);
				this.ReadIOCard(card, OptionCardType.IO8, cardSection);
			}
			else
				throw new System.ApplicationException("No fixed option card header found!");
		}
	}
}
