/*
 * Defines a class attribute that exports a plugin through System.Composition under an interface
 * type.
 */
namespace Zallevia.Plugin.Contract.Annotations
{
    using System;
    using System.Composition;

    /// <summary>
    /// Derived classes don't inherit this, so each plugin class needs its own attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class ExportPluginAttribute : ExportAttribute
    {
        /// <summary>
        /// The given type becomes the export's contract type.
        /// </summary>
        public ExportPluginAttribute(Type pluginInterfaceType) : base(pluginInterfaceType)
        {
        }
    }
}
