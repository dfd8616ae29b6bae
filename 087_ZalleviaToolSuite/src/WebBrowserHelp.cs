using System;
using Microsoft.Win32;

namespace Zallevia.ToolSuite;

/// <summary>
/// Helper class for webbrowser controlling
/// </summary>
public static class WebBrowserHelp
{
    /// <summary>
    /// Gets the path of the default web browser.
    /// </summary>
    /// <returns>A <see cref="string"/> containing the full path of the default browser.</returns>
    internal static string GetDefaultWebBrowserPath()
    {
        var urlAssociation = string.Empty;
        using (var userChoiceKey =
               Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\https\UserChoice"))
        {
            if (userChoiceKey != null)
            {
                // The ProgId chosen by the user for https links names the ClassesRoot key that
                // holds the open command.
                using var browserPath =
                    Registry.ClassesRoot.OpenSubKey(userChoiceKey.GetValue("ProgId")?.ToString() + @"\shell\open\command", false);
                if (browserPath != null)
                {
                    // The command line is lowercased and stripped of quotes, e.g. "c:\app\b.exe"
                    // --url "%1" turns into c:\app\b.exe --url %1.
                    urlAssociation = browserPath
                        .GetValue(null).ToString().ToLower().Replace("\"", "");

                    // Any arguments after the executable are cut off, so everything up to and
                    // including the last ".exe" is kept. If no key is found the result is an empty
                    // string.
                    if (!urlAssociation.EndsWith("exe"))
                    {
                        urlAssociation = urlAssociation.Substring(0, urlAssociation.LastIndexOf(".exe") + 4);
                    }
                }
            }
        }
        return urlAssociation;
    }
}
