/*
 * Converts option card definitions between the editor's data model and an IO system configuration
 * file. In that file each card is a section whose header encodes the card type code and its
 * address. Reading finds card headers by regex, adds a card through the data manager, fills in its
 * name and address, and then dispatches to a reader for that type. Each reader finds the child
 * sections named after the card header. Writing walks the card list, skips default cards, creates
 * the header section and writes typed child sections (DI/DO for digital IO, AI/AO for analog
 * cards, INC for encoders). Derived classes reuse the protected helpers with a different file
 * name.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Types;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	public class OptionCardConfig : ConfigFile
	{
		/// <summary>
		/// Captures any six-character type code between the fixed prefix and a one- or two-digit
		/// address. For example, "IO.ONBOARD.KBUS:0.AM280A:5" captures AM280A.
		/// </summary>
		static Regex optionCardHeaderExpresssion = new Regex(@"^IO\.ONBOARD\.KBUS:0\.(?<CardType>.{6}):\d{1,2}$", RegexOptions.Compiled | RegexOptions.Singleline);
		
		public OptionCardConfig(IEditorServiceProvider serviceProvider)
			: base (serviceProvider, @"application\control\config\IOSystem.cfg") { }
			
		protected OptionCardConfig(IEditorServiceProvider serviceProvider, string fileName)
			: base (serviceProvider, fileName) { }
		
		protected override void ReadConfigurationInternal()
		{
			CmxrDataManager dataManager = (CmxrDataManager)ServiceProvider;
			
			// Each match is one card header. The match's Value is the full section name, which is
			// used below to fetch the section.
			Match[] optionCardHeaders = this.Configuration.GetAllMatchingSections(optionCardHeaderExpresssion);
			foreach (Match optionCardHeader in optionCardHeaders)
			{
				OptionCardType optionCardType = OptionCardType.None;
				
				string cardType = optionCardHeader.Groups["CardType"].Value;
				// Translates the header's type code into an OptionCardType. Codes not listed leave
				// the type as None.
				switch (cardType)
				{
					case "DM272A":
						optionCardType = OptionCardType.IO8;
						break;
					case "DO272A":
						optionCardType = OptionCardType.IO14;
						break;
					case "DI260A":
						optionCardType = OptionCardType.IO16;
						break;
					case "AM280A":
						optionCardType = OptionCardType.AnalogVoltage;
						break;
					case "AM280B":
						optionCardType = OptionCardType.AnalogCurrent;
						break;
					case "MM240A":
						optionCardType = OptionCardType.Encoder;
						break;
				}
				
				// A card is added even for an unrecognised type, and its name and address are
				// still read. Only the type-specific reading is skipped.
				int cardIndex = dataManager.AddOptionCard(optionCardType);
				TypeCard card = Cmxr.Configuration.OptionCards[cardIndex];
				IConfigurationSection cardSection = this.Configuration[optionCardHeader.Value];
				
				this.ReadBaseInformation(card, cardSection);
				
				// The type switch above never yields Profibus, so here only None reaches the skip
				// branch. The continue statements move on to the next header.
				switch (optionCardType)
				{
					case OptionCardType.None:
					case OptionCardType.Profibus:
						continue;
					case OptionCardType.IO8:
					case OptionCardType.IO14:
					case OptionCardType.IO16:
						this.ReadIOCard(card, optionCardType, cardSection);
						continue;
					case OptionCardType.AnalogVoltage:
						this.ReadAnalogVoltageCard(card, cardSection);
						continue;
					case OptionCardType.AnalogCurrent:
						this.ReadAnalogCurrentCard(card, cardSection);
						continue;
					case OptionCardType.Encoder:
						this.ReadEncoderCard(card, cardSection);
						continue;
				}
			}
		}
			
		/// <summary>
		/// Each non-default card gets a header section. Its children are written according to its
		/// type; Profibus cards get only the header section.
		/// </summary>
		protected override void WriteConfigurationInternal()
		{
			foreach (TypeCard card in Cmxr.Configuration.OptionCards.GetEnumerator(ServiceProvider))
			{
				// Default cards are never written to this file.
				if (card.IsDefaultCard.GetValue(ServiceProvider)) continue;
				
				IConfigurationSection cardSection = this.WriteBaseInformation(card);
				
				switch (card.Type.GetValue(ServiceProvider))
				{
					case OptionCardType.IO8:
					case OptionCardType.IO14:
					case OptionCardType.IO16:
						this.WriteIOCard(card, cardSection);
						continue;
					case OptionCardType.Profibus:
						continue;
					case OptionCardType.AnalogCurrent:
						this.WriteAnalogCurrentCard(card, cardSection);
						continue;
					case OptionCardType.AnalogVoltage:
						this.WriteAnalogVoltageCard(card, cardSection);
						continue;
					case OptionCardType.Encoder:
						this.WriteEncoderCard(card, cardSection);
						continue;
				}
			}
		}
		
		/// <summary>
		/// Builds the header name from the type prefix and the card address, then creates the
		/// section holding the card's name and address. If the address formats as 3, an IO8 card
		/// gets "IO.ONBOARD.KBUS:0.DM272A:3". For None or Profibus no prefix is appended, so the
		/// header is only the address string.
		/// </summary>
		protected IConfigurationSection WriteBaseInformation(TypeCard card)
		{
			StringBuilder sb = new StringBuilder();
			
			switch (card.Type.GetValue(ServiceProvider))
			{
				case OptionCardType.IO8:
					sb.Append(@"IO.ONBOARD.KBUS:0.DM272A:");
					break;
				case OptionCardType.IO14:
					sb.Append(@"IO.ONBOARD.KBUS:0.DO272A:");
					break;
				case OptionCardType.IO16:
					sb.Append(@"IO.ONBOARD.KBUS:0.DI260A:");
					break;
				case OptionCardType.AnalogVoltage:
					sb.Append(@"IO.ONBOARD.KBUS:0.AM280A:");
					break;
				case OptionCardType.AnalogCurrent:
					sb.Append(@"IO.ONBOARD.KBUS:0.AM280B:");
					break;
				case OptionCardType.Encoder:
					sb.Append(@"IO.ONBOARD.KBUS:0.MM240A:");
					break;
			}
			
			sb.Append(GetIntString(card.Address.Fullname));
			IConfigurationSection section = this.Configuration.CreateSection(sb.ToString());
			section["name"].Value = GetQuotedString(card.Name.Fullname);
			section["address"].Value = GetIntString(card.Address.Fullname);
			return section;
		}
		
		protected void ReadBaseInformation(TypeCard card, IConfigurationSection section)
		{
			// Name and address are read back through the ConfigFile string converters, mirroring
			// the quoting and int formatting used when writing.
			card.Name.SetValue(ServiceProvider, ConfigFile.QuotedStringToString(section["name"].Value));
			card.Address.SetValue(ServiceProvider, ConfigFile.StringToInt(section["address"].Value));
		}
		
		protected void WriteIOCard(TypeCard card, IConfigurationSection section)
		{
			int diEntries = 0;
			int doEntries = 0;
			// Child section names extend the card header. For example, header "…DM272A:3" gives
			// "…DM272A:3.DI:0" and "…DM272A:3.DO:0".
			string sectionNameFormat = section.Name + ".{0}:{1}";
			
			// Inputs and outputs are numbered separately in list order. With entries [In, In, Out,
			// In] the sections are DI:0, DI:1, DO:0 and DI:2.
			foreach (TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry entry in card.Io.NameList.GetEnumerator(ServiceProvider))
			{
				string sectionName = String.Empty;
				
				switch (entry.Type.GetValue(ServiceProvider))
				{
					case NameListEntryType.Input:
					case NameListEntryType.InputFixed:
						sectionName = String.Format(CultureInfo.InvariantCulture, sectionNameFormat, "DI", diEntries++);
						break;
					case NameListEntryType.Output:
					case NameListEntryType.OutputFixed:
						sectionName = String.Format(CultureInfo.InvariantCulture, sectionNameFormat, "DO", doEntries++);
						break;
				}
				
				// Entries with an empty name write nothing, but their DI/DO counter has already
				// advanced. The numbers of later entries therefore keep their position in the
				// list.
				if (entry.Name.GetValue(ServiceProvider).Length > 0)
				{
					Configuration[sectionName]["name"].Value = GetQuotedString(entry.Name.Fullname);
					Configuration[sectionName]["name"].Comment = entry.Comment.GetValue(ServiceProvider);
				}
			}
		}
		
		protected void WriteAnalogCurrentCard(TypeCard card, IConfigurationSection section)
		{
			// Card-level settings are fixed constants, and are the same for the voltage and
			// encoder writers.
			section["cycleTime"].Value = @"""UpdTimer""";
			section["traceWord"].Value = "0";
			section["optional"].Value = "0";
			
			string sectionNameFormat = @"IO.ONBOARD.KBUS:0.AM280B:{0}.{1}:{2}";
			// The eight config entries map to four inputs and four outputs. Entries 0–3 become
			// AI:0–3 and entries 4–7 become AO:0–3, so i = 5 gives AO:1.
			for (int i=0; i<8; i++)
			{
				TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList.InnerTypeEntry entry = card.AnalogCurrent.ConfigList[i];
				string entryType = i<4 ? "AI" : "AO";
				
				string sectionName = String.Format(CultureInfo.InvariantCulture, sectionNameFormat, card.Address.GetValue(ServiceProvider), entryType, i<4 ? i : i-4);
				IConfigurationSection entrySection = Configuration.CreateSection(sectionName);
				entrySection["name"].Value = GetQuotedString(entry.Name.Fullname);
				entrySection["name"].Comment = entry.Comment.GetValue(ServiceProvider);
				// The current modes map to the operating mode codes "20" and "22". The reader maps
				// these back, and any other code makes the reader throw.
				switch (entry.Mode.GetValue(ServiceProvider))
				{
					case AnalogModeCurrent.Entry0to20:
						entrySection["operatingMode"].Value = "20";
						break;
					case AnalogModeCurrent.Entry4to20:
						entrySection["operatingMode"].Value = "22";
						break;
				}
				if (entry.SuppressSensorError.GetValue(ServiceProvider)) entrySection["ignoreSensorFault"].Value = "1"; else entrySection["ignoreSensorFault"].Value = "0";
				// Gain and offset are always written as fixed 1.0 and 0.0. They are not taken from
				// the entry and are not read back.
				entrySection["gain"].Value = "1.0";
				entrySection["offset"].Value = "0.0";
			}
		}
		
		protected void WriteAnalogVoltageCard(TypeCard card, IConfigurationSection section)
		{
			section["cycleTime"].Value = @"""UpdTimer""";
			section["traceWord"].Value = "0";
			section["optional"].Value = "0";
			
			// Follows the same layout as the current card, but under the AM280A prefix.
			string sectionNameFormat = @"IO.ONBOARD.KBUS:0.AM280A:{0}.{1}:{2}";
			for (int i=0; i<8; i++)
			{
				TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList.InnerTypeEntry entry = card.AnalogVoltage.ConfigList[i];
				string entryType = i<4 ? "AI" : "AO";
				
				string sectionName = String.Format(CultureInfo.InvariantCulture, sectionNameFormat, card.Address.GetValue(ServiceProvider), entryType, i<4 ? i : i-4);
				IConfigurationSection entrySection = Configuration.CreateSection(sectionName);
				entrySection["name"].Value = GetQuotedString(entry.Name.Fullname);
				entrySection["name"].Comment = entry.Comment.GetValue(ServiceProvider);
				// The voltage modes map to "1" and "2", which ReadAnalogVoltageCard accepts. A
				// mode outside these two writes no operatingMode key.
				switch (entry.Mode.GetValue(ServiceProvider))
				{
					case AnalogModeVoltage.Entry0to10:
						entrySection["operatingMode"].Value = "1";
						break;
					case AnalogModeVoltage.PlusMinus10:
						entrySection["operatingMode"].Value = "2";
						break;
				}
				if (entry.SuppressSensorError.GetValue(ServiceProvider)) entrySection["ignoreSensorFault"].Value = "1"; else entrySection["ignoreSensorFault"].Value = "0";
				entrySection["gain"].Value = "1.0";
				entrySection["offset"].Value = "0.0";
			}
		}
		
		protected void WriteEncoderCard(TypeCard card, IConfigurationSection section)
		{
			section["cycleTime"].Value = @"""UpdTimer""";
			section["traceWord"].Value = "0";
			section["optional"].Value = "0";
			
			// Exactly two encoder channels are written, as INC:0 and INC:1 under the card header.
			for (int i=0; i<2; i++)
			{
				IConfigurationSection entrySection = Configuration.CreateSection(section.Name + ".INC:" + i);
				entrySection["name"].Value = GetQuotedString(card.Encoder.EncoderList[i].Name.Fullname);
				
				switch (card.Encoder.EncoderList[i].Type.GetValue(ServiceProvider))
				{
					case EncoderType.Entry24V:
						entrySection["encoderType"].Value = "0";
						break;
					case EncoderType.RS422:
						entrySection["encoderType"].Value = "1";
						break;
				}
				
				// The evaluation modes map to edge-count codes 1 to 5. ReadEncoderCard maps these
				// same codes back.
				switch (card.Encoder.EncoderList[i].Evaluation.GetValue(ServiceProvider))
				{
					case EncoderEvaluation.Once:
						entrySection["edgeCount"].Value = "1";
						break;
					case EncoderEvaluation.Twice:
						entrySection["edgeCount"].Value = "2";
						break;
					case EncoderEvaluation.FourTimes:
						entrySection["edgeCount"].Value = "3";
						break;
					case EncoderEvaluation.UnsignedCounter:
						entrySection["edgeCount"].Value = "4";
						break;
					case EncoderEvaluation.SignedCounter:
						entrySection["edgeCount"].Value = "5";
						break;
				}
				
				// Unlike the analog cards, gain and offset here come from the entry's Factor and
				// Offset values.
				entrySection["incrementsPerRev"].Value = GetIntString(card.Encoder.EncoderList[i].Increments.Fullname);
				entrySection["gain"].Value = GetDoubleString(card.Encoder.EncoderList[i].Factor.Fullname);
				entrySection["offset"].Value = GetDoubleString(card.Encoder.EncoderList[i].Offset.Fullname);
				if (card.Encoder.EncoderList[i].SuppressSensorError.GetValue(ServiceProvider)) entrySection["ignoreSensorFault"].Value = "1"; else entrySection["ignoreSensorFault"].Value = "0";
			}
		}
		
		protected void ReadIOCard(TypeCard card, OptionCardType cardType, IConfigurationSection section)
		{
			// The offset tells where DI entries start in the name list. DO entries start at index
			// 0 and DI entries follow the outputs. For an IO8 card, DI:2 lands at index 8 + 2 =
			// 10. For IO16 the offset is 0.
			int doInOffset = 0;
			switch (cardType)
			{
				case OptionCardType.IO8:
					doInOffset = 8;
					break;
				case OptionCardType.IO14:
					doInOffset = 14;
					break;
				case OptionCardType.IO16:
					doInOffset = 0;
					break;
			}
			
			// The header is escaped so that its dots match literally. InOut and Number capture the
			// channel kind and its index.
			Regex diDoSectionHeaderExpression = new Regex(@"^" + Regex.Escape(section.Name) + @"\.(?<InOut>(DI|DO)):(?<Number>\d{1,2})$", RegexOptions.ExplicitCapture | RegexOptions.Singleline);
			
			// All names and comments are cleared first, so entries with no section in the file end
			// up empty instead of keeping earlier values.
			foreach (TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry entry in card.Io.NameList.GetEnumerator(ServiceProvider))
			{
				entry.Name.SetValue(ServiceProvider, String.Empty);
				entry.Comment.SetValue(ServiceProvider, String.Empty);
			}
			
			Match[] diDoSections = this.Configuration.GetAllMatchingSections(diDoSectionHeaderExpression);
			
			foreach (Match diDoSection in diDoSections)
			{
				int num = int.Parse(diDoSection.Groups["Number"].Value, CultureInfo.InvariantCulture);
				// DO sections use index num directly, and DI sections are shifted by doInOffset.
				int sectionOffset = diDoSection.Groups["InOut"].Value == "DO" ? 0 : doInOffset;
				
				string name = ConfigFile.QuotedStringToString(this.Configuration[diDoSection.Value]["name"].Value);
				string comment = this.Configuration[diDoSection.Value]["name"].Comment;
				
				TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry entry = card.Io.NameList[sectionOffset + num];
				entry.Name.SetValue(ServiceProvider, name);
				entry.Comment.SetValue(ServiceProvider, comment);
			}
		}
		
		protected void ReadAnalogCurrentCard(TypeCard card, IConfigurationSection section)
		{
			// Matches the card header followed by ".AI:" or ".AO:" and one or two digits. The
			// pattern has no anchors, so it matches anywhere within a section name.
			Regex analogSectionExpression = new Regex(Regex.Escape(section.Name) + @"\.(AI|AO):\d{1,2}", RegexOptions.ExplicitCapture);
			
			Match[] analogSections = this.Configuration.GetAllMatchingSections(analogSectionExpression);
			// Exactly eight matching sections are required; any other count throws
			// ConfigFileException.
			if (analogSections.Length != 8) throw new ConfigFileException(FileName);
			// Sections are assigned to ConfigList[0..7] in the order GetAllMatchingSections
			// returns them, not by the number in each section name.
			for (int i=0; i<8; i++)
			{
				IConfigurationSection analogSection = this.Configuration[analogSections[i].Value];
				TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList.InnerTypeEntry entry = card.AnalogCurrent.ConfigList[i];
				
				entry.Name.SetValue(ServiceProvider, ConfigFile.QuotedStringToString(analogSection["name"].Value));
				entry.Comment.SetValue(ServiceProvider, analogSection["name"].Comment);
				AnalogModeCurrent mode;
				// Only "20" and "22" are accepted. Any other operatingMode value throws
				// ConfigFileException.
				switch (analogSection["operatingMode"].Value)
				{
					case "20":
						mode = AnalogModeCurrent.Entry0to20;
						break;
					case "22":
						mode = AnalogModeCurrent.Entry4to20;
						break;
					default:
						throw new ConfigFileException(FileName);
				}
				entry.Mode.SetValue(ServiceProvider, mode);
				bool supress;
				// Only the exact value "1" sets suppression; anything else, including a missing
				// value, clears it.
				if (analogSection["ignoreSensorFault"].Value == "1") supress = true; else supress = false;
				entry.SuppressSensorError.SetValue(ServiceProvider, supress);
				
			}
		}
		
		protected void ReadAnalogVoltageCard(TypeCard card, IConfigurationSection section)
		{
			// Uses the same eight-section matching and ordering as the current card reader.
			Regex analogSectionExpression = new Regex(Regex.Escape(section.Name) + @"\.(AI|AO):\d{1,2}", RegexOptions.ExplicitCapture);
			
			Match[] analogSections = this.Configuration.GetAllMatchingSections(analogSectionExpression);
			if (analogSections.Length != 8) throw new ConfigFileException(FileName);
			for (int i=0; i<8; i++)
			{
				IConfigurationSection analogSection = this.Configuration[analogSections[i].Value];
				TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList.InnerTypeEntry entry = card.AnalogVoltage.ConfigList[i];
				
				entry.Name.SetValue(ServiceProvider, ConfigFile.QuotedStringToString(analogSection["name"].Value));
				entry.Comment.SetValue(ServiceProvider, analogSection["name"].Comment);
				AnalogModeVoltage mode;
				// Only "1" and "2" are accepted; any other value throws.
				switch (analogSection["operatingMode"].Value)
				{
					case "1":
						mode = AnalogModeVoltage.Entry0to10;
						break;
					case "2":
						mode = AnalogModeVoltage.PlusMinus10;
						break;
					default:
						throw new ConfigFileException(FileName);
				}
				entry.Mode.SetValue(ServiceProvider, mode);
				bool supress;
				if (analogSection["ignoreSensorFault"].Value == "1") supress = true; else supress = false;
				entry.SuppressSensorError.SetValue(ServiceProvider, supress);
				
			}
		}
		
		void ReadEncoderCard(TypeCard card, IConfigurationSection section)
		{
			Regex diDoSectionHeaderExpression = new Regex("^" + section.Name + @".INC:\d$", RegexOptions.ExplicitCapture | RegexOptions.Singleline);
			
			// Each matching INC section fills the next encoder entry in match order, starting at
			// index 0.
			Match[] incSections = this.Configuration.GetAllMatchingSections(diDoSectionHeaderExpression);

			int index = 0;
			
			foreach (Match incSection in incSections)
			{
				IConfigurationSection encSection = this.Configuration[incSection.Value];
				TypeCard.InnerTypeEncoder.InnerTypeEncoderList.InnerTypeEntry entry = card.Encoder.EncoderList[index++];
				
				entry.Name.SetValue(ServiceProvider, ConfigFile.QuotedStringToString(encSection["name"].Value));
				
				// An encoderType code other than "0" or "1" leaves the entry's current type
				// unchanged.
				switch (encSection["encoderType"].Value)
				{
					case "0":
						entry.Type.SetValue(ServiceProvider, EncoderType.Entry24V);
						break;
					case "1":
						entry.Type.SetValue(ServiceProvider, EncoderType.RS422);
						break;
				}
				
				// An edgeCount code outside 1 to 5 likewise leaves the evaluation unchanged.
				switch (encSection["edgeCount"].Value)
				{
					case "1":
						entry.Evaluation.SetValue(ServiceProvider, EncoderEvaluation.Once);
						break;
					case "2":
						entry.Evaluation.SetValue(ServiceProvider, EncoderEvaluation.Twice);
						break;
					case "3":
						entry.Evaluation.SetValue(ServiceProvider, EncoderEvaluation.FourTimes);
						break;
					case "4":
						entry.Evaluation.SetValue(ServiceProvider, EncoderEvaluation.UnsignedCounter);
						break;
					case "5":
						entry.Evaluation.SetValue(ServiceProvider, EncoderEvaluation.SignedCounter);
						break;
				}
				
				entry.Increments.SetValue(ServiceProvider, ConfigFile.StringToInt(encSection["incrementsPerRev"].Value));
				entry.Factor.SetValue(ServiceProvider, ConfigFile.StringToDouble(encSection["gain"].Value));
				entry.Offset.SetValue(ServiceProvider, ConfigFile.StringToDouble(encSection["offset"].Value));
				// As with the analog cards, only "1" enables sensor-error suppression.
				if (encSection["ignoreSensorFault"].Value == "1") entry.SuppressSensorError.SetValue(ServiceProvider, true); else entry.SuppressSensorError.SetValue(ServiceProvider, false);
			}
		}
	}
}
