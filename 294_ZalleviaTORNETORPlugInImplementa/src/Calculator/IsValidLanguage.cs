/*
 * Checks whether a controller language is enabled in a bit mask of allowed languages and returns a
 * bool. If the first operand is false, the check is bypassed and true is returned. Otherwise the
 * second operand must be a controller language variable, and the third operand supplies the mask.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    /// <summary>
    /// Translation calculator.
    /// </summary>
    public class IsValidLanguage : FunctionCalc
    {
        #region FunctionCalc overrides

        /// <summary>
        /// Gets the count of required operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 3; }
        }

        /// <see cref="P:Zallevia.EditorSDK.Data.FunctionCalc.MaxOperands" />
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        ///<see cref="P:Zallevia.EditorSDK.Data.FunctionCalc.Operation" />
        protected override string Operation
        {
            get { return "IsValidLanguage"; }
        }

        /// <summary>
        /// Calculate the result.
        /// </summary>
        /// <returns></returns>
        protected override Variant Calculate()
        {
            bool showLanguage = Operands[0].Var.Value.BoolValue;
            if (!showLanguage)
            {
                return true;
            }
            // A second operand of any other variable type falls through to false.
            var language = Operands[1].Var as CMAXVarsT.TypeControllerLanguageT;
            if (language!=null)
            {
                uint languages = Operands[2].Var.Value.UIntValue;
                // There is one bit per language, from bit 0 for EN to bit 4 for IT, so mask 0x5
                // allows only EN and ES. A language value with no case returns false.
                switch(language.Value)
                {
                    case CMAXVarsT.ControllerLanguageEnum.EN:
                        return (languages & 0x1) != 0;
                    case CMAXVarsT.ControllerLanguageEnum.DE:
                        return (languages & 0x2) != 0;
                    case CMAXVarsT.ControllerLanguageEnum.ES:
                        return (languages & 0x4) != 0;
                    case CMAXVarsT.ControllerLanguageEnum.FR:
                        return (languages & 0x8) != 0;
                    case CMAXVarsT.ControllerLanguageEnum.IT:
                        return (languages & 0x10) != 0;
                }
            }
            return false;
        }

        #endregion
    }
}
