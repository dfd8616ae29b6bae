/*
 * A collection that accepts only ValidatorBase items. OnValidate rejects every other type and
 * gives each default-named validator a numbered name. The indexers return items cast to
 * ValidatorBase.
 */
using System.Globalization;

namespace Zallevia.EditorSDK.Data
{
	public class ValidatorCollection : VariableCollection
	{
		//--- Constructors ---------------------------------------------------------------
		public ValidatorCollection()
		{
			// The default constructor clears GlobalVariables; the copy constructor leaves
			// everything to the base.
			GlobalVariables = null;
		}// ValidatorCollection()

		protected ValidatorCollection(ValidatorCollection source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
		{
		}// ValidatorCollection()

		protected override void OnValidate(object value)
		{
			ValidatorBase validator = value as ValidatorBase;
			if (validator == null)
				throw new VarException("ValidatorCollection.OnValidate(): Illegal type ('" + value.GetType().ToString() + "') of collection item!");

			if (validator.HasDefaultName)
			{
				// Count does not yet include this validator, so with two items present the new one
				// becomes "Validator3".
				validator.SetName("Validator" + (Count + 1).ToString(CultureInfo.CurrentCulture));
			}
			
			base.OnValidate(value);
		}// OnValidate()



		//--- Properties -----------------------------------------------------------------
		public new ValidatorBase this[int index]
		{
			// The cast relies on OnValidate having admitted only ValidatorBase items.
			get { return (ValidatorBase) base[index]; }
		}// this

		public new ValidatorBase this[string name]
		{
			get { return (ValidatorBase) base[name]; }
		}// this

		//--- Methods --------------------------------------------------------------------
		public int Add(ValidatorBase validator)
		{
			return base.Add(validator);
		}// Add()

		public void Remove(ValidatorBase validator)
		{
			base.Remove(validator);
		}// Remove()

	}// class ValidatorCollection

}// namespace Zallevia.EditorSDK.Data
