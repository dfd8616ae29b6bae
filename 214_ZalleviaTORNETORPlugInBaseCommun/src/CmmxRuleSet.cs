using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Zallevia.EditorSDK; 
using Zallevia.EditorSDK.Data;
using Zallevia.Common;
using Zallevia.Common.Parameter; 

namespace Zallevia.TORNETOR.PlugInBase.Communication.CmmxRules
{
	/// <summary>
	/// Rule set provided for communication with CANopen slaves, that are accessed by a DSP402/ DSP401
	/// conform communication device. 
	/// </summary>
	/// <remarks>
	/// Communication devices like Metronix or ECM205 implement specific methods to read and write ctCANOpenObjects.
	/// However, they often vary in their implementation, even though they use the same payload data. The CMMX rule 
	/// set implements all necessary algorithms and commands and extends them by possible parameters.
	/// 
	/// You can now configure any targets that you want to access as CANOpen objects in a CanOpenObject section 
	/// within the XML channel file as shown hereafter for a regular CANOpen object and a multi axis object.
	/// <code lang="XML">
	/// &lt;Address type="ctCANOpenObject"&gt;
	/// 	&lt;Para name="Index"        type="Value" value="1018"/&gt;
	/// 	&lt;Para name="Prefix"       type="Value" value=""/&gt;
	/// 	&lt;Para name="SubIndex"     type="Value" value="0"/&gt;
	/// 	&lt;Para name="Type"         type="EnumValue" value="Unsigned32"/&gt;
	/// 	&lt;Para name="Description"  type="Value" value="Identity object"/&gt;
	/// &lt;/Address&gt;
	/// </code>
	///	<code lang="XML">
	/// &lt;Address type="ctCANOpenObject"&gt;
	/// 	&lt;Para name="Index"        type="Value" value="2001"/&gt;
	/// 	&lt;Para name="Prefix"       type="Value" value="1"/&gt;
	/// 	&lt;Para name="SubIndex"     type="Value" value="02000100"/&gt;
	/// 	&lt;Para name="Type"         type="EnumValue" value="Integer8"/&gt;
	/// 	&lt;Para name="Description"  type="Value" value="Network Instance 1 control byte"/&gt;
	/// &lt;/Address&gt;
	/// </code>
	/// The field <em>Type</em> indicates the data type og the target object. This allows for automatic conversion of the
	/// value on request responses. Some devices need a prefix within the device cycle. This prefix can also be configured
	/// per CanOpenObject.
	/// </remarks>
	/// <category>/Methoden dieser Plugins</category>
	public class CmmxRuleSet : RuleSet
	{
		/// <summary>
		/// The numeric values are the positions in the address's "Access" enumeration and are
		/// compared as ints against EnumEntries.GetValue, so their order must match that
		/// enumeration.
		/// </summary>
		private enum CtCANOpenObjectAccess
		{ 
			ReadOnly = 0,
			WriteOnly = 1,
			ReadWrite = 2
		};

		/// <summary>
		/// The numeric values are the positions in the address's "Type" enumeration. VString is
		/// also tested as the literal 10 elsewhere, so renumbering it means changing those checks
		/// as well.
		/// </summary>
		private enum ctCANOpenObject
		{
			Integer8 = 0,
			Integer16 = 1,
			Integer24 = 2,		// not supported yet by CIOs and CMMO
			Integer32 = 3,
			Signed8 = 4,		// unsupported:CIO,CMMS,CMMD
			Signed16 = 5,		// unsupported:CIO,CMMS,CMMD
			Signed32 = 6,		// unsupported:CIO,CMMS,CMMD,CMMO
			Unsigned8 = 7,		// unsupported:CIO
			Unsigned16 = 8,		// unsupported:CIO
			Unsigned32 = 9,		// unsupported:CIO,CMMS,CMMD,CMMO
			VString = 10
		};

		/// <summary>
		/// This numbering is separate from ctCANOpenObject. Here Integer32 is 0 and Unsigned32 is
		/// 1, so the same "Type" index means a different type for a ctKOObject address.
		/// </summary>
		private enum ctKOObject
		{
			Integer32 = 0,
			Unsigned32 = 1
		};

		/// <summary>
		/// All fields share offset 0, so one 64-bit write can be read back at any narrower width.
		/// On the little-endian platforms .NET Framework runs on, each narrower field sees the low
		/// bytes. For example, after Unsigned64 = 0xFF, Signed8 reads -1 and Unsigned8 reads 255.
		/// After 0x8000, Signed16 reads -32768.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(LayoutKind.Explicit)]
		struct Comparer
		{
			[FieldOffset(0)]
			public SByte			Signed8;
			[FieldOffset(0)]
			public Int16			Signed16;
			[FieldOffset(0)]
			public Int32			Signed32;
			[FieldOffset(0)]
			public Int64			Signed64;
			[FieldOffset(0)]
			public Byte				Unsigned8;
			[FieldOffset(0)]
			public UInt16			Unsigned16;
			[FieldOffset(0)]
			public UInt32			Unsigned32;
			[FieldOffset(0)]
			public UInt64			Unsigned64;
		}

		// Rules

		/// <summary>
		/// Checks a data string for its checksum, which is attached after the last ':'. 
		/// This expression may not be preceded by a prefix.
		/// </summary>
		/// <param name="e">Rule arguments with <c>DataString</c> containing what should be checked for its checksum.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <category>Write/Read rule elements</category>
		/// <remarks>If the data string is checked for its checksum, it is stripped of the checksum and the delimiter ':'.</remarks>
		private static RuleResult p_CheckChecksum (RuleSetArgs e)
		{
			try
			{
				// The checksum has to be exactly two characters after a ':' at the third-to-last
				// position. Strings of three characters or fewer, or with the colon elsewhere, are
				// treated as having no checksum.
				if ((e.DataString.Length > 3) && (e.DataString[e.DataString.Length - 3] == ':'))
				{
					// Has to be a string like '...XX'
					// should really be: '...:XX' whereat 'X' = hex
					string	checksum;
					// A checksum that is not valid hex makes Convert.ToByte throw. The catch below
					// turns that into a Warning carrying the exception text.
					byte	checkSum;
					string	payload;
					byte	payloadCheckSum;

					// Gather readable values to konvert later
					checksum = e.DataString.Substring(e.DataString.Length - 2);
					// safe value to compare
					checkSum = Convert.ToByte(checksum, 16);
					// The payload keeps the trailing ':', because the sender computes the checksum
					// over the string including that delimiter.
					payload = e.DataString.Substring(0, e.DataString.Length - 2);
					// Generate comparing checkSum
					payloadCheckSum = GenerateChecksumm(payload);
					// Jump to last ':' and remove it
					e.DataString = e.DataString.Substring(0, e.DataString.Length - 3);
					// compare checksums
					if (checkSum != payloadCheckSum)
					{
						// DataString has already been stripped of ":XX" at this point, even though
						// a mismatch is reported.
						e.Result = "The received data's checksum is not correct. Procedure stopped.";
						return RuleResult.Warning;
					}
				}
				else
				{
					e.Result = "The received data contains no checksum. Procedure stopped.";
					return RuleResult.Warning;
				}
			}
			catch (Exception exept)
			{
				e.Result = exept.ToString();
				return RuleResult.Warning;
			}
			return RuleResult.Ok;
		}

