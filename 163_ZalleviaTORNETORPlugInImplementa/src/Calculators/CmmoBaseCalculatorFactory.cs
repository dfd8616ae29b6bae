using System.Reflection;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using System;
using System.Collections;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// Gets the calculators, that refer to the embedded cmmo base member service provider
    /// </summary>
    public class CmmoBaseCalculatorFactory : CalculatorFactory
    {
        #region private fields

        /// <summary>
        /// This is the embedded service provider of the cmmo base
        /// </summary>
        private readonly IEditorServiceProvider _serviceProvider;

        #endregion
        /// <summary>
        /// Constructor creates instance of calculator factory, which also gets the embedded service provider
        /// </summary>
        /// <param name="servicePoProvider">refers to the current service provider</param>
        public CmmoBaseCalculatorFactory(IEditorServiceProvider servicePoProvider)
            : base(false)
        {
            // The provider is kept so that calculators derived from EnhancedFunctionCalc can be
            // built with it.
            _serviceProvider = servicePoProvider;
        }

        /// <summary>
        /// Creates a calculator for a given operation
        /// </summary>
        /// <param name="operation">The operation which calculator shall be created</param>
        /// <returns>Calculator instance</returns>
        public override Calculator Create(string operation)
        {
            // Only types derived from EnhancedFunctionCalc take the service provider path; any
            // other operation falls through to the base factory.
            Type type = GetFunction(operation);

            if (type != null)
            {
                // Constructors are cached by type in a static table shared by all factory
                // instances, so reflection runs once per type.
                var constructor = (ConstructorInfo)KnownConstructors[type];

                if (type.IsSubclassOf(typeof(EnhancedFunctionCalc)))
                {
                    if (constructor == null)
                    {
                        // The type must have a public constructor that takes only
                        // IEditorServiceProvider, or constructor stays null and the Invoke below
                        // fails.
                        constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null,
                                                          new[] { typeof(IEditorServiceProvider) }, null);
                        KnownConstructors.Add(type, constructor);
                    }
                    return (Calculator)constructor.Invoke(BindingFlags.Default, null, new object[] { _serviceProvider }, null);
                }
           }

            return base.Create(operation);
        }

        /// <summary>
        /// Keeps track of the known constructors, that are already called once. This way, this will maintain the CMMO base calculator creation
        /// </summary>
        private static readonly Hashtable KnownConstructors = new Hashtable();
    }
}
