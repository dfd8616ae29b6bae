/*
 * Maps the CAN peripheral settings between a text configuration file and the editor's peripheral
 * model, in both directions. Reading takes the CAN baud rate and each COPDEVICE section into the
 * model's device list, with the device's SDO entries and, when PDO sections exist, the names of
 * its cyclic digital I/Os. Writing does the reverse for each device that is both displayed and
 * activated. Both directions share one I/O layout: outputs fill the first slots of a device's IO
 * list and inputs follow them. SDO values move between a byte list in the file and a
 * "16#"-prefixed hex string in the model.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Text;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Params;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Types;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	public class PeripheralsConfig : ConfigFile
	{
		/// <summary>
		/// Binds the base configuration file handling to the CAN I/O configuration file at this
		/// relative path.
		/// </summary>
		public PeripheralsConfig(IEditorServiceProvider serviceProvider)
			: base(serviceProvider, @"application\control\config\iocan2.cfg")
		{
		}

		/// <summary>
		/// Fills Cmxr.Peripheral from the loaded configuration and then clears any device list
		/// entries the file did not supply.
		/// </summary>
		protected override void ReadConfigurationInternal()
		{
			IConfigurationSection copSection = Configuration["IO.ONBOARD.SLOTCAN:0.FX200A:0.CAN:0"];
			// The file stores the baud rate as an integer, which is cast directly to the enum; no
			// range check is made here.
			Cmxr.Peripheral.CANBaudrate.SetValue(ServiceProvider, (Constants.Enums.CANBaudrate)StringToInt(copSection["baudrate"].Value));

			Regex regex = new Regex("^IO\\.ONBOARD\\.SLOTCAN:0\\.FX200A:0\\.CAN:0\\.COPDEVICE:\\d+$", RegexOptions.Compiled | RegexOptions.ExplicitCapture);
			Match[] sections = Configuration.GetAllMatchingSections(regex);

			// After the loop, i equals the number of devices read, so the clearing loop below
			// starts at the first unused entry.
			int i = 0;
			foreach (var match in sections)
				ReadInCopDevice(Configuration[match.Value], i++);

			// Entries past the last read device are deactivated, hidden and unnamed; the writer
			// skips entries that are not both displayed and activated, so these are not written
			// back.
			for (int j = i; j < Cmxr.Peripheral.DeviceList.GetCount(ServiceProvider); j++)
			{
				TypeDeviceListEntry deviceList = Cmxr.Peripheral.DeviceList[j];
				deviceList.Activated.SetValue(ServiceProvider, false);
				deviceList.DisplayEnable.SetValue(ServiceProvider, false);
				deviceList.DeviceName.SetValue(ServiceProvider, string.Empty);
			}
		}

		/// <summary>
		/// Copies one COPDEVICE section into the list entry at deviceNumber, marks it active and
		/// visible, reads its SDO entries and decides between cyclic and acyclic type.
		/// </summary>
		private void ReadInCopDevice(IConfigurationSection copDeviceSection, int deviceNumber)
		{
			// The entry index is the section's position in match order, not the number in its
			// name: COPDEVICE:1 and COPDEVICE:2 land in entries 0 and 1.
			TypeDeviceListEntry device = Cmxr.Peripheral.DeviceList[deviceNumber];
			device.DeviceName.SetValue(ServiceProvider, QuotedStringToString(copDeviceSection["name"].Value));
			string comment = copDeviceSection["name"].Comment;
			// A missing comment leaves whatever comment the entry already held.
			if (comment != null)
				device.Comment.SetValue(ServiceProvider, comment);
			device.CANID.SetValue(ServiceProvider, StringToInt(copDeviceSection["nodeAddress"].Value));
			device.Activated.SetValue(ServiceProvider, true);
			device.DisplayEnable.SetValue(ServiceProvider, true);

			Regex regex = new Regex("^sdo:\\d+$", RegexOptions.ExplicitCapture);
			Match[] sdoMatches = copDeviceSection.GetAllMatchingEntries(regex);

			// SDO entries fill slots 0, 1, 2 in the order the matches are returned, regardless of
			// the number after "sdo:".
			int k = 0;
			foreach (var match in sdoMatches)
			{
				TypeSdoListEntry deviceSDO = device.SdoListEntry[k++];
				string sdoString = copDeviceSection[match.Value].Value;
				string sdoComment = copDeviceSection[match.Value].Comment;
				if (sdoComment != null)
					deviceSDO.Comment.SetValue(ServiceProvider, sdoComment);
				ParseSdoEntry(sdoString, deviceSDO);
			}

			string rxPdoSectionName = copDeviceSection.Name + @".RXPDO:1";
			string txPdoSectionName = copDeviceSection.Name + @".TXPDO:1";

			// The presence of either PDO section alone makes the device cyclic; the sections'
			// contents are checked later in ReadCyclicIOs.
			if (Configuration.ContainsSection(rxPdoSectionName) || Configuration.ContainsSection(txPdoSectionName))
			{
				device.Type.SetValue(ServiceProvider, PeripheralDeviceType.CyclicIO);
				ReadCyclicIOs(copDeviceSection, device.CyclicIOs);
			}
			else
				device.Type.SetValue(ServiceProvider, PeripheralDeviceType.Acyclic);
		}

		/// <summary>
		/// Parses a quoted SDO string of the form object id in hex, subindex, data length, then
		/// data bytes in hex. Example: "0x1017,0,2,0xE8,0x3" (quoted) gives object id "16#1017",
		/// subindex "0", length 2 and value "16#3E8".
		/// </summary>
		private void ParseSdoEntry(string sdoString, TypeSdoListEntry sdoEntry)
		{
			Regex regex = new Regex("^\"0x(?<ObjectID>[0-9A-Fa-f]+),(?<SubIndex>\\d+),(?<DataLength>\\d+)(,0x(?<DataByte>[0-9A-Fa-f]+))*\"$", RegexOptions.ExplicitCapture);
			Match match = regex.Match(sdoString);

			// A string that does not match the expected format aborts reading with a
			// ConfigFileException naming this file.
			if (!match.Success)
				throw new ConfigFileException(FileName);

			string objectIDString = "16#" + match.Groups["ObjectID"].Value;
			string subIndexString = match.Groups["SubIndex"].Value;
			int dataLength = int.Parse(match.Groups["DataLength"].Value, NumberFormatInfo.InvariantInfo);
			CaptureCollection dataBytes = match.Groups["DataByte"].Captures;
			// The data bytes are placed from index 0 upward and read as one Int32, so the first
			// byte is the least significant on a little-endian machine; bytes not given stay zero.
			byte[] dataBytesAsByte = new byte[4];
			for (int i = 0; i < dataBytes.Count; i++)
				dataBytesAsByte[i] = byte.Parse(dataBytes[i].Value, NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo);

			int dataValue = BitConverter.ToInt32(dataBytesAsByte, 0);
			// Continuing the example, bytes E8 03 00 00 give 1000, written as "16#3E8".
			string dataValueString = string.Format(CultureInfo.InvariantCulture, "16#{0:X}", dataValue);

			sdoEntry.ObjectID.SetValue(ServiceProvider, objectIDString);
			sdoEntry.Subindex.SetValue(ServiceProvider, subIndexString);
			sdoEntry.ObjectLength.SetValue(ServiceProvider, dataLength);
			sdoEntry.ObjectValue.SetValue(ServiceProvider, dataValueString);
		}

		/// <summary>
		/// Reads the byte counts of the input (RXPDO) and output (TXPDO) sections; a missing
		/// section counts as zero bytes.
		/// </summary>
		private void ReadCyclicIOs(IConfigurationSection copDeviceSection, TypeDeviceListEntry.InnerTypeCyclicIOs cyclicIOs)
		{
			string rxPdoSectionName = copDeviceSection.Name + @".RXPDO:1";
			string txPdoSectionName = copDeviceSection.Name + @".TXPDO:1";

			int inputCount = 0;
			int outputCount = 0;
			IConfigurationSection rxPdoSection = null;
			IConfigurationSection txPdoSection = null;

			if (Configuration.ContainsSection(rxPdoSectionName))
			{
				rxPdoSection = Configuration[rxPdoSectionName];
				inputCount = StringToInt(rxPdoSection["dataLength"].Value);
			}
			if (Configuration.ContainsSection(txPdoSectionName))
			{
				txPdoSection = Configuration[txPdoSectionName];
				outputCount = StringToInt(txPdoSection["dataLength"].Value);
			}

			cyclicIOs.IOCount.SetValue(ServiceProvider, GetCyclicIOType(inputCount, outputCount));
			// The output byte count is passed as the input offset because outputs occupy the first
			// IO slots.
			ReadInCyclicIOs(cyclicIOs, copDeviceSection.Name, outputCount);
		}

		/// <summary>
		/// Clears every IO name and comment first, so slots without a matching DO or DI section end
		/// up empty.
		/// </summary>
		private void ReadInCyclicIOs(TypeDeviceListEntry.InnerTypeCyclicIOs cyclicIOs, string sectionBaseName, int inputsOffset)
		{
			foreach (TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem entry in cyclicIOs.IO.GetEnumerator(ServiceProvider))
			{
				entry.Name.SetValue(ServiceProvider, string.Empty);
				entry.Comment.SetValue(ServiceProvider, string.Empty);
			}

			// Matches DO sections under TXPDO:1 and DI sections under RXPDO:1 of this device,
			// capturing the kind and the number after the colon.
			Regex regex = new Regex(Regex.Escape(sectionBaseName) + "\\.(TXPDO:1\\.(?<InputOutput>DO)|RXPDO:1\\.(?<InputOutput>DI)):(?<Number>\\d+)", RegexOptions.ExplicitCapture);
			Match[] sections = Configuration.GetAllMatchingSections(regex);

			foreach (Match match in sections)
			{
				bool isInput = match.Groups["InputOutput"].Value == "DI";
				int number = int.Parse(match.Groups["Number"].Value, NumberFormatInfo.InvariantInfo);
				if (isInput)
					number += inputsOffset * 8;

				string name = QuotedStringToString(Configuration[match.Value]["name"].Value);
				string comment = Configuration[match.Value]["name"].Comment;

				cyclicIOs.IO[number].Name.SetValue(ServiceProvider, name);
				if (comment != null)
					cyclicIOs.IO[number].Comment.SetValue(ServiceProvider, comment);
			}
		}

		/// <summary>
		/// Maps byte counts of 0, 2 or 4 per direction to the matching I/O size (16 or 32 bits);
		/// zero on both sides or any other count throws ConfigFileException.
		/// </summary>
		private PeripheralIOCount GetCyclicIOType(int inputCount, int outputCount)
		{
			PeripheralIOCount ioType;
			if (inputCount == 0 && outputCount == 2)
				ioType = PeripheralIOCount.Entry0I16Q;
			else if (inputCount == 0 && outputCount == 4)
				ioType = PeripheralIOCount.Entry0I32Q;
			else if (inputCount == 2 && outputCount == 0)
				ioType = PeripheralIOCount.Entry16I0Q;
			else if (inputCount == 2 && outputCount == 2)
				ioType = PeripheralIOCount.Entry16I16Q;
			else if (inputCount == 2 && outputCount == 4)
				ioType = PeripheralIOCount.Entry16I32Q;
			else if (inputCount == 4 && outputCount == 0)
				ioType = PeripheralIOCount.Entry32I0Q;
			else if (inputCount == 4 && outputCount == 2)
				ioType = PeripheralIOCount.Entry32I16Q;
			else if (inputCount == 4 && outputCount == 4)
				ioType = PeripheralIOCount.Entry32I32Q;
			else
				throw new ConfigFileException(FileName);
			return ioType;
		}

		/// <summary>
		/// Writes the fixed CAN channel settings and the baud rate, then one COPDEVICE section per
		/// device that is displayed and activated.
		/// </summary>
		protected override void WriteConfigurationInternal()
		{
			IConfigurationSection copSection = Configuration["IO.ONBOARD.SLOTCAN:0.FX200A:0.CAN:0"];
			copSection["name"].Value = "\"OnBoardCan1\"";
			copSection["cycleTime"].Value = "0.008";
			copSection["baudrate"].Value = ((int)Cmxr.Peripheral.CANBaudrate.GetValue(ServiceProvider)).ToString(NumberFormatInfo.InvariantInfo);
			copSection["channelPriority"].Value = "1";
			copSection["traceWord"].Value = "0";

			// Written devices are numbered consecutively from 1, so skipped entries leave no gaps
			// in the section names.
			int copDevice = 1;
			foreach (TypeDeviceListEntry device in Cmxr.Peripheral.DeviceList.GetEnumerator(ServiceProvider))
			{
				if(!device.DisplayEnable.GetValue(ServiceProvider) || !device.Activated.GetValue(ServiceProvider))
					continue;
				WriteCOPDevice(device, copDevice++);
			}
		}

		/// <summary>
		/// Writes one device section named by deviceNumber, its enabled SDO entries, and for cyclic
		/// devices the TXPDO and RXPDO sections with named I/Os.
		/// </summary>
		private void WriteCOPDevice(TypeDeviceListEntry device, int deviceNumber)
		{
			string copDeviceSectionName = @"IO.ONBOARD.SLOTCAN:0.FX200A:0.CAN:0.COPDEVICE:" + deviceNumber;

			IConfigurationSection copDeviceSection = Configuration.CreateSection(copDeviceSectionName);
			copDeviceSection["name"].Value = GetQuotedString(device.DeviceName.Fullname);
			copDeviceSection["name"].Comment = device.Comment.GetValue(ServiceProvider);

			copDeviceSection["nodeAddress"].Value = GetIntString(device.CANID.Fullname);
			copDeviceSection["resetMode"].Value = "1"; // always
			copDeviceSection["traceWord"].Value = "-1"; // always
			copDeviceSection["nmtMode"].Value = "1"; // always
			copDeviceSection["optional"].Value = "0"; // always
			copDeviceSection["activateNodeGuarding"].Value = "1"; // always

			// Only displayed SDO entries are written, numbered consecutively from sdo:0.
			int iSdo = 0;

			foreach (TypeSdoListEntry entry in device.SdoListEntry.GetEnumerator(ServiceProvider))
			{
				if (!entry.DisplayEnable.GetValue(ServiceProvider))
					continue;

				// Model values may be decimal or "16#" hex strings; both are parsed back to
				// integers here.
				int objectId = ParseHexOrDecString(entry.ObjectID.GetValue(ServiceProvider));
				int subindex = ParseHexOrDecString(entry.Subindex.GetValue(ServiceProvider));
				int dataLength = entry.ObjectLength.GetValue(ServiceProvider);
				int dataValue = ParseHexOrDecString(entry.ObjectValue.GetValue(ServiceProvider));

				string sectionName = @"sdo:" + (iSdo++);

				StringBuilder str = new StringBuilder("\"", 32);
				str.AppendFormat(CultureInfo.InvariantCulture, "0x{0:X}," , objectId);
				str.AppendFormat(CultureInfo.InvariantCulture, "{0}," , subindex);
				str.AppendFormat(CultureInfo.InvariantCulture, "{0}", dataLength);
				// Emits the first dataLength bytes of the value, least significant first on a
				// little-endian machine. Example: value 1000 with length 2 yields ",0xE8,0x3".
				byte[] dataBytes = BitConverter.GetBytes(dataValue);
				for (int i = 0; i < dataLength; i++)
					str.AppendFormat(CultureInfo.InvariantCulture, ",0x{0:X}", dataBytes[i]);
				str.Append("\"");

				copDeviceSection[sectionName].Value = str.ToString();
				copDeviceSection[sectionName].Comment = entry.Comment.GetValue(ServiceProvider);
			}

			if (device.Type.GetValue(ServiceProvider) == PeripheralDeviceType.CyclicIO)
			{
				int countOutputs = 0; // TXPDOs -> Physical Digital Outputs
				int countInputs = 0; // RXPDOs -> Physical Digital Inputs
				// Converts the I/O size into bit counts per direction; a value not listed leaves
				// both at zero, so no PDO section is written.
				switch (device.CyclicIOs.IOCount.GetValue(ServiceProvider))
				{
					case PeripheralIOCount.Entry0I16Q:
						countInputs = 0;
						countOutputs = 16;
						break;
					case PeripheralIOCount.Entry0I32Q:
						countInputs = 0;
						countOutputs = 32;
						break;
					case PeripheralIOCount.Entry16I0Q:
						countInputs = 16;
						countOutputs = 0;
						break;
					case PeripheralIOCount.Entry16I16Q:
						countInputs = 16;
						countOutputs = 16;
						break;
					case PeripheralIOCount.Entry16I32Q:
						countInputs = 16;
						countOutputs = 32;
						break;
					case PeripheralIOCount.Entry32I0Q:
						countInputs = 32;
						countOutputs = 0;
						break;
					case PeripheralIOCount.Entry32I16Q:
						countInputs = 32;
						countOutputs = 16;
						break;
					case PeripheralIOCount.Entry32I32Q:
						countInputs = 32;
						countOutputs = 32;
						break;
				}

				// The TXPDO section is created only when at least one output slot (slots 0 to
				// countOutputs-1) has a name.
				if (countOutputs > 0 && IsInputOutputConfigured(ServiceProvider, device.CyclicIOs, 0, countOutputs))
				{
					string txPdoSectionName = copDeviceSectionName + @".TXPDO:1";
					IConfigurationSection txPdoSection = Configuration.CreateSection(txPdoSectionName);
					txPdoSection["name"].Value = string.Format(CultureInfo.InvariantCulture, "\"TxPDO{0}\"", deviceNumber);
					txPdoSection["transmissionType"].Value = "0"; // always
					// dataLength is written in bytes: 32 outputs give 4.
					txPdoSection["dataLength"].Value = (countOutputs / 8).ToString(NumberFormatInfo.InvariantInfo);

					string txPdoDoSectionName = txPdoSectionName + @".DO:";
					for (int i = 0; i < countOutputs; i++)
					{
						TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem item = device.CyclicIOs.IO[i];
						string name = item.Name.GetValue(ServiceProvider);

						// Unnamed slots get no DO section; the reader clears them to empty again.
						if (name.Length > 0)
						{
							IConfigurationSection doSection = Configuration.CreateSection(txPdoDoSectionName + i);
							doSection["name"].Value = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", name);
							doSection["name"].Comment = item.Comment.GetValue(ServiceProvider);
						}
					}
				}

				if (countInputs > 0 && IsInputOutputConfigured(ServiceProvider, device.CyclicIOs, countOutputs, countInputs))
				{
					string rxPdoSectionName = copDeviceSectionName + @".RXPDO:1";
					IConfigurationSection rxPdoSection = Configuration.CreateSection(rxPdoSectionName);
					rxPdoSection["name"].Value = string.Format(CultureInfo.InvariantCulture, "\"RxPDO{0}\"", deviceNumber);
					rxPdoSection["transmissionType"].Value = "2"; // always
					rxPdoSection["dataLength"].Value = (countInputs / 8).ToString(NumberFormatInfo.InvariantInfo);

					string rxPdoDiSectionName = rxPdoSectionName + @".DI:";
					for (int i = countOutputs; i < countOutputs + countInputs; i++) // DO before DI!
					{
						TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem item = device.CyclicIOs.IO[i];
						string name = item.Name.GetValue(ServiceProvider);

						if (name.Length > 0)
						{
							// The slot index is rebased so DI numbering starts at 0: with 16
							// outputs, slot 19 becomes DI:3.
							IConfigurationSection diSection = Configuration.CreateSection(rxPdoDiSectionName + (i - countOutputs));
							diSection["name"].Value = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", name);
							diSection["name"].Comment = item.Comment.GetValue(ServiceProvider);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true as soon as any slot from startIndex to startIndex+count-1 has a non-empty
		/// name; a count of zero gives false.
		/// </summary>
		private static bool IsInputOutputConfigured(IEditorServiceProvider serviceProvider, TypeDeviceListEntry.InnerTypeCyclicIOs cyclicIOs, int startIndex, int count)
		{
			for (int i = startIndex; i < startIndex + count; i++)
			{
				if (cyclicIOs.IO[i].Name.GetValue(serviceProvider).Length > 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Parses "16#"-prefixed text as hex and anything else as an invariant-culture decimal
		/// integer. Example: "16#FF" gives 255 and "255" gives 255.
		/// </summary>
		private static int ParseHexOrDecString(string input)
		{
			try
			{
				if (input.StartsWith("16#"))
					return int.Parse(input.Substring(3), NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo);
				else
					return int.Parse(input, NumberFormatInfo.InvariantInfo);
			}
			catch
			{
				// Any parsing failure, including a null input, is reported as an ArgumentException
				// on the input parameter.
				throw new ArgumentException("The given input string is neither a valid integer nor a hex number.", "input");
			}
		}
	}
}
