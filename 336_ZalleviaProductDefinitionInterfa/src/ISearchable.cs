/*
 * Tests for search text; an optional flag, off by default, selects full-name search.
 */
namespace Zallevia.ProductDefinition.Interfaces
{
    public interface ISearchable
    {
        bool ContainsText(string searchText, bool useFullNameSearch = false);
    }
}
