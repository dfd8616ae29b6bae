/*
 * Adds the IsConnectionDashboardPassiv flag of IContextView3 to the context view wrappers, read
 * and written through SafeInvoke.
 */
using System.Diagnostics.CodeAnalysis;

using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  internal class ContextView3Wrapper : ContextView2Wrapper, IContextView3
  {
    /// <summary>
    /// The same view object is handed on as an IContextView2 to ContextView2Wrapper and from there
    /// down to the base constructors.
    /// </summary>
    public ContextView3Wrapper(IContextView3 wrappedObject, WrapperContext context) : base(wrappedObject, context)
    {
    }

    public bool IsConnectionDashboardPassiv
    {
      get { return SafeInvoke<IContextView3, bool>(contextView => contextView.IsConnectionDashboardPassiv); }
      set { SafeInvoke<IContextView3>(contextView => contextView.IsConnectionDashboardPassiv = value); }
    }
  }
}
