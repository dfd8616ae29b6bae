/*
 * Declares adding and removing child views, without the IView contract.
 */
namespace Zallevia.Scan.Interfaces
{
    public interface IViewContainer
    {
        void Add(IView childView);
        void Remove(IView childView);
    }
}
