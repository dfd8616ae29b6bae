/*
 * Joins texts one per line and trims the whole result, so [" a", "b"] gives "a", a newline, then
 * "b". Null or empty input returns null, and a null item adds only a line break.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.Helpers
{
    public static class StringHelper
    {
        public static string CreateNewLineConcatString(IEnumerable<string> texts)
        {
            var textsList = texts?.ToList();
            if (textsList == null || !textsList.Any())
            {
                return null;
            }

            StringBuilder stringBuilder = new StringBuilder();

            foreach (var text in textsList)
            {
                stringBuilder.AppendLine(text);
            }

            return stringBuilder.ToString().Trim();
        }
    }
}
