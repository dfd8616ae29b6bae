using Zallevia.ComponentData.Contract;
using log4net;
using Zallevia.EngineeringData.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.ProjectConverter.Export.SuiteData;

namespace Zallevia.ProjectConverter.Export.CPX
{
    /// <summary>
    /// Requirements
    /// * Each tool may add custom data to all components. All tools then read the custom data.
    /// * One tool may declare itself as the owner of a custom data. Only this tool is authorized to 
    ///   read this custom data. 
    /// </summary>
    public class CPX_Plugindata
    {
        private static ILog _log = LogManager.GetLogger(typeof(CPX_Plugindata));

        /// <summary>
        /// Tool identity; must stay distinct from the other tool Guids.
        /// </summary>
        public static Guid ToolGuid = Guid.Parse("3AD7885C-30D9-4DCE-AF6B-77B14245F962");
        /// <summary>
        /// Catalog loaded once from the embedded resource at class initialization.
        /// </summary>
        public static string CatalogJson = Catalogdata.LoadStreamAsString(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.ProjectConverter.Export.CPX.catalog.json"));

        /// <summary>
        /// Toplevel – Implement here, what you need to be done according to the tool data mapping concept for this.  
        /// If you need some fields/parameter being write restricted, please tell us. 
        /// </summary>
        /// <param name="comp">The Suite Component in construction</param>
        public static void AddCustomData(SuiteComponentData comp)
        {
            // Project converter: some non-virgin nodes are not decided correctly.
            // For CPX-E-CEC-M1 node found in famous BUG project, we know that a parameter MAC and SerialNumber is set
            // It's safer to base that decision on such parameters. 
            if (comp.ConnectionString.Parameters != null)
            {
                // Any one of these keys is enough to treat the component as already stored.
                bool containsConnectionParams = comp.ConnectionString.Parameters.Any(k => k.Key == "MAC" || k.Key == "SerialNumber" || k.Key == "ProtocolName");
                if (containsConnectionParams)
                {
                    // Logged at info so the override of the flag can be traced.
                    _log.Info($"Virgin true but connection parameters found, setting COMPONENT_PERSISTED_FLAG");
                    // Must run before the check below so the overridden flag decides the
                    // annotation.
                    comp.Virgin = false;
                }
            }

            // Replaces the component's parameter set with only the persisted flag; unlike the
            // other tools it is set on the component, not on its first engineering component.
            if (!comp.Virgin)
            {
                // it has a history, so create the annotation
                comp.ParameterSet = new ParameterSetData() { new ParameterData<bool>("COMPONENT_PERSISTED_FLAG", true) };
            }
        }

        /// <summary>
        /// Toplevel – Implement transformations, which are needed to fit the engineering item to the tool.
        /// </summary>
        /// <param name="comp"></param>
        public static void CustomTransformComponentData(SuiteComponentData comp)
        {
            // The CPX Components in version 1.6 & 1.7 contain a graph item in the EngComponents.
            // 1.8 accepts this to put different views in the same component data.
            if(!comp.Virgin)
            if (comp.MainEngineeringComponent.Children != null && comp.MainEngineeringComponent.Children.Count > 0)
            {
                // Children move up to sit beside the main component in the component data; only
                // components with a history are changed.
                comp.EngineeringComponents.AddRange(comp.MainEngineeringComponent.Children);
                // Cleared after the copy so each child is listed once, not twice.
                comp.MainEngineeringComponent.Children.Clear();
            }
        }
    }
}
