/*
 * Class-level attribute that keeps the internal input parameter names passed as params arguments
 * and returns that array through InternalInputParameters.
 */
using System;

namespace Zallevia.Tool.Drives.LogicBase.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class InternalParametersInputAttribute : Attribute
    {
        public InternalParametersInputAttribute(params string[] internalInputParameters)
        {
            InternalInputParameters = internalInputParameters;
        }

        public string[] InternalInputParameters { get; }
    }
}
