/*
 * Event data carrying a control and a variable. Both are stored as passed to the constructor,
 * neither is checked for null, and both are read-only afterwards.
 */
namespace Zallevia.EditorSDK.Forms
{
	using System;
	using System.Windows.Forms;
	using Zallevia.EditorSDK.Data;

	/// <summary>
	/// Summary description for DataViewEventArgs.
	/// </summary>
	public class DataViewEventArgs : EventArgs
	{
		private Control control;
		private Variable var;

		public DataViewEventArgs(Control control, Variable var) {
			this.control = control;
			this.var = var;
		}

		public Control Control {
			get { return control; }
		}

		public Variable Var {
			get { return var; }
		}
	}
}
