/*
 * Derives an internal axis string page view model whose link dictionary and link category list
 * always return null, because neither has an initializer.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    class DesignerAxisStringPageViewModel : AxisStringPageViewModel
    {
        protected override Dictionary<string, LinkItem> LinkDictionary { get; }

        public override List<LinkCategory> LinkCategories { get; }
    }
}