		/// <summary>
		/// Decodes a hexadecimal string into its mapped ctCANOpenObject.
		/// </summary>
		/// <param name="e">Rule arguments with <c>DataString</c> containing the response to be decoded.</param>
		/// <param name="checkAdress">If true, the address attached to the response gets checked for correctness.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <category>Write/Read rule elements</category>
		/// <remarks>
		/// Removes any pre- and postfix, decodes the hexadecimal value to its mapped dataType considering the possible <em>Width</em> 
		/// of the value according to the target address.
		/// </remarks>
		private static RuleResult p_DecodeString (RuleSetArgs e, bool checkAdress)
		{
			// Abort if string has wrong formatting - i.e. no ':'
			int dataStart = e.DataString.IndexOf(':');

			// Without a ':' there is no data part. The check runs before anything else, so
			// DataString is left unchanged.
			if (dataStart < 0)
			{
				e.Result = "\"" + e.DataString + "\" is not a valid response, because no ':' is included.";

				return RuleResult.Warning;
			}

			// Cut offprefix(=Addresssing/Index man not be present)
			string responseString = e.DataString.Substring(dataStart + 1);

			// Cast variable, check if not complex - abort if wrong type
			SimpleVar newValue = e.ValueVariable as SimpleVar;

			// Only a SimpleVar can take the decoded value. Composite or calculated variables end
			// here with an Error rather than a Warning.
			if (newValue == null)
			{
				e.Result = e.ValueVariable.Name + " is not a simple typed variable. Complex types or calculations are not supported!";

				return RuleResult.Error;
			}

			// The expected address is rebuilt the same way the request was built ("=" plus index
			// and subindex) and compared as a prefix of the raw answer.
			if (checkAdress)
			{
				// Check if response belongs to request by comparing the address
				string answer = e.DataString;

				// p_GenerateAddress overwrites DataString. The raw answer was saved in 'answer'
				// first, so it is still available for the comparison and the message.
				e.DataString = "=";

				RuleResult addressProcessed;

				// When Index or SubIndex start with '*', this call pops values from the stack and
				// pushes some back, so the stack contents change as a side effect of the check.
				if ((addressProcessed = p_GenerateAddress(e)) != RuleResult.Ok) return addressProcessed;

				if (!answer.StartsWith(e.DataString))
				{
					e.Result = "The received addressing \"" + answer.Substring(0, dataStart) + "\" was not expected. It should be \"" + e.DataString + "\" instead.";

					return RuleResult.Warning;
				}
			}

			try
			{
				// Throws ParaException when the configured Type name is not in the enumeration.
				// That exception is caught below and reported as an Error.
				int type = ((SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value);

				// The literal 10 is ctCANOpenObject.VString. VString answers are stored verbatim,
				// with no hex check.
				if (type != 10)	// not VString
				{
				    // Every character after the first ':' must be a hex digit, so a trailing ':XX'
				    // that is still present fails here. Strip the checksum before calling this
				    // method.
				    bool invalidChars = false;               
				    
                    foreach(char c in responseString)
                    {
                        if("0123456789ABCDEFabcdef".IndexOf(c) < 0)
                        {
					        invalidChars = true;
					        break;
                        }
                    }

					if (invalidChars)
					{
						e.Result = "0x" + responseString + " is no valid hexadecimal value.";

						return RuleResult.Warning;
					}

					// Convert ulong into appropriate type accordingly to defined width

					Comparer comp = new Comparer();
					int width = 0;

					// The whole answer is parsed as one 64-bit value. The switch then picks the
					// width, and the overlapped fields perform the truncation or sign
					// reinterpretation.
					comp.Unsigned64 = Convert.ToUInt64(responseString, 16);

					// Types not listed (VString is handled above) leave width at 0.
					// p_WidthOverflow then checks against 255.
					switch ((ctCANOpenObject)type)
					{
						case ctCANOpenObject.Integer8:
						case ctCANOpenObject.Signed8:
							// The low byte is read as signed, so an answer of "FF" gives -1 and
							// "7F" gives 127.
							newValue.Value = comp.Signed8;
						
							width = 1;
							break;
				
						case ctCANOpenObject.Unsigned8:
							newValue.Value = comp.Unsigned8;

							width = 1;
							break;

						case ctCANOpenObject.Integer16:
						case ctCANOpenObject.Signed16:
							newValue.Value = comp.Signed16;

							width = 2;
							break;
				
						case ctCANOpenObject.Unsigned16:
							newValue.Value = comp.Unsigned16;

							width = 2;
							break;

						// Integer24 is sign-extended from its 24 bits, so "FFFFFF" gives -1. The
						// width of 3 limits the accepted answer to at most "FFFFFF".
						case ctCANOpenObject.Integer24:
							newValue.Value = (comp.Signed32 << 8) >> 8;

							width = 3;
							break;

						case ctCANOpenObject.Integer32:
						case ctCANOpenObject.Signed32:
							newValue.Value = comp.Signed32;

							width = 4;
							break;
				
						case ctCANOpenObject.Unsigned32:
							newValue.Value = comp.Unsigned32;

							width = 4;
							break;
					}
				
					// Check for width allocation violation. The RegEx group responsiple the selection of correct values should swallow any violations
					// thus announce them for debugging purposes.
					if (p_WidthOverflow(comp.Unsigned64 , responseString, e, width)) return RuleResult.Warning;
				}
				else // VString
				{
					((Variable)newValue).Value = responseString;
				}
			}
			catch (ParaException exept)
			{
				e.Result = e.Address["Type"].Value + " is propably not a correct CANOpenObject type.\n" + exept.Message;

				return RuleResult.Error;
			}
			catch (Exception exept)
			{
				e.Result = exept.ToString();
				return RuleResult.Warning;
			}

			return RuleResult.Ok;
		}

		/// <summary>
		/// Decodes a hexadecimal string into its mapped ctKOObject.
		/// </summary>
		/// <param name="e">Rule arguments with <c>DataString</c> containing what should be checked for its checksum.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <category>Write/Read rule elements</category>
		/// <remarks>
		/// Removes any pre- and postfix, decodes the hexadecimal value to its mapped dataType considering the possible <em>Width</em> 
		/// of the value.
		/// </remarks>
		private static RuleResult DecodeKoString(RuleSetArgs e)
		{
			// Abort if string has wrong formatting - i.e. no ':'
			int dataStart = e.DataString.IndexOf(':');

			if (dataStart < 0)
			{
				e.Result = "\"" + e.DataString + "\" is not a valid response, because no ':' is included.";

				return RuleResult.Warning;
			}

			// Cut offprefix(=Addresssing/Index man not be present)
			string responseString = e.DataString.Substring(dataStart + 1);

			// Cast variable, check if not complex - abort if wrong type
			SimpleVar newValue = e.ValueVariable as SimpleVar;

			if (newValue == null)
			{
				e.Result = e.ValueVariable.Name + " is not a simple typed variable. Complex types or calculations are not supported!";

				return RuleResult.Error;
			}

			try
			{
				// Same parsing as p_DecodeString, but without an address check and without a
				// VString branch. Every answer must be hex.
				int type = ((SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value);
				bool invalidChars = false;               
				    
				foreach(char c in responseString)
				{
					if("0123456789ABCDEFabcdef".IndexOf(c) < 0)
					{
						invalidChars = true;
						break;
					}
				}

				if (invalidChars)
				{
					e.Result = "0x" + responseString + " is no valid hexadecimal value.";

					return RuleResult.Warning;
				}

				// Convert ulong into appropriate type accordingly to defined width

				Comparer comp = new Comparer();
				int width = 0;

				comp.Unsigned64 = Convert.ToUInt64(responseString, 16);

				// Only the two ctKOObject types are decoded. Any other index leaves width at 0,
				// which allows at most 0xFF.
				switch ((ctKOObject)type)
				{
					case ctKOObject.Integer32:
						newValue.Value = comp.Signed32;

						width = 4;
						break;

					case ctKOObject.Unsigned32:
						newValue.Value = comp.Unsigned32;

						width = 4;
						break;
				}
				
				// Check for width allocation violation. The RegEx group responsiple the selection of correct values should swallow any violations
				// thus announce them for debugging purposes.
				if (p_WidthOverflow(comp.Unsigned64 , responseString, e, width)) return RuleResult.Warning;
			}
			catch (ParaException exept)
			{
				e.Result = e.Address["Type"].Value + " is propably not a correct KOObject type.\n" + exept.Message;

				return RuleResult.Error;
			}
			catch (Exception exept)
			{
				e.Result = exept.ToString();
				return RuleResult.Warning;
			}

			return RuleResult.Ok;
		}

		/// <summary>
		/// Checks if an ulong value exceeds the max value of an adjusted width.
		/// </summary>
		/// <param name="payload">Ulong value to be checked for its width.</param>
		/// <param name="value">Hexadecimal value presented by the ulong.</param>
		/// <param name="e">Rule arguments to write an error message, if calculated width was exceeded.</param>
		/// <param name="width">Width of value presented by the ulong.</param>
		/// <returns><c>true</c> if the width of the value was exceeded, otherwise false.</returns>
		/// <category>Internal methods</category>
		/// <remarks>The original string is used only to create a more expressive error message.</remarks>
		private static bool p_WidthOverflow (ulong payload, string value, RuleSetArgs e, int width)
		{
			// The maximum for n bytes is built one byte at a time. Width 1 gives 0xFF, width 2
			// gives 0xFFFF, width 3 gives 0xFFFFFF and width 4 gives 0xFFFFFFFF. A width of 0 or
			// less skips the loop and keeps 0xFF.
			ulong maxValue = 255;
			// bits is taken before the loop decrements width, so the message reports the
			// configured width. For example, width 1 gives "longer then 8 bit" for an answer of
			// "1FF".
			int bits = width * 8;

			while (--width > 0)
			{
				maxValue = (maxValue << 8) + 255;
			}

			if (payload > maxValue)
			{
				e.Result = "0x" + value + " is longer then " + bits + " bit! Check the appropriate CANOpenObject."; 

				return true;
			}

			return false;
		}

		/// <summary>
		/// Generates the payload string for a write operation.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <param name="generateChecksumm">Determines if checksumm has to be generated.</param>
		/// <param name="metronixStyle">Determines stlye of the Write-request.</param>
		/// <param name="prefixIgnored">Determines if the prefix shall be ignored.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <remarks>Will be internally called by ctCANOpenObject Write- or WriteOx type rules.
		/// The source of the data is the <c>ValueVariable</c> This is kept by <c>RuleSetArgs</c>
		/// The <c>ValueVariable</c> has to be a simple conversion to integer must be applicable. 
		/// A variable designed for this cannot be a combination of multiple variables or calculation fields.
		/// All data size problems are resolved semi-automatically. Extra bits are stripped off and misconfigured
		/// CanOpenObjects are indicated.
		/// Up to now DMCC doesn't allow to specify the data type within the variable properties, so we
		/// can't tell a DWORD from a DINT or a WORD from a INT.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		private static RuleResult p_GeneratePayloadString(RuleSetArgs e, bool generateChecksumm, bool metronixStyle, bool prefixIgnored)
		{
			// Addressing part
			if (metronixStyle)
			{
				// Metronix-style requests have the form "OW:" plus the index taken from the stack,
				// not from the address configuration.
				e.DataString = "OW:";

				// The index must already be on the stack from earlier rules. Popping it here
				// consumes it.
				Variant orignalIndex = P_Pop();

				try
				{
					// A 16-bit index is formatted as four upper-case hex digits, e.g. 0x1018 gives
					// "1018".
					string index = string.Format(CultureInfo.CurrentCulture, "{0, 4:X4}", (long)orignalIndex);

					// A leading nonzero digit is split off as its own field and replaced by '0'.
					// So 0x2001 becomes "OW:2:0001" and 0x1018 becomes "OW:1:0018", while 0x0FFF
					// stays "OW:0FFF".
					if (index[0] != '0')
					{
						e.DataString += index[0] + ":";
						index = "0" + index.Substring(1, 3);
					}

					e.DataString += index;
				}
				catch (VarException)
				{
					// When the popped value is not numeric, the request is taken from its string
					// form, up to the first ':' found at position 5 or later. This replaces the
					// whole DataString including "OW:".
					e.DataString = orignalIndex.StringValue.Substring(0, orignalIndex.StringValue.IndexOf(':', 5));
				}
			}
			else
			{
				// Non-Metronix requests have the form "=" followed by the four-digit index and the
				// two-digit subindex, e.g. "=101800".
				e.DataString = "=";

				RuleResult addressProcessed;

				if ((addressProcessed = p_GenerateAddress(e)) != RuleResult.Ok) return addressProcessed;
			}

			// Payload part
			e.DataString += ":";

			if (e.ValueVariable == null)
			{
				e.Result = "No Variable!";

				return RuleResult.Error;
			}
			
			// Result starts empty. Every range violation below writes a message into it, and a
			// non-empty Result at the end turns Ok into Warning.
			e.Result = "";

			// Init with zero to clean bottom
			long iVal = 0;

			try		// Attention! ParaException may be unsatisfied from left.
			{
				int type = ((SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value);
				
				if (type != 10)	// != VString
				{
					// For VString, iVal stays 0 and is not used. The payload is the variable's
					// text instead.
					iVal = e.ValueVariable.Value.IntValue;	// bugfix: This is incorrect on VString types
				}
            
				string hexPayload = null;	// Keep cool for compiler
       
				switch ((ctCANOpenObject)type)
				{
					case ctCANOpenObject.Integer8:
					case ctCANOpenObject.Signed8:
						// Values outside the range are truncated, not rejected. The request still
						// goes out, and the return value becomes Warning.
						if (iVal < -128)
						{
							e.Result = iVal + " is lower then -128(decimal) for signed 8 bit! Value will be truncated. Check the appropriate CANOpenObject.";
							// Negative overflow is folded by taking the magnitude, masking it to 7
							// bits and negating it again. For -200: 200 & 127 = 72, giving -72,
							// which is sent as "B8".
							iVal = -iVal;
							iVal &= (Byte)127;	// branch hair: discard signedness
							iVal = -iVal;
						}
						else if (iVal > 127)
						{
							e.Result = iVal + " is higher then +127(decimal) for signed 8 bit! Value will be truncated. Check the appropriate CANOpenObject.";
							// Positive overflow keeps the low 7 bits, so 200 becomes 72 and is
							// sent as "48".
							iVal &= (Byte)127;	// clear signedness
						}

						// A negative long formats as 16 two's-complement hex digits, e.g. -72
						// gives "FFFFFFFFFFFFFFB8". Keeping the last two digits yields the byte on
						// the wire, "B8".
						hexPayload = iVal.ToString("X2", CultureInfo.InvariantCulture);
						hexPayload = hexPayload.Substring(hexPayload.Length - 2); // should be prototyped as byte, but doesn't matter for ulong conversion

						break;

					case ctCANOpenObject.Integer16:
					case ctCANOpenObject.Signed16:
						if (iVal < -32768)
						{
							e.Result = iVal + " is lower then -32768(decimal) for signed 16 bit! Value will be truncated. Check the appropriate CANOpenObject.";
							iVal = -iVal;
							// Same folding as for 8 bit, with 15 bits. For example, -40000 becomes
							// -(40000 & 32767) = -7232, which is sent as "E3C0".
							iVal &= (UInt16)32767;	// branch hair: discard signedness
							iVal = -iVal;
						}
						else if (iVal > 32767)
						{
							e.Result = iVal + " is higher then +32767(decimal) for signed 16 bit! Value will be truncated. Check the appropriate CANOpenObject.";
							iVal &= (UInt16)32767;	// clear signedness
						}

						hexPayload = iVal.ToString("X4", CultureInfo.InvariantCulture);
						hexPayload = hexPayload.Substring(hexPayload.Length - 4);	// see comment above

						break;

					case ctCANOpenObject.Integer24:
						if (iVal < -8388608)
						{
							e.Result = iVal + " is lower then -8388608(decimal) for signed 24 bit! Value will be truncated. Check the appropriate CANOpenObject.";
							iVal = -iVal;
							// Same folding with 23 bits. The six hex digits below carry the low
							// three bytes of the result.
							iVal &= (Int32)8388607;	// branch hair: discard signedness
							iVal = -iVal;
						}
						else if (iVal > 8388607)
						{
							e.Result = iVal + " is higher then +8388607(decimal) for signed 24 bit! Value will be truncated. Check the appropriate CANOpenObject.";
							iVal &= (Int32)8388607;	// clear signedness
						}

						hexPayload = iVal.ToString("X6", CultureInfo.InvariantCulture);
						hexPayload = hexPayload.Substring(hexPayload.Length - 6);	// see comment above

						break;

					case ctCANOpenObject.Integer32:
					case ctCANOpenObject.Signed32:
						// An iVal taken from a long can exceed the 32-bit range. Folding keeps the
						// low 31 bits of the magnitude and restores the sign.
						if (iVal < -2147483648)
						{
							e.Result = iVal + " is lower then -2147483648(decimal) for signed 32 bit! Value will be truncated. Check the appropriate CANOpenObject.";
							iVal = -iVal;
							iVal &= (Int32)2147483647;	// branch hair: discard signedness
							iVal = -iVal;
						}
						else if (iVal > 2147483647)
						{
							e.Result = iVal + " is higher then +2147483647(decimal) for signed 32 bit! Value will be truncated. Check the appropriate CANOpenObject.";
							iVal &= (Int32)2147483647;	// clear signedness
						}

						hexPayload = iVal.ToString("X8", CultureInfo.InvariantCulture);
						hexPayload = hexPayload.Substring(hexPayload.Length - 8); // see comment above

						break;
					case ctCANOpenObject.Unsigned8:
						// Unsigned values are not masked. Only the last two hex digits are kept,
						// so 300 (0x12C) is sent as "2C" and -1 is sent as "FF".
						if ((iVal < 0) || (iVal > 255))
						{
							e.Result = iVal + " is outside 0-255(decimal) for unsigned 8 bit! Last BYTE will be used only. Check the appropriate CANOpenObject.";
						}

						hexPayload = iVal.ToString("X2", CultureInfo.InvariantCulture);
						hexPayload = hexPayload.Substring(hexPayload.Length - 2); // see comment above

						break;

					case ctCANOpenObject.Unsigned16:
						// 70000 (0x11170) is sent as its last four digits, "1170".
						if ((iVal < 0) || (iVal > 65535))
						{
							e.Result = iVal + " is outside 0-65535(decimal) for unsigned 16 bit! Last WORD will be used only. Check the appropriate CANOpenObject.";
						}

						hexPayload = iVal.ToString("X4", CultureInfo.InvariantCulture);
						hexPayload = hexPayload.Substring(hexPayload.Length - 4); // see comment above

						break;

					case ctCANOpenObject.Unsigned32:
						// Only the last eight hex digits are sent. For example, 0x100000005 is
						// sent as "00000005".
						if ((iVal < 0) || (iVal > 4294967295))
						{
							e.Result = iVal + " is outside 0-4294967295(decimal) for unsigned 32 bit! Last DWORD will be used only. Check the appropriate CANOpenObject.";
						}

						hexPayload = iVal.ToString("X8", CultureInfo.InvariantCulture);
						hexPayload = hexPayload.Substring(hexPayload.Length - 8); // see comment above

						break;

					case ctCANOpenObject.VString:
						// A VString is sent as text, with no hex conversion and no length limit.
						hexPayload = e.ValueVariable.Value.ToString();

						break;
				}

				e.DataString += hexPayload;

				// push string on stack in order to be compared to the result

				P_Push(new VariantString(e.DataString));

				// The checksum covers everything from the address onward, including the ':'
				// appended just before it, but not the prefix. For example, "OR:" sums to 79+82+58
				// = 219 and gives "DB".
				if (generateChecksumm)
				{
					e.DataString += ":";
					byte checksum = GenerateChecksumm(e.DataString);
					e.DataString += string.Format(CultureInfo.CurrentCulture, "{0, 2:X2}", checksum);
				}

				// The prefix is added last, so it is outside both the checksum and the pushed
				// comparison string.
				if (!prefixIgnored)
				{
					// The prefix is the configured "Prefix" text, used verbatim. An empty value
					// adds nothing.
					string prefix  = e.Address["Prefix"].Value;
    				e.DataString = prefix + e.DataString;
				}
			}
			catch (ParaException exept)
			{
				e.Result = e.Address["Type"].Value + " is propably not a correct CANOpenObject type.\n" + exept.Message;

				return RuleResult.Error;
			}

			// Any message left in Result, including a truncation notice, makes the outcome
			// Warning. The request string is still complete in that case.
			return e.Result.Length == 0 ? RuleResult.Ok : RuleResult.Warning;
		}

		/// <summary>
		/// Generates Checksumm as byte out of a string.
		/// </summary>
		/// <param name="data">String of which Checksumm is to be generated.</param>
		/// <returns>Checksumm of data expression.</returns>
		/// <category>Internal methods</category>
		/// <remarks>Has to be extracted as internal method into RuleSet class for its "helper" utilization and/or public support!
		/// Beware of ...:XX where X = hex; Calculate withshout xx part.
		/// </remarks>
		private static byte GenerateChecksumm(string data)
		{
			// The checksum is the sum of the character codes modulo 256, since byte addition
			// wraps. For example, "OR:" gives 219 (0xDB) and "A" gives 65.
			byte checksumm = 0;

			foreach(char Char_Current in data.ToCharArray())
			{
                // Characters above 0xFF contribute only their low byte.
                byte Byte_Current = (byte)Char_Current;

                checksumm += Byte_Current;
			}

			return checksumm;
		}



		/// <summary>
		/// Generates the address part of an CMMX ValueVariable.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <remarks>Internal Method! The arguments are not type checked, no parameter checks etc. Use with caution!</remarks>
		/// <category>Internal methods</category>

		private static RuleResult p_GenerateAddress(RuleSetArgs e)
		{
			// Configured Index and SubIndex values are used as literal text unless they start with
			// '*'. In that case the value is taken from the stack.
			string index, subIndex;
			Variant indexVariant = null;

			// Index, subindex

			if ((index = e.Address["Index"].Value).StartsWith("*"))
			{
				// With '*', the index is popped from the top of the stack. A null pop means
				// nothing was available, and that is reported as an Error.
				indexVariant = P_Pop();

				if (indexVariant != null)
				{
					// The index must fit in 16 bits and is written as exactly four hex digits,
					// e.g. 4120 becomes "1018".
					if ((indexVariant.IntValue < 0) || (indexVariant.IntValue > 65535))
					{
						e.Result = indexVariant.IntValue.ToString("X") + " is not between 0000 and FFFF for an index!";

						return RuleResult.Error;
					}

					index = indexVariant.IntValue.ToString("X4");
					index = index.Substring(index.Length - 4);
				}
				else
				{
					e.Result = "There is no value for the index on the stack!";

					return RuleResult.Error;
				}
				
			}

			// With '*', the subindex is popped after the index, so it must lie directly below the
			// index on the stack.
			if ((subIndex = e.Address["SubIndex"].Value).StartsWith("*"))
			{
				Variant subIndexVariant = P_Pop();

				// Both values are pushed back, with the index on top as they came in, so a later
				// call for the same request can pop them again in the same order. A null subindex
				// is pushed back as well.
				P_Push(subIndexVariant);
				if (indexVariant != null) P_Push(indexVariant);

				if (subIndexVariant != null)
				{
					// The subindex must fit in one byte and is written as two hex digits, e.g. 2
					// becomes "02".
					if ((subIndexVariant.IntValue < 0) || (subIndexVariant.IntValue > 255))
					{
						e.Result = subIndexVariant.IntValue.ToString("X") + " is not between 00 and FF for a subindex!";

						return RuleResult.Error;
					}

					subIndex = subIndexVariant.IntValue.ToString("X2");
					subIndex = subIndex.Substring(subIndex.Length - 2);
				}
				else
				{
					e.Result = "There is no value for the index on the stack!";

					return RuleResult.Error;
				}
				
			}
			else if (indexVariant != null)
			{
				// The index alone is pushed back, so a later call for the same request can pop
				// it again.
				P_Push(indexVariant);
			}

			// The address is appended to whatever DataString already holds. Callers set the
			// leading "=" or "?" beforehand.
			e.DataString = e.DataString + index + subIndex;

			return RuleResult.Ok;
		}

		/// <summary>
		/// Creates a write request string for a cmmo1 and acknowledge it for debugging reasons. The string is made to be parsed by <c>p_WriteConfirm</c>.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <param name="generateChecksumm">Write checksum for CIO commands. Disable for all other commands.</param>
		/// <param name="checkPrefix">Check the value of the prefix attribute of the virtual address.
		/// If checking is enabled, the rule applies the full algorithm. Via <c>Result</c> it may indicate
		/// some problems during the process. Sometimes an operation doesn't fail at all.
		/// If checking in disabled, the prefix is only prepended to the output string without checks.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <remarks>Will be internally called by ctCANOpenObject Write, WriteOx and WriteUnchecked type rules.
		/// See p_generateDataString also.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		private static RuleResult p_WriteRequest(RuleSetArgs e, bool generateChecksumm, bool metronixStyle, bool prefixIgnored)
		{
			// Check access mode of address

			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				// Only ReadOnly blocks a write. WriteOnly and ReadWrite both pass.
				try
				{
					// A missing or unknown Access value throws ParaException, which is reported as
					// an Error naming the configured value.
					int accessMode = ((SimplePara)e.Address["Access"]).EnumEntries.GetValue(e.Address["Access"].Value);

					if (accessMode == (int)CtCANOpenObjectAccess.ReadOnly)
					{
						e.Result = e.Address.Name + " is signed as read-only!";

						return RuleResult.Error;
					}
				}
				catch (ParaException exept)
				{
					e.Result = e.Address["Access"].Value + " is propably not a correct Access type.\n" + exept.Message;

					return RuleResult.Error;
				}

				// Other address types never reach payload generation. They get an empty DataString
				// and an Error.
				return p_GeneratePayloadString(e, generateChecksumm, metronixStyle, prefixIgnored);
			}
		
			e.DataString = "";
			e.Result = "Address is not a CANOpenObject!";
			
			return RuleResult.Error;
		}

		/// <summary>
		/// Creates a write request string for a ko1 . The string is made to be parsed by <c>p_WriteConfirm</c>.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <param name="checkPrefix">Check the value of the prefix attribute of the virtual address.
		/// If checking is enabled, the rule applies the full algorithm. Via <c>Result</c> it may indicate
		/// some problems during the process. Sometimes an operation doesn't fail at all.
		/// If checking in disabled, the prefix is only prepended to the output string without checks.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <remarks>Will be internally called by ctKOObject Write, WriteOx and WriteUnchecked type rules.
		/// See p_generateDataString also.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		private static RuleResult WriteKoRequest(RuleSetArgs e, bool prefixIgnored)
		{
			// Check access mode of address

			if (e.Address.Type.Equals("ctKOObject"))
			{
				try
				{
					int accessMode = ((SimplePara)e.Address["Access"]).EnumEntries.GetValue(e.Address["Access"].Value);

					if (accessMode == (int)CtCANOpenObjectAccess.ReadOnly)
					{
						e.Result = e.Address.Name + " is signed as read-only!";

						return RuleResult.Error;
					}
				}
				catch (ParaException exept)
				{
					e.Result = e.Address["Access"].Value + " is propably not a correct Access type.\n" + exept.Message;

					return RuleResult.Error;
				}

				// Addressing part
				e.DataString = "OW:";

				// The index text is expected to have at least four characters, because the split
				// below reads characters 1 to 3. "2001" becomes "2:0001", and "1018" becomes
				// "1:0018".
				string index = e.Address["Index"].Value;

				if (index[0] != '0')
				{
					e.DataString += index[0] + ":";
					index = "0" + index.Substring(1, 3);
				}

				e.DataString += index;

				// Payload part
				e.DataString += ":";
			
				if (e.ValueVariable == null)
				{
					e.Result = "No Variable!";

					return RuleResult.Error;
				}
			
				e.Result = "";

				// Init with zero to clean bottom
				long iVal = 0;

				try		// Attention! ParaException may be unsatisfied from left.
				{
					int type = ((SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value);
				
					// The variable's integer value is read for every KO type, because ctKOObject
					// has no text type.
					iVal = e.ValueVariable.Value.IntValue;
            
					string hexPayload = null;	// Keep cool for compiler
       
					switch ((ctKOObject)type)
					{
						case ctKOObject.Integer32:
							if (iVal < -2147483648)
							{
								e.Result = iVal + " is lower then -2147483648(decimal) for signed 32 bit! Value will be truncated. Check the appropriate CANOpenObject.";
								iVal = -iVal;
								iVal &= (Int32)2147483647;	// branch hair: discard signedness
								iVal = -iVal;
							}
							else if (iVal > 2147483647)
							{
								e.Result = iVal + " is higher then +2147483647(decimal) for signed 32 bit! Value will be truncated. Check the appropriate CANOpenObject.";
								iVal &= (Int32)2147483647;	// clear signedness
							}

							hexPayload = iVal.ToString("X8", CultureInfo.InvariantCulture);
							hexPayload = hexPayload.Substring(hexPayload.Length - 8);
							break;

						case ctKOObject.Unsigned32:
							if ((iVal < 0) || (iVal > 4294967295))
							{
								e.Result = iVal + " is outside 0-4294967295(decimal) for unsigned 32 bit! Last DWORD will be used only. Check the appropriate CANOpenObject.";
							}

							hexPayload = iVal.ToString("X8", CultureInfo.InvariantCulture);
							hexPayload = hexPayload.Substring(hexPayload.Length - 8);
							break;
					}

					e.DataString += hexPayload;

					// checksum
					e.DataString += ":";
					byte checksum = GenerateChecksumm(e.DataString);
					e.DataString += string.Format(CultureInfo.CurrentCulture, "{0, 2:X2}", checksum);

					// Pre-Post- Thingie:
					if (!prefixIgnored)
					{
						string prefix  = e.Address["Prefix"].Value;
    					e.DataString = prefix + e.DataString;
					}
				}
				catch (ParaException exept)
				{
					e.Result = e.Address["Type"].Value + " is propably not a correct KOObject type.\n" + exept.Message;

					return RuleResult.Error;
				}

				return e.Result.Length == 0 ? RuleResult.Ok : RuleResult.Warning;
			}
		
			e.DataString = "";
			e.Result = "Address is not a KOObject!";
			
			return RuleResult.Error;
		}

		/// <summary>
		/// Creates a read request string for a metronix style cmmo1 and acknowledge it for debugging reasons.
		/// The string is made to be parsed by <c>p_ReadResult</c>.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <param name="generateChecksumm">Write checksum for CIO commands. Disable for all other commands.</param>
		/// <param name="checkPrefix">Check the value of the prefix attribute of the virtual address.
		/// If checking is enabled, the rule applies the full algorithm. Via <c>Result</c> it may indicate
		/// some problems during the process. Sometimes an operation doesn't fail at all.
		/// If checking in disabled, the prefix is only prepended to the output string without checks.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <remarks>
		/// Will be internally called by ctCANOpenObject Read, ReadOx and ReadUnchecked type rules.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		private static RuleResult p_ReadRequest(RuleSetArgs e, bool generateChecksumm, bool metronixStyle, bool prefixIgnored)
		{
			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				try
				{
					int accessMode = ((SimplePara)e.Address["Access"]).EnumEntries.GetValue(e.Address["Access"].Value);

					// Only WriteOnly blocks a read.
					if (accessMode == (int)CtCANOpenObjectAccess.WriteOnly)
					{
						e.Result = e.Address.Name + " is signed as write-only!";

						return RuleResult.Error;
					}
				}
				catch (ParaException exept)
				{
					e.Result = e.Address["Access"].Value + " is propably not a correct Access type.\n" + exept.Message;

					return RuleResult.Error;
				}

				RuleResult check = RuleResult.Ok;

				// Addressing part
				if (metronixStyle)
				{
					// Metronix-style reads take the index from the stack, just as Metronix-style
					// writes do.
					e.DataString = "OR:";
					Variant originalIndex = P_Pop();

					try
					{
						string index = string.Format(CultureInfo.CurrentCulture, "{0, 4:X4}", (long)originalIndex);

						if (index[0] != '0')
						{
							e.DataString += index[0] + ":";
							index = "0" + index.Substring(1, 3);
						}

						e.DataString += index;
					}
					catch (VarException)
					{
						// When the popped value is not numeric, its whole string value replaces
						// the request, including "OR:".
						e.DataString = originalIndex.StringValue;
					}

				}
				else
				{
					// Non-Metronix reads have the form "?" plus the address, e.g. "?101800".
					e.DataString = "?";
					// The address result is kept, but the request is still built and pushed. The
					// caller receives this result at the end.
					check = p_GenerateAddress(e);
				}

				// push string on stack in order to be compared by algorithm
				P_Push(new VariantString(e.DataString));

				if (generateChecksumm)
				{
					e.DataString += ":";
					byte checksum = GenerateChecksumm(e.DataString);
					e.DataString += string.Format(CultureInfo.CurrentCulture, "{0, 2:X2}", checksum);
				}

				if (!prefixIgnored)
				{
					string prefix  = e.Address["Prefix"].Value;
    				e.DataString = prefix + e.DataString;
				}
				
				return check;
			}
		
			e.DataString = "";
			e.Result = "Address is not a CANOpenObject!";
			
			return RuleResult.Error;
		}
		
		/// <summary>
		/// Creates a read request string for a ko1 communication and acknowledge it for debugging reasons.
		/// The string is made to be parsed by <c>p_ReadResult</c>.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <param name="checkPrefix">Check the value of the prefix attribute of the virtual address.
		/// If checking is enabled, the rule applies the full algorithm. Via <c>Result</c> it may indicate
		/// some problems during the process. Sometimes an operation doesn't fail at all.
		/// If checking in disabled, the prefix is only prepended to the output string without checks.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <remarks>
		/// Will be internally called by ctKOObject Read, ReadOx and ReadUnchecked type rules.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		private static RuleResult ReadKoRequest(RuleSetArgs e, bool prefixIgnored)
		{
			if (e.Address.Type.Equals("ctKOObject"))
			{
				try
				{
					int accessMode = ((SimplePara)e.Address["Access"]).EnumEntries.GetValue(e.Address["Access"].Value);

					if (accessMode == (int)CtCANOpenObjectAccess.WriteOnly)
					{
						e.Result = e.Address.Name + " is signed as write-only!";

						return RuleResult.Error;
					}
				}
				catch (ParaException exept)
				{
					e.Result = e.Address["Access"].Value + " is propably not a correct Access type.\n" + exept.Message;

					return RuleResult.Error;
				}

				RuleResult check = RuleResult.Ok;

				// Addressing part
				e.DataString = "OR:";

				// The same four-character index rule as WriteKoRequest applies. The request ends
				// in ':' and the checksum and carries no subindex.
				string index = e.Address["Index"].Value;

				if (index[0] != '0')
				{
					e.DataString += index[0] + ":";
					index = "0" + index.Substring(1, 3);
				}

				e.DataString += index;
				e.DataString += ":";

				byte checksum = GenerateChecksumm(e.DataString);
				e.DataString += string.Format(CultureInfo.CurrentCulture, "{0, 2:X2}", checksum);

				if (!prefixIgnored)
				{
					string prefix  = e.Address["Prefix"].Value;
    				e.DataString = prefix + e.DataString;
				}
				
				return check;
			}
		
			e.DataString = "";
			e.Result = "Address is not a KOObject!";
			
			return RuleResult.Error;
		}


		/// <summary>
		/// Confirms a request by evaluating a response. The response string is normally generated by
		/// <c>p_WriteRequest</c> and pushed to the stack for <c>p_WriteConfirm</c>.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <param name="checksum">Verify checksum of the attached response. The rule requires a checksumm attached after the last ':'.
		/// If you disable checking, all data after the last ':' will be stripped.</param>
		/// <param name="checkPrefix">Checking the value of the prefix attribute of the virtual address.
		/// If checking is enabled, the rule applies the defined prefix value before comparison of the result.
		/// If checking in disabled, the rule don't regard defined prefix values at all.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <remarks>Will be internally called by ctCANOpenObject <c>Write</c>, <c>WriteOx</c> and <c>WriteUnchecked</c> type 
		/// rules and <c>WriteReflection</c>in second step.
		///
		///	The Result-string must contain the same Addressing part as the Data-string. It must not necessarily 
		///	contain a "Payload" part.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		private static RuleResult p_WriteConfirm (RuleSetArgs e, bool checksum, bool metronixStyle, bool prefixIgnored)
		{
			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				// Pops the string pushed in step 1 before any answer is judged. This must stay
				// balanced with that push, or later rules pop the wrong value.
				VariantString operationString = P_Pop() as VariantString;

				// Check prefixing, as the Confirm is called seperate from the other string generation rules as prefix value may
				// be overriden after Write Request but before Write Confirm step. Thus it is advisable to make this check always configured.
				if (!prefixIgnored)
				{
					// The prefix is removed by length only. Its characters are not compared with
					// the answer.
					string prefix = e.Address["Prefix"].Value;

					if ((prefix != null) && (prefix.Length > 0))
					{
						// An answer shorter than the prefix makes Substring throw here.
						e.DataString = e.DataString.Substring(prefix.Length);
					}
				}

				// ckeck for checksumm CIOs
				if (checksum)
				{
					RuleResult noError;

					// This must run before the '!' and "OK!" tests and before the comparison,
					// because it strips ":XX" from DataString.
					if ((noError = p_CheckChecksum(e)) != RuleResult.Ok) return noError;
				}

				// Remove (and check) Pre- and Post- Thingies:
				if (e.DataString.StartsWith("!"))
				{
						e.Result = "Error returned from device. Error code: " + e.DataString;				

						return RuleResult.Error;
				}
				else if (metronixStyle)
				{
					// in that case we do not expect the read response string to be cut of at the latest ':'
					// as it is done (f.ex.) by the DMCD
					if (e.DataString.StartsWith("OK!"))
					{					
						return RuleResult.Ok;
					}

					e.Result = "Write request not acknowledged. Answer should be 'OK!' but was: " + e.DataString;

					return RuleResult.Warning;
				}

				if (operationString == null)
				{
					e.Result = "There is no string variant on the stack! Unable to confirm write operation.";

					return RuleResult.Error;
				}

				// action string will be cut off at last '!'
                if (checksum)
                {
					// With a checksum, the answer without its prefix and checksum must equal the
					// request exactly, so the device has to echo address and payload.
					if (!e.DataString.Equals(operationString.StringValue))
					{
						e.Result = "The received data does not match the sent data. SDO-error message: " + e.DataString;

						return RuleResult.Warning;
					}
                }
                else
                {
                    // Abort if string has wrong formatting - i.e. no ':'
                    int dataStart = operationString.StringValue.IndexOf(':');

                    if (dataStart < 0)
                    {
                        e.Result = "\"" + operationString.StringValue + "\" is not a valid transmission, because no ':' is included.";

                        return RuleResult.Error;
                    }

                    // Cut offprefix(=Addresssing/Index man not be present)
                    string adressString = operationString.StringValue.Substring(0, dataStart);

                    if (!e.DataString.StartsWith(adressString))
                    {
                        e.Result = "The received object does not match the sent object.";
                        
                        return RuleResult.Warning;
                    }
                }

			    return RuleResult.Ok;
			}

			e.DataString = "";
			e.Result = "Address is not a CANOpenObject!";

			return RuleResult.Error;
		}

		/// <summary>
		/// Confirms a request by evaluating a response. The response string is normally generated by
		/// <c>p_WriteRequest</c> and pushed to the stack for <c>p_WriteConfirm</c>.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <remarks>Will be internally called by ctKOObject <c>Write</c>, <c>WriteOx</c> and <c>WriteUnchecked</c> type 
		/// rules and <c>WriteReflection</c>in second step.
		///
		///	The Result-string must contain the same Addressing part as the Data-string. It must not necessarily 
		///	contain a "Payload" part.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		private static RuleResult WriteKoConfirm (RuleSetArgs e, bool prefixIgnored)
		{
			if (e.Address.Type.Equals("ctKOObject"))
			{
				// KO confirmation relies only on the device's "OK!" answer. No checksum is checked
				// and nothing is popped.
				if (!prefixIgnored)
				{
					string prefix = e.Address["Prefix"].Value;

					if ((prefix != null) && (prefix.Length > 0))
					{
						e.DataString = e.DataString.Substring(prefix.Length);
					}
				}

				if (e.DataString.StartsWith("!"))
				{
					e.Result = "Error returned from device. Error code: " + e.DataString;				

					return RuleResult.Error;
				}
				else if (e.DataString.StartsWith("OK!"))
				{					
					return RuleResult.Ok;
				}

				e.Result = "Write request not acknowledged. Answer should be 'OK!' but was: " + e.DataString;

				return RuleResult.Warning;
			}

			e.DataString = "";
			e.Result = "Address is not a KOObject!";

			return RuleResult.Error;
		}

		/// <summary>
		/// Evaluates a response of a ctCANOpenObject <c>Read</c>, <c>ReadOx</c> or <c>ReadUnchecked</c> or a <c>ReadReflection</c> rule in its second step.
		/// </summary>
		/// <param name="e">Rule arguments with <c>DataString</c> containing what should be evaluated.</param>
		/// <param name="checksum">Checks whether the device's response has to be verified for its checksum.</param>
		/// <param name="checkAddr">
		/// Checks whether the device's response has to include a valid addressing of the value returned.</param>
		/// <param name="checkPrefix">Checking the value of the prefix attribute of the virtual address.
		/// If checking is enabled, the rule applies the defined prefix value before comparison of the result.
		/// If checking in disabled, the rule don't regard defined prefix values at all.</param>
		/// <returns><c>RuleResult.Ok</c> if verification succeeded or error/ warning.</returns>
		/// <example>
		///	In a first step of this rule set, Read and ReadOx write specific request strings. This rule takes
		/// the response string and verifies it.
		/// </example>
		/// <remarks>Will be internally called by ctCANOpenObject <c>Read</c>, <c>ReadOx</c> and <c>ReadUnchecked</c> type rules
		/// and <c>ReadReflection</c> in the second Step.
		/// The <c>VariableValue</c> must be a simple conversion to integer must be applicable. A variable designed 
		///	for this cannot be a combination of multiple variables or calculation fields.
		///	</remarks>
		/// <category>Write/Read rule elements</category>
		private static RuleResult p_ReadResult (RuleSetArgs e, bool generateChecksumm, bool checkAdress, bool prefixIgnored)
		{
			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				// The request string that the first step pushed is taken off the stack first, so
				// the address check below pops the index and subindex beneath it.
				P_Pop();

				if (!prefixIgnored)
				{
					string prefix = e.Address["Prefix"].Value;

					if ((prefix != null) && (prefix.Length > 0))
					{
						e.DataString = e.DataString.Substring(prefix.Length);
					}
				}


				// The '!' test comes before the checksum check, so an error answer is reported
				// even when it has no checksum.
				if (e.DataString.StartsWith("!"))
				{
					e.Result = "Error returned from device. Error code: " + e.DataString;				

					return RuleResult.Error;
				}
				else if (e.DataString.IndexOf("CHK-ERR") != -1)
				{
					return RuleResult.Warning;
				}

				// The checksum must be removed before decoding, because p_DecodeString rejects
				// every non-hex character after the first ':'.
				if (generateChecksumm)
				{
					RuleResult noError;

					if ((noError = p_CheckChecksum(e)) != RuleResult.Ok) return noError;
				}

				return p_DecodeString (e, checkAdress);
			}

			e.DataString = "";
			e.Result = "Address is not a CANOpenObject!";
			
			return RuleResult.Error;
		}

