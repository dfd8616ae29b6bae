// Written for this build from its callers (the drive plug-ins' firmware lists add these columns, their text a
// translation key): the first commit holds no declaration.
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI
{
    /// <summary>A list view column whose header text is a translation key, translated with the given table.</summary>
    public class ColumnHeader : System.Windows.Forms.ColumnHeader
    {
        private string key;
        private TranslationTable transTable;
        private bool translateHeader;

        public new string Text
        {
            get { return base.Text; }
            set
            {
                key = value;
                Update();
            }
        }

        public TranslationTable TransTable
        {
            get { return transTable; }
            set
            {
                transTable = value;
                Update();
            }
        }

        public bool TranslateHeader
        {
            get { return translateHeader; }
            set
            {
                translateHeader = value;
                Update();
            }
        }

        private void Update()
        {
            base.Text = translateHeader && transTable != null && key != null ? transTable.Translate(key) : key;
        }
    }
}
