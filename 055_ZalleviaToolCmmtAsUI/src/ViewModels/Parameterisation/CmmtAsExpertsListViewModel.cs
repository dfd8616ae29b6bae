using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <inheritdoc />
    public class CmmtAsExpertsListViewModel : ExpertsListViewModel
    {
        #region Properties

        /// <inheritdoc />
        public override InternalParameterAddress UsernameParameterAddress => InternalParameterAddresses.I28;

        /// <inheritdoc />
        public override InternalParameterAddress PasswordParameterAddress => InternalParameterAddresses.I29;

        #endregion
    }
}