		/// <summary>
		/// Evaluates a response of a ctKOObject <c>ReadKo</c> or <c>ReadKoUnchecked</c> rule in its second step.
		/// The file must not be checkeable for correctness.
		/// </summary>
		/// <param name="e">Rule arguments with <c>DataString</c> containing what should be evaluated.</param>
		/// In a first step of this rule set, ReadKo writes specific request strings. This rule takes
		/// the response string and verifies it.
		/// </example>
		/// <remarks>Will be internally called by ctKOObject <c>Read</c>, <c>ReadOx</c> and <c>ReadUnchecked</c> type rules
		/// and <c>ReadReflection</c> in the second Step.
		/// The <c>VariableValue</c> must be a simple conversion to integer must be applicable. A variable designed 
		///	for this cannot be a combination of multiple variables or calculation fields.
		///	</remarks>
		/// <category>Write/Read rule elements</category>
		private static RuleResult ReadKoResult (RuleSetArgs e, bool prefixIgnored)
		{
			if (e.Address.Type.Equals("ctKOObject"))
			{
				if (!prefixIgnored)
				{
					string prefix = e.Address["Prefix"].Value;

					if ((prefix != null) && (prefix.Length > 0))
					{
						e.DataString = e.DataString.Substring(prefix.Length);
					}
				}


				// KO reads always require a checksum and never check an address.
				if (e.DataString.IndexOf("CHK-ERR") != -1)
				{
					return RuleResult.Warning;
				}

				RuleResult noError;

				if ((noError = p_CheckChecksum(e)) != RuleResult.Ok) return noError;

				return DecodeKoString(e);
			}

			e.DataString = "";
			e.Result = "Address is not a KOObject!";
			
			return RuleResult.Error;
		}

