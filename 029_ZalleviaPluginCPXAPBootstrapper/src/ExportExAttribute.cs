namespace Zallevia.Plugin.CPX_AP.Bootstrapper
{
    using System;
    using System.ComponentModel.Composition;

    /// <summary>
    /// Exports a member under the given contract type, as <see cref="ExportAttribute"/> does.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true)]
    public class ExportExAttribute : ExportAttribute
    {
        public ExportExAttribute(Type contractType)
            : base(contractType)
        {
        }
    }
}
