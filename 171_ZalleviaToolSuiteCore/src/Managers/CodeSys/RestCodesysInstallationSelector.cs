using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Managers.Configuration;

namespace Zallevia.ToolSuite.Core.Managers.CodeSys
{
    /// <summary>
    /// Chooses the CODESYS installation without asking anybody (BootstrapperBase uses it when a CODESYS product code is
    /// given, as the REST server does): the one with that product code, else the suite's own
    /// first choice.
    /// </summary>
    public class RestCodesysInstallationSelector : IInstallationSelector
    {
        private readonly IToolOptionManager _toolOptionManager;
        private readonly ICodesysManager _codesysManager;
        private readonly string _productCode;

        public RestCodesysInstallationSelector(IToolOptionManager toolOptionManager, ICodesysManager codesysManager, string productCode)
        {
            _toolOptionManager = toolOptionManager;
            _codesysManager = codesysManager;
            _productCode = productCode;
        }

        public Task<CodesysInstallInfoSuite> SelectInstallationAsync(CodesysInstallInfoSuite[] installations, bool startup = true)
        {
            var selected = installations?.FirstOrDefault(i => string.Equals(i.ProductCode?.Trim('{', '}'), _productCode?.Trim('{', '}'), StringComparison.OrdinalIgnoreCase))
                           ?? installations?.FirstOrDefault();
            return Task.FromResult(selected);
        }
    }
}
