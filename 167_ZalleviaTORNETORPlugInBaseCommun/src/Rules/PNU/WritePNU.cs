using System;
using System.Globalization;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace  Zallevia.TORNETOR.PlugInBase.Communication.Rules.PNU
{
    /// <summary>
    /// Rule for writing PNU objects from a CMAX device.
    /// </summary>
    public class WritePNU : PNURule
    {
        /// <summary>
        /// Write a signed 32 bit, unsigned 32 bit or byte array PNU object.
        /// </summary>
        /// <param name="pnuRuleObject">The PNU rule object.</param>
        /// <returns>
        ///  RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(PNURuleObject pnuRuleObject)
        {
            return Send(pnuRuleObject, false);
        }

        /// <summary>
        /// Write a signed 32 bit, unsigned 32 bit or byte array PNU object.
        /// </summary>
        /// <param name="pnuRuleObject">The PNU rule object.</param>
        /// <param name="ignoreAccessRights">if set to <c>true</c> [ignore access rights].</param>
        /// <returns>RuleResult.OK if successful else RuleResult.ERROR</returns>
        protected RuleResult Send(PNURuleObject pnuRuleObject, bool ignoreAccessRights)
        {
            //Write access rights check
            //0 = read only, 1 = write only
            if (!ignoreAccessRights)
            {
                // The index 0 means read only here, matching the order used by ReadPNU.
                SimplePara addrAccessMode = (SimplePara)pnuRuleObject.Address["r/w"];
                int accessIndex = addrAccessMode.EnumEntries.GetValue(pnuRuleObject.Address["r/w"].Value);
                if (accessIndex == 0)
                {
                    return pnuRuleObject.GenerateErrorResult("Access denied: The access rights for this object are read only!");
                }
            }

            // Parameters are popped only after the access check passes.
            pnuRuleObject.PopPNUParameters();
            string parameterValueString = null;

            long parameterValueLong = 0;
            try
            {
                //Get PNUObject type from address source (for decoding)
                SimplePara addrType = (SimplePara)pnuRuleObject.Address["Type"];
                int typeIndex = addrType.EnumEntries.GetValue(pnuRuleObject.Address["Type"].Value);

                if (typeIndex != (int)PNUObjectType.Char)
                {
                    // The numeric value is read only for non-Char types; a Char value is taken as
                    // a string in its own case below.
                    parameterValueLong = pnuRuleObject.ValueVariable.Value.IntValue;
                }

                //0 = Int32, 1 = Bitarray  2 = Char
                switch ((PNUObjectType)typeIndex)
                {
                    case PNUObjectType.Bitarray:
                        //Range check
                        if (parameterValueLong < uint.MinValue || parameterValueLong > uint.MaxValue)
                        {
                            // Out of range is only reported in Result; the command is still built
                            // with the low 32 bits. For example 4294967296 gives "100000000" and
                            // then "00000000".
                            pnuRuleObject.Result = parameterValueLong + " is outside 0-" + uint.MaxValue
                                + "(decimal) for unsigned 32 bit! Last DWORD will be used only. Check the appropriate PNUObject.";
                        }
                        // X8 pads to at least eight hex digits, and Substring keeps the last eight
                        // for longer strings.
                        parameterValueString = parameterValueLong.ToString("X8", CultureInfo.InvariantCulture);
                        parameterValueString = parameterValueString.Substring(parameterValueString.Length - 8);
                        break;

                    case PNUObjectType.Int32: //Int32
                        //Range check
                        if (parameterValueLong < int.MinValue)
                        {
                            pnuRuleObject.Result = parameterValueLong + " is lower then " + int.MinValue
                                + "(decimal) for signed 32 bit! Value will be truncated. Check the appropriate PNUObject.";
                            // The magnitude is masked to 31 bits and the sign restored. For
                            // example -2147483649 becomes 2147483649, is masked to 1, and ends as
                            // -1.
                            parameterValueLong = -parameterValueLong;
                            parameterValueLong &= int.MaxValue;
                            parameterValueLong = -parameterValueLong;
                        }
                        else
                        if (parameterValueLong > int.MaxValue)
                        {
                            pnuRuleObject.Result = parameterValueLong + " is higher then +" + int.MaxValue
                                + "(decimal) for signed 32 bit! Value will be truncated. Check the appropriate PNUObject.";
                            // For example 2147483648 masked with int.MaxValue gives 0.
                            parameterValueLong &= int.MaxValue;
                        }

                        // For a negative long X8 gives sixteen digits; the last eight are the
                        // 32-bit two's complement, so -1 is sent as "FFFFFFFF".
                        parameterValueString = parameterValueLong.ToString("X8", CultureInfo.InvariantCulture);
                        parameterValueString = parameterValueString.Substring(parameterValueString.Length - 8);
                        break;

                    case PNUObjectType.Char: //Byte Array
                        string temp = pnuRuleObject.ValueVariable.Value.StringValue;

                        //Take at most 16 characters, starting at index - 1
                        int size = 16;
                        // The PNU index is 1-based for strings: index 1 starts at the first
                        // character, and each command carries up to 16 characters.
                        int start = pnuRuleObject.PNUParameter.Index - 1;

                        if (start < 0)
                        {
                            return pnuRuleObject.GenerateErrorResult("Index " + pnuRuleObject.PNUParameter.Index + " is not valid for a Char PNUObject; the index starts at 1.");
                        }

                        //If the string is not longer than the start position, nothing is written
                        if (start >= temp.Length)
                        {
                            // An index past the end of the string sends an empty value. An index
                            // of 0 is rejected above with an error result.
                            start = 0;
                            size = 0;
                        }
                        else if ((temp.Length - start) < 16)
                        {
                            // For example a 20-character string with index 17 sends the last 4
                            // characters.
                            size = (temp.Length - start);
                        }

                        parameterValueString = pnuRuleObject.ValueVariable.Value.StringValue.Substring(start, size);
                        break;
                }
            }
            catch (ParaException ex)
            {
                return pnuRuleObject.GenerateErrorResult(pnuRuleObject.Address["Type"].Value + " is propably not a correct PNUObject type." + "\n" + ex.Message);
            }

            //Command "PC8" (a "8" means write). An "6" would mean read.
            pnuRuleObject.CreateDataString(pnuRuleObject.PNUParameter.CommandType, "PC", pnuRuleObject.PNUParameter.IndexHex + "8" + pnuRuleObject.PNUParameter.PNUHex + parameterValueString);            
            return RuleResult.OK;
        }

        /// <summary>
        /// Writes the data to the test value.
        /// </summary>
        /// <param name="pnuRuleObject">The PNU rule object.</param>
        /// <returns>RuleResult.OK if successful else RuleResult.ERROR</returns>
        protected override RuleResult Receive(PNURuleObject pnuRuleObject)
        {
            try
            {
                pnuRuleObject.ValidateDRAVOLIXAnswer();
            }
            catch (Exception ex)
            {
                return pnuRuleObject.GenerateErrorResult(GetType(), ex.Message);
            }

            return RuleResult.OK;
        }
    }
}
