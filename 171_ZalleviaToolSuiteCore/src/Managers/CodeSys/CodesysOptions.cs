/*
 * Reads and writes three CODESYS tool options through a ToolOptionService, which is looked up from
 * the tool option manager by the CODESYS tool GUID on first use. Each getter prefers the service's
 * stored value and caches it in a field, falling back to that field when there is no service or
 * the option is missing. Setters return early on an unchanged value, then update the field and
 * write to the service if one exists. StoreOptions asks the manager to store its configuration.
 */
using System.Linq;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Managers.Configuration;

namespace Zallevia.ToolSuite.Core.Managers.CodeSys
{
    public class CodesysOptions
    {
        private readonly IToolOptionManager _toolOptionManager;
        private ToolOptionService _toolOptionService;

        private const string SelectedProductCodeOption = "selectedProductCode";
        private const string ProductCodesOption = "productCodes";
        private const string DontShowAtStartupOption = "dontShowAtStartup";

        private bool _dontShowAtStartup;
        private string _selectedProductCode = string.Empty;
        private string[] _productCodes = System.Array.Empty<string>();

        public CodesysOptions(IToolOptionManager toolOptionManager)
        {
            _toolOptionManager = toolOptionManager;
        }

        private ToolOptionService ToolOptionService
        {
            get
            {
                // The lookup runs again on every access until it yields a service.
                if (_toolOptionService == null)
                    _toolOptionManager.TryGetToolOptionService(
                        ToolSuiteConstants.ToolGuid.CodeSys,
                        out _toolOptionService);
                return _toolOptionService;
            }
        }

        public string SelectedProductCode
        {
            get
            {
                if (ToolOptionService != null &&
                    ToolOptionService.TryGetOptionValue(SelectedProductCodeOption, out string value))
                {
                    _selectedProductCode = value;
                }
                return _selectedProductCode;
            }
            set
            {
                // Compares against the getter, so the currently stored value, not only the cached
                // field, decides whether a write happens.
                if (value == SelectedProductCode)
                {
                    return;
                }
                _selectedProductCode = value;
                ToolOptionService?.TrySetOptionValue(SelectedProductCodeOption, value);
            }
        }

        public string[] ProductCodes
        {
            get
            {
                if (ToolOptionService != null &&
                    ToolOptionService.TryGetOptionValue(ProductCodesOption, out string value))
                {
                    // Codes are kept as one comma-joined string: setting {"A","B"} writes "A,B". A
                    // code that contains a comma comes back split, and an empty stored string
                    // yields a single empty code.
                    _productCodes = value.Split(',');
                    return _productCodes;
                }
                return _productCodes;
            }
            set
            {
                // Unlike the other setters, this compares element by element with the cached array
                // and does not reread the service.
                if (_productCodes.SequenceEqual(value))
                    return;
                _productCodes = value;
                ToolOptionService?.TrySetOptionValue(ProductCodesOption, string.Join(",", _productCodes));
            }
        }

        public bool DontShowAtStartup
        {
            get
            {
                if (ToolOptionService != null &&
                    ToolOptionService.TryGetOptionValue(DontShowAtStartupOption, out bool value))
                {
                    _dontShowAtStartup = value;
                    return value;
                }

                return _dontShowAtStartup;
            }
            set
            {
                if (value == DontShowAtStartup)
                    return;

                _dontShowAtStartup = value;
                ToolOptionService?.TrySetOptionValue(DontShowAtStartupOption, value);
            }
        }

        /// <summary>
        /// Existence checks ask the manager directly and do not need the service to be resolved.
        /// </summary>
        public bool DontShowAtStartupExists => 
            _toolOptionManager.ToolOptionExists(ToolSuiteConstants.ToolGuid.CodeSys, DontShowAtStartupOption);

        public bool SelectedProductCodeExists => 
            _toolOptionManager.ToolOptionExists(ToolSuiteConstants.ToolGuid.CodeSys, SelectedProductCodeOption);

        public void StoreOptions()
        {
            _toolOptionManager.StoreConfiguration();
        }
    }
}
