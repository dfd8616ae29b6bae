using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Zallevia.CoDeSys.Management
{
    /// <summary>
    /// A text box that takes only input matching InputPattern while typing, and whose text is
    /// valid when it matches ValidationPattern.
    /// </summary>
    public class ValidatingTextBox : TextBox
    {
        private string lastAcceptedText = string.Empty;

        /// <summary>Every text typed so far must match (empty: any).</summary>
        public string InputPattern { get; set; }

        /// <summary>A valid text matches (empty: any).</summary>
        public string ValidationPattern { get; set; }

        public bool IsValid
        {
            get { return string.IsNullOrEmpty(ValidationPattern) || Regex.IsMatch(Text, ValidationPattern); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(InputPattern) && !Regex.IsMatch(Text, InputPattern))
            {
                int caret = System.Math.Max(0, SelectionStart - (Text.Length - lastAcceptedText.Length));
                Text = lastAcceptedText;
                SelectionStart = System.Math.Min(caret, Text.Length);
                return;
            }
            lastAcceptedText = Text;
            base.OnTextChanged(e);
        }
    }
}
