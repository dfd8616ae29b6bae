using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Theme;

namespace Zallevia.Tool.Drives.UIBase.Views.Control
{
    /// <inheritdoc cref="IToolContextMenu" />
    [PageViewModelType(typeof(BaseToolContextMenuViewModel))]
    public partial class ControlToolContextMenu : BaseToolContextMenu
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ControlToolContextMenu"/> class.
        /// </summary>
        public ControlToolContextMenu()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }
    }
}
