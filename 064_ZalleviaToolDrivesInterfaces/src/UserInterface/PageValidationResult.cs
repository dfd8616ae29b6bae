/*
 * Holds the error keys and warning keys produced by validating a page.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
  public class PageValidationResult
  {
    public IEnumerable<string> ErrorKeys { get; set; }

    public IEnumerable<string> WarningKeys { get; set; }
  }
}
