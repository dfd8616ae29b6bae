/*
 * Adds a file number from 1 to 12 to the module and command type, and reads upload replies that
 * are marked with B instead of R.
 */
using System;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Parameters
{
    public class FileTransferParameter : CMAXParameter
    {
        static readonly Regex answerRegEx =
            new Regex(@"^(?<moduleNumber>\d+),B(?<responseValue>.+)"
                      , RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);
        private readonly int m_fileNumber;

        public FileTransferParameter(int moduleNumber, int commandType, int fileNumber) : base(moduleNumber, commandType)
        {
            m_fileNumber = fileNumber;
        }

        public string FileNumber
        {
            // Zero-padded to two digits: 7 becomes "07".
            get { return string.Format("{0:d2}", m_fileNumber); }
        }

        public override void ValidateParameters()
        {
            base.ValidateParameters();
            if (m_fileNumber > 12 || m_fileNumber < 1)
            {
                throw new Exception("File number out of range. File number must be between 1 and 12");
            }
        }
        /// <summary>
        /// A B reply would throw under ValidateAnswer(answer) and passes only with checkState
        /// false. A reply that does not match returns an empty string.
        /// </summary>
        public string ExtractUploadData(string answer)
        {
            Match match = answerRegEx.Match(answer);
            string responseValue = match.Groups["responseValue"].Value;
            return responseValue.Replace("\r\n>", string.Empty);
        }
    }
}
