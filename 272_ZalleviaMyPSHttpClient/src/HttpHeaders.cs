using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// This is nothing but a case-insensitive string dictionary.
    /// </summary>
    public sealed class HttpHeaders : Dictionary<string, string>
    {
        /// <summary>
        /// Constructs an instance of this case-insensitive string-dictionary.
        /// </summary>
        public HttpHeaders() : base(StringComparer.InvariantCultureIgnoreCase)
        {}

        /// <summary>
        /// Constructs a formatted string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            int i = 0;

            foreach (var header in this)
            {
                sb.Append(header.Key).Append(" : ").Append(header.Value);

                // A newline goes between entries only, so there is no trailing newline; an empty
                // dictionary gives an empty string.
                if (i < Count - 1)
                {
                    sb.AppendLine();
                }

                ++i;
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// Provides an extension method for <seealso cref="HttpHeaders"/>.
    /// </summary>
    public static class HttpHeadersExtensions
    {
        /// <summary>
        /// By default this checks whether any header value contains the fragment as a substring,
        /// ignoring case; with ignoreCase false it falls back to an exact whole-value match.
        /// </summary>
        public static bool ContainsValue(this HttpHeaders headers, string fragment, bool ignoreCase = true)
        {
            if (!ignoreCase)
            {
                return headers.ContainsValue(fragment);
            }

            foreach (var value in headers.Values)
            {
                // A null header value or a null fragment throws here.
                if (value.ToLower().Contains(fragment.ToLower()))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
