/*
 * Class-level attribute that keeps the internal target parameter names passed as params arguments
 * and returns that array through InternalTargetParameters.
 */
using System;

namespace Zallevia.Tool.Drives.LogicBase.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class InternalParametersTargetAttribute : Attribute
    {
        public InternalParametersTargetAttribute(params string[] internalTargetParameters)
        {
            InternalTargetParameters = internalTargetParameters;
        }

        public string[] InternalTargetParameters { get; }
    }
}
