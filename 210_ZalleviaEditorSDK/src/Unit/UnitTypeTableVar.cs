using System.Collections;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Unit
{
	/// <summary>
	/// Variable implementation for <see cref="UnitTypeTable"/>.
	/// </summary>
	public class UnitTypeTableVar : GenBaseArrayVar
	{
		#region Constructors

		/// <summary>
		/// Main constructor.
		/// </summary>
		/// <param name="unitTable">Source unit table which has to be converted into a <i>UnitTypeTableVar</i> instance.</param>
		/// <param name="name">The name of the variable</param>
		public UnitTypeTableVar(UnitTypeTable unitTable, string name) :
			base(name)
		{
			// The table is enumerated through its IDictionary values, so the element order is the
			// dictionary's enumeration order, not the order the types were read from XML.
			foreach (UnitType unitType in ((IDictionary)unitTable).Values)
				Add(new UnitTypeVar(unitType));
		}

		/// <summary>
		/// Copy constructor helper.
		/// </summary>
		/// <param name="source">Source variable to copy</param>
		/// <param name="beginInit">Begin initializing if true</param>
		/// <param name="excludeExpressions">Copy expressions if false</param>
		protected UnitTypeTableVar(UnitTypeTableVar source, bool beginInit, bool excludeExpressions) :
			base(source, beginInit, excludeExpressions)
		{
		}

		#endregion
	}
}
