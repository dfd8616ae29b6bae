/*
 * A page wrapper that also holds an optional ushort component indexer.
 */
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IParameterPageLazyLoadingWrapper : IPageLazyLoadingWrapper
    {
        void SetComponentIndexer(ushort? componentIndexer);
        ushort? ComponentIndexer { get; }
    }
}
