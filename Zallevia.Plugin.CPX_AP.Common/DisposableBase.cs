// The plug-in's base for disposable managers, joined to the commissioning library's one.
namespace Zallevia.Plugin.CPX_AP.Common
{
    /// <summary>
    /// Disposable base of the CPX-AP managers: DisposeManaged/DisposeUnmanaged as in <see cref="Zallevia.Commissioning.Common.DisposableBase"/>.
    /// </summary>
    public abstract class DisposableBase : Zallevia.Commissioning.Common.DisposableBase
    {
    }
}
