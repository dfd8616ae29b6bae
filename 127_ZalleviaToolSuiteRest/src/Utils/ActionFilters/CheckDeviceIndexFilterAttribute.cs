/*
 * Declares an empty marker attribute for classes or methods.
 */
using System;

namespace Zallevia.ToolSuite.Rest.Utils.ActionFilters
{
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
  public class CheckDeviceIndexFilterAttribute : Attribute
  {
  }
}
