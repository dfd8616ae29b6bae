using System;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.PNU
{
    /// <summary>
    /// Rule for reading PNU objects from a CMAX device.
    /// </summary>
    public class ReadPNU : PNURule
    {
        /// <summary>
        /// Reads a PNU object. Checks the access flag, write only access results in an error.
        /// </summary>
        /// <param name="pnuRuleObject">The PNU rule object.</param>
        /// <returns>RuleResult.OK if successful else RuleResult.ERROR</returns>
        protected override RuleResult Send(PNURuleObject pnuRuleObject)
        {
            //Get access flag value from address source (index order is defined in PIC!!!)
            SimplePara addrAccessMode = (SimplePara)pnuRuleObject.Address["r/w"];
            // The enum index order comes from the address definition: 0 is read only, 1 is write
            // only. Anything else, such as read/write, passes.
            int accessIndex = addrAccessMode.EnumEntries.GetValue(pnuRuleObject.Address["r/w"].Value);

            //0 = read only, 1 = write only
            if (accessIndex == 1)
            {
                return pnuRuleObject.GenerateErrorResult("Access denied: The access rights for this object are write only!");
            }

            // The access check runs before the stack is popped, so a denied read returns with the
            // parameters still on the stack.
            pnuRuleObject.PopPNUParameters();
            //Command "PC6" (a "6" means read). An "8" would mean write.
            pnuRuleObject.CreateDataString(pnuRuleObject.PNUParameter.CommandType, "PC", pnuRuleObject.PNUParameter.IndexHex + "6" + pnuRuleObject.PNUParameter.PNUHex);            
            return RuleResult.OK;
        }

        /// <summary>
        /// Gets the answer of the PNU read command and writes the data to the TEST value.
        /// </summary>
        /// <param name="pnuRuleObject">The PNU rule object.</param>
        /// <returns>RuleResult.OK if successful else RuleResult.ERROR</returns>
        protected override RuleResult Receive(PNURuleObject pnuRuleObject)
        {
            //validate in any case (also ifexception)
            try
            {
                // A failed answer check returns an error result here, so nothing below runs on a
                // bad telegram.
                pnuRuleObject.ValidateDRAVOLIXAnswer();
            }
            catch (Exception ex)
            {
                return pnuRuleObject.GenerateErrorResult(GetType(), ex.Message);
            }

            // Get data from answer string
            string parameterValue = pnuRuleObject.ExtractParameterValue();
            // Only a plain SimpleVar can take the decoded value; structured variables are rejected
            // before any parsing.
            SimpleVar value = pnuRuleObject.ValueVariable as SimpleVar;
            if (value == null)
            {
                return pnuRuleObject.GenerateErrorResult(pnuRuleObject.ValueVariable.Name + " is not a simple typed variable. Complex types or calculations are not supported!");
            }

            // Check if answer has the desired format
            try
            {
                //Get PNUObjectType value from address source (index order is defined in PIC!!!)
                SimplePara addrType = (SimplePara)pnuRuleObject.Address["Type"];
                int typeIndex = addrType.EnumEntries.GetValue(pnuRuleObject.Address["Type"].Value);
                // hasMax and hasMin are never set, so the limits are always the full range of the
                // target type and the range check cannot fail after a successful conversion.
                bool hasMax = false;
                bool hasMin = false;
                long max = 0;
                long min = 0;

                // Char objects may come back empty, which stores an empty string; numeric types
                // need at least one hex digit.
                if ((typeIndex != (int)PNUObjectType.Char) && (parameterValue.Length <= 0))
                {
                    return pnuRuleObject.GenerateErrorResult("Telegramm has no parameter value.");
                }

                try
                {
                    //0 = Int32, 1 = Bitarray  2 = Char
                    switch ((PNUObjectType)typeIndex)
                    {
                        case PNUObjectType.Int32:
                            if (!hasMax)
                            {
                                max = Int32.MaxValue;
                            }
                            if (!hasMin)
                            {
                                min = Int32.MinValue;
                            }
                            // The answer is hex. For example "FFFFFFFF" converts to -1, since
                            // Convert.ToInt32 with base 16 reads the bits as two's complement.
                            int resultInt32 = Convert.ToInt32(parameterValue, 16);
                            if (resultInt32 < min || resultInt32 > max)
                            {
                                return pnuRuleObject.GenerateErrorResult(string.Format("Range exceeded. Value: {0},  Min: {1},  Max: {2},  PNU-Object: 0x{3}", resultInt32, min, max, pnuRuleObject.PNUParameter.PNUHex));
                            }
                            pnuRuleObject.ValueVariable.Value = resultInt32;
                            break;

                        case PNUObjectType.Bitarray:
                            if (!hasMax)
                            {
                                max = (long)UInt32.MaxValue;
                            }
                            if (!hasMin)
                            {
                                min = (long)UInt32.MinValue;
                            }
                            // For example "FFFFFFFF" gives 4294967295. More than eight digits
                            // throws OverflowException, handled below.
                            uint resultBitArray = Convert.ToUInt32(parameterValue, 16);
                            if (resultBitArray < min || resultBitArray > max)
                            {
                                return pnuRuleObject.GenerateErrorResult(String.Format("Range exceeded. Value: {0},  Min: {1},  Max: {2},  PNU-Object: 0x{3}", resultBitArray, min, max, pnuRuleObject.PNUParameter.PNUHex));
                            }
                            pnuRuleObject.ValueVariable.Value = resultBitArray;
                            break;

                        case PNUObjectType.Char:
                            pnuRuleObject.ValueVariable.Value = parameterValue;
                            break;
                    }
                }
                catch (ArgumentException)
                {
                    return pnuRuleObject.GenerateErrorResult("0x" + parameterValue + " is no valid hexadecimal value.");
                }
                catch (Exception ex)
                {
                    Type exceptionType = ex.GetType();
                    if ((exceptionType == typeof(FormatException)) || (exceptionType == typeof(OverflowException)))
                    {
                        return pnuRuleObject.GenerateErrorResult("0x" + parameterValue + " exceed range of the appropriate PNUObject type or no limits are given.");
                    }
                    else
                    {
                        // Any other exception goes to the caller; only a ParaException from
                        // reading the Type address is turned into an error result.
                        throw;
                    }
                }
            }
            catch (ParaException ex)
            {
                return pnuRuleObject.GenerateErrorResult(pnuRuleObject.Address["Type"].Value + " is propably not a correct PNUObjectType type." + "\n" + ex.Message);
            }

            return RuleResult.OK;
        }
    }
}
