/*
 * Builds calculator objects for named operations. It asks the base factory which type an operation
 * name maps to. Types derived from EnhancedFunctionCalc are built with this factory's service
 * provider. Every other case goes back to the base factory.
 */
using System;
using System.Collections;
using System.Reflection;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    public class CmmpAsCalculatorFactory : CalculatorFactory
    {
        /// <summary>
        /// Static, so constructors found by reflection are cached once per type and shared by every
        /// factory instance. Each instance still passes its own service provider when it invokes a
        /// constructor.
        /// </summary>
        private static readonly Hashtable KnownConstructors = new Hashtable();

        private readonly IEditorServiceProvider ServiceProvider;

        /// <summary>
        ///     Creates a new CmmpAsCalculatorFactory 
        /// </summary>
        public CmmpAsCalculatorFactory(IEditorServiceProvider servicePoProvider)
            : base(false)
        {
            ServiceProvider = servicePoProvider;
        }

        public override Zallevia.EditorSDK.Data.Calculator Create(string operation)
        {
            Type type = GetFunction(operation);

            if (type != null)
            {
                // The cache is read before the subclass check, but only EnhancedFunctionCalc types
                // are ever added to it.
                ConstructorInfo info = (ConstructorInfo)KnownConstructors[type];

                if (type.IsSubclassOf(typeof(EnhancedFunctionCalc)))
                {
                    if (info == null)
                    {
                        // The lookup asks for a public instance constructor that takes exactly one
                        // IEditorServiceProvider. It is cached the first time it is needed.
                        info = type.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(IEditorServiceProvider) }, null);
                        KnownConstructors.Add(type, info);
                    }
                    return (Zallevia.EditorSDK.Data.Calculator)info.Invoke(BindingFlags.Default, null, new object[] { ServiceProvider }, null);
                }
            }

            // Reached when no type is found or the type is not an EnhancedFunctionCalc subclass.
            return base.Create(operation);
        }
    }
}
