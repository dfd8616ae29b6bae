/*
 * Turns an integer error code operand into the translation key of the DeviceError that
 * CmmoBaseDataManager.MapErrorCode returns for it, and returns that key as a Variant.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// GetErrorTranslationKeyCalculator
    /// </summary>
    internal class GetErrorTranslationKey : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "GetErrorTranslationKey"; }
        }

        protected override Variant Calculate()
        {
            Variable errorCode = Operands[0].Var;

            // The code is read as an int, and which DeviceError a number maps to is decided wholly
            // by MapErrorCode.
            DeviceError deviceError = CmmoBaseDataManager.MapErrorCode(errorCode.Value.IntValue);

            return (Variant)deviceError.TranslationKey;
        }
    }
}
