using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Zallevia.EditorSDK.Forms
{
	public class VarDataGridTableStyle : DataGridTableStyle
	{
		public VarDataGridTableStyle()
		{
		}

		/// <summary>
		/// Custom collection editor to support additional properites of VarDataGridTextBoxColumn.
		/// </summary>
		private class DataGridColumnStylesCollectionEditor : CollectionEditor
		{
			protected override Type[] CreateNewItemTypes()
			{
				// These are the column types offered when a new column is added in the designer.
				// The first entry is the default choice.
				return new Type[]{typeof(VarDataGridTextBoxColumn), 
									 typeof(DataGridTextBoxColumn), 
									 typeof(DataGridBoolColumn)};
			}

			public DataGridColumnStylesCollectionEditor(Type type)
				: base(type)
			{
			}
		}


		/// <summary>
		/// Overwrites base class property to get a special collection editor.
		/// </summary>
		[Editor(typeof(DataGridColumnStylesCollectionEditor), 
			typeof(System.Drawing.Design.UITypeEditor))]
		override public GridColumnStylesCollection GridColumnStyles
		{
			get
			{
				return base.GridColumnStyles;
			}
		}
	}
}
