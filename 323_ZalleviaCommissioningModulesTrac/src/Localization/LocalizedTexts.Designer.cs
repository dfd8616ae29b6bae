namespace Zallevia.Commissioning.Modules.Trace.Localization;

using System.Globalization;
using System.Resources;

/// <summary>
/// Usable via resource name interface. Any references to labels/texts must be via this interface.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public class LocalizedTexts
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal LocalizedTexts()
    {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan == null)
            {
                resourceMan = new System.Resources.ResourceManager("Zallevia.Commissioning.Modules.Trace.Localization.LocalizedTexts", typeof(LocalizedTexts).Assembly);
            }
            return resourceMan;
        }
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Globalization.CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }

        set
        {
            resourceCulture = value;
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Multiple trace records.
    /// </summary>
    public static string MultiTraceRecordText => ResourceManager.GetString("MultiTraceRecordText", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Recording name.
    /// </summary>
    public static string RecordingNameText => ResourceManager.GetString("RecordingNameText", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to The name must be distinct.
    /// </summary>
    public static string SameViewNameErrorText => ResourceManager.GetString("SameViewNameErrorText", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Graph {0}.
    /// </summary>
    public static string TraceRecordGraphText => ResourceManager.GetString("TraceRecordGraphText", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to View {0}.
    /// </summary>
    public static string TraceRecordViewText => ResourceManager.GetString("TraceRecordViewText", resourceCulture);
}
