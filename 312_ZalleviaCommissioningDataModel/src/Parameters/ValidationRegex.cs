/*
 * Holds a key text, a message text and a regular expression for validation as one object whose
 * three values are fixed by the constructor.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Localization;

namespace Zallevia.Commissioning.DataModel.Parameters
{
    public class ValidationRegex : IValidationRegex
    {
        /// <summary>
        /// Values are stored as given, without null checks.
        /// </summary>
        public ValidationRegex(
            string keyText, 
            string messageText, 
            Regex regex)
        {
            KeyText = keyText;
            MessageText = messageText;
            Regex = regex;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public string KeyText { get; }
        public string MessageText { get; }
        public Regex Regex { get; }
    }
}
