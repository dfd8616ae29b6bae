/*
 * Implements the Write, Read, Exec and Init rules for CI terminal objects. Each rule runs in two
 * steps selected by e.StepId. Step 1 builds a request string in e.DataString from the address
 * parameters and the shared RuleSet value stack, then pushes a copy of that request onto the
 * stack. Step 2 pops that copy and checks the reply's echo or answer form. p_Result then parses
 * any returned values into e.ValueVariable or onto the stack. Because step 2 relies on the value
 * pushed in step 1, the stack must not be changed between the two steps.
 */
using System;
using System.Text.RegularExpressions;
using Zallevia.EditorSDK.Data;


namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public class WeldeRixet : RuleSet
    {
        /// <summary>
        /// Members have explicit numbers with gaps, so any conversion to or from int depends on
        /// these exact values, and a new member needs its own explicit number.
        /// </summary>
        public enum stCIObjectExtension : int
        {
            None = 0,
            String = 3,
            ASI = 7,
            Serial = 8,
            PROFIBUS_DP = 10,
            TCP_IP = 26,
            PID = 29,
            HTTP = 33,
            E_Mail = 34,
            Modbus_TCP = 35,
            PROFIBUS_FMS = 39,
            FastOutputs = 48,
            CPX = 49,
            SEC_AC = 64,
            FTP = 70,
        }

        /// <summary>
        /// Lazy ".*?" skips the echoed command and everything before the first "=" followed by
        /// text; the response group then starts at that "=", so p_Result can check the equality
        /// signature.
        /// </summary>
        private static readonly Regex readAnswerRegEx = new Regex(@".*?(?<response>=.+)(?<trailer>\r\n>)?",
            RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        // We have a DataString that contains an echo of the command written.
        // We want to check that this is the case and we want to remove the echo from DataString..
        private static RuleResult p_CheckEcho(RuleSetArgs e)
        {
            // This pops the full request that step 1 pushed, extension and arguments included, so
            // the echo is compared against the whole sent line and not only the bare command.
            string Command = RuleSet.P_Pop().StringValue;

            // A reply shorter than the request can't hold the echo; this case returns Failed,
            // while a mismatched echo below returns Fail, and only Fail stops the caller from
            // stepping.
            if (e.DataString.Length < Command.Length)
            {
                e.Result = "There was no valid echo for the CI command \"" + Command + "\"!";
                return RuleResult.Failed;
            }

            // string.Equals is an ordinal, case-sensitive comparison of the reply's first
            // Command.Length characters.
            if (!Command.Equals(e.DataString.Substring(0, Command.Length)))
            {
                e.Result = "The echo \"" + Command + "\" does not correspond to the CI command \"" + e.DataString.Substring(0, Command.Length) + "\"!";
                return RuleResult.Fail;
            }

            // With request "X1,2=5" and reply "X1,2=5\r\n>", DataString becomes "\r\n>", which
            // p_Result then consumes.
            e.DataString = e.DataString.Substring(Command.Length);

            return RuleResult.OK;
        }


        // We have a DataString that contains an echo of the command read.
        // We want to check that this is the case and we want to remove the echo from DataString..
        private static RuleResult CheckReadAnswer(RuleSetArgs e)
        {
            // The pop is needed to remove step 1's request from the stack even though here it only
            // appears in the error text.
            string Command = RuleSet.P_Pop().StringValue;

            // With Singleline, the greedy ".+" runs to the end of the string, so the response
            // group also holds any trailing "\r\n>"; p_Result's termRegex strips that trailer
            // afterwards.
            Match readMatch = readAnswerRegEx.Match(e.DataString);
            if (!readMatch.Success)
            {
                e.Result = "There was no valid echo for the CI command \"" + Command + "\"!";
                return RuleResult.Fail;
            }

            e.DataString = readMatch.Groups["response"].Value;

            return RuleResult.OK;
        }


        // Removes a value from e.DataString and returns the value
        private static Zallevia.EditorSDK.Data.Variant p_DecodeValue(Regex seperator, RuleSetArgs e)
        {
            // A separator regex of the form "(.*?)sep" first tries index 0 and can stretch over
            // any text, so a successful match starts at the front and its length is exactly the
            // prefix to remove.
            Match match = seperator.Match(e.DataString);

            // On a failed match, Length is 0, so DataString stays unchanged and null is returned.
            e.DataString = e.DataString.Substring(match.Length);

            if (match.Success)
            {
                return new VariantString(match.Groups[1].Value);
            }

            return null;
        }

        // Returns a value from stack either as value or as string
        static private string p_ValueFromStack()
        {
            // A null pop yields "", so a missing address or write value becomes an empty field
            // instead of throwing.
            Zallevia.EditorSDK.Data.Variant var = RuleSet.P_Pop();
            if (var != null)
            {
                return var.StringValue;
            }

            return "";
        }

        // Sends a command and reads the results from the stack
        static private RuleResult p_Request(RuleSetArgs e, string command, int addressCount, int writeCount, string addressSeperator, string writeSeperator, string asign, string extension)
        {
            // ZALLEVIA Terminal command
            e.DataString = extension + command;

            // Read values from stack
            while (addressCount > 0)
            {
                // Values are taken from the top of the stack first, so the first address must be
                // pushed last; popped "1" then "2" with separator "," give "1,2".
                e.DataString += p_ValueFromStack();
                if (--addressCount > 0)
                {
                    e.DataString += addressSeperator;
                }
            }

            // Write values to
            if (writeCount > 0)
            {
                // Write values come from e.ValueVariable when it is set; otherwise they are popped
                // after the addresses, so they must sit below the addresses on the stack.
                if (e.ValueVariable != null)    // Option 1 and 2
                {
                    ComplexVar valueVar = e.ValueVariable as ComplexVar;
                    if (valueVar != null)      // Option 1
                    {
                        // Element i of the complex variable goes in position i; with command "X",
                        // addresses "1,2", asign "=" and values 5 and 6 with separator ";", the
                        // request is "X1,2=5;6".
                        e.DataString += asign + valueVar[0].Value.StringValue;
                        for (int tmpIdx = 1; tmpIdx < writeCount; ++tmpIdx)
                        {
                            e.DataString += writeSeperator + valueVar[tmpIdx].Value.StringValue;
                        }
                    }
                    else if (writeCount == 1)   // Option 2
                    {
                        // A plain variable can supply only one value; if writeCount is above 1,
                        // nothing is appended after the addresses.
                        e.DataString += asign + e.ValueVariable.Value.StringValue;
                    }
                }
                else                            // Option 3
                {
                    // The first value is added before the loop, so the loop's pre-decrement pops
                    // exactly writeCount values in total.
                    e.DataString += asign + p_ValueFromStack();
                    while (--writeCount > 0)
                    {
                        e.DataString += writeSeperator + p_ValueFromStack();
                    }
                }
            }

            return RuleResult.OK;
        }

        // Decodes the termination string from datastring, checks for errors and sets ValueVariable
        static private RuleResult p_Result(RuleSetArgs e, int readCount, string readSeperator, string equal)
        {
            // This is for Read and Exec...
            Zallevia.EditorSDK.Data.Variant var = null;
            // readRegex stays null when no separator is given; it is only used when more than one
            // value is read.
            Regex readRegex = null;
            if (readSeperator != null)
            {
                string seperatorString = "";
                // Each separator character becomes a \x hex escape, so a separator such as ","
                // (0x2C) is matched literally rather than as regex syntax.
                foreach (char c in readSeperator)
                {
                    seperatorString += @"\x" + ((int)c).ToString("X2");
                }

                readRegex = new Regex(@"(.*?)" + seperatorString, RegexOptions.Singleline);
            }
            // The lazy value stops where an optional "\r\n>" trailer can end the string: "12\r\n>"
            // gives value "12". Because it is anchored from ^ to $, a match removes the whole
            // rest, except that $ may also match before a final "\n" and leave that character
            // behind.
            Regex termRegex = new Regex(@"^(?<value>.+?)(?<trailer>\r\n>)?$", RegexOptions.Singleline);

            // With no values requested, no equality prefix is needed; the rest is simply consumed
            // by termRegex.
            if (readCount > 0)
            {
                // The equality string must begin the remaining reply; for Read, CheckReadAnswer
                // already made the remainder start at the first "=".
                if (!e.DataString.StartsWith(equal))
                {
                    e.Result = "CI reply \"" + e.DataString + "\" doesn't start with the equality signature \"" + equal + "\"!";
                    return RuleResult.Fail;
                }
                e.DataString = e.DataString.Substring(equal.Length);

                if (e.ValueVariable != null)        // Option 1 and 2
                {
                    ComplexVar valueVar = e.ValueVariable as ComplexVar;
                    if (valueVar != null)           // Option 1
                    {
                        // The last value is handled apart from the rest because it ends at the
                        // trailer rather than at a separator. For "=1,2\r\n>" with two values, ","
                        // and "=", the loop stores "1" in element 0 and termRegex stores "2" in
                        // element 1.
                        --readCount;
                        for (int tmpIdx = 0; tmpIdx < readCount; ++tmpIdx)
                        {
                            var = p_DecodeValue(readRegex, e);
                            if (var != null)
                            {
                                valueVar[tmpIdx].Value = var;
                            }
                        }

                        // Termination string
                        var = p_DecodeValue(termRegex, e);
                        if (var != null)
                        {
                            valueVar[readCount].Value = var;
                        }
                    }
                    else if (readCount == 1)        // Option 2
                    {
                        // Termination string
                        var = p_DecodeValue(termRegex, e);
                        if (var != null)
                        {
                            e.ValueVariable.Value = var;
                        }
                    }
                }
                else                                // Option 3
                {
                    // Same split as above: readCount-1 separator-ended values, then one final
                    // value before the trailer.
                    --readCount;
                    for (int tmpIdx = 0; tmpIdx < readCount; ++tmpIdx)
                    {
                        var = p_DecodeValue(readRegex, e);
                        if (var != null)
                        {
                            // Values are pushed in reply order, so the last value ends up on top
                            // of the stack.
                            RuleSet.P_Push(var);
                        }
                    }

                    // Termination string
                    var = p_DecodeValue(termRegex, e);
                    if (var != null)
                    {
                        RuleSet.P_Push(var);
                    }
                }
            }
            else
            {
                // The returned value is discarded; the call only clears the remainder so that the
                // emptiness test below passes.
                p_DecodeValue(termRegex, e);
                // It makes no sense to check for an error in the termination string in case no read value was requested yet we got one
            }

            // Check if DataString is empty now. (No modification after Pop()!)
            // Removing a read value and the equality sign should make it empty
            if (e.DataString.Length == 0)
            {
                return RuleResult.OK;
            }
            else
            {
                e.Result = "CI reply trailer \"" + e.DataString + "\" is not valid.";
                return RuleResult.Failed;
            }
        }

        /// <summary>
        /// Returns "!" plus the parameter text, or "" when there is no Extension parameter or its
        /// value is "0"; p_Request puts it in front of the command.
        /// </summary>
        private static string p_GenerateExtensionString(RuleSetArgs e)
        {
            string extensionString = "";

            Zallevia.Common.Parameter.SimplePara extensionPara = e.Address["Extension"] as Zallevia.Common.Parameter.SimplePara;
            if (extensionPara != null && !extensionPara.Value.Equals("0"))
            {
                extensionString = "!" + extensionPara.ToString();
            }

            return extensionString;
        }
        #region PUBLIC METHODS
        /// <summary>
        /// A CI object must have a command and a WriteCount of at least 1. A null WriteCount
        /// converts to 0 and is rejected, while non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        public static RuleResult Write(RuleSetArgs e)
        {
            if (e.Address.Type.Equals("ctCIObject"))
            {
                RuleResult returnValue;
                string tmpString = e.Address["Command"].Value;
                if (tmpString == null || tmpString.Length < 1)
                {
                    e.Result = "The CI object \"" + e.Address.Name + "\" contains no command definition!";
                    return RuleResult.Fail;
                }
                int tmpInt = Convert.ToInt32(e.Address["WriteCount"].Value, 10);
                if (tmpInt < 1)
                {
                    e.Result = "This rule can not be engaged with the non-writing CI object \"" + e.Address.Name + "\"!";
                    return RuleResult.Fail;
                }

                // Step 1 builds and pushes the request. Step 2 checks the echo and accepts
                // whatever follows it, because p_Result is called with readCount 0.
                switch (e.StepId)
                {
                    case 1:
                        string extensionString;

                        try
                        {
                            extensionString = p_GenerateExtensionString(e);
                        }
                        catch (Zallevia.Common.Parameter.ParaException)
                        {
                            // A ParaException fails the rule without setting e.Result.
                            return RuleResult.Fail;
                        }

                        returnValue = WeldeRixet.p_Request(e, tmpString, Convert.ToInt32(e.Address["AddressCount"].Value, 10), tmpInt, e.Address["AddressSeperator"].Value, e.Address["WriteSeperator"].Value, e.Address["Asign"].Value, extensionString);
                        if (returnValue == RuleResult.OK)
                        {
                            // This pushed copy is what p_CheckEcho pops in step 2.
                            RuleSet.P_Push(new VariantString(e.DataString));
                        }
                        break;
                    case 2:
                        returnValue = p_CheckEcho(e);
                        if (returnValue == RuleResult.OK)
                        {
                            returnValue = WeldeRixet.p_Result(e, 0, "", "");
                        }
                        break;
                    default:
                        e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                        return RuleResult.Fail;
                }

                // Only RuleResult.Fail keeps the step unchanged; both OK and Failed advance
                // e.Step().
                if (returnValue != RuleResult.Fail)
                {
                    e.Step();
                }

                return returnValue;
            }
            else
            {
                e.DataString = "";
                e.Result = "Address is not a CIObject!";
                return RuleResult.Fail;
            }
        }

        /// <summary>
        /// Same two-step pattern as Write, but ReadCount must be at least 1, no write values are
        /// added, and step 2 finds the answer through readAnswerRegEx instead of an exact echo
        /// prefix.
        /// </summary>
        public static RuleResult Read(RuleSetArgs e)
        {
            if (e.Address.Type.Equals("ctCIObject"))
            {
                RuleResult returnValue;
                string tmpString = e.Address["Command"].Value;
                if (tmpString == null || tmpString.Length < 1)
                {
                    e.Result = "The CI object \"" + e.Address.Name + "\" contains no command definition!";
                    return RuleResult.Fail;
                }
                int tmpInt = Convert.ToInt32(e.Address["ReadCount"].Value, 10);
                if (tmpInt < 1)
                {
                    e.Result = "This rule can not be engaged with the non-reading CI object \"" + e.Address.Name + "\"!";
                    return RuleResult.Fail;
                }

                switch (e.StepId)
                {
                    case 1:
                        string extensionString;

                        try
                        {
                            extensionString = p_GenerateExtensionString(e);
                        }
                        catch (Zallevia.Common.Parameter.ParaException)
                        {
                            return RuleResult.Fail;
                        }

                        // writeCount 0 means asign and the write separator are never used, so ""
                        // is passed for both.
                        returnValue = WeldeRixet.p_Request(e, tmpString, Convert.ToInt32(e.Address["AddressCount"].Value, 10), 0, e.Address["AddressSeperator"].Value, "", "", extensionString);
                        if (returnValue == RuleResult.OK)
                        {
                            RuleSet.P_Push(new VariantString(e.DataString));
                        }
                        break;
                    case 2:
                        returnValue = CheckReadAnswer(e);
                        if (returnValue == RuleResult.OK)
                        {
                            // ReadCount, ReadSeperator and Equal decide how many values are split
                            // out and which prefix the answer must start with.
                            returnValue = WeldeRixet.p_Result(e, tmpInt, e.Address["ReadSeperator"].Value, e.Address["Equal"].Value);
                        }
                        break;
                    default:
                        e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                        return RuleResult.Fail;
                }

                if (returnValue != RuleResult.Fail)
                {
                    e.Step();
                }

                return returnValue;
            }
            else
            {
                e.DataString = "";
                e.Result = "Address is not a CIObject!";
                return RuleResult.Fail;
            }
        }

        /// <summary>
        /// Exec combines both directions: it neither requires nor rejects any WriteCount or
        /// ReadCount. It sends writes, checks the echo, and parses ReadCount values. With a
        /// ReadCount of 0 it behaves like Write's step 2.
        /// </summary>
        public static RuleResult Exec(RuleSetArgs e)
        {
            if (e.Address.Type.Equals("ctCIObject"))
            {
                RuleResult returnValue;
                string tmpString = e.Address["Command"].Value;
                if (tmpString == null || tmpString.Length < 1)
                {
                    e.Result = "The CI object \"" + e.Address.Name + "\" contains no command definition!";
                    return RuleResult.Fail;
                }

                switch (e.StepId)
                {
                    case 1:
                        string extensionString;

                        try
                        {
                            extensionString = p_GenerateExtensionString(e);
                        }
                        catch (Zallevia.Common.Parameter.ParaException)
                        {
                            return RuleResult.Fail;
                        }

                        returnValue = WeldeRixet.p_Request(e, tmpString, Convert.ToInt32(e.Address["AddressCount"].Value, 10), Convert.ToInt32(e.Address["WriteCount"].Value, 10), e.Address["AddressSeperator"].Value, e.Address["WriteSeperator"].Value, e.Address["Asign"].Value, extensionString);
                        if (returnValue == RuleResult.OK)
                        {
                            RuleSet.P_Push(new VariantString(e.DataString));
                        }
                        break;
                    case 2:
                        returnValue = p_CheckEcho(e);
                        if (returnValue == RuleResult.OK)
                        {
                            // The echo must be removed first, so the equality signature is checked
                            // right after the sent request.
                            returnValue = WeldeRixet.p_Result(e, Convert.ToInt32(e.Address["ReadCount"].Value, 10), e.Address["ReadSeperator"].Value, e.Address["Equal"].Value);
                        }
                        break;
                    default:
                        e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                        return RuleResult.Fail;
                }

                if (returnValue != RuleResult.Fail)
                {
                    e.Step();
                }

                return returnValue;
            }
            else
            {
                e.DataString = "";
                e.Result = "Address is not a CIObject!";
                return RuleResult.Fail;
            }
        }

        /// <summary>
        /// Unlike the other rules, Init does not check the address type. Step 1 sends a single
        /// character whose code comes from e.ValueVariable or the stack. Step 2 parses the terminal
        /// header.
        /// </summary>
        public static RuleResult Init(RuleSetArgs e)
        {
            switch (e.StepId)
            {
                case 1:
                    if (e.ValueVariable != null)
                    {
                        // Convert.ToChar(int) throws OverflowException for values outside 0 to
                        // 65535.
                        e.DataString = System.Convert.ToChar(e.ValueVariable.Value.IntValue).ToString() ?? "";
                    }
                    else
                    {
                        try
                        {
                            Zallevia.EditorSDK.Data.Variant poppedVariant = RuleSet.P_Pop();
                            if (poppedVariant != null)
                            {
                                e.DataString = System.Convert.ToChar(poppedVariant.IntValue).ToString() ?? "";
                            }
                            else
                            {
                                e.DataString = "";
                            }
                        }
                        catch (InvalidOperationException)
                        {
                            // Empty stack
                            e.DataString = "";
                        }
                    }
                    break;
                case 2:
                    // VAx4M101 and "all other" terminals:
                    Regex readRegex = new Regex(@"^((\r\nCPX (?<Mode>[A-Z])(?<MajorVersion>\d+)\.(?<MinorVersion>\d+) (?<Name>.+)\r\n>\x11?)|(ZALLEVIA (?<Mode>[A-Z]+) V(?<MajorVersion>\d+)\.(?<MinorVersion>\d+)))$", RegexOptions.Singleline);
                    Match readMatch = readRegex.Match(e.DataString);

                    if (!readMatch.Success)
                    {
                        e.Result = "The header of the reply (\"" + e.DataString + "\") is invalid.";
                        // Failed still reaches e.Step() below, but nothing is pushed in this case.
                        return RuleResult.Failed;
                    }

                    // Convert.ToInt32 can't fail on format here, because the regex allows only
                    // digits in the version groups.
                    RuleSet.P_Push(new VariantString(readMatch.Groups["Mode"].Value));
                    RuleSet.P_Push(new VariantInt(Convert.ToInt32(readMatch.Groups["MajorVersion"].Value, 10)));
                    RuleSet.P_Push(new VariantInt(Convert.ToInt32(readMatch.Groups["MinorVersion"].Value, 10)));
                    // Pushed as mode, major, minor, name; consumers pop these in reverse order.
                    // For the ZALLEVIA form the name is empty.
                    RuleSet.P_Push(new VariantString(readMatch.Groups["Name"].Value));

                    break;
                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Fail;
            }
            e.Step();
            return RuleResult.OK;
        }
        #endregion PUBLIC METHODS
    }
}
