/*
 * Adds the error, warning and info counts of IContextView2 to the context view wrapper, with each
 * read and write forwarded through SafeInvoke.
 */
using System.Diagnostics.CodeAnalysis;

using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  internal class ContextView2Wrapper : ContextViewWrapper, IContextView2
  {
    public ContextView2Wrapper(IContextView2 wrappedObject, WrapperContext context) : base(wrappedObject, context)
    {
    }

    public int ErrorCount
    {
      // The explicit type arguments expose IContextView2 members, since the base class is typed to
      // IContextView. The single-argument form in the setter takes a lambda that returns nothing.
      get { return SafeInvoke<IContextView2, int>(contextView => contextView.ErrorCount); }
      set { SafeInvoke<IContextView2>(contextView => contextView.ErrorCount = value); }
    }

    public int WarningCount
    {
      get { return SafeInvoke<IContextView2, int>(contextView => contextView.WarningCount); }
      set { SafeInvoke<IContextView2>(contextView => contextView.WarningCount = value); }
    }

    public int InfoCount
    {
      get { return SafeInvoke<IContextView2, int>(contextView => contextView.InfoCount); }
      set { SafeInvoke<IContextView2>(contextView => contextView.InfoCount = value); }
    }
  }
}
