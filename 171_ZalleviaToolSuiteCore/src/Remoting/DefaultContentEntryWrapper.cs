/*
 * Adds the Content view reference of IDefaultContentEntry on top of the base content-entry
 * wrapper.
 */
namespace Zallevia.ToolSuite.Core.Remoting {
    using System.Diagnostics.CodeAnalysis;
    using Zallevia.Documents.Contract.ToolService;
    using Zallevia.SuiteUI.Contract;
    using Zallevia.ToolSuite.SDK;

    [ExcludeFromCodeCoverage]
    public class DefaultContentEntryWrapper : BaseContentEntryWrapper, IDefaultContentEntry {
        public DefaultContentEntryWrapper(IBaseContentEntry wrappedObject, WrapperContext context) : base(wrappedObject, context) {
        }

        public ViewReference Content {
            // The explicit type arguments select the generic SafeInvoke targeting
            // IDefaultContentEntry, since the constructor accepts only IBaseContentEntry.
            get { return SafeInvoke<IDefaultContentEntry, ViewReference>(entry => entry.Content); }
        }
    }
}
