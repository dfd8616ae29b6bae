using System;
using System.Text.RegularExpressions;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.FileTransfer
{
    /// <summary>
    /// A rule for reading the file transfer status of the CMAX device.
    /// </summary>
    internal class FileTransferStatus : CMAXAccessRule
    {
        /// <summary>
        /// Send the read state command.
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Send(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            cmaxAccessRuleObject.PopCMAXAccessParameters();
            // "F" is sent without a command type and even while the device is busy.
            cmaxAccessRuleObject.CreateDataString("F");
            cmaxAccessRuleObject.IgnoreBusy = true;
            return RuleResult.OK;

        }

        /// <summary>
        /// Receive the file transfer state. Update the complex data variable.
        /// </summary>
        /// <param name="cmaxAccessRuleObject">The cmax access rule object.</param>
        /// <returns>
        /// RuleResult.OK if successful else RuleResult.ERROR
        /// </returns>
        protected override RuleResult Receive(CMAXAccessRuleObject cmaxAccessRuleObject)
        {
            cmaxAccessRuleObject.ValidateAnswer(false);

            
            // The answer must read "<module>,RN" or "<module>,B" plus D or U and 27 hex digits;
            // the captured value is everything after R or B.
            Match match = responseValueRegEx.Match(cmaxAccessRuleObject.DataString);
            
            if (!match.Success)
            {
                return cmaxAccessRuleObject.GenerateErrorResult("Answer of FileTransferStatus command has wrong format.");
            }

            string parameterString = match.Groups["responseValue"].Value;
            try
            {
                cmaxAccessRuleObject.ValueVariable.SuspendValueChangedEvents();
                cmaxAccessRuleObject.ValueVariable.Value = parameterString;
            }
            catch (Exception ex)
            {
                return cmaxAccessRuleObject.GenerateErrorResult("Error while parsing file transfer status to string: " + ex.Message);
            }
            finally
            {
                cmaxAccessRuleObject.ValueVariable.ResumeValueChangedEvents();
            }
            return RuleResult.OK;
        }

        /// <summary>
        /// The hex groups are 2, 5, 5, 8 and 5 digits long; ExplicitCapture keeps only the named
        /// groups.
        /// </summary>
        private static readonly Regex responseValueRegEx = new Regex(@"^(?<moduleNumber>\d+),(R(?<responseValue>(N))|B(?<responseValue>(D|U)[0-9a-fA-F]{2}[0-9a-fA-F]{5}[0-9a-fA-F]{5}[0-9a-fA-F]{8}[0-9a-fA-F]{5}))", 
                                                                            RegexOptions.Singleline | RegexOptions.ExplicitCapture | RegexOptions.Compiled);
    }
}
