using Zallevia.ComponentData.Contract;
using log4net;
using Zallevia.EngineeringData.Contract;
using System;
using System.Linq;
using System.Reflection;
using Zallevia.ProjectConverter.Export.SuiteData;

namespace Zallevia.ProjectConverter.Export.CMMT_AS
{
    /// <summary>
    /// Requirements
    /// * Each tool may add custom data to all components. All tools then read the custom data.
    /// * One tool may declare itself as the owner of a custom data. Only this tool is authorized to 
    ///   read this custom data. 
    /// </summary>
    class CMMTAS_Plugindata
    {
        private static ILog _log = LogManager.GetLogger(typeof(CMMTAS_Plugindata));

        /// <summary>
        /// Tool identity; must stay distinct from the other tool Guids.
        /// </summary>
        public static Guid ToolGuid = Guid.Parse("CC0C8C4E-E21D-4F82-B0FF-30882EEC7E9A");
        /// <summary>
        /// Catalog loaded once from the embedded resource at class initialization.
        /// </summary>
        public static string CatalogJson = Catalogdata.LoadStreamAsString(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.ProjectConverter.Export.CMMT_AS.catalog.json"));

        /// <summary>
        /// Toplevel – Implement here, what you need to be done according to the tool data mapping concept for this.  
        /// If you need some fields/parameter being write restricted, please tell us. 
        /// </summary>
        /// <param name="comp">The Suite Component in construction</param>
        public static void AddCustomData(SuiteComponentData comp)
        {
            // Only components with a history get the annotation; virgin ones are left untouched.
            if (!comp.Virgin)
            {
                // it has a history, so create the annotation 
                var eng = comp.EngineeringComponents.First();
                // First() throws on an empty list, so at least one engineering component is
                // required. Overwrites that component's existing parameter set.
                eng.ParameterSet = new ParameterSetData() { new ParameterData<bool>("StoredData", true) };
            }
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
