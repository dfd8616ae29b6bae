using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;

namespace Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol
{
    /// <summary>
    /// This class represents shortcut for an OpenCommException with an FEDP error.
    /// </summary>
    public class FedpException : OpenCommException
    {
        /// <summary>
        /// Keeps the full error description so P_MethodMain can report it unchanged instead of
        /// building a generic one.
        /// </summary>
        public FedpException(FedpErrorDescription errorDescription)
			: base(errorDescription.Description, errorDescription.ErrorClassification)
        {
			ErrorDescription = errorDescription;
        }


		/// <summary>
		/// ErrorDescription stays null when this constructor is used.
		/// </summary>
		public FedpException()
		{
		}


		public FedpErrorDescription ErrorDescription { get; private set; }
    }
}
