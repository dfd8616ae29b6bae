/*
 * Adds a checksum segment with values 1 to 3, builds a request that carries it, and reads replies
 * whose value after R may be empty.
 */
using System;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Parameters
{

    public enum ChecksumSegments
    {
        Vektor=1,
        Bootloader,
        Firmware
    }
    public class ChecksumParameter : CMAXParameter
    {
        private ChecksumSegments checksumSegment;
        /// <summary>
        /// Unlike the base pattern, .* accepts a bare R with nothing after it, which yields an
        /// empty value.
        /// </summary>
        static readonly Regex answerRegEx =
            new Regex(@"^(?<moduleNumber>\d+),R(?<responseValue>.*)"
                      , RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);
        public ChecksumParameter(int moduleNumber, int commandType, ChecksumSegments checksumSegment) : base(moduleNumber, commandType)
        {
            this.checksumSegment = checksumSegment;
        }

        public int AxisNumber
        {
            get { return CommandType; }
        }

        public ChecksumSegments ChecksumSegment
        {
            get { return checksumSegment; }
        }

        /// <summary>
        /// Hides the base one-argument overload, so calls through a CMAXParameter reference reach
        /// the base version instead. The type is fixed at 0, so module 4, Firmware and name N give
        /// "BT2=4,0N3".
        /// </summary>
        public string CreateDataString(string commandName)
        {
            return CreateDataString(0, commandName, ((int)ChecksumSegment).ToString());
        }


        public override string ExtractAnswerValue(string answer)
        {
            Match match = answerRegEx.Match(answer);
            string responseValue = match.Groups["responseValue"].Value;
            return responseValue.Replace("\r\n>", string.Empty);
        }
    }
}