		// Rule interface methods

		/// <summary>
		/// Writes a value of <c>ValueVariable</c> to a configured ctCANOpenObject target.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// The rule generates the request string and returns <c>RuleResult.Ok</c> when the first step in the communication
		/// has succeeded. Within the step all data is pushed onto the stack. On the second run, the data is used for output
		/// generation and confirmation.
		///
		/// The rule assumes that its target read-write enabled. Further, the optional checksum is used. Finally, the prefix
		/// check is applied. This means, if the CanOpenObject contains a prefix, this prefix must be present within the uploaded
		/// Data string.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult Write (RuleSetArgs e)
		{
			RuleResult request;

			switch (e.StepId)
			{
				// Step 1 builds the request and step 2 evaluates the answer. Any other step is an
				// Error.
				case 1:
					request = p_WriteRequest(e, true, false, false);
					break;
				case 2:
					request = p_WriteConfirm(e, true, false, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

			// Only an Error stops the sequence. A Warning still advances to the next step.
			if (request != RuleResult.Error) e.Step();

			return request;
		}


		/// <summary>
		/// Writes a value of <c>ValueVariable</c> to a configured ctCANOpenObject target without
		/// (eventually) generating a checksum and honoring the prefix check.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// See <c>Write</c> also.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult WriteOx(RuleSetArgs e)
		{
			RuleResult request;

			switch (e.StepId)
			{
				case 1:
					// The request is Metronix-style with a checksum, but the confirmation skips
					// the checksum and only expects "OK!".
					request = p_WriteRequest(e, true, true, false);
					break;
				case 2:
					request = p_WriteConfirm(e, false, true, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

			if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Write Method for ko
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// The rule generates the request string and returns <c>RuleResult.Ok</c> when the first step in the communication
		/// has succeeded. Within the step all data is pushed onto the stack. On the second run, the data is used for output
		/// generation and confirmation.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult WriteKo (RuleSetArgs e)
		{
			RuleResult request;
			
			switch (e.StepId)
			{
				case 1:
					request = WriteKoRequest(e, false);
					break;
				case 2:
					request = WriteKoConfirm(e, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

			if (request != RuleResult.Error) e.Step();

			return request;
		}


		/// <summary>
		/// Write method for ko
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// The rule generates the request string and returns <c>RuleResult.Ok</c> when the first step in the communication
		/// has succeeded. Within the step all data is pushed onto the stack. On the second run, the data is used for output
		/// generation and confirmation.
		/// The checksummenating and the prefix check is deactivated.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult WriteOxUnchecked(RuleSetArgs e)
		{
			RuleResult request;

			switch (e.StepId)
			{
				case 1:
					request = p_WriteRequest(e, false, true, false);
					break;
				case 2:
					request = p_WriteConfirm(e, false, true, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

            if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Writes a value of <c>ValueVariable</c> to a configured ctCANOpenObject target without
		/// (eventually) generating a checksum and honoring the prefix check.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// See <c>Write</c> also.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult WriteUnchecked(RuleSetArgs e)
		{
			RuleResult request;

			switch (e.StepId)
			{
				case 1:
					request = p_WriteRequest(e, false, false, false);
					break;
				case 2:
					request = p_WriteConfirm(e, false, false, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

            if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Writes a value of <c>ValueVariable</c> to a configured ctCANOpenObject target with
		/// a prefix of zero and without (eventually) generating a checksum. The prefix check is always positive.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// See <c>Write</c> also. This rule was presented to the Master for LRW emulation.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult WriteMasterUnchecked(RuleSetArgs e)
		{
			RuleResult request;

			switch (e.StepId)
			{
				case 1:
					// The last argument ignores the prefix in both steps. Nothing is prepended to
					// the request or stripped from the answer.
					request = p_WriteRequest(e, false, false, true);
					break;
				case 2:
					request = p_WriteConfirm(e, false, false, true);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

			if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Writes a value of <c>ValueVariable</c> to a configured device and checks it for correctness
		/// by reading back the written result.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// See Write and ReadReflection also.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult WriteReflection (RuleSetArgs e)
		{
			RuleResult request;
			
			switch (e.StepId)
			{
				case 1:
					request = p_WriteRequest(e, true, false, false);
					break;
				case 2:
					// The second step decodes the answer as a read result with address check, so
					// the device is expected to answer the write with the value, not with "OK!".
					request = p_ReadResult(e, true, true, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

			if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Reads a value of <c>ValueVariable</c> from a configured ctCANOpenObject target.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// The rule generates the request string and returns <c>RuleResult.Ok</c> when the first step in the communication
		/// has succeeded. Within the step all data is pushed onto the stack. On the second run, the data is used for output
		/// generation and confirmation.
		///
		/// The rule assumes that its target read-write enabled. Further, the optional checksum has to be used. Finally, the prefix
		/// check is applied. This means, if the CanOpenObject contains a prefix, this prefix must be present within the uploaded
		/// Data string.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult Read(RuleSetArgs e)
		{
			RuleResult request;

			switch (e.StepId)
			{
				case 1:
						request = p_ReadRequest(e, true, false, false);
					break;
				case 2:
						request = p_ReadResult(e, true, true, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

			if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Reads a value of <c>ValueVariable</c> from a configured ctCANOpenObject target.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// See <c>Read</c> also.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult ReadOx(RuleSetArgs e)
		{
			RuleResult request;

			switch (e.StepId)
			{
				case 1:
						// The request is Metronix-style, and the answer is decoded without the
						// address check.
						request = p_ReadRequest(e, true, true, false);
					break;
				case 2:
						request = p_ReadResult(e, true, false, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

            if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Reads a value of ctKOObject variabletype from a configured device.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// This rule will generate a request based on the address in a first step. In the second step the result will be decoded
		/// and stored according to the settings for the given address / variablevalue combination
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult ReadKo(RuleSetArgs e)
		{
			RuleResult request;

			switch (e.StepId)
			{
				case 1:
					request = ReadKoRequest(e, false);
					break;
				case 2:
					request = ReadKoResult(e, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

            if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Reads a value of <c>ValueVariable</c> from a configured ctCANOpenObject target.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// See <c>Read</c> also. The rule doesn't request generation of a checksum and doesn't apply the prefix check.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult ReadUnchecked(RuleSetArgs e)
		{
			RuleResult request;
		
			switch (e.StepId)
			{
				case 1:
						request = p_ReadRequest(e, false, false, false);
					break;
				case 2:
					// Even without a checksum, the address of the answer is still checked against
					// "=" plus the index and subindex.
					request = p_ReadResult(e, false, true, false);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

            if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Reads a value of <c>ValueVariable</c> from a configured ctCANOpenObject target. This rule is designed for use
		/// in the Master part of the rule set and has similar functionality as <c>ReadUnchecked</c> (no checksum, no address checking)
		/// but also a fixed prefix of 0.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// See <c>ReadUnchecked</c> also.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult ReadMasterUnchecked(RuleSetArgs e)
		{
			RuleResult request;
		
			switch (e.StepId)
			{
				case 1:
						request = p_ReadRequest(e, false, false, true);
					break;
				case 2:
					request = p_ReadResult(e, false, true, true);
					break;
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";

					return RuleResult.Error;
			}

            if (request != RuleResult.Error) e.Step();

			return request;
		}

		/// <summary>
		/// Reads a data element from a CIA CANopen devices LRM.
		/// </summary>
		/// <param name="e">Rule arguments.</param>
		/// <returns><c>RuleResult.Ok</c> if the process succeeds, <c>RuleResult.Wait</c> if a request has
		/// completed the first step or <c>RuleResult.Error</c>, <c>RuleResult.Warning</c> otherwise.</returns>
		/// <exception cref="Zallevia.Common.Parameter.ParaException">The Address instance is compied to the
		/// variant standard. This means that you have to provide a value of the appropriate type.</exception>
		/// <remarks>
		/// The rule generates the request string and returns <c>RuleResult.Ok</c> when the first step in the communication
		/// has succeeded. Within the step all data is pushed onto the stack. On the second run, the data is used for output
		/// generation and confirmation.
		/// </remarks>
		/// <category>Write/Read rule elements</category>
		public static RuleResult ReadDataElement(RuleSetArgs e)
		{
			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				// The Index text is parsed as a decimal byte and used as the reply length in
				// bytes. Text that does not parse, or is larger than 255, leaves the length at 0.
				byte index = 0;

				try
				{
					index = byte.Parse(e.Address["Index"].Value);
				}
				catch (FormatException) {}
				catch (OverflowException) {}

				switch (e.StepId)
				{
					case 1:
						// The request is a single character whose code is the expected length,
						// e.g. Index "4" sends character code 4.
						e.DataString = new string((char)index, 1);
						break;
					case 2:
						// The reply must have exactly that many characters. A length of 0
						// therefore accepts only an empty reply.
						if (e.DataString.Length != index)
						{
							e.Result = "Wrong reply length: expected " + index + ", but was" + e.DataString.Length;
							
							return RuleResult.Error;
						}

						Comparer comp = new Comparer();

						// Characters are truncated to bytes and accumulated big-endian. "\x01\x02"
						// gives 0x0102 = 258. With more than eight bytes, the leading bytes are
						// shifted out of the 64-bit value.
						foreach(byte value in e.DataString)
						{
							comp.Unsigned64 = comp.Unsigned64 * 256 + value;
						}

						// An unknown Type name throws ParaException here, which this method does
						// not catch.
						int type = ((SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value);

						// The assignments go to the variable directly, without the SimpleVar check
						// and without a width check. Types not listed assign nothing.
						switch ((ctCANOpenObject)type)
						{
							case ctCANOpenObject.Integer8:
							case ctCANOpenObject.Signed8:
								e.ValueVariable.Value = comp.Signed8;
								break;
				
							case ctCANOpenObject.Unsigned8:
								e.ValueVariable.Value = comp.Unsigned8;
								break;

							case ctCANOpenObject.Integer16:
							case ctCANOpenObject.Signed16:
								e.ValueVariable.Value = comp.Signed16;
								break;
				
							case ctCANOpenObject.Unsigned16:
								e.ValueVariable.Value = comp.Unsigned16;
								break;

							case ctCANOpenObject.Integer24:
								e.ValueVariable.Value = (comp.Signed32 << 8) >> 8;
								break;

							case ctCANOpenObject.Integer32:
							case ctCANOpenObject.Signed32:
								e.ValueVariable.Value = comp.Signed32;
								break;
				
							case ctCANOpenObject.Unsigned32:
								e.ValueVariable.Value = comp.Unsigned32;
								break;
						}

						break;
					default:
						e.Result = "This rule can not be engaged at step " + e.StepId + "!";

						return RuleResult.Error;
				}

				// Both steps always advance on success. The only Error paths are a length mismatch
				// and an invalid step.
				e.Step();

				return RuleResult.Ok;
			}

			e.DataString = "";
			e.Result = "Address is not a CANOpenObject!";
			
			return RuleResult.Error;
		}

	}
}
