/*
 * Carries a help file name and a help bookmark as read-only values that are set once in the
 * constructor.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    public class HelpEventArgs
    {
        private string helpFile;
        private string helpBookmark;

        public HelpEventArgs(string helpFile,string helpBookmark)
        {
            this.helpFile = helpFile;
            this.helpBookmark = helpBookmark;
        }

        public string HelpFile
        {
            get
            {
                return helpFile;
            }
        }
        public string HelpBookmark
        {
            get
            {
                return helpBookmark;
            }
        }
    }
}
