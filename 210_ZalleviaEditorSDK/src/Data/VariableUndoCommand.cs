using Zallevia.Common.UndoSupport;

namespace Zallevia.EditorSDK.Data
{
	/// <summary>Undo step of a value change: undo sets the old value back, redo the new value again.</summary>
	public class VariableUndoCommand : IUndoCommand
	{
		private readonly Variable variable;
		private readonly Variant oldValue;
		private readonly Variant newValue;

		public VariableUndoCommand(VariableChangedEventArgs change)
		{
			variable = change.Variable;
			oldValue = change.OldValue != null ? change.OldValue.Clone() : null;
			newValue = change.NewValue != null ? change.NewValue.Clone() : null;
		}

		public Variable Variable
		{
			get { return variable; }
		}

		public void Undo()
		{
			if (oldValue != null) variable.Value = oldValue.Clone();
		}

		public void Redo()
		{
			if (newValue != null) variable.Value = newValue.Clone();
		}
	}
}
