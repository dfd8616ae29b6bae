namespace Zallevia.Firmware.CIX
{
  using System.Reflection;
  using Zallevia.EditorSDK;
  using Zallevia.EditorSDK.Data;
  using Zallevia.EditorSDK.Translation;

  /// <summary>
  /// The CIX firmware module's own editor services: its translation table
  /// (EmbeddedResources/Translation.xml), used when no editor provides one.
  /// </summary>
  public class ServiceProvider : EditorServiceProvider
  {
    private static readonly object syncRoot = new object();
    private static volatile ServiceProvider sp;

    private ServiceProvider() : base((VariableCollection)null,
      new TranslationTable(
        Assembly.GetExecutingAssembly().GetManifestResourceStream(
          "Zallevia.Firmware.CIX.EmbeddedResources.Translation.xml"),
        new Zallevia.Common.Xml.Uri(Assembly.GetExecutingAssembly().CodeBase)), null)
    {
    }

    public static ServiceProvider Singleton
    {
      get
      {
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
