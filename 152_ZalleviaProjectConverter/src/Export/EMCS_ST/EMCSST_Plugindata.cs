using Zallevia.ComponentData.Contract;
using log4net;
using Zallevia.EngineeringData.Contract;
using System;
using System.Linq;
using System.Reflection;
using Zallevia.ProjectConverter.Export.SuiteData;

namespace Zallevia.ProjectConverter.Export.EMCS_ST
{
    /// <summary>
    /// Requirements
    /// * Each tool may add custom data to all components. All tools then read the custom data.
    /// * One tool may declare itself as the owner of a custom data. Only this tool is authorized to 
    ///   read this custom data. 
    /// </summary>
    class EMCSST_Plugindata
    {
        private static ILog _log = LogManager.GetLogger(typeof(EMCSST_Plugindata));

        /// <summary>
        /// Tool identity; must stay distinct from the other tool Guids.
        /// </summary>
        public static Guid ToolGuid = Guid.Parse("DD9CD61E-7FBB-4785-87AA-0E774D93878F");
        /// <summary>
        /// Catalog loaded once from the embedded resource at class initialization.
        /// </summary>
        public static string CatalogJson = Catalogdata.LoadStreamAsString(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.ProjectConverter.Export.EMCS_ST.catalog.json"));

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
                // First() throws if the component has no engineering components, so at least one
                // is required here. Replaces any existing parameter set on that component rather
                // than appending to it.
                eng.ParameterSet = new ParameterSetData() { new ParameterData<bool>("StoredData",true) };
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
