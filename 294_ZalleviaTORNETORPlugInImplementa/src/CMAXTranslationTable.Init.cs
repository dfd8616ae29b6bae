// Written for this build: the generated Init of the translation table (called by its constructors) is not in the
// checkout, nor is a translation file. Each item gets its ID from its property and its text from the words of that name.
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
