/*
 * Turns a UTF-8 progress reply of the form
 * GETUPDATEINFO;STATE/<state>;JOBS/<actual>/<total>;PROGRESS/<actualBytes>/<totalBytes>[;<description>]
 * into an immutable UpdateProgress, or into null when any part does not match. Parse checks the
 * fields strictly in order and stops at the first mismatch, and only a fully successful parse
 * reaches the constructor.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using System;
using System.Text;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers
{
    /// <summary>
    /// A small helper class with state flags and progress counters
    /// </summary>
    public class UpdateProgress
    {
        /// <summary>
        /// These tags must match their fields exactly, case included, because they are compared
        /// with ordinal string equality.
        /// </summary>
        private const string _identifier = "GETUPDATEINFO";
        private const string _stateIdentifier = "STATE";
        private const string _jobsIdentifier = "JOBS";
        private const string _progressIdentifier = "PROGRESS";
        public ProgressResponseType State { get; }
        public short ActualJob { get; }
        public short TotalJobs { get; }
        public int ActualBytes { get; }
        public int TotalBytes { get; }
        public string Desciption { get; }

        public UpdateProgress(ProgressResponseType state, short actualJob, short totalJobs, int actualBytes, int totalBytes,
            string desciption)
        {
            State = state;
            ActualJob = actualJob;
            TotalJobs = totalJobs;
            ActualBytes = actualBytes;
            TotalBytes = totalBytes;
            Desciption = desciption;
        }

        public static UpdateProgress Parse(byte[] input)
        {
            var result = Encoding.UTF8.GetString(input);
            var inputArray = result.Split(';');
            if (inputArray.Length < 4)
                return null;
            if (inputArray[0] != _identifier)
                return null;

            // Split itself never fails, but a field without '/' gives a one-element array.
            // A field with too few parts is rejected with null before it is indexed.
            var stateMsg = inputArray[1].Split('/');
            if (stateMsg.Length < 2 || stateMsg[0] != _stateIdentifier)
            {
                return null;
            }

            // Matching of the state name ignores case, and Enum.TryParse also accepts a numeric
            // string, so STATE/2 yields the enum value 2 whether or not a member is defined for
            // it.
            if (!Enum.TryParse<ProgressResponseType>(stateMsg[1], true, out ProgressResponseType state))
            {
                return null;
            }

            var jobsMsg = inputArray[2].Split('/');
            // Parts past the first three are ignored, so JOBS/1/3/9 still reads as job 1 of 3;
            // each count must fit in a short (-32768 to 32767) or the reply is rejected.
            if (jobsMsg.Length < 3 || jobsMsg[0] != _jobsIdentifier)
            {
                return null;
            }

            if (!short.TryParse(jobsMsg[1], out short actualJob))
            {
                return null;
            }

            if (!short.TryParse(jobsMsg[2], out short totalJobs))
            {
                return null;
            }

            var progressMsg = inputArray[3].Split('/');
            // Byte counters are parsed as int, so PROGRESS/512/2048 gives 512 of 2048 bytes, while
            // a value above 2147483647 rejects the whole reply.
            if (progressMsg.Length < 3 || progressMsg[0] != _progressIdentifier)
            {
                return null;
            }

            if (!int.TryParse(progressMsg[1], out int actualBytes))
            {
                return null;
            }

            if (!int.TryParse(progressMsg[2], out int totalBytes))
            {
                return null;
            }

            var description = string.Empty;
            // The description is optional and only the fifth field is kept, so a ';' inside it
            // cuts it short, and a missing or blank field leaves it empty rather than null.
            if (inputArray.Length > 4)
            {
                if (!string.IsNullOrWhiteSpace(inputArray[4]))
                {
                    description = inputArray[4];
                }
            }

            return new UpdateProgress(state, actualJob, totalJobs, actualBytes, totalBytes, description);
        }

    }
}
