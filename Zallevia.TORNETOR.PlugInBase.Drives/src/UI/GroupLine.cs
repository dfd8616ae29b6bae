// The plug-ins' panels head their groups of values with it. A translated title with a line after it.
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls
{
    /// <summary>The title of a group of values (its translation key's text) and a line beside it.</summary>
    public class GroupLine : Zallevia.EditorSDK.Forms.UserControl
    {
        private string translationKey;
        private string title = string.Empty;

        public GroupLine()
        {
            Height = 23;
        }

        /// <summary>The translation key of the title.</summary>
        public string TranslationKey
        {
            get { return translationKey; }
            set
            {
                translationKey = value;
                Invalidate();
            }
        }

        /// <summary>The title: the translation key's text in the current language, else the text given (the designer's).</summary>
        public string Title
        {
            get
            {
                if (translationKey == null) return title;
                return ServiceProvider != null && ServiceProvider.TransTable != null ? ServiceProvider.TransTable.Translate(translationKey) : title;
            }
            set
            {
                title = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void InitSP()
        {
            base.InitSP();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string title = Title;
            SizeF size = e.Graphics.MeasureString(title, Font);
            TextRenderer.DrawText(e.Graphics, title, Font, new Point(0, 0), ForeColor);
            int y = (int)(size.Height / 2);
            e.Graphics.DrawLine(SystemPens.ControlDark, (int)size.Width + 4, y, Width, y);
        }
    }
}
