using System.Collections.Generic;

namespace Zallevia.ProjectConverter.Export.SuiteData
{
  /// <summary>
  /// Connectionstring with optional subparameters.
  /// </summary>
  public struct ConnectionString
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectionString"/> struct.
    /// </summary>
    /// <param name="name">Name of the connectionstring</param>
    /// <param name="type">Type of the connectionstring</param>
    /// <param name="value">Value of the connectionstring</param>
    /// <param name="parameters">Parameters with name value list of the connectionstring.</param>
    public ConnectionString(string name, string type, string value, params KeyValuePair<string, string>[] parameters)
    {
      this.Name = name;
      this.Type = type;
      this.Value = value;
      // Parameters is the params array and is stored as passed; it is empty when no pairs are
      // given.
      this.Parameters = parameters;
    }

    /// <summary>
    /// Gets the name of the connectionstring.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Gets the type of the connectionstring.
    /// </summary>
    public string Type { get; }

    /// <summary>
    /// Gets the value of the connectionstring.
    /// </summary>
    public string Value { get; }

    /// <summary>
    /// Gets the parameters of the connectionstring.
    /// </summary>
    public KeyValuePair<string, string>[] Parameters { get; }
  }
}
