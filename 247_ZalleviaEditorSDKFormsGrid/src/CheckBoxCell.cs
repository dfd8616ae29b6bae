/*
 * Wraps a data-bound cell as a boolean check box. Construction gives it a bool data model, a
 * check-box visual model and the check-box behavior. The Caption setter later moves both box and
 * text between centred and left alignment. Reads and writes go through the base GetValue and
 * SetValue, and GetCheckBoxStatus bundles edit permission, checked state and caption for drawing.
 */
using System; 

using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;

using SourceLibrary.Drawing;

namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// Summary description for CheckBoxCell.
	/// </summary>
	public class CheckBoxCell : DataCell, ICellCheckBox
	{
		private string caption = null;

		/// <summary>
		/// Set once the shared visual model has been swapped for a private clone; after that,
		/// alignment changes edit the clone in place.
		/// </summary>
		private bool vModelCloned;


		public CheckBoxCell(System.Data.DataRow row, System.Data.DataColumn column)
			:base(row, column)
		{
			InitModels();
		}
	
		public CheckBoxCell(System.Data.DataRow row, System.Data.DataColumn column, IMapping mapping)
			:base(row, column, mapping)
		{
			InitModels();
		}

		public CheckBoxCell(Data.Variable variable)
			:base(variable)
		{
			InitModels();
		}

		public CheckBoxCell(DataCell baseCell):base(baseCell)
		{
			InitModels();
		}


		public string Caption
		{
			get { return caption; }
			set
			{
				caption = value;
				UpdateVisualModel();
				Invalidate();
			}
		}

		private void InitModels()
		{
			this.DataModel = new DataModelBase(typeof(bool));
			this.InitVisualModel();
			
			this.Behaviors.Add(BModelCheckBox.Default);
		}

		private void InitVisualModel()
		{
			// Constructors reach this while caption is still null, so a new cell starts on
			// VModelCheckBox.Default.
			if (caption == null || caption.Length <= 0)
			{
				this.VisualModel = VModelCheckBox.Default;
			}
			else
			{
				this.VisualModel = VModelCheckBox.MiddleLeftAlign;
			}
		}

		private void UpdateVisualModel()
		{
			VModelCheckBox model = this.VisualModel as VModelCheckBox;
			if (model != null)
			{
				ContentAlignment alignment;

				if (caption == null || caption.Length <= 0)
				{
					alignment = ContentAlignment.MiddleCenter;
				}
				else
				{
					alignment = ContentAlignment.MiddleLeft;
				}

				// A model is cloned only when its alignment differs: setting Caption to "Yes" on a
				// cell still using the default MiddleCenter model clones it once, so the
				// MiddleLeft change does not reach other cells.
				if (!vModelCloned && (model.CheckBoxAlignment != alignment || model.TextAlignment != alignment))
				{
					model = (VModelCheckBox)this.VisualModel.Clone(false);
					vModelCloned = true;
					this.VisualModel = model;
				}

				model.CheckBoxAlignment = alignment;
				model.TextAlignment = alignment;
			}
		}

		public CheckBoxStatus GetCheckBoxStatus(Position p_Position)
		{
			return new CheckBoxStatus(this.DataModel.EnableEdit, this.GetCheckedValue(p_Position), caption);
		}

		public void SetCheckedValue(Position p_Position, bool p_bChecked)
		{
			this.SetValue(p_Position, p_bChecked);
		}

		public bool GetCheckedValue(Position p_Position)
		{
			// Convert.ToBoolean turns a null value into false.
			return Convert.ToBoolean(GetValue(p_Position));
		}
	}
}
