/*
 * Builds trace requests from an axis number and a trace command, and reads numeric trace replies.
 */
using System;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Parameters
{
    public enum TraceCommands
    {
        StopTrace = 0,
        StartTrace = 1,
        ConfigureTrace = 2,
        TraceStatus = 3,
        AbortTrace = 4,
    }

    public class TraceParameter : CMAXParameter
    {
        private const string c_commandName = "TR";

        private readonly TraceCommands m_traceCommand;
        /// <summary>
        /// Captures only the digits after R, so a trailing CR LF and prompt never enter the value
        /// and nothing needs stripping.
        /// </summary>
        static readonly Regex answerRegEx =
            new Regex(@"^(?<moduleNumber>\d+),R(?<responseValue>\d+)"
                      , RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        public TraceParameter(int moduleNumber, int commandType, TraceCommands traceCommand)
            : base(moduleNumber, commandType)
        {
            m_traceCommand = traceCommand;
        }

        public int AxisNumber
        {
            get { return CommandType; }
        }

        public TraceCommands TraceCommand
        {
            get { return m_traceCommand; }
        }

        public override void ValidateParameters()
        {
            base.ValidateParameters();
            // Narrows the base range of 0 to 2 down to 1 or 2, because CommandType doubles as the
            // axis number.
            if (CommandType != 2 && CommandType != 1)
            {
                throw new Exception("Axis number out of range. Axis number must be 1 or 2");
            }
        }

        public string CreateDataString()
        {
            // Module 2, axis 1 and StartTrace give "BT2=2,1TR1".
            return CreateDataString(AxisNumber, c_commandName, ((int) TraceCommand).ToString());
        }

        public override string ExtractAnswerValue(string answer)
        {
            Match match = answerRegEx.Match(answer);
            // A reply that does not match, or has no digits after R, yields an empty string.
            return match.Groups["responseValue"].Value;
        }
    }
}
