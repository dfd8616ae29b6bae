using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using System.Collections;
using System.Reflection;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
	public class CmmpAsCalculatorFactory : CalculatorFactory
	{
		private readonly IEditorServiceProvider _serviceProvider;
		
		/// <summary>
		/// Initializes the calculator factory
		/// </summary>
		/// <param name="serviceProvider">the service provider</param>
		public CmmpAsCalculatorFactory(IEditorServiceProvider serviceProvider) : base(false)
		{
			_serviceProvider = serviceProvider;
		}

		/// <summary>
		/// Instantiates a calculator, passing the service provider if its constructor allows that.
		/// </summary>
		/// <param name="operation">the operation</param>
		/// <returns>an instance of a calculator</returns>
		public override Calculator Create(string operation)
		{
			Type functionCalc = GetFunction(operation);
			if (functionCalc != null)
			{
				ConstructorInfo c = (ConstructorInfo) KnownConstructors[functionCalc];

				if (functionCalc.IsSubclassOf(typeof(EnhancedFunctionCalc)))
				{
					if (c == null)
					{
						c = functionCalc.GetConstructor(
							BindingFlags.Public | BindingFlags.Instance, null, new Type[] {typeof(IEditorServiceProvider)}, null);
						KnownConstructors.Add(functionCalc, c);
					}
					return (Calculator) c.Invoke(BindingFlags.Default, null, new object[] {_serviceProvider}, null);
				}
			}
			return base.Create(operation);
		}

		//--------------------------------------------------------------
		//PRIVATE DATA MEMBERS
		//--------------------------------------------------------------
		//
		//--------------------------------------------------------------
		private static readonly Hashtable KnownConstructors = new Hashtable();
	}
}
