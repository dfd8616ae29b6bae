/*
 * Abstract complex-variable base that forwards each constructor to ComplexVar and describes its
 * type by the full class name of the concrete subclass.
 */
using System;
using System.Drawing.Design;
using System.Text;

using Zallevia.Common;
using Zallevia.Common.Attributes;

namespace Zallevia.EditorSDK.Data
{
	#region GenBaseComplexVar

	/// <summary>
	/// Variable of a complex type.
	/// </summary>
	public abstract class GenBaseComplexVar : ComplexVar
	{
		protected GenBaseComplexVar(String name) : base(name)
		{
		}
	
		protected GenBaseComplexVar(GenBaseComplexVar source) : base(source)
		{
		}
	
		protected GenBaseComplexVar(GenBaseComplexVar source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
		{
		}

		protected internal override void BuildVariableType(StringBuilder varTypeBuilder)
		{
			// This only appends, with no separator, and GetType() resolves the most-derived class,
			// so a subclass gets its own name without overriding this.
			varTypeBuilder.Append(this.GetType().FullName);
		}
	}

	#endregion GenBaseComplexVar
}
