namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    using System;

    using Zallevia.EditorSDK.Data;

    /// <summary>
    /// Calculator to determine whether FW version is equal or lower
    /// </summary>
    /// Version is given as Strings with Format: XXXX.XXXX.XXXX.XXXX. As checks only on major and minor versions are wanted 
    /// the string is Split into array Parts with seperating '.' characters. Afterwards the comparison of IDs is done by Compare()
    /// method of CLR
    internal class CheckFirmwareVersion : FunctionCalc
    {
        /// <summary>
        /// Operands are the firmware version string, the major version and the minor version to
        /// compare against.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 3; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "CheckFirmwareVersion"; }
        }

        protected override Variant Calculate()
        {
            string fw_version = Operands[0].Var.Value.StringValue;
            int major_comp = Operands[1].Var.Value.IntValue;
            int minor_comp = Operands[2].Var.Value.IntValue;

            string[] fw_version_arr = fw_version.Split('.');
            // Only four-part strings are accepted; anything else is false, not an error.
            if (fw_version_arr.Length != 4)
            {
                return false;
            }

            // A part that is not a number throws here instead of returning false.
            var parseFwVersion = new Version(Int32.Parse(fw_version_arr[0]), Int32.Parse(fw_version_arr[1]));
            var compVersion = new Version(major_comp,minor_comp);
            if(parseFwVersion.CompareTo(compVersion) < 0)
            {
                return false;
            }

            return true;
        }
    
    }
}
