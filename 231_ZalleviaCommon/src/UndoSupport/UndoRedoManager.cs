using System;
using System.Collections;

namespace Zallevia.Common.UndoSupport
{
	/// <summary>A change that can be taken back and done again.</summary>
	public interface IUndoCommand
	{
		void Undo();
		void Redo();
	}

	/// <summary>Commands recorded together; undone and redone as one step.</summary>
	public interface IUndoSequence
	{
		int Count { get; }
	}

	/// <summary>
	/// Records changes in sequences: BeginUndo opens a sequence (or returns the one already open),
	/// AddUndoCommand records into it, EndUndo closes it and puts it on the undo stack. Undo/Redo take
	/// back / do again the last sequence; recording while undoing or redoing is ignored.
	/// </summary>
	public class UndoRedoManager
	{
		private class Sequence : IUndoSequence
		{
			public readonly ArrayList Commands = new ArrayList();
			public bool Allowed;
			public int Count { get { return Commands.Count; } }
		}

		private readonly Stack undoStack = new Stack();
		private readonly Stack redoStack = new Stack();
		private Sequence current;
		private bool executing;
		private int maxSteps = 100;

		public event EventHandler Changed;

		public int MaxSteps
		{
			get { return maxSteps; }
			set { if (value < 1) throw new ArgumentOutOfRangeException("value"); maxSteps = value; }
		}

		public bool IsSequenceCreated()
		{
			return current != null;
		}

		/// <summary>Opens a sequence (or returns the open one); null while undoing/redoing.</summary>
		public IUndoSequence BeginUndo(bool undoAllowed)
		{
			if (executing) return null;
			if (current == null)
			{
				current = new Sequence();
				current.Allowed = undoAllowed;
			}
			else if (!undoAllowed)
				current.Allowed = false;
			return current;
		}

		public void AddUndoCommand(IUndoCommand command)
		{
			if (command == null) throw new ArgumentNullException("command");
			if (executing) return;
			if (current == null) throw new UndoRedoManagerException("UndoRedoManager.AddUndoCommand(): no undo sequence open - call BeginUndo() first!");
			current.Commands.Add(command);
		}

		public void EndUndo(IUndoSequence sequence)
		{
			if (sequence == null || executing) return;
			if (sequence != current) throw new UndoRedoManagerException("UndoRedoManager.EndUndo(): the sequence is not the open one!");
			current = null;
			Sequence seq = (Sequence)sequence;
			if (seq.Count == 0) return;
			if (!seq.Allowed)
			{
				// a change that may not be undone makes the recorded history invalid
				undoStack.Clear();
				redoStack.Clear();
			}
			else
			{
				undoStack.Push(seq);
				redoStack.Clear();
				if (undoStack.Count > maxSteps)
				{
					object[] items = undoStack.ToArray();
					undoStack.Clear();
					for (int i = maxSteps - 1; i >= 0; i--) undoStack.Push(items[i]);
				}
			}
			OnChanged();
		}

		public bool CanUndo() { return undoStack.Count > 0 && current == null; }
		public bool CanRedo() { return redoStack.Count > 0 && current == null; }

		public void Undo()
		{
			if (!CanUndo()) throw new UndoRedoManagerException("UndoRedoManager.Undo(): nothing to undo!");
			Sequence seq = (Sequence)undoStack.Pop();
			executing = true;
			try
			{
				for (int i = seq.Commands.Count - 1; i >= 0; i--)
					((IUndoCommand)seq.Commands[i]).Undo();
			}
			catch (Exception e)
			{
				throw new UndoExecutionException("UndoRedoManager.Undo(): undo failed", e);
			}
			finally
			{
				executing = false;
			}
			redoStack.Push(seq);
			OnChanged();
		}

		public void Redo()
		{
			if (!CanRedo()) throw new UndoRedoManagerException("UndoRedoManager.Redo(): nothing to redo!");
			Sequence seq = (Sequence)redoStack.Pop();
			executing = true;
			try
			{
				foreach (IUndoCommand command in seq.Commands)
					command.Redo();
			}
			catch (Exception e)
			{
				throw new RedoExecutionException("UndoRedoManager.Redo(): redo failed", e);
			}
			finally
			{
				executing = false;
			}
			undoStack.Push(seq);
			OnChanged();
		}

		public void Clear()
		{
			undoStack.Clear();
			redoStack.Clear();
			current = null;
			OnChanged();
		}

		protected virtual void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}
}
