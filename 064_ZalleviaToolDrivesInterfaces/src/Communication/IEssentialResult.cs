/*
 * Base for the essential results: a settable return code and error message that every derived
 * result inherits.
 */
using Zallevia.Tool.Drives.CommonLibBase;

namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface IEssentialResult
    {
        #region Public Properties

        MethodReturnCode ReturnCode { get; set; }

        string ErrorMessage { get; set; }

        #endregion Public Properties
    }
}
