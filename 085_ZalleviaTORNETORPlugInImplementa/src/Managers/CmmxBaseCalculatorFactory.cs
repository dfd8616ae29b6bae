/*
 * Creates calculators for an operation name, building those that derive from
 * EnhancedFunctionCalc<ICMMXBaseVarsT> through their constructor taking an IEditorServiceProvider,
 * which gets the provider given at construction; every other operation, including one GetFunction
 * resolves to null, goes to the base factory.
 */
using System.Collections;
using System.Reflection;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
	public class CmmxBaseCalculatorFactory : CalculatorFactory
	{
		/// <summary>
		/// Cache shared by all factory instances and keyed by calculator type, so each type's
		/// constructor is found by reflection only once.
		/// </summary>
		private static readonly Hashtable KnownConstructors = new Hashtable();
		private readonly IEditorServiceProvider _serviceProvider;

		/// <summary>
		/// Constructor of class
		/// </summary>
		public CmmxBaseCalculatorFactory(IEditorServiceProvider serviceProvider) : base(false)
		{
			_serviceProvider = serviceProvider;
		}

		/// <summary>
		/// creates a new calculator
		/// </summary>
		/// <param name="operation">math operation</param>
		/// <returns>requested calculator instance</returns>
		public override Zallevia.EditorSDK.Data.Calculator Create(string operation)
		{
			var calculatorType = GetFunction(operation);
			if (calculatorType != null)
			{
				var ctor = (ConstructorInfo)KnownConstructors[calculatorType];
				if (calculatorType.IsSubclassOf(typeof (EnhancedFunctionCalc<ICMMXBaseVarsT>)))
				{
					if (ctor == null)
					{
						// Only a public instance constructor with a single IEditorServiceProvider
						// parameter qualifies.
						ctor = calculatorType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, new[] { typeof(IEditorServiceProvider) }, null);
						KnownConstructors.Add(calculatorType, ctor);
					}
					return ((Zallevia.EditorSDK.Data.Calculator)ctor.Invoke(BindingFlags.Default, null, new object[] { _serviceProvider }, null));
				}
			}
			return base.Create(operation);
		}
	}
}
