/*
 * Contract for objects that report whether they match search text.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    public interface ISearchable
    {
        bool SearchForText(string searchText);
    }
}
