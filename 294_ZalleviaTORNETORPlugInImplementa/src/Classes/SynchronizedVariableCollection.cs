using System.Collections;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	/// <summary>
	/// Holds a list of variables
	/// </summary>
	public class SynchronizedVariableCollection : CollectionBase
	{
		/// <summary>
		/// adds a SynchronizedVariable to the internal list of SynchronizedVariables
		/// </summary>
		/// <param name="variable"></param>
		public void Add(SynchronizedVariable variable)
		{
			// The name is recorded alongside the variable so Contains can match by name; two
			// variables with the same name are both added, as nothing here rejects duplicates.
			this.variableNames.Add(variable.VariableName);
			List.Add(variable);
		}

		/// <summary>
		/// Determines whether the collection has a SynchronizedVariable with the name of the given variable
		/// </summary>
		/// <param name="variable">The SynchronizedVariable whose name is looked up in the collection</param>
		/// <returns></returns>
		public bool Contains(SynchronizedVariable variable)
		{
			// Matches by VariableName only, so a different instance with the same name counts as
			// contained.
			return variableNames.Contains(variable.VariableName);
		}

		/// <summary>
		/// converts the list to array
		/// </summary>
		/// <returns></returns>
		public SynchronizedVariable[] ToArray()
		{
			// Copies into a typed array; an element that is not a SynchronizedVariable would make
			// this throw.
			return (SynchronizedVariable[])InnerList.ToArray(typeof(SynchronizedVariable));
		}
		
		/// <summary>
		/// Drops the name of a removed variable from the list of names
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			this.variableNames.Remove(((SynchronizedVariable)value).VariableName);
		}

		/// <summary>
		/// Empties the list of names when the collection is cleared
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			this.variableNames.Clear();
		}

		/// <summary>
		/// Holds the array of variable names
		/// </summary>
		private readonly ArrayList variableNames = new ArrayList();
	}
}
