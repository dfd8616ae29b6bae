using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    // This is a simple rule class that checks and cuts off the potential 2-byte-CRC-sum of the incoming data
    public class MeldaLixet : RuleSet
    {
        // An enum of all possible types of CANOpenObjects as a helper to create the appropriate payload string
        // Strings can be stored simply inside a Flash module or as a String Variant. No termination zero is
        // neccessary.
        private enum stCANOpenObject
        {
            Integer8 = 0,       // it is handled decimal in TORNETOR. The payload is converted to byte
            Integer16 = 1,      // it is handled decimal in TORNETOR. The payload is converted to 2 bytes MSB first
            Integer24 = 2,      // it is handled decimal in TORNETOR. The payload is converted to 3 bytes MSB first
            Integer32 = 3,      // it is handled decimal in TORNETOR. The payload is converted to 4 bytes MSB first
            Signed8 = 4,        // it is handled in hexdecimal format in TORNETOR, therefore the payload is converted to 2 ASCII characters
            Signed16 = 5,       // it is handled in hexdecimal format in TORNETOR, therefore the payload is converted to 4 ASCII characters
            Signed32 = 6,       // it is handled in hexdecimal format in TORNETOR, therefore the payload is converted to 8 ASCII characters
            Unsigned8 = 7,      // it is handled in hexdecimal format in TORNETOR, therefore the payload is converted to 2 ASCII characters
            Unsigned16 = 8,     // it is handled in hexdecimal format in TORNETOR, therefore the payload is converted to 4 ASCII characters
            Unsigned32 = 9,     // it is handled in hexdecimal format in TORNETOR, therefore the payload is converted to 8 ASCII characters
            VString = 10
        }
        // An enum of all possible Access types of CANOpenObjects as a helper to control write and read operations
        // Access is only isolated checked, because its enabling is more complex.
        private enum stCANOpenObjectAccess
        {
            ReadOnly = 0,       // no Request! Confirmation can return Error Response
            WriteOnly = 1,      // request and confirmation is doable, but possibly the Confirmation can return Error Response
            ReadWrite = 2       // request and confirmation is doable
        }
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit)]
        private struct Comparer
        {
            /// <summary>
            /// All fields share offset 0, so writing Unsigned64 and reading a narrower field yields
            /// the low-order bytes of that value reinterpreted. For example, Unsigned64 = 0xFF
            /// gives Signed8 = -1 and Unsigned8 = 255.
            /// </summary>
            [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public sbyte Signed8;
            [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public short Signed16;
            [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public int Signed32;
            [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public long Signed64;
            [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public byte Unsigned8;
            [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public ushort Unsigned16;
            [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public uint Unsigned32;
			[System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public ulong Unsigned64;
        }

        // CheckChecksum
        // This rule reduces the string to the actual data payload and cuts off
        // the 2-character-checksum at the end of the data string
        static private RuleResult p_CheckChecksum(RuleSetArgs e)
        {
            byte csChecksum = 0;

            // there should be two checksum character at the end of the data string
            if (e.DataString.Length < 2)
            {
                e.Result = "The received data contains no checksum. Procedure stopped.";
                return RuleResult.ErrorReject;
            }

            // convert the checksum from the end of the data string
            byte cRxChecksum = Convert.ToByte(e.DataString.Substring(e.DataString.Length - 2), 16);
            // cut off the checksum from data string
            e.DataString = e.DataString.Substring(0, e.DataString.Length - 2);

            // compute the checksum of the data string
            foreach (char cValue in e.DataString.ToCharArray())
            {
                // The byte sum wraps modulo 256 and each char is truncated to its low byte. For
                // example, "=1" sums 0x3D + 0x31 = 0x6E.
                csChecksum += (byte)cValue;
            }

            // compare the checksums. In case of different the procedure doens't make sense.
            if (csChecksum != cRxChecksum)
            {
                e.Result = "The received data's checksum is not correct. Procedure stopped.";
                return RuleResult.ErrorReject;
            }

            return RuleResult.Ok;
        }

        // DecodeString
        // This rule decodes the DataString to write the associated Variable by extracting the object's addressing
        // and the object type.
        private static RuleResult p_DecodeString(RuleSetArgs e)
        {
            // Only the first ':' counts. The payload taken below may itself contain ':' for
            // VString replies.
            int iIndex = e.DataString.IndexOf(':');

            // there shall be an ':' inside the string to separate object information from payload
            if (iIndex < 0)
            {
                e.Result = "\"" + e.DataString + "\" is not a valid response, because no ':' is included.";
                return RuleResult.ErrorReject;
            }

            string sTemp = e.DataString.Substring(iIndex + 1);

            SimpleVar vParameter = e.ValueVariable as SimpleVar;
            if (vParameter == null)
            {
                e.Result = e.ValueVariable.Name + " is not a simple typed variable. Complex types or calculations are not supported!";
                return RuleResult.ErrorContinue;
            }

            // p_GenerateAddress appends to e.DataString, so the reply is saved first and
            // DataString is reset to "=". The expected prefix is then, for example, "=200001" for
            // index 2000 and subindex 01.
            string sTempAddress = e.DataString;
            e.DataString = "=";
            RuleResult ret = p_GenerateAddress(e);
            if (ret != RuleResult.Ok)
                return ret;

            // The whole address prefix must match. If a '*' index or subindex is used, the stack
            // values consumed here must match those used when the request was built.
            if (!sTempAddress.StartsWith(e.DataString))
            {
                // When the reply is shorter than the ':' position this Substring cannot fail,
                // because iIndex lies inside the string.
                e.Result = "The received addressing \"" + sTempAddress.Substring(0, iIndex) + "\" was not expected. It should be \"" + e.DataString + "\" instead.";
                return RuleResult.ErrorReject;
            }

            // Convert the data contend and store the value inside Variable dependently on the type
            try
            {
                // Type is stored as an enum name. GetValue maps it to its ordinal, which must
                // follow the stCANOpenObject order above.
                int type = (int)(((Zallevia.Common.Parameter.SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value));
                if (type != (int)stCANOpenObject.VString)
                {
                    bool blFormatError = false;
                    // Check in the string for a valid hex char 
                    foreach (char c in sTemp.ToCharArray())
                    {
                        if ("0123456789ABCDEFabcdef".IndexOf(c) < 0)
                        {
                            blFormatError = true;
                            break;
                        }
                    }

                    if (blFormatError)
                    {
                        e.Result = "0x" + sTemp + " is no valid hexadecimal value.";
                        return RuleResult.ErrorReject;
                    }

                    Comparer cmpPayload = new Comparer();
                    int iWidth = 0;                    

                    // Convert.ToUInt64 throws for more than 16 hex digits or an empty string. The
                    // catch below then rejects the reply.
                    cmpPayload.Unsigned64 = Convert.ToUInt64(sTemp, 16);

					switch ((stCANOpenObject)type)
                    {
                        case stCANOpenObject.Signed8:
                        case stCANOpenObject.Integer8:
                            e.ValueVariable.Value = cmpPayload.Signed8;
                            iWidth = 1;
                            break;
                        case stCANOpenObject.Integer16:
                        case stCANOpenObject.Signed16:
                            e.ValueVariable.Value = cmpPayload.Signed16;
                            iWidth = 2;
                            break;
                        case stCANOpenObject.Integer24:
                            // Integer24 is sign-extended from its 24 bits. For example, "FFFFFF"
                            // becomes -1.
                            e.ValueVariable.Value = (cmpPayload.Signed32 << 8) >> 8;
                            iWidth = 3;
                            break;
                        case stCANOpenObject.Integer32:
                        case stCANOpenObject.Signed32:
                            e.ValueVariable.Value = cmpPayload.Signed32;
                            iWidth = 4;
                            break;
                        case stCANOpenObject.Unsigned8:
                            e.ValueVariable.Value = cmpPayload.Unsigned8;
                            iWidth = 1;
                            break;
                        case stCANOpenObject.Unsigned16:
                            e.ValueVariable.Value = cmpPayload.Unsigned16;
                            iWidth = 2;
                            break;
                        case stCANOpenObject.Unsigned32:
                            e.ValueVariable.Value = cmpPayload.Unsigned32;
                            iWidth = 4;
                            break;



                    }                    
					
					 // The width check runs after the variable has already been written, so a
					 // rejected reply has still changed the value. Types with no case leave iWidth
					 // at 0, and then the check reduces to payload > 0xFF.
					 if (p_WidthOverflow(cmpPayload.Unsigned64, sTemp, e, iWidth))
                         return RuleResult.ErrorReject;
                }
                else
                {
                    ((Variable)vParameter).Value = sTemp;
                }
            }
            catch (Zallevia.Common.Parameter.ParaException paraex)
            {
                e.Result =
                    e.Address["Type"].Value + " is propably not a correct CANOpenObject type.\n" +
                    paraex.Message;
                return RuleResult.ErrorContinue;
            }
            catch (Exception ex)
            {
                e.Result = ex.ToString();
                return RuleResult.ErrorReject;
            }

            return RuleResult.Ok;
        }

        // Check the datatype for length violation.
        private static bool p_WidthOverflow(ulong payload, string value, RuleSetArgs e, int width)
        {
            // Builds the largest unsigned value for the given width. Width 2 gives 0xFFFF and
            // width 3 gives 0xFFFFFF. Width 0 or 1 leaves 0xFF because the loop body never runs.
            ulong height = 0x000000FF;
            int bits = width * 8;

            while ((--width) > 0)
            {
                height = ((height << 8) + 0xFF);
            }

            if (payload > height)
            {
                e.Result = "0x" + value + " is longer then " + bits.ToString() + " bit! Check the appropriate CANOpenObject.";
                return true;
            }

            return false;
        }

        // GeneratePayloadString
        // This rule generates a query string from the actual Address value or evtl. from
        // the stacked values. This rule is also able to push the Index and Subindex values on the
        // stack so that a write procedure can be searched for in case of a read response string.
        static private RuleResult p_GeneratePayloadString(RuleSetArgs e)
        {
            RuleResult retval;

            // Check if optional Tag parameter is a queue object to store the actual used index and subindex
            Queue hierarchyQueue = e.Tag as Queue;

            e.DataString = "=";

            // Generate the physical addressing of the object
            retval = p_GenerateAddress(e, hierarchyQueue);
            if (retval != RuleResult.Ok)
                return retval;

            // colon to separate object information from payload
            e.DataString += ":";

            if (e.ValueVariable == null)
            {
                e.Result = "No Variable!";
                return RuleResult.ErrorContinue;
            }
            else
                e.Result = "";

            Int64 cNumValue = 0;
            string sTemp = null;

            try
            {
                int type = (int)(((Zallevia.Common.Parameter.SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value));
                // the StringValue is casted to an int value according to the CANOpenObject's type. Truncations are indicated inside the state bar
                if (type != (int)stCANOpenObject.VString)
                {
                    cNumValue = e.ValueVariable.Value.IntValue;
                }

                switch ((stCANOpenObject)type)
                {
                    case stCANOpenObject.Integer8:
                    case stCANOpenObject.Signed8:
                        if (cNumValue < -128)
                        {
                            e.Result = cNumValue.ToString() + " is lower then -128(decimal) for signed 8 bit! Value will be truncated. Check the appropriate CANOpenObject.";
                            // The negative value is truncated by masking its magnitude. This keeps
                            // the sign but not the two's complement bits. For example, -200
                            // becomes -(200 & 0x7F) = -72.
                            cNumValue = -cNumValue;
                            cNumValue = cNumValue & 0x0000007F;
                            cNumValue = -cNumValue;
                        }    
                        else if (cNumValue > 127)
                        {
                            e.Result = cNumValue.ToString() + " is higher then +127(decimal) for signed 8 bit! Value will be truncated. Check the appropriate CANOpenObject.";                                                      
                            // Positive overflow keeps only the low 7 bits. For example, 200
                            // becomes 72.
                            cNumValue = cNumValue & 0x0000007F;
                        }
                        // The queue receives the name, index and subindex from p_GenerateAddress
                        // first, then a width in bytes and the value. A reader must dequeue in
                        // that order.
                        if (hierarchyQueue != null)
                        {
                            // Store the type of the object for the confirmation evaluation
                            hierarchyQueue.Enqueue(1);
                            // Store the real value to be compared
                            hierarchyQueue.Enqueue(new Zallevia.EditorSDK.Data.VariantInt(cNumValue));
                        }
                        // On a long, "X2" prints the full two's complement, so -1 becomes
                        // "FFFFFFFFFFFFFFFF". Keeping the last two characters gives "FF".
                        sTemp = cNumValue.ToString("X2", CultureInfo.InvariantCulture);
                        sTemp = sTemp.Substring(sTemp.Length - 2);
                        break;
                    case stCANOpenObject.Integer16:
                    case stCANOpenObject.Signed16:
                        if (cNumValue < -32768)
                        {
                            e.Result = cNumValue.ToString() + " is lower then -32768(decimal) for signed 16 bit! Value will be truncated. Check the appropriate CANOpenObject.";
                            cNumValue = -cNumValue;
                            cNumValue = cNumValue & 0x00007FFF;
                            cNumValue = -cNumValue;
                        }
                        else if (cNumValue > 32767)
                        {
                            e.Result = cNumValue.ToString() + " is higher then +32767(decimal) for signed 16 bit! Value will be truncated. Check the appropriate CANOpenObject.";                            
                            cNumValue = cNumValue & 0x00007FFF;
                        }
                        if (hierarchyQueue != null)
                        {
                            // Store the type of the object for the confirmation evaluation
                            hierarchyQueue.Enqueue(2);
                            // Store the real value to be compared
                            hierarchyQueue.Enqueue(new Zallevia.EditorSDK.Data.VariantInt(cNumValue));
                        }
                        sTemp = cNumValue.ToString("X4", CultureInfo.InvariantCulture);
                        sTemp = sTemp.Substring(sTemp.Length - 4);
                        break;
                    case stCANOpenObject.Integer24:
                        if (cNumValue < -8388608)
                        {
                            e.Result = cNumValue.ToString() + " is lower then -8388608(decimal) for signed 24 bit! Value will be truncated. Check the appropriate CANOpenObject.";                            
                            cNumValue = -cNumValue;
                            cNumValue = cNumValue & 0x007FFFFF;
                            cNumValue = -cNumValue;
                        }
                        else if (cNumValue > 8388607)
                        {
                            e.Result = cNumValue.ToString() + " is higher then +8388607(decimal) for signed 24 bit! Value will be truncated. Check the appropriate CANOpenObject.";                            
                            cNumValue = cNumValue & 0x007FFFFF;
                        }
                        if (hierarchyQueue != null)
                        {
                            // Store the type of the object for the confirmation evaluation
                            hierarchyQueue.Enqueue(3);
                            // Store the real value to be compared
                            hierarchyQueue.Enqueue(new Zallevia.EditorSDK.Data.VariantInt(cNumValue));
                        }
                        sTemp = cNumValue.ToString("X6", CultureInfo.InvariantCulture);
                        sTemp = sTemp.Substring(sTemp.Length - 6);
                        break;
                    case stCANOpenObject.Integer32:
                    case stCANOpenObject.Signed32:
                        if (cNumValue < -2147483648)
                        {
                            e.Result = cNumValue.ToString() + " is lower then -2147483648(decimal) for signed 32 bit! Value will be truncated. Check the appropriate CANOpenObject.";                            
                            cNumValue = -cNumValue;
                            cNumValue = cNumValue & 0x7FFFFFFF;
                            cNumValue = -cNumValue;
                        }
                        else if (cNumValue > 2147483647)
                        {
                            e.Result = cNumValue.ToString() + " is higher then +2147483647(decimal) for signed 32 bit! Value will be truncated. Check the appropriate CANOpenObject.";                            
                            cNumValue = cNumValue & 0x7FFFFFFF;
                        }
                        if (hierarchyQueue != null)
                        {
                            // Store the type of the object for the confirmation evaluation
                            hierarchyQueue.Enqueue(4);
                            // Store the real value to be compared
                            hierarchyQueue.Enqueue(new Zallevia.EditorSDK.Data.VariantInt(cNumValue));
                        }
                        sTemp = cNumValue.ToString("X8", CultureInfo.InvariantCulture);
                        sTemp = sTemp.Substring(sTemp.Length - 8);
                        break;
                    case stCANOpenObject.Unsigned8:
                        // Unsigned values are only reported here, never changed. The Substring
                        // below keeps the low byte, for example 300 becomes "2C".
                        if (cNumValue < 0 || cNumValue > 255)
                        {
                            e.Result = cNumValue.ToString() + " is outside 0-255(decimal) for unsigned 8 bit! Last BYTE will be used only. Check the appropriate CANOpenObject.";                            
                        }
                        if (hierarchyQueue != null)
                        {
                            // Store the type of the object for the confirmation evaluation
                            hierarchyQueue.Enqueue(1);
                            // Store the real value to be compared
                            hierarchyQueue.Enqueue(new Zallevia.EditorSDK.Data.VariantUInt(cNumValue));
                        }
                        sTemp = cNumValue.ToString("X2", CultureInfo.InvariantCulture);
                        sTemp = sTemp.Substring(sTemp.Length - 2);
                        break;
                    case stCANOpenObject.Unsigned16:
                        if (cNumValue < 0 || cNumValue > 65535)
                        {
                            e.Result = cNumValue.ToString() + " is outside 0-65535(decimal) for unsigned 16 bit! Last WORD will be used only. Check the appropriate CANOpenObject.";                            
                        }
                        if (hierarchyQueue != null)
                        {
                            // Store the type of the object for the confirmation evaluation
                            hierarchyQueue.Enqueue(2);
                            // Store the real value to be compared
                            hierarchyQueue.Enqueue(new Zallevia.EditorSDK.Data.VariantUInt(cNumValue));
                        }
                        sTemp = cNumValue.ToString("X4", CultureInfo.InvariantCulture);
                        sTemp = sTemp.Substring(sTemp.Length - 4);
                        break;
                    case stCANOpenObject.Unsigned32:
                        if (cNumValue < 0 || cNumValue > 4294967295)
                        {
                            e.Result = cNumValue.ToString() + " is outside 0-4294967295(decimal) for unsigned 32 bit! Last DWORD will be used only. Check the appropriate CANOpenObject.";                            
                        }
                        if (hierarchyQueue != null)
                        {
                            // Store the type of the object for the confirmation evaluation
                            hierarchyQueue.Enqueue(4);
                            // Store the real value to be compared
                            hierarchyQueue.Enqueue(new Zallevia.EditorSDK.Data.VariantUInt(cNumValue));
                        }
                        sTemp = cNumValue.ToString("X8", CultureInfo.InvariantCulture);
                        sTemp = sTemp.Substring(sTemp.Length - 8);
                        break;
                    case stCANOpenObject.VString:
                        sTemp = e.ValueVariable.Value.ToString();
                        // For a string, the length is stored in the width slot, so consumers
                        // cannot tell it apart from a numeric byte count.
                        if (hierarchyQueue != null)
                        {
                            // Store the type of the object for the confirmation evaluation
                            hierarchyQueue.Enqueue(sTemp.Length);
                            // Store the real value to be compared
                            hierarchyQueue.Enqueue(new Zallevia.EditorSDK.Data.VariantString(sTemp));
                        }
                        break;
                    default:
                        break;
                }
                e.DataString += sTemp;

                // The full request is pushed so that p_WriteConfirm can pop it and compare it
                // against the echoed reply. Every write request must therefore be followed by
                // exactly one confirm.
                P_Push(new Zallevia.EditorSDK.Data.VariantString(e.DataString));
            }
            catch (Zallevia.Common.Parameter.ParaException paraex)
            {
                e.Result =
                    e.Address["Type"].Value + " is propably not a correct CANOpenObject type.\n" +
                    paraex.Message;
                return RuleResult.ErrorContinue;
            }

            // A range warning set in e.Result turns into ErrorReject, even though the request
            // string was built and pushed.
            if (e.Result.Length > 0)
                return RuleResult.ErrorReject;

            return RuleResult.Ok;
        }

        // GenerateAddress
        // This rule generates the physical addressing string from the actual Address value or evtl. from
        // the stacked values. This rule is also able to push the Index and Subindex values on the
        // stack so that a write procedure can be searched for in case of a read response string.
        static private RuleResult p_GenerateAddress(RuleSetArgs e, Queue q = null)
        {
            string sIndex, sSubIndex;
            Zallevia.EditorSDK.Data.Variant val;
            val = null;
           
            // check Index and fetch value
            if ((sIndex = e.Address["Index"].Value).StartsWith("*"))
            { 
                val = P_Pop();

                if (val != null)
                {
                    if (val.IntValue < 0 || val.IntValue > 0xFFFF)
                    {
                        e.Result = val.IntValue.ToString("X") + " is not between 0000 and FFFF for an index!";
                        return RuleResult.ErrorContinue;
                    }

                    // The range check above guarantees at most four hex digits, so this Substring
                    // keeps the whole value.
                    sIndex = val.IntValue.ToString("X4");
                    sIndex = sIndex.Substring(sIndex.Length - 4);
                }
                else
                {
                    e.Result = "There is no value for the index on the stack!";
                    return RuleResult.ErrorContinue;
                }
            }

            // check SubIndex and fetch value
            if ((sSubIndex = e.Address["SubIndex"].Value).StartsWith("*"))
            {
                // Both values are pushed back, the index on top as they came in, so the matching
                // reply decode pops them again in the same order.
                Zallevia.EditorSDK.Data.Variant temp = P_Pop();
                P_Push(temp);
                if (val != null)
                {
                    P_Push(val);
                }
                
                if (temp != null)
                {
                    if (temp.IntValue < 0 || temp.IntValue > 0xFF)
                    {
                        e.Result = temp.IntValue.ToString("X") + " is not between 00 and FF for a subindex!";
                        return RuleResult.ErrorContinue;
                    }

                    sSubIndex = temp.IntValue.ToString("X2");
                    sSubIndex = sSubIndex.Substring(sSubIndex.Length - 2);
                }
                else
                {
                    e.Result = "There is no value for the index on the stack!";
                    return RuleResult.ErrorContinue;
                }
            }
            else if (val != null)
            {
                // Saving the index's value in the stack for the matching reply decode
                P_Push(val);
            }
            // build address from Address variables
             e.DataString += sIndex + sSubIndex;
             if (q != null)
             {
                 // Store the name of the object for the confirmation evaluation
                 q.Enqueue(e.Address.FullName);
                 // Store the used index for the confirmation evaluation
                 q.Enqueue(Int32.Parse(sIndex, NumberStyles.AllowHexSpecifier));
                 // Store the used subindex for the confirmation evaluation
                 q.Enqueue(Int32.Parse(sSubIndex, NumberStyles.AllowHexSpecifier));
             }

            return RuleResult.Ok;
        }

        // Write:Request
        // This rule generates a string to be sent to a precative ZalleviaDrive inverter using the address of the
        // present target CANOpenObject and the prepared value.
        static private RuleResult p_WriteRequest(RuleSetArgs e)
        {
            // Only addresses of type "ctCANOpenObject" are processed. Any other type clears
            // DataString and stops with ErrorContinue.
            if (e.Address.Type.Equals("ctCANOpenObject"))
            {
                // Do a sanity check: Access permission
                try
                {
                    int access = (int)(((Zallevia.Common.Parameter.SimplePara)e.Address["Access"]).EnumEntries.GetValue(e.Address["Access"].Value));
                    // Only ReadOnly blocks a write. WriteOnly and ReadWrite both pass.
                    if ((stCANOpenObjectAccess)access == stCANOpenObjectAccess.ReadOnly)
                    {
                        e.Result = e.Address.Name + " is signed as read-only!";
                        return RuleResult.ErrorContinue;
                    }
                }
                catch (Zallevia.Common.Parameter.ParaException paraex)
                {
                    e.Result =
                        e.Address["Access"].Value + " is propably not a correct Access type.\n" +
                        paraex.Message;
                    return RuleResult.ErrorContinue;
                }

                // get and push the not CRC protected 4 character string as request message
                return p_GeneratePayloadString(e);
            }
            else
            {
                e.DataString = "";
                e.Result = "Address is not a CANOpenObject!";
                return RuleResult.ErrorContinue;
            }
        }

        // Read:Request
        // This rule generates a string to be sent to a precative ZalleviaDrive inverter using the address of the
        // present target CANOpenObject and the read command 
        static private RuleResult p_ReadRequest(RuleSetArgs e)
        {
            if (e.Address.Type.Equals("ctCANOpenObject"))
            {
                // Do a sanity check: Access permission
                try
                {
                    int access = (int)(((Zallevia.Common.Parameter.SimplePara)e.Address["Access"]).EnumEntries.GetValue(e.Address["Access"].Value));
                    if ((stCANOpenObjectAccess)access == stCANOpenObjectAccess.WriteOnly)
                    {
                        e.Result = e.Address.Name + " is signed as write-only!";
                        return RuleResult.ErrorContinue;
                    }
                }
                catch (Zallevia.Common.Parameter.ParaException paraex)
                {
                    e.Result =
                        e.Address["Access"].Value + " is propably not a correct Access type.\n" +
                        paraex.Message;
                    return RuleResult.ErrorContinue;
                }

                // the request message is the read command followed by the addressing of the object
                e.DataString = "?";
                return p_GenerateAddress(e);
            }
            else
            {
                e.DataString = "";
                e.Result = "Address is not a CANOpenObject!";
                return RuleResult.ErrorContinue;
            }
        }

        // Write:Confirm
        // This rule checks the response (confirmation) of the ZalleviaDrive using the CRC protected data string
        // -------
        // boolean check
        // check tells whether the whole sent data string or only the object addressing shall be compared
        static private RuleResult p_WriteConfirm(RuleSetArgs e, bool check)
        {
            Zallevia.EditorSDK.Data.VariantString cmprstr;

            // The checksum is checked before the stack pop. A bad checksum therefore leaves the
            // pushed request string on the stack.
            RuleResult retval = p_CheckChecksum(e);
            if (retval != RuleResult.Ok)
                return retval;

            if (e.Address.Type.Equals("ctCANOpenObject"))
            {
                cmprstr = P_Pop() as Zallevia.EditorSDK.Data.VariantString;
                if (cmprstr == null)
                {
                    e.Result = "There is no string variant on the stack! Unable to confirm write operation.";
                    return RuleResult.ErrorContinue;
                }

                // protect the original data that was transmitted
                if (check)
                {
                    // In checked mode the reply without its checksum must equal the sent string
                    // exactly, for example "=200001:00FF".
                    if (!e.DataString.Equals(cmprstr.StringValue))
                    {
                        e.Result = "The received data does not match the sent data.";
                        return RuleResult.ErrorReject;
                    }
                }
                else
                {
                    int iIndex = cmprstr.StringValue.IndexOf(':');

                    // there shall be an ':' inside the string to separate object information from payload
                    if (iIndex < 0)
                    {
                        e.Result = "\"" + cmprstr.StringValue + "\" is not a valid transmission, because no ':' is included.";
                        return RuleResult.ErrorContinue;
                    }

                    // In unchecked mode only the part before ':' is compared, so any payload
                    // echoed back is accepted.
                    string sValueType = cmprstr.StringValue.Substring(0, iIndex);
                    if (!e.DataString.StartsWith(sValueType))
                    {
                        e.Result = "The received object does not match the sent object.";
                        return RuleResult.ErrorReject;
                    }
                }

                return RuleResult.Ok;
            }
            else
            {
                e.DataString = "";
                e.Result = "Address is not a CANOpenObject!";
                return RuleResult.ErrorContinue;
            }
        }

        // Read:ReadResult
        // This rule reads the response (confirmation) of the ZalleviaDrive using the CRC protected data string
        // boolean check is used to control the CRC deletion ahead of the evaluation
        static private RuleResult p_ReadResult(RuleSetArgs e, bool check)
        {
            if (check)
            {
                RuleResult retval = p_CheckChecksum(e);
                if (retval != RuleResult.Ok)
                    return retval;
            }
            
            if (e.Address.Type.Equals("ctCANOpenObject"))
            {
                // Decode the data string into the physical address and the typed value. Because the rule has a general testpoint
                // configuration it has to report back every error externally
                return p_DecodeString(e);               
            }
            else
            {
                e.DataString = "";
                e.Result = "Address is not a CANOpenObject!";
                return RuleResult.ErrorContinue;
            }
        }

        // RULE Write - check Write:Confirm for correctness
        // This rule sends a message to a previously selected device
        // and verifies its confirmation for correctness. Upon success this rule increments the step counter
        // This rule is a wrapper to ensure the appropriate behaviour. It calls the routine:
        //      p_WriteConfirm(RuleSetArgs e, true)
        // which decides the step counter and the return value for error or success notification.
        public static RuleResult Write(RuleSetArgs e)
        {
            RuleResult retval;  // temporary variable to provide exact error reporting;

            switch (e.StepId)
            {
                case 1: // request
                    retval = p_WriteRequest(e);
                    break;

                case 2: // confirm
                    retval = p_WriteConfirm(e, true);
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.ErrorContinue;
            }

            // ErrorReject still advances the step. Only ErrorContinue keeps the rule at its
            // current step.
            if (retval != RuleResult.ErrorContinue)
                e.Step();

            // Return whatever the result of the last step was
            return retval;
        }

        // RULE WriteUnchecked - check Write:Confirm for consistency
        // This rule sends a message to a previously selected device
        // and doesn't check its confirmation for correctness
        // This rule is a wrapper to ensure the appropriate behaviour. It calls the routine:
        //      p_WriteConfirm(RuleSetArgs e, false)
        // which decides the step counter and the return value for error or success notification.
        public static RuleResult WriteUnchecked(RuleSetArgs e)
        {
            RuleResult retval;  // temporary variable to provide exact error reporting;

            switch (e.StepId)
            {
                case 1: // request
                    retval = p_WriteRequest(e);
                    break;

                case 2: // confirm
                    retval = p_WriteConfirm(e, false);
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.ErrorContinue;
            }

            if (retval != RuleResult.ErrorContinue)
                e.Step();

            // Return whatever the result of the last step was
            return retval;
        }

        // RULE WriteReflection - check reflection of data for correctness
        // This rule sends a message to a previously selected device containing the address of the
        // selected CANOpenObject and the write command. In the second step the response is validated.
        // This rule is a wrapper to ensure the appropriate behaviour. It calls the routines:
        //      p_WriteRequest(RuleSetArgs e)       - generating the standard request string
        //      p_ReadResult(RuleSetArgs e, true)   - using the reflacted message as the response
        // which decides the step counter and the return value for error or success notification.
       public static RuleResult WriteReflection(RuleSetArgs e)
        {
            RuleResult retval;  // temporary variable to provide exact error reporting;

            switch (e.StepId)
            {
                case 1: // request
                    retval = p_WriteRequest(e);
                    break;

                case 2: // confirm
                    // The device's echo of a write is decoded as if it were a read reply. This
                    // stores the echoed value in the variable.
                    retval = p_ReadResult(e, true); // we are using the same formated answer here according to the standard read response
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.ErrorContinue;
            }

            if (retval != RuleResult.ErrorContinue)
                e.Step();

            // Return whatever the result of the last step was
            return retval;
        }

        // RULE Read - recieve packed data from device
        // This rule sends a message to a previously selected device containing the address of the
        // selected CANOpenObject and the read command. In the second step the response is validated.
        // This rule is a wrapper to ensure the appropriate behaviour. It calls the routines:
        //      p_ReadRequest(RuleSetArgs e)        - generating the standard request string
        //      p_ReadResult(RuleSetArgs e, true)   - decoding the received datagram and store the data
        // which decides the step counter and the return value for error or success notification.
        public static RuleResult Read(RuleSetArgs e)
        {
            RuleResult retval;  // temporary variable to provide exact error reporting;

            switch (e.StepId)
            {
                case 1: // request
                    retval = p_ReadRequest(e);
                    break;

                case 2: // confirm
                    retval = p_ReadResult(e, true);
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.ErrorContinue;
            }

            if (retval != RuleResult.ErrorContinue)
                e.Step();

            // Return whatever the result of the last step was
            return retval;
        }

        // RULE ReadUnchecked - recieve packed data from device without checking the CRC
        // This rule sends a message to a previously selected device containing the address of the
        // selected CANOpenObject and the read command. In the second step the response is validated.
        // This rule is a wrapper to ensure the appropriate behaviour. It calls the routines:
        //      p_ReadRequest(RuleSetArgs e)        - generating the standard request string
        //      p_ReadResult(RuleSetArgs e, false)  - decoding the received datagram and store the data without checking the CRC
        // which decides the step counter and the return value for error or success notification.
        public static RuleResult ReadUnchecked(RuleSetArgs e)
        {
            RuleResult retval;  // temporary variable to provide exact error reporting;

            switch (e.StepId)
            {
                case 1: // request
                    retval = p_ReadRequest(e);
                    break;

                case 2: // confirm
                    retval = p_ReadResult(e, false);
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.ErrorContinue;
            }

            if (retval != RuleResult.ErrorContinue)
                e.Step();

            // Return whatever the result of the last step was
            return retval;
        }
		
		// RULE ReadDataElement - recieve single data from device value without checking the CRC and command reflection
        // This rule sends a message to a previously selected device containing the address of the
        // selected CANOpenObject and no INDEXINC flag. In the second step the response is validated.
        // This rule is a wrapper to ensure the appropriate behaviour.
        // which decides the step counter and the return value for error or success notification.
        public static RuleResult ReadDataElement(RuleSetArgs e)
        {
            if (e.Address.Type.Equals("ctCANOpenObject"))
            {
                byte numBytes = 0;
                try {
                    // Index is reused here as the expected reply length in bytes. Text that is not
                    // a number or is above 255 leaves it at 0.
                    numBytes = byte.Parse(e.Address["Index"].Value);
                } catch (System.FormatException) {}
                  catch (System.OverflowException) {}
                
                switch (e.StepId)
                {
                    case 1:
                        e.DataString = "" + (char)numBytes;
                        break;
                        
                    case 2:
                        // A count of 0 accepts only an empty reply, and every value then decodes
                        // as 0.
                        if (e.DataString.Length != numBytes)
                        {
                            e.Result = "Wrong reply length: expected " + numBytes + ", but was" + e.DataString.Length;
                            return RuleResult.ErrorContinue;
                        }
                        
                        Comparer cmpPayload;
                        cmpPayload = new Comparer();

                        foreach (char cTmp in e.DataString)
                        {
                            byte cNum = (byte) cTmp;
                            cmpPayload.Unsigned64 = cmpPayload.Unsigned64 * 256 + cNum;
                        }
                        
                        // TORNETOR abuses exceptions for validation, so we can't really catch those
                        int type = (int)(((Zallevia.Common.Parameter.SimplePara)e.Address["Type"]).EnumEntries.GetValue(e.Address["Type"].Value));

                        switch ((stCANOpenObject)type)
                        {
                            case stCANOpenObject.Signed8:
                            case stCANOpenObject.Integer8:
                                e.ValueVariable.Value = cmpPayload.Signed8;
                                break;
                            
                            case stCANOpenObject.Integer16:
                            case stCANOpenObject.Signed16:
                                e.ValueVariable.Value = cmpPayload.Signed16;
                                break;
                            
                            case stCANOpenObject.Integer24:
                                e.ValueVariable.Value = (cmpPayload.Signed32 << 8) >> 8;
                                break;
                                
                            case stCANOpenObject.Integer32:
                            case stCANOpenObject.Signed32:
                                e.ValueVariable.Value = cmpPayload.Signed32;
                                break;
                           
                            case stCANOpenObject.Unsigned8:
                                e.ValueVariable.Value = cmpPayload.Unsigned8;
                                break;
                           
                            case stCANOpenObject.Unsigned16:
                                e.ValueVariable.Value = cmpPayload.Unsigned16;
                                break;
                           
                            case stCANOpenObject.Unsigned32:
                                e.ValueVariable.Value = cmpPayload.Unsigned32;
                                break;
                        }
                        
                        break;
                        
                    default:
                        e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                        return RuleResult.ErrorContinue;
                }
                // The step advances after both steps. Step 1 never fails once the address type
                // matches.
                e.Step();
                return RuleResult.Ok;
            }
            else
            {
                e.DataString = "";
                e.Result = "Address is not a CANOpenObject!";
                return RuleResult.ErrorContinue;
            }
        }
    }
}
