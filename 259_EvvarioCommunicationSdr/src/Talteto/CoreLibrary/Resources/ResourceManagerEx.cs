/*
 * Extends the standard resource manager so that every string it returns has fixed placeholder
 * tokens swapped for fixed text. The one-argument GetString passes the current UI culture to the
 * culture overload. That overload fetches the raw string from the base manager, then rewrites it
 * using two parallel static arrays that the static constructor fills once.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

using Talteto.CoreLibrary.SourceCodeControl;

namespace Talteto.CoreLibrary.Resources
{
  /// <summary>
  /// This class is used for substituting product name information in resource strings, where an error message is defined.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  [Version("$$", "$$", "$$")]
  [Author("jdoe", "$$")]
  public class ResourceManagerEx : ResourceManager
  {
    #region ctor

    public ResourceManagerEx(Type resourceSource)
      : base(resourceSource)
    {
    }

    public ResourceManagerEx(string baseName, Assembly assembly)
      : base(baseName, assembly)
    {
    }

    public ResourceManagerEx(string baseName, Assembly assembly, Type usingResourceSet)
      : base(baseName, assembly, usingResourceSet)
    {
    }
    #endregion

    #region overrides of ResourceManager

    public override string GetString(string name)
    {
      return GetString(name, CultureInfo.CurrentUICulture);
    }

    public override string GetString(string name, CultureInfo culture)
    {
      string retString = base.GetString(name, culture);
      if (retString != null)
      {
        // Placeholder i is replaced by replacement i, so both arrays must keep the same length and
        // order; a null string from the base lookup skips this loop and comes back as null.
        for (int i = 0; i < mPlaceholders.Length; i++)
        {
          // iterate over all replacements
          int index;
          // Repeats until no occurrence is left, so a token appearing twice is rewritten in two
          // passes.
          while ((index = retString.IndexOf(mPlaceholders[i])) >= 0)
          {
            // if there is something to replace
            retString = retString.Substring(0, index) + mReplacements[i] + retString.Substring(index + mPlaceholders[i].Length);
          }
        }
      }

      return retString;
    }
    #endregion

    #region Fields

    static string[] mPlaceholders;
    static string[] mReplacements;
    #endregion

    static ResourceManagerEx()
    {
      mPlaceholders = new string[3] { "%CompanyName", "%ProductName", "%ProductBaseName" };

      mReplacements = new string[3] { "TALTETO AG", "Evvario.manager", "Evvario" };
    }
  }
}
