/*
 * Derives an identifier for a notification from its date, caption key, message key and message
 * parameters. The fields are joined into one string, hashed with SHA-1 and returned as uppercase
 * hex.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Zallevia.Notifications.PlugInSide
{
    public static class NotificationExtensions
    {
        public static string GetComputedHashCode(this Contract.INotification notification)
        {
            using (var sha1 = new SHA1Managed())
            {
                // output format example: 2014-08-31T11:13:10.0285330+02:00
                var date = notification.Date.ToString("O", CultureInfo.InvariantCulture);

                // A null parameter array counts as zero parameters, so the hash then covers only
                // the three fixed fields.
                var parameters = notification.MessageParams?.Length ?? 0;
                var hashingBase = new string[3 + parameters];
                hashingBase[0] = date;
                hashingBase[1] = notification.CaptionKey;
                hashingBase[2] = notification.MessageKey;
                for (int i = 0; i < parameters; i++)
                {
                    hashingBase[i + 3] = notification.MessageParams[i];
                }

                // The fields are separated by the platform's line separator, and string.Join
                // treats null elements as empty strings.
                var joined = string.Join(Environment.NewLine, hashingBase);
                var hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(joined));

                //convert hash to HEX string
                var myString = new StringBuilder();
                foreach (var b in hash)
                {
                    // Each of the 20 SHA-1 bytes becomes two uppercase hex digits, giving a
                    // 40-character string.
                    myString.Append(b.ToString("X2"));
                }

                return myString.ToString();
            }
        }
    }
}
