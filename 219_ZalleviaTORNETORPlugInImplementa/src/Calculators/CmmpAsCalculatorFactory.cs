namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;

    /// <summary>
    /// This class is responsible for creating new EnhancedFunctionCalc instances.
    /// </summary>
    internal class CmmpAsCalculatorFactory : CalculatorFactory
    {
        /// <summary>
        /// Service Provider that is passed to the calculator
        /// </summary>
        private readonly IEditorServiceProvider serviceProvider;

        /// <summary>
        /// mapping from Type to Constructor.
        /// </summary>
        private static readonly IDictionary<Type, ConstructorInfo> knownConstructors =
            new Dictionary<Type, ConstructorInfo>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmpAsCalculatorFactory"/> class.
        /// </summary>
        /// <param name="servicePoProvider">The service provider to be passed to the calculator.</param>
        public CmmpAsCalculatorFactory(IEditorServiceProvider servicePoProvider)
            : base(false)
        {
            // The same provider is passed to every calculator this factory creates.
            this.serviceProvider = servicePoProvider;
        }

        /// <summary>
        /// Creates an instance of a Calculator whose name corresponds to the passet string.
        /// </summary>
        /// <param name="operation">Calculator name</param>
        /// <returns>A Calculator object with the corresponding name</returns>
        public override Calculator Create(string operation)
        {
            // A null type, or a type that does not derive from EnhancedFunctionCalc, falls through
            // to the base Create.
            Type calculatorType = this.GetFunction(operation);
            if (calculatorType != null)
            {
                if (calculatorType.IsSubclassOf(typeof(EnhancedFunctionCalc))) 
                {
                    // Find constructor.
                    ConstructorInfo constructorInfo;
                    // Constructors are cached per type in a static dictionary that all factory
                    // instances share, so the reflection lookup runs once per calculator type.
                    if (!knownConstructors.TryGetValue(calculatorType, out constructorInfo)) 
                    {
                        // Looks for a public instance constructor taking only an
                        // IEditorServiceProvider; with none it returns null, which is then cached
                        // and used.
                        constructorInfo = calculatorType.GetConstructor(
                            BindingFlags.Instance | BindingFlags.Public,
                            null,
                            new[] { typeof(IEditorServiceProvider) },
                            null);
                        knownConstructors.Add(calculatorType, constructorInfo);
                    }

                    // Invoked with this factory's provider as the only argument.
                    return (Calculator)constructorInfo.Invoke(
                        BindingFlags.Default,
                        null,
                        new object[] { this.serviceProvider },
                        System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            // use super class function if not available
            return base.Create(operation);
        }
    }
}
