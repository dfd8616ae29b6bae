/*
 * Class-level attribute that stores the target parameter names passed to its constructor; giving
 * no names yields an empty array.
 */
using System;

namespace Zallevia.Commissioning.DataModel.Modules.Formulas.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ParametersTargetAttribute : Attribute
    {
        public ParametersTargetAttribute(params string[] targetParameters)
        {
            TargetParameters = targetParameters;
        }

        public string[] TargetParameters { get; }
    }
}
