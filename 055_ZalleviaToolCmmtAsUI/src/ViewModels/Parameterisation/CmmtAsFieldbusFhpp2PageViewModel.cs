using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <inheritdoc />
    public class CmmtAsFieldbusFhpp2PageViewModel : FieldbusFhpp2PageViewModel
    {
        #region Properties

        #endregion Properties
    }
}
