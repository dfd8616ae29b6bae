using System.Composition;
using Zallevia.Tool.Drives.UIBase;
using Zallevia.SuiteUI.WPF.Contract;

namespace Zallevia.Tool.CmmtAs.UI
{
    /// <summary>
    /// Exported as a shared MEF part, so the host gets a single instance of this view provider for
    /// every import of IWpfViewProviderService.
    /// </summary>
    [Export(typeof(IWpfViewProviderService))]
    [Shared]
    public class CmmtAsWpfViewProviderService : DrivesWpfViewProviderService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsWpfViewProviderService"/> class.
        /// </summary>
        public CmmtAsWpfViewProviderService()
        {
        }
    }
}
