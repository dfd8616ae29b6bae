using System;

namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// Base of the grid's data models that edit a cell with a control placed over it (see DModelTextBox).
	/// </summary>
	public abstract class DModelControlBase : SourceGrid2.DataModels.EditorControlBase
	{
		protected DModelControlBase(Type valueType)
			: base(valueType)
		{
		}
	}
}
