using System;
using System.Globalization;

namespace Zallevia.Common.Tooling.ToolPackager
{
  /// <summary>
  /// Base class for all models
  /// </summary>
  public abstract class ModelBase
  {
    /// <summary>
    /// Identity and culture shared by every model; Language is null unless a caller sets it.
    /// </summary>
    public Guid Id { get; set; }

    public CultureInfo Language { get; set; }
  }
}
