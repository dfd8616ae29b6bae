/*
 * Class-level attribute that keeps the tool target parameter names passed as params arguments and
 * returns that array through ToolTargetParameters.
 */
using System;

namespace Zallevia.Tool.Drives.LogicBase.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ToolParametersTargetAttribute : Attribute
    {
        public ToolParametersTargetAttribute(params string[] toolTargetParameters)
        {
            ToolTargetParameters = toolTargetParameters;
        }

        public string[] ToolTargetParameters { get; }
    }
}
