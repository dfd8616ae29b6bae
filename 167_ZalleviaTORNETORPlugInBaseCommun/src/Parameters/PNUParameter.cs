/*
 * Addresses a value by PNU and index, formats both as fixed-width upper-case hex, and checks a
 * reply against them. ValidateDRAVOLIXAnswer reads the reply value as two index digits, one ResID
 * character and three PNU digits, followed by the parameter value. ExtractParameterValue returns
 * that trailing part, and ExtractErrorCode parses it as hex.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Parameters
{
    public class PNUParameter : CMAXParameter
    {
        private readonly int m_index;
        private readonly int m_PNU;

        public PNUParameter(int moduleNumber, int commandType, int pnu, int index) : base(moduleNumber, commandType)
        {
            m_PNU = pnu;
            m_index = index;
        }

        public string PNUHex
        {
            // Three upper-case digits: PNU 300 gives "12C"; every value up to 4095 fits.
            get { return string.Format("{0:x3}", m_PNU).ToUpper(); }
        }

        public int PNU
        {
            get { return m_PNU; }
        }

        public int Index
        {
            get { return m_index; }
        }

        public string IndexHex
        {
            // Index 10 gives "0A".
            get { return string.Format("{0:x2}", m_index).ToUpper(); }
        }

        public override void ValidateParameters()
        {
            base.ValidateParameters();
            // The ranges 1 to 4095 and 0 to 255 match the three and two hex digits used when
            // checking replies.
            if (m_PNU > 0xFFF || m_PNU < 0x1)
            {
                throw new Exception("PNU out of range. PNU must be between 1 and 4095");
            }

            if (m_index > 0xFF || m_index < 0x0)
            {
                throw new Exception("Index out of range. Index must be between 0 and 255");
            }
        }

        public void ValidateDRAVOLIXAnswer(string answer)
        {
            bool hasErrorCode = false;
            // Runs the base format, module number and ready-state checks first.
            ValidateAnswer(answer);

            string responseValue = ExtractAnswerValue(answer);

            // A value shorter than six characters makes Substring throw
            // ArgumentOutOfRangeException here or in the checks below, instead of producing these
            // messages.
            if (responseValue.Substring(0, 2).ToUpper() != IndexHex)
            {
                throw new Exception("Wrong index received.");
            }

            // 5 means OK / 7 means Error
            if (responseValue.Substring(2, 1) != "5")
            {
                if (responseValue.Substring(2, 1) == "7")
                {
                    hasErrorCode = true;
                }
                else
                {
                    throw new Exception("Wrong ResID received.");
                }
            }

            if (responseValue.Substring(3, 3).ToUpper() != PNUHex)
            {
                throw new Exception("Wrong PNU received. \nExpected: \t" + PNUHex + "\nReceived: \t" +
                                    responseValue.Substring(3, 3));
            }

            // The error is raised only after both index and PNU match. Example: index 10, PNU 300
            // and value "0A712C0000001F" throw "Error 0x1F".
            if (hasErrorCode)
            {
                int errorCode = ExtractErrorCode(answer);
                string message = string.Format("Error 0x{0:X}", errorCode);
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Returns the error code.
        /// </summary>
        /// <param name="answer">The parameter "answer" expects a string with the received code.</param>
        public int ExtractErrorCode(string answer)
        {
            string value = ExtractParameterValue(answer);

            // extract error code
            try
            {
                // only the first 8 characters hold the error code
                if (value.Length > 8)
                {
                    // Convert.ToInt32 with base 16 reads eight digits as two's complement, so
                    // "FFFFFFFF" gives -1, which the message then shows as 0xFFFFFFFF.
                    value = value.Substring(0, 8);
                }
                return Convert.ToInt32(value, 16);
            }
            catch
            {
                // An empty or non-hex value ends up here, and this message replaces the original
                // exception.
                throw new Exception("Error occurred while parsing error code.");
            }
        }

        /// <summary>
        /// Returns the parameter value.
        /// </summary>
        /// <param name="answer">The parameter "answer" expects a string with the received code.</param>
        public string ExtractParameterValue(string answer)
        {
            string parameter = "";
            string responseValue = ExtractAnswerValue(answer);

            // Six or fewer characters mean there is no value, so an empty string is returned.
            if (responseValue.Length > 6)
            {
                parameter = responseValue.Substring(6, responseValue.Length - 6);
            }

            return parameter;
        }
    }
}
