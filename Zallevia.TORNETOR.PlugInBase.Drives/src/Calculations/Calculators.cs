// Written for this build from its callers (the drive plug-ins' calculators derive from it): the first commit holds no
// declaration.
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
