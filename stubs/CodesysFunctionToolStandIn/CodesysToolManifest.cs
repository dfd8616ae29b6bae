// Stand-in for the manifest of the suite's CODESYS-based function tool: the tool guid the suite's CODESYS manager (171)
// looks the tool up by, and this assembly as its business logic.
using System;
using Zallevia.Tool.Contract;

namespace CodesysFunctionToolStandIn
{
    public class CodesysToolManifest : FunctionToolManifest
    {
        /// <summary>The CODESYS tool guid (ToolSuiteConstants.ToolGuid.CodeSys of 171).</summary>
        public static readonly Guid Guid = new Guid("C9655C1B-8870-45EA-9E4D-B2DA706A4BFF");

        public CodesysToolManifest()
        {
            Id = "CODESYS";
            Version = typeof(CodesysToolManifest).Assembly.GetName().Version.ToString();
            ToolGuid = Guid;
            BusinessLogicAssemblyPath = "CodesysFunctionToolStandIn.Manifest.dll";
        }
    }
}
