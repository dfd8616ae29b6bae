/*
 * An error description for a faulty parameter. It adds the parameter number, index and name to the
 * base description, and every instance is classified as incorrect input with warning severity.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public class ParameterErrorDescription : ErrorDescription
    {
        #region members

        private readonly int m_index;
        private readonly string m_parameterName;
        private readonly int m_pnu;

        #endregion

        #region construction and destruction

        /// <summary>
        /// Classification and severity are fixed by the base call. Callers supply only the
        /// function, text and id plus the parameter identification, which is stored as given
        /// without checks.
        /// </summary>
        public ParameterErrorDescription(string function, string description,
                                         int errorId, int pnu, int index, string parameterName)
            : base(function, description, errorId, DriverErrorClassification.IncorrectInputOrUserBehavior, DriverErrorSeverity.Warning)
        {
            m_pnu = pnu;
            m_index = index;
            m_parameterName = parameterName;
        }

        #endregion

        #region public methods, properties

        public int PNU
        {
            get { return m_pnu; }
        }

        public int Index
        {
            get { return m_index; }
        }

        public string ParameterName
        {
            get { return m_parameterName; }
        }

        #endregion
    }
}
