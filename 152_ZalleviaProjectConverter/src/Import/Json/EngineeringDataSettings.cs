using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zallevia.ProjectConverter.Import.Json
{
  /// <summary>
  /// Settings-Class for serializing engineering data into JSON format.
  /// </summary>
  public class EngineeringDataSettings : JsonSerializerSettings
  {
    /// <summary>
    /// Shared instance of the <see cref="EngineeringDataSettings"/> class.
    /// </summary>
    public static EngineeringDataSettings Default { get; } = new EngineeringDataSettings();

    /// <summary>
    /// Constructur for serializing engineering data into JSON.
    /// </summary>
    public EngineeringDataSettings()
    {
      // These converters give each engineering type a fixed property set and order.
      Converters = new List<JsonConverter>
      {
        EngineeringComponentConverter.Default,
        EngineeringProductConverter.Default,
        EngineeringProductPartConverter.Default,
      };

      // Together these let JsonHelper.WriteProperty leave out null and default-valued properties.
      NullValueHandling = NullValueHandling.Ignore;
      DefaultValueHandling = DefaultValueHandling.Ignore;
    }
  }
}
