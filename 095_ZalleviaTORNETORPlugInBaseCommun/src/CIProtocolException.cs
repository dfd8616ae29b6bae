/*
 * Carries a complete ErrorDescription through an exception. A catcher can then report the original
 * description rather than build a new one from the message.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public class CIProtocolException : OpenCommException
    {
        #region members

        private readonly ErrorDescription m_errorDescription;

        #endregion

        #region construction and destruction

        /// <summary>
        /// The description's text becomes the message and its classification becomes the
        /// exception's classification. A null description fails in the base call, when its
        /// Description is read.
        /// </summary>
        public CIProtocolException(ErrorDescription errorDescription)
            : base(errorDescription.Description, errorDescription.ErrorClassification)
        {
            m_errorDescription = errorDescription;
        }

        #endregion

        #region public methods, properties

        public ErrorDescription ErrorDescription
        {
            get { return m_errorDescription; }
        }
        
        #endregion
    }
}
