/*
 * Holds a module number and a command type, builds request strings from them and checks replies
 * against them. The CreateDataString overloads all end in the one-argument form, which adds the
 * fixed prefix and the module number. ValidateAnswer checks a reply's format, module number and
 * optionally its ready state, and ExtractAnswerValue returns the text after the R marker. The
 * three static regexes are read-only and shared by every instance and subclass.
 */
using Zallevia.TORNETOR.PlugInBase.Communication;
using System;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Parameters
{
    public abstract class CMAXParameter : ICIParameter
    {
        protected const string c_cpxCommand = "BT2";

        
        private readonly int m_commandType;
        private readonly int m_moduleNumber;
        /// <summary>
        /// Any reply of digits, a comma and at least one more character matches; Singleline lets
        /// the response group run across line breaks.
        /// </summary>
        static readonly Regex answerRegEx =
          new Regex(@"^(?<moduleNumber>\d+),(?<response>.+)"
                    , RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        // Module must be in Ready-state
        static readonly Regex commandStateRegEx =
            new Regex(@"^R"
                      , RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Like answerRegEx, but needs R right after the comma and captures what follows it,
        /// including any trailing CR LF and prompt, which ExtractAnswerValue strips.
        /// </summary>
        static readonly Regex responseValueRegEx =
            new Regex(@"^(?<moduleNumber>\d+),R(?<responseValue>.+)"
                      , RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        public CMAXParameter(int moduleNumber, int commandType)
        {
            m_moduleNumber = moduleNumber;
            m_commandType = commandType;
        }

        
        public int CommandType
        {
            get { return m_commandType; }
        }

        public int ModuleNumber
        {
            get { return m_moduleNumber; }
        }

        public virtual void ValidateParameters()
        {
            // Both ranges are inclusive: module 0 to 48 and command type 0 to 2; subclasses add
            // their own checks after calling base.ValidateParameters().
            if (m_moduleNumber > 48 || m_moduleNumber < 0)
            {
                throw new Exception("Module number number out of range. Module number must be between 0 and 48");
            }

            if (m_commandType > 2 || m_commandType < 0)
            {
                throw new Exception("Command type out of range. Command type must be between 0 and 2");
            }
        }




        public string CreateDataString(string command)
        {
            // Example: module 3 and command "1TR2" give "BT2=3,1TR2".
            return string.Format("{0}={1},{2}", c_cpxCommand, ModuleNumber, command);
        }

        public string CreateDataString(int commandType, string commandName)
        {
            // Type and name are joined with no separator, so type 1 and name "AB" give "1AB".
            return CreateDataString(string.Format("{0}{1}", commandType, commandName));
        }

        public string CreateDataString(int commandType, string commandName, string commandParameter)
        {
            return CreateDataString(string.Format("{0}{1}{2}", commandType, commandName, commandParameter));
        }


        public void ValidateAnswer(string answer)
        {
            // Also checks the ready state.
            ValidateAnswer(answer, true);
        }
        public void ValidateAnswer(string answer, bool checkState)
        {
            if (answer == null)
            {
                throw new Exception("No answer received.");
            }

            Match match = answerRegEx.Match(answer);

            if (!match.Success)
            {
                throw new Exception("\"" + answer + "\" is not a valid response, because no ',' is included.");
            }

            // Compares text, not numbers, so a reply of "05,R..." fails for module 5.
            if (ModuleNumber.ToString() != match.Groups["moduleNumber"].Value)
            {
                throw new Exception("Wrong module number received.");
            }

            // With checkState false, only the format and the module number are checked, so a
            // response that does not start with R can pass.
            if (checkState && !commandStateRegEx.IsMatch(match.Groups["response"].Value))
            {
                throw new Exception("Warning: Wrong command state. \"R\"(eady) expected.");
            }
        }

        public virtual string ExtractAnswerValue(string answer)
        {
            // If the reply does not match, the group is empty and an empty string is returned
            // instead of an exception.
            Match match = responseValueRegEx.Match(answer);
            string responseValue = match.Groups["responseValue"].Value;
            // Removes every CR LF plus prompt sequence, not only a trailing one.
            return responseValue.Replace("\r\n>", string.Empty);
        }
    }
}
