// The Init of the translation table (called by its constructors). There is no translation file: each item gets its ID
// from its property and its text from the words of that name.
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXTranslationTable
    {
        private void Init()
        {
            CreateItemsFromFields();
        }
    }
}
