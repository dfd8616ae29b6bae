/*
 * Class-level attribute that keeps the tool input parameter names passed as params arguments and
 * returns that array through ToolInputParameters.
 */
using System;

namespace Zallevia.Tool.Drives.LogicBase.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ToolParametersInputAttribute : Attribute
    {
        public ToolParametersInputAttribute(params string[] toolInputParameters)
        {
            ToolInputParameters = toolInputParameters;
        }

        public string[] ToolInputParameters { get; }
    }
}
