/*
 * Abstract array-variable base whose constructors all pass their arguments straight to ArrayVar,
 * and whose type description is the full name of the concrete runtime class.
 */
using System;
using System.Drawing.Design;
using System.Text;

using Zallevia.Common;
using Zallevia.Common.Attributes;

namespace Zallevia.EditorSDK.Data
{
	#region GenBaseArrayVar

	public abstract class GenBaseArrayVar : ArrayVar
	{
		protected GenBaseArrayVar(String name) : base(name)
		{
		}

		protected GenBaseArrayVar(GenBaseArrayVar source) : base(source)
		{
		}

		protected GenBaseArrayVar(String name, Variable templateMember) : base(name, templateMember)
		{
		}

		protected GenBaseArrayVar(GenBaseArrayVar source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
		{
		}

#region ComplexVar implementation

		protected internal override void BuildVariableType(StringBuilder varTypeBuilder)
		{
			// GetType() returns the most-derived class, so each concrete subclass appends its own
			// namespace-qualified name rather than this base class's name.
			varTypeBuilder.Append(this.GetType().FullName);
		}

#endregion ComplexVar implementation
	}

	#endregion GenBaseArrayVar
}
