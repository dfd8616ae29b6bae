// Stand-in for Win32Mapi's SimpleMapi (a Simple-MAPI wrapper of Windows, not served): the mail with its attachments is handed
// to the desktop's mail composer (xdg-email), which shows it to the user before it is sent.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Win32Mapi
{
    public class SimpleMapi
    {
        private readonly List<string> _attachments = new List<string>();

        public void Attach(string filePath)
        {
            _attachments.Add(filePath);
        }

        public void Send(string subject, string body, bool showDialog)
        {
            var arguments = $"--utf8 --subject {Quote(subject)} --body {Quote(body)}"
                + string.Concat(_attachments.Select(a => " --attach " + Quote(a)));
            using (var process = Process.Start(new ProcessStartInfo("xdg-email", arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        private static string Quote(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
