// The part of the generated translation table that creates its items (Init, called by its constructors). Each item
// field gets an item whose ID is the name of the property that reads it (the field's name with a capital first letter);
// the ID stands as its text in each language, because no file holds the texts.
using System.Reflection;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2TranslationTable
    {
        private void Init()
        {
            foreach (FieldInfo field in typeof(CMXRC2TranslationTable).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (field.FieldType != typeof(TranslationItem)) continue;
                field.SetValue(this, AddItem(char.ToUpperInvariant(field.Name[0]) + field.Name.Substring(1)));
            }
        }
    }
}
