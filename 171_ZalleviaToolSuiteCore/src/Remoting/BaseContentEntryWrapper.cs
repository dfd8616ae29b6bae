/*
 * Wraps a content entry so that reads of its AutomationId and Title go through the base
 * SafeInvoke.
 */
using System.Diagnostics.CodeAnalysis;

using Zallevia.Documents.Contract.ToolService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  public class BaseContentEntryWrapper : LoggingWrapper<IBaseContentEntry>, IBaseContentEntry
  {
    public BaseContentEntryWrapper(IBaseContentEntry wrappedObject, WrapperContext context) : base(wrappedObject, context)
    {
    }

    /// <summary>
    /// A null string from the wrapped entry is returned as is, unlike the empty-string fallback in
    /// ContextViewWrapper.
    /// </summary>
    public string AutomationId => SafeInvoke(entry => entry.AutomationId);

    public string Title => SafeInvoke(entry => entry.Title);
  }
}
