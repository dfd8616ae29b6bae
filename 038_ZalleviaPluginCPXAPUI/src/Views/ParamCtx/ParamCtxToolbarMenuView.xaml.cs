using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx
{
    /// <summary>
    /// The toolbar of the parameterization context: force, stored parameters and identification.
    /// </summary>
    public partial class ParamCtxToolbarMenuView : BaseControl
    {
        public ParamCtxToolbarMenuView()
        {
            InitializeComponent();
        }
    }
}
