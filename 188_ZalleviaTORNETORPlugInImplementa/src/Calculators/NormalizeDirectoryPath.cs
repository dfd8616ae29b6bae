/*
 * Turns the first operand into an absolute directory path, falling back to the input text whenever
 * it is null, empty or rejected.
 */
using Zallevia.EditorSDK.Data;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    public class NormalizeDirectoryPath : FunctionCalc
    {
        protected override Variant Calculate()
        {
            string dirPath = base.Operands[0].Var.Value.StringValue;
            if (string.IsNullOrEmpty(dirPath))
            {
                return dirPath;
            }
            try
            {
                // FullName resolves relative parts against the current working directory without
                // touching the disk, so C:\a\..\b becomes C:\b and the folder need not exist.
                DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);
                return directoryInfo.FullName;
            }
            catch
            {
                return dirPath;
            }
        }

        protected override string Operation
        {
            get { return "NormalizeDirectoryPath"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }
    }
}
