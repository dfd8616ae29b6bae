/*
 * Class-level attribute that stores the input parameter names passed to its constructor; giving no
 * names yields an empty array.
 */
using System;

namespace Zallevia.Commissioning.DataModel.Modules.Formulas.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ParametersInputAttribute : Attribute
    {
        public ParametersInputAttribute(params string[] inputParameters)
        {
            InputParameters = inputParameters;
        }

        public string[] InputParameters { get; }
    }
}
