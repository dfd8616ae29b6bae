// The drive plug-ins' calculators derive from it.
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators
{
    /// <summary>A calculator (formula function) that reads the plug-in's variables through its service provider.</summary>
    /// <typeparam name="T">The interface of the plug-in's variable set.</typeparam>
    public abstract class EnhancedFunctionCalc<T> : FunctionCalc
    {
        protected EnhancedFunctionCalc(IEditorServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        protected IEditorServiceProvider ServiceProvider { get; private set; }

        /// <summary>The plug-in's variables.</summary>
        protected T Params
        {
            get { return (T)(object)ServiceProvider.GlobalVariables; }
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators
{
    using System;

    /// <summary>
    /// The calculator factory of a drive plug-in: a function calculator whose constructor takes the service provider
    /// (an EnhancedFunctionCalc) is created with the plug-in's; the others as the EditorSDK factory creates them.
    /// </summary>
    public class DrivesCalculatorFactory : CalculatorFactory
    {
        private readonly IEditorServiceProvider serviceProvider;

        public DrivesCalculatorFactory(IEditorServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            AddFunction("Bit", typeof(BitCalc));
        }

        public override Calculator Create(string operation)
        {
            Type type = GetFunction(operation);
            if (type != null && type.GetConstructor(new[] { typeof(IEditorServiceProvider) }) != null)
            {
                return (Calculator)Activator.CreateInstance(type, serviceProvider);
            }
            return base.Create(operation);
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators
{
    /// <summary>
    /// Bit(value, n): whether bit n of the value is set. The channel files of the drive plug-ins derive the device status
    /// flags (ready, enabled, error, motion complete) from the status word they read with it.
    /// </summary>
    public class BitCalc : FunctionCalc
    {
        protected override int RequiredOperands { get { return 2; } }

        protected override int MaxOperands { get { return 2; } }

        protected override string Operation { get { return "Bit"; } }

        protected override Variant Calculate()
        {
            ulong value = (ulong)Operands[0].Var.Value.LongValue;
            int bit = Operands[1].Var.Value.IntValue;
            return (Variant)(bit >= 0 && bit < 64 && (value & (1UL << bit)) != 0);
        }
    }
}
