using Zallevia.ComponentData.Contract;
using log4net;
using Zallevia.EngineeringData.Contract;
using System;
using System.Reflection;
using Zallevia.ProjectConverter.Export.SuiteData;

namespace Zallevia.ProjectConverter.Export.Generic
{
    /// <summary>
    /// Requirements
    /// * Each tool may add custom data to all components. All tools then read the custom data.
    /// * One tool may declare itself as the owner of a custom data. Only this tool is authorized to 
    ///   read this custom data. 
    /// </summary>
    public class Generic_Plugindata
    {
        /// <summary>
        /// Logger kept to match the other tool classes; no method here logs yet.
        /// </summary>
        private static ILog _log = LogManager.GetLogger(typeof(Generic_Plugindata));

        /// <summary>
        /// Identifies this tool; each tool class holds its own distinct Guid.
        /// </summary>
        public static Guid ToolGuid = Guid.Parse("F3A5B69D-FEAF-42DA-ACE7-2FC8FF6DE447");
        /// <summary>
        /// Catalog is read from an embedded resource once, on first use of the class; the resource
        /// name must match the project's embedded file path.
        /// </summary>
        public static string CatalogJson = Catalogdata.LoadStreamAsString(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.ProjectConverter.Export.Generic.catalog.json"));

        /// <summary>
        /// Toplevel – Implement here, what you need to be done according to the tool data mapping concept for this.  
        /// If you need some fields/parameter being write restricted, please tell us. 
        /// </summary>
        /// <param name="comp">The Suite Component in construction</param>
        public static void AddCustomData(SuiteComponentData comp)
        {
        }

        /// <summary>
        /// Toplevel – Implement transformations, which are needed to fit the engineering item to the tool.
        /// </summary>
        /// <param name="comp"></param>
        public static void CustomTransformComponentData(SuiteComponentData comp)
        {
        }
    }
}
