namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    using EditorSDK.Data;

    /// <summary>
    /// Converts parameter tree hard- and software version values to System.Version objects and return their string representation
    /// </summary>
    internal class ConvertToVersion : FunctionCalc
    {
        /// <summary>
        /// Calc required number of operands
        /// </summary>
        protected override int RequiredOperands
        {
            get 
            {
                // Major and minor are always required; MaxOperands allows up to four.
                return (2);
            }
        }

        /// <summary>
        /// Calc max number of operands (in case of a variable operand-count)
        /// </summary>
        protected override int MaxOperands
        {
            get 
            { 
                return(4);
            }
        }

        /// <summary>
        /// [calc syntax operator name (case insensitive)]
        /// </summary>
        protected override string Operation
        {
            get 
            { 
                return("ConvertToVersion");
            }
        }

        protected override Variant Calculate()
        {
            System.Version version;
            int          major    = this.Operands[0].Var.Value.IntValue;
            int          minor    = this.Operands[1].Var.Value.IntValue;

            if (this.Operands.Count == 4)
            {
                int      n       = this.Operands[2].Var.Value.IntValue;
                int      q       = this.Operands[3].Var.Value.IntValue;

                version = new System.Version(major, minor, n, q);
            }
            else if (this.Operands.Count == 3)
            {
                version = new System.Version(major, minor, this.Operands[2].Var.Value.IntValue);
            }
            else
            {
                // System.Version throws when any part is negative.
                version = new System.Version(major, minor);
            }

            return (version.ToString());
        }
    }
}
