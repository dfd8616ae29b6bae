/*
 * Provides one process-wide editor service provider whose translation table is loaded from an XML
 * resource embedded in this assembly.
 */
namespace Zallevia.Firmware.CPX
{
  using System.Reflection;
  using Zallevia.Common.Xml;
  using Zallevia.EditorSDK;
  using Zallevia.EditorSDK.Translation;

  using Zallevia.EditorSDK.Data;
  using System;

  public class ServiceProvider : EditorServiceProvider
  {
    private static readonly object syncRoot = new Object();
    private static volatile ServiceProvider sp;
    private ServiceProvider() : base((VariableCollection)null,
      new TranslationTable(
        Assembly.GetExecutingAssembly().GetManifestResourceStream(
          "Zallevia.Firmware.CPX.EmbeddedResources.Translation.xml"),
        new Zallevia.Common.Xml.Uri(Assembly.GetExecutingAssembly().CodeBase)), null)
    {
    }

    public static ServiceProvider Singleton
    {
      get
      {
        // Double-checked locking: the volatile field and the second null check under the lock
        // ensure only one instance is created, even when threads race.
        if (sp == null)
        {
          lock (syncRoot)
          {
            if (sp == null)
              sp = new ServiceProvider();
          }
        }
        return sp;
      }
    }
  }
}
