/*
 * Bundles an error byte with a sequence of diagnosis messages and gives the pair value equality.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class DiagnosisMessageResult : IDiagnosisMessageResult
    {
        public DiagnosisMessageResult(byte error, IEnumerable<DiagnosisMessage> diagnosisMessages)
        {
            Error = error;
            DiagnosisMessages = diagnosisMessages;
        }

        public byte Error { get; }
        public IEnumerable<DiagnosisMessage> DiagnosisMessages { get; }

        /// <summary>
        /// Two results are equal only when the other object is a DiagnosisMessageResult with the
        /// same Error and the same messages in the same order, each compared with the message's own
        /// Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as DiagnosisMessageResult;
            if (other == null)
            {
                return false;
            }

            if (Error != other.Error)
            {
                return false;
            }

            if (DiagnosisMessages.Count() != other.DiagnosisMessages.Count())
            {
                return false;
            }

            if (!DiagnosisMessages.SequenceEqual(other.DiagnosisMessages))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // XORs Error with the truncated average of the message hashes, and an empty sequence
            // averages to 0. For example, Error 1 with hashes 3 and 6 averages 4.5, truncated to
            // 4, which gives 1 ^ 4 = 5.
            return Error.GetHashCode() ^ (int)DiagnosisMessages.Select(x => x.GetHashCode()).DefaultIfEmpty(0).Average();
        }
    }
}
