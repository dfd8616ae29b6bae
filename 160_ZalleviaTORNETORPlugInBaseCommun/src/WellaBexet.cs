namespace Zallevia.TORNETOR.PlugInBase.Communication
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Runtime.InteropServices;

	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;

	/// <summary>
	/// Here are the rules for ZalleviaDrives CANOpenObjects collected.
	/// </summary>
	public class WellaBexet : RuleSet
	{
		/// <summary>
		/// Flag to turn checksumms generating and checking on and off. Should allways be on in reality. Might be short-circuited for debugging reasons.
		/// </summary>
		private static bool checksummEnabled = true;

		/// <summary>
		/// Options for targets Access parameter in CANOpenObject-database.
		/// </summary>
		private enum CtCANOpenObjectAccess
		{
			/// <summary>
			/// Object is accessible for read tasks only.
			/// </summary>
			ReadOnly,

			/// <summary>
			/// Object is accessible for write tasks only.
			/// </summary>
			WriteOnly,

			/// <summary>
			/// Object is accessible for read and write tasks.
			/// </summary>
			ReadWrite
		}

		/// <summary>
		/// Options for targets Type parameter in CANOpenObject-database.
		/// Sequence must comply to database. New types can be added.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Justification = "Compatibility to old naming convention")]
		private enum ctCANOpenObject
		{
			/// <summary>
			/// Integer8
			/// </summary>
			Integer8,

			/// <summary>
			/// Integer16
			/// </summary>
			Integer16,

			/// <summary>
			/// Integer24
			/// </summary>
			Integer24,

			/// <summary>
			/// Integer32
			/// </summary>
			Integer32,

			/// <summary>
			/// Signed8
			/// </summary>
			Signed8,

			/// <summary>
			/// Signed16
			/// </summary>
			Signed16,

			/// <summary>
			/// Signed32
			/// </summary>
			Signed32,

			/// <summary>
			/// Unsigned8
			/// </summary>
			Unsigned8,

			/// <summary>
			/// Unsigned16
			/// </summary>
			Unsigned16,

			/// <summary>
			/// Unsigned32
			/// </summary>
			Unsigned32,

			/// <summary>
			/// VString
			/// </summary>
			VString
		}

		[StructLayout(LayoutKind.Explicit)]
		private struct Comparer
		{
			[FieldOffset(0)]
#pragma warning disable SA1310 // Field names should not contain underscore
			public sbyte Signed8;

			[FieldOffset(0)]
			public short Signed16;

			[FieldOffset(0)]
			public int Signed32;

			[FieldOffset(0)]
			public long Signed64;

			[FieldOffset(0)]
			public byte Unsigned8;

			[FieldOffset(0)]
			public ushort Unsigned16;

			[FieldOffset(0)]
			public uint Unsigned32;

			[FieldOffset(0)]
			public ulong Unsigned64;
#pragma warning restore SA1310 // Field names should not contain underscore
		}

		/// <summary>
		/// Checks a received message's checksum.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <returns>Success of operation.</returns>// ---> The actual official guideline: An operation was aborted successfully.
		private static RuleResult p_CheckChecksum(RuleSetArgs e)
		{
			const int TwoDigitsHex = 16;
			try
			{
				if ((e.DataString.Length <= 3) || (e.DataString[e.DataString.Length - 3] != ':'))
				{
					e.Result = "The received data contains no checksum. Procedure stopped.";
					return RuleResult.Abort;
				}

				string recieved = e.DataString.Substring(e.DataString.Length - 2);
				byte recieveSumm = Convert.ToByte(recieved, TwoDigitsHex);

				string toProcess = e.DataString.Substring(0, e.DataString.Length - 2);
				byte sentSumm = GenerateChecksumm(toProcess);

				e.DataString = e.DataString.Substring(0, e.DataString.Length - 3);

				if (recieveSumm != sentSumm)
				{
					e.Result = "The received data's checksum is not correct. Procedure stopped.";
					return RuleResult.Abort;
				}
			}
			catch (Exception exception)
			{
				e.Result = exception.ToString();
				return RuleResult.Abort;
			}

			return RuleResult.Okay;
		}

		/// <summary>
		/// Decodes a string from robot controll's read answer.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <param name="generateChecksumm">Flag for Processing of checksumms. Will be overridden by checksummEnabled.</param>
		/// <returns>0 if successfull. Give e.Result.ToString() to the user.</returns>// ---> The actual official guideline: An operation was aborted successfully, but the Error Message will not be displayed in the error window and bears the callers error handling.
		private static RuleResult p_DecodeString(RuleSetArgs e, bool generateChecksumm)
		{
			const int ThirdParty = 10; // maybe we should concider adding a fourth party?
			int indexSeperatorPosition = e.DataString.IndexOf(':');
			if (indexSeperatorPosition < 0)
			{
				e.Result = "\"" + e.DataString + "\" is not a valid response, because no ':' is included.";
				return RuleResult.Abort;
			}

			string stringValue = e.DataString.Substring(indexSeperatorPosition + 1);
			SimpleVar value = e.ValueVariable as SimpleVar;
			if (value == null)
			{
				e.Result = e.ValueVariable.Name + " is not a simple typed variable. Complex types or calculations are not supported!";
				return RuleResult.Error;
			}

			string actual = e.DataString;
			e.DataString = "=";

			// Stupid, but neccessary: we need the received address again!
			// So we just reconstruct the expected answer. The result will be compared with the actual address later.
			{
				RuleResult result = p_GenerateAddress(e);
				if (result != RuleResult.Okay)
				{
					return result;
				}
			}

			// Here we look for the address.
			// We do not expect the message to match exactly, because it may contain a checksumm we can't used unexpected info on the stack.
			// The specific case: numbers between informations don't match. Like expected: "=1234:12345678", received "=123456789:12345678"
			// Normally they would have the same result: the variable is last value. So we allow mismatches for non-full hexword strings.
			if (!actual.StartsWith(e.DataString))
			{
				e.Result = "The received addressing \"" + actual.Substring(0, indexSeperatorPosition) + "\" was not expected. It should be \"" + e.DataString + "\" instead.";
					return RuleResult.Abort;
			}

			// And here the payload.
			// We do not check if the payload is really type hex or if there are some chars not matching.
			// We just reuse the variables value and convert it later (with help of Convert.ToUInt64(string, 16)) when needed.
			try
			{
				int type = ((Zallevia.Common.Parameter.SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value);
				if (type != ThirdParty)
				{
					bool wrongString = false;
					foreach (char testValue in stringValue.ToCharArray())
					{
						if ("0123456789ABCDEFabcdef".IndexOf(testValue) < 0)
						{
							wrongString = true;
							break;
						}
					}

					if (wrongString)
					{
						e.Result = "0x" + stringValue + " is no valid hexadecimal value.";
						return RuleResult.Abort;
					}

					// Now we fill String value into a varType. (not that simple but needed :-( )
					// (Compare http://msdn.microsoft.com/en-us/library/a2x6fk05.aspx)
					int width;
					const int TwoDigitsHex = 16;
					Comparer tmp = default(Comparer);
					tmp.Unsigned64 = Convert.ToUInt64(stringValue, TwoDigitsHex);

					switch ((ctCANOpenObject)type)
					{
					case ctCANOpenObject.Integer8:
					case ctCANOpenObject.Signed8: // someone said the Hex word is one complement.
						e.ValueVariable.Value = tmp.Signed8;
						width = 1;
						break;
					case ctCANOpenObject.Unsigned8:
						e.ValueVariable.Value = tmp.Unsigned8;
						width = 1;
						break;
					case ctCANOpenObject.Integer16:
					case ctCANOpenObject.Signed16:
						e.ValueVariable.Value = tmp.Signed16;
						width = 2;
						break;
					case ctCANOpenObject.Unsigned16:
						e.ValueVariable.Value = tmp.Unsigned16;
						width = 2;
						break;
					case ctCANOpenObject.Integer24:
						e.ValueVariable.Value = (tmp.Signed32 << 8) >> 8; //// Ouh, danger Will Robinson: I have no idea how the robot controller handles it!
						width = 3;
						break;
					case ctCANOpenObject.Integer32:
					case ctCANOpenObject.Signed32:
						e.ValueVariable.Value = tmp.Signed32;
						width = 4;
						break;
					case ctCANOpenObject.Unsigned32:
						e.ValueVariable.Value = tmp.Unsigned32;
						width = 4;
						break;
					default:
						width = 0;
						break;
					}

					if (p_WidthOverflow(tmp.Unsigned64, stringValue, e, width))
					{
						return RuleResult.Abort;
					}
				}
				else
				{
					((SimpleVar)value).Value = stringValue;
				}
			}
			catch (Zallevia.Common.Parameter.ParaException exception)
			{
				e.Result = e.Address["Type"].Value + " is propably not a correct CANOpenObject type.\n" + exception.Message;
				return RuleResult.Error;
			}
			catch (Exception exception)
			{
				e.Result = exception.ToString();
				return RuleResult.Abort;
			}

			return RuleResult.Okay;
		}

		/// <summary>
		/// Checks if value is bigger then payload. All values should be read in differen format and be checked here.
		/// </summary>
		/// <param name="payload">The received payload as UInt64.</param>
		/// <param name="value">The string value as received. Will be used to print an appropriate error message.</param>
		/// <param name="e">To forward the error message.</param>
		/// <param name="width">The width of the target value in bytes.</param>
		/// <returns>True if overflow.</returns>
		private static bool p_WidthOverflow(ulong payload, string value, RuleSetArgs e, int width)
		{
			int bits = width * 8;
			ulong mask = byte.MaxValue;
			while (--width > 0)
			{
				mask = (mask << 8) + byte.MaxValue;
			}

			if (payload > mask)
			{
				e.Result = "0x" + value + " is longer then " + bits + " bit! Check the appropriate CANOpenObject.";
				return true;
			}

			return false;
		}

		/// <summary>
		/// This is a subfunction that collects code for the WriteRequest and the ReadResult rules. The result is in DataString, which is used to send. (returns Rulesetresult)
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <param name="generateChecksumm">Flag for Processing of checksumms. Will be overridden by checksummEnabled.</param>
		/// <returns>0 if successfull. -1 if something goes wrong. Give e.Result.ToString() to the user.</returns>// ---> The actual official guideline: An operation was aborted successfully, but the Error Message will not be displayed in the error window and bears the callers error handling.
		private static RuleResult p_GeneratePayloadString(RuleSetArgs e, bool generateChecksumm)
		{
			const int ThirdParty = 10; // maybe we should concider adding a fourth party?
			e.DataString = "=";

			// these lines deal with where to send the data to
			{
				RuleResult result = p_GenerateAddress(e);
				if (result != RuleResult.Okay)
				{
					return result;
				}
			}

			e.DataString += ":";

			// sending payload
			if (e.ValueVariable == null)
			{
				e.Result = "No Variable!";
				return RuleResult.Error;
			}

			e.Result = string.Empty;
			long number = 0L;

			try
			{
				// First we get the type CANOpenObject and the argument given by user
				int type = ((Zallevia.Common.Parameter.SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value);

				if (type != ThirdParty)
				{
					number = e.ValueVariable.Value.IntValue;
				}

				// Here we fit the shit to the controller...
				string formattedString = null;
				switch ((ctCANOpenObject)type)
				{
				case ctCANOpenObject.Integer8:
				case ctCANOpenObject.Signed8:
					if (number < -128)
					{
						e.Result = number + " is lower then -128(decimal) for signed 8 bit! Value will be truncated. Check the appropriate CANOpenObject.";
						number = -number;
						number &= int.MaxValue >> 24;
						number = -number;
					}
					else if (number > 127)
					{
						e.Result = number + " is higher then +127(decimal) for signed 8 bit! Value will be truncated. Check the appropriate CANOpenObject.";
						number &= int.MaxValue >> 24;
					}
					formattedString = number.ToString("X2", CultureInfo.InvariantCulture);
					formattedString = formattedString.Substring(formattedString.Length - 2);
					break;
				case ctCANOpenObject.Integer16:
				case ctCANOpenObject.Signed16:
					if (number < -32768)
					{
						e.Result = number + " is lower then -32768(decimal) for signed 16 bit! Value will be truncated. Check the appropriate CANOpenObject.";
						number = -number;
						number &= int.MaxValue >> 16;
						number = -number;
					}
					else if (number > 32767)
					{
						e.Result = number + " is higher then +32767(decimal) for signed 16 bit! Value will be truncated. Check the appropriate CANOpenObject.";
						number &= int.MaxValue >> 16;
					}
					formattedString = number.ToString("X4", CultureInfo.InvariantCulture);
					formattedString = formattedString.Substring(formattedString.Length - 4);
					break;
				case ctCANOpenObject.Integer24:
					if (number < -8388608)
					{
						e.Result = number + " is lower then -8388608(decimal) for signed 24 bit! Value will be truncated. Check the appropriate CANOpenObject.";
						number = -number;
						number &= int.MaxValue >> 8;
						number = -number;
					}
					else if (number > 8388607)
					{
						e.Result = number + " is higher then +8388607(decimal) for signed 24 bit! Value will be truncated. Check the appropriate CANOpenObject.";
						number &= int.MaxValue >> 8;
					}
					formattedString = number.ToString("X6", CultureInfo.InvariantCulture);
					formattedString = formattedString.Substring(formattedString.Length - 6);
					break;
				case ctCANOpenObject.Integer32:
				case ctCANOpenObject.Signed32:
					if (number < -2147483648)
					{
						e.Result = number + " is lower then -2147483648(decimal) for signed 32 bit! Value will be truncated. Check the appropriate CANOpenObject.";
						number = -number;
						number &= int.MaxValue;
						number = -number;
					}
					else if (number > 2147483647)
					{
						e.Result = number + " is higher then +2147483647(decimal) for signed 32 bit! Value will be truncated. Check the appropriate CANOpenObject.";
						number &= int.MaxValue;
					}
					formattedString = number.ToString("X8", CultureInfo.InvariantCulture);
					formattedString = formattedString.Substring(formattedString.Length - 8);
					break;
				case ctCANOpenObject.Unsigned8:
					if (number < 0 || number > 255)
					{
						e.Result = number + " is outside 0-255(decimal) for unsigned 8 bit! Last BYTE will be used only. Check the appropriate CANOpenObject.";
					}

					formattedString = number.ToString("X2", CultureInfo.InvariantCulture);
					formattedString = formattedString.Substring(formattedString.Length - 2);
					break;
				case ctCANOpenObject.Unsigned16:
					if (number < 0 || number > 65535)
					{
						e.Result = number + " is outside 0-65535(decimal) for unsigned 16 bit! Last WORD will be used only. Check the appropriate CANOpenObject.";
					}

					formattedString = number.ToString("X4", CultureInfo.InvariantCulture);
					formattedString = formattedString.Substring(formattedString.Length - 4);
					break;
				case ctCANOpenObject.Unsigned32:
					if (number < 0 || number > 4294967295)
					{
						e.Result = number + " is outside 0-4294967295(decimal) for unsigned 32 bit! Last DWORD will be used only. Check the appropriate CANOpenObject.";
					}

					formattedString = number.ToString("X8", CultureInfo.InvariantCulture);
					formattedString = formattedString.Substring(formattedString.Length - 8);
					break;
				case ctCANOpenObject.VString:
					formattedString = e.ValueVariable.Value.ToString();
					break;
				}

				// This happens in all cases.
				e.DataString += formattedString;

				// Push sent data on the stack in order to be able to compare the received answer with the sent string.
				RuleSet.P_Push(new VariantString(e.DataString));

				// checksumming
				if (generateChecksumm && checksummEnabled)
				{
					e.DataString += ":";
					byte checksum = GenerateChecksumm(e.DataString);
					e.DataString += string.Format(CultureInfo.CurrentCulture, "{0, 2:X2}", checksum);
				}
			}
			catch (Zallevia.Common.Parameter.ParaException exception)
			{
				e.Result = e.Address["Type"].Value + " is propably not a correct CANOpenObject type.\n" + exception.Message;
				return RuleResult.Error;
			}

			if (e.Result.Length > 0)
			{
				return RuleResult.Abort;
			}

			return RuleResult.Okay;
		}

		/// <summary>
		/// Generation of Checksumm.
		/// </summary>
		/// <param name="data">The String to process.</param>
		/// <returns>Checksumm.</returns>
		private static byte GenerateChecksumm(string data)
		{
			byte sentSumm = 0;
			byte chr;
			foreach (char c in data.ToCharArray())
			{
				chr = (byte)c;
				sentSumm += chr;
			}

			return sentSumm;
		}

		/// <summary>
		/// Subfunction to collects code including what to write to where.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <returns>0 if successfull. -1 if something goes wrong. Give e.Result.ToString() to the user.</returns>// ---> The actual official guideline: An operation was aborted successfully, but the Error Message will not be displayed in the error window and bears the callers error handling.
		private static RuleResult p_GenerateAddress(RuleSetArgs e)
		{
			string index, subIndex;
			Variant iv = null;
			if ((index = e.Address["Index"].Value).StartsWith("*"))
			{
				iv = P_Pop();
				if (iv != null)
				{
					if ((iv.IntValue < 0) || (iv.IntValue > 65535))
					{
						e.Result = iv.IntValue.ToString("X") + " is not between 0000 and FFFF for an index!";
						return RuleResult.Error;
					}

					index = iv.IntValue.ToString("X4");
					index = index.Substring(index.Length - 4);
				}
				else
				{
					e.Result = "There is no value for the index on the stack!";
					return RuleResult.Error;
				}
			}

			Variant stResult;
			if ((subIndex = e.Address["SubIndex"].Value).StartsWith("*"))
			{
				stResult = P_Pop();
				P_Push(stResult);
				if (iv != null) 
				{
					// Pop only to take the next one. Then fill again all together, like they came in :-(
					// We do not expect problems of stack management here, because address is only an internal special variable and P_pop is called only where p_push is also there.
					P_Push(iv);	
				}

				if (stResult != null)
				{
					if ((stResult.IntValue < 0) || (stResult.IntValue > 255))
					{
						e.Result = stResult.IntValue.ToString("X") + " is not between 00 and FF for a subindex!";
						return RuleResult.Error;
					}

					subIndex = stResult.IntValue.ToString("X2");
					subIndex = subIndex.Substring(subIndex.Length - 2);
				}
				else
				{
					e.Result = "There is no value for the index on the stack!";
					return RuleResult.Error;
				}
			}
			else if (iv != null)
			{
				P_Push(iv);
			}

			e.DataString = e.DataString + index + subIndex;
			return RuleResult.Okay; // Success.
		}

		/// <summary>
		/// Rule to create a write request.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <param name="generateChecksumm">Flag for Processing of checksumms. Will be overridden by checksummEnabled.</param>
		/// <returns>0 if successfull. -1 if something goes wrong. Give e.Result.ToString() to the user.</returns>// ---> The actual official guideline: An operation was aborted successfully, but the Error Message will not be displayed in the error window and bears the callers error handling.
		private static RuleResult p_WriteRequest(RuleSetArgs e, bool generateChecksumm)
		{
			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				// Check if access is allowed
				try
				{
					int typeSigned = ((Zallevia.Common.Parameter.SimplePara)e.Address["Access"]).EnumEntries.GetValue(e.Address["Access"].Value);
					if (typeSigned == (int)CtCANOpenObjectAccess.ReadOnly)
					{
						e.Result = e.Address.Name + " is signed as read-only!";
						return RuleResult.Error;
					}
				}
				catch (Zallevia.Common.Parameter.ParaException exception)
				{
					e.Result = e.Address["Access"].Value + " is propably not a correct Access type.\n" + exception.Message;
					return RuleResult.Error;
				}

				return p_GeneratePayloadString(e, generateChecksumm); // write request
			}
			else
			{
				e.DataString = string.Empty;
				e.Result = "Address is not a CANOpenObject!";
				return RuleResult.Error;
			}
		}

		/// <summary>
		/// Rule to create read request.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <param name="generateChecksumm">Flag for Processing of checksumms. Will be overridden by checksummEnabled.</param>
		/// <returns>0 if successfull. -1 if something goes wrong. Give e.Result.ToString() to the user.</returns>// ---> The actual official guideline: An operation was aborted successfully, but the Error Message will not be displayed in the error window and bears the callers error handling.
		private static RuleResult p_ReadRequest(RuleSetArgs e, bool generateChecksumm)
		{
			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				int readAllowed;

				// Check if access is allowed
				try
				{
					readAllowed = ((Zallevia.Common.Parameter.SimplePara)e.Address["Access"]).EnumEntries.GetValue(e.Address["Access"].Value);
					if (readAllowed == (int)CtCANOpenObjectAccess.WriteOnly)
					{
						e.Result = e.Address.Name + " is signed as write-only!";
						return RuleResult.Error;
					}
				}
				catch (Zallevia.Common.Parameter.ParaException exception)
				{
					e.Result = e.Address["Access"].Value + " is propably not a correct Access type.\n" + exception.Message;
					return RuleResult.Error;
				}

				// Destination
				e.DataString = "?";
				RuleResult result = p_GenerateAddress(e);

				// And here we generate the checksumm. (But do not check it later!)
				if (generateChecksumm && checksummEnabled)
				{
					P_Push(new VariantString(e.DataString));
					e.DataString += ":";
					byte checksum = GenerateChecksumm(e.DataString);
					e.DataString += string.Format(CultureInfo.CurrentCulture, "{0, 2:X2}", checksum);
				}

				return result;
			}
			else
			{
				e.DataString = string.Empty;
				e.Result = "Address is not a CANOpenObject!";
				return RuleResult.Error;
			}
		}

		/// <summary>
		/// Rule to control a write confirm.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <param name="check">Flag for Processing of incomming messages. Will be overridden by checksummEnabled.</param>
		/// <returns>0 if successfull. -1 if something goes wrong. Give e.Result.ToString() to the user.</returns>// ---> The actual official guideline: An operation was aborted successfully, but the Error Message will not be displayed in the error window and bears the callers error handling.
		private static RuleResult p_WriteConfirm(RuleSetArgs e, bool check)
		{
			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				RuleResult result;
				if (check && checksummEnabled)
				{
					result = p_CheckChecksum(e);
					if (result != RuleResult.Okay)
					{ 
						return result;
					}
				}

				if (e.DataString.StartsWith("!"))
				{
					e.Result = "Error returned from device. Error code: " + e.DataString;
					return RuleResult.Error;
				}

				VariantString iv = P_Pop() as VariantString;
				if (iv == null)
				{
					e.Result = "There is no string variant on the stack! Unable to confirm write operation.";
					return RuleResult.Error;
				}
			
				// Now we check the content in order to see if everything was sent and confirmed as expected.
				if (check)
				{	// checked
					if (!e.DataString.Equals(iv.StringValue))
					{
						// Yes it is early late, but still!
						e.Result = "The received data does not match the sent data. SDO-error message: " + e.DataString;
						return RuleResult.Abort;
					}
				}
				else
				{
					int indexSeperatorPosition = iv.StringValue.IndexOf(':');
					if (indexSeperatorPosition < 0)
					{
						e.Result = "\"" + iv.StringValue + "\" is not a valid transmission, because no ':' is included.";
						return RuleResult.Error;
					}

					string ignoreChecksumm = iv.StringValue.Substring(0, indexSeperatorPosition);
					if (!e.DataString.StartsWith(ignoreChecksumm))
					{
						e.Result = "The received object does not match the sent object.";
						return RuleResult.Abort;
					}
				}

				return RuleResult.Okay;
			}
			else
			{
				e.DataString = string.Empty;
				e.Result = "Address is not a CANOpenObject!";
				return RuleResult.Error;
			}
		}

		/// <summary>
		/// Rule to process a read result.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <param name="generateChecksumm">Flag for Processing of checksumms. Will be overridden by checksummEnabled.</param>
		/// <returns>0 if successfull. -1 if something goes wrong. Give e.Result.ToString() to the user.</returns>// ---> The actual official guideline: An operation was aborted successfully, but the Error Message will not be displayed in the error window and bears the callers error handling.
		private static RuleResult p_ReadResult(RuleSetArgs e, bool generateChecksumm)
		{
			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				if (generateChecksumm && checksummEnabled)
				{
					P_Pop();
				}

				if (e.DataString.StartsWith("!"))
				{
					e.Result = "Error returned from device. Error code: " + e.DataString;
					return RuleResult.Error;
				}

				RuleResult result;
				if (e.DataString.Length > 19)
				{
					string type = e.Address["Type"].Value;
					if ((type != "VString") && (e.DataString[0] == '='))
					{
						// Uncheckable overlong answer. Shoudn't have been correct. Contains possible high addresses.
						e.DataString = "=000000:00000000:00";
						return RuleResult.Abort;
					}
				}

				// Here we check the checksumm.
				if (generateChecksumm && checksummEnabled)
				{
					result = p_CheckChecksum(e);
					if (result != RuleResult.Okay)
					{
						return result;
					}
				}

				return p_DecodeString(e, generateChecksumm);
			}
			else
			{
				e.DataString = string.Empty;
				e.Result = "Address is not a CANOpenObject!";
				return RuleResult.Error;
			}
		}

		/// <summary>
		/// Starts writing an arguments value to a desired address, uses hardcoded checksumm.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <returns>Success of operation.</returns>
		public static RuleResult Write(RuleSetArgs e)
		{
			RuleResult result;
			switch (e.StepId)
			{
			case 1:
				result = p_WriteRequest(e, true);
				break;
			
			case 2:
				result = p_WriteConfirm(e, true);
				break;
			
			default:
				e.Result = "This rule can not be engaged at step " + e.StepId + "!";
				return RuleResult.Error;
			}

			if (result != RuleResult.Error)   // Step only if we got no Error. (Else return immediatel to controller.)
			{
				e.Step();
			}
			
			return result;
		}

		/// <summary>
		/// Starts unchecksummed writing an arguments value to a desired address.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <returns>Success of operation.</returns>
		public static RuleResult WriteUnchecked(RuleSetArgs e)
		{
			RuleResult result;
			switch (e.StepId)
			{
			case 1:
				result = p_WriteRequest(e, false);
				break;

			case 2:
				result = p_WriteConfirm(e, false);
				break;

			default:
				e.Result = "This rule can not be engaged at step " + e.StepId + "!";
				return RuleResult.Error;
			}

			if (result != RuleResult.Error)   // Step only if we got no Error. (Else return immediatel to controller.)
			{
				e.Step();
			}

			return result;
		}

		/// <summary>
		/// Write and directly -after sending the write request- read. For debugginpurposes.
		/// As result it does not need any arguments.
		/// It reads from the sent Request(!) . Not from the actually written on. (Introducing this would end in a totally different, unreal, read result.) 
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <returns>Success of operation.</returns>
		public static RuleResult WriteReflection(RuleSetArgs e)
		{
			RuleResult result;
			switch (e.StepId)
			{
			case 1:
				result = p_WriteRequest(e, true);
				break;

			case 2:
				result = p_ReadResult(e, true);
				break;

			default:
				e.Result = "This rule can not be engaged at step " + e.StepId + "!";
				return RuleResult.Error;
			}

			if (result != RuleResult.Error)   // Step only if we got no Error. (Else return immediatel to controller.)
			{
				e.Step();
			}
			
			return result;

		}

		/// <summary>
		/// Starts reading from an arguments (type CANOpenObject, ValueVariable) address, uses hardcoded checksumm.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <returns>Success of operation.</returns>
		public static RuleResult Read(RuleSetArgs e)
		{
			RuleResult result;
			switch (e.StepId)
			{
			case 1:
				result = p_ReadRequest(e, true);
				break;

			case 2:
				result = p_ReadResult(e, true);
				break;

			default:
				e.Result = "This rule can not be engaged at step " + e.StepId + "!";
				return RuleResult.Error;
			}

			if (result != RuleResult.Error)   // Step only if we got no Error. (Else return immediatel to controller.)
			{
				e.Step();
			}
			
			return result;
		}

		/// <summary>
		/// Starts reading from an arguments (type CANOpenObject, ValueVariable) address without checking the checksumm.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <returns>Success of operation.</returns>
		public static RuleResult ReadUnchecked(RuleSetArgs e)
		{
			RuleResult result;
			switch (e.StepId)
			{
			case 1:
				result = p_ReadRequest(e, false);
				break;

			case 2:
				result = p_ReadResult(e, false);
				break;

			default:
				e.Result = "This rule can not be engaged at step " + e.StepId + "!";
				return RuleResult.Error;
			}

			if (result != RuleResult.Error)   // Step only if we got no Error. (Else return immediatel to controller.)
			{
				e.Step(); 
			}
	
			return result;
		}

		/// <summary>
		/// Standardizouslike grln-Read.
		/// </summary>
		/// <param name="e">RuleSetArgs type containing all necessary infos for the rule engiene to process. Give e.Result.ToString() to the user.</param>
		/// <returns>Success of operation.</returns>
		public static RuleResult ReadDataElement(RuleSetArgs e)
		{
			if (e.Address.Type.Equals("ctCANOpenObject"))
			{
				byte readSize = 0;
				try
				{
					readSize = byte.Parse(e.Address["Index"].Value);
				}
				catch (FormatException)
				{
				}
				catch (OverflowException)
				{
				}

				switch (e.StepId)
				{
				case 1:
					char[] r = { (char)readSize };
					e.DataString = new string(r);
					break;

				case 2:
					if (e.DataString.Length != readSize)
					{
						e.Result = "Wrong reply length: expected " + readSize.ToString(CultureInfo.InvariantCulture) + ", but was" + e.DataString.Length;
						return RuleResult.Error;
					}

					Comparer r2 = default(Comparer);
					foreach (char a in e.DataString)
					{
						byte c = (byte)a;
						r2.Unsigned64 = (r2.Unsigned64 * 256) + c;
					}

					int type = ((Zallevia.Common.Parameter.SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value);
					switch ((ctCANOpenObject)type)
					{
					case ctCANOpenObject.Integer8:
					case ctCANOpenObject.Signed8:
						e.ValueVariable.Value = r2.Signed8;
						break;
					case ctCANOpenObject.Unsigned8:
						e.ValueVariable.Value = r2.Unsigned8;
						break;
					case ctCANOpenObject.Integer16:
					case ctCANOpenObject.Signed16:
						e.ValueVariable.Value = r2.Signed16;
						break;
					case ctCANOpenObject.Unsigned16:
						e.ValueVariable.Value = r2.Unsigned16;
						break;
					case ctCANOpenObject.Integer24:
						e.ValueVariable.Value = (r2.Signed32 << 8) >> 8; //// Ouh, danger Will Robinson: I have no idea how the robot controller handles it!
						break;
					case ctCANOpenObject.Integer32:
					case ctCANOpenObject.Signed32:
						e.ValueVariable.Value = r2.Signed32;
						break;
					case ctCANOpenObject.Unsigned32:
						e.ValueVariable.Value = r2.Unsigned32;
						break;
					}

					break;
				
				default:
					e.Result = "This rule can not be engaged at step " + e.StepId + "!";
					return RuleResult.Error;
				}

				e.Step();
				return RuleResult.Okay;
			}
			else
			{
				e.DataString = string.Empty;
				e.Result = "Address is not a CANOpenObject!";
				return RuleResult.Error;
			}
		}
	}
}
