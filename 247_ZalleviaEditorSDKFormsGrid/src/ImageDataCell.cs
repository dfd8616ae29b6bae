/*
 * A DataCell that shows its value as an image: reading Value turns the stored value into an index
 * into the grid's SmallImageList, sets that image centered on the cell's visual model and returns
 * empty text.
 */
using System;
using SourcerLib = SourceGrid2;
using System.Data;
using Zallevia.EditorSDK.Data;

using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class ImageDataCell:DataCell
	{
		public ImageDataCell(DataRow row, DataColumn column) : base(row, column)
		{}

		public ImageDataCell(DataRow row, DataColumn column, IMapping mapping) : base(row, column, mapping)
		{}

		public ImageDataCell(Variable variable) : base(variable)
		{}

		public ImageDataCell(DataCell baseCell):base(baseCell)
		{}	

		public override object Value
		{
			get
			{				
				object v = base.Value;
				
				if(v != null)
				{
					int i = 0;
					try
					{
						// A value that cannot be converted is written to the console and index 0
						// is used.
						i = Convert.ToInt32(v);
					}
					catch(Exception e)
					{
						System.Console.WriteLine(e);
					}	

					SourcerLib.VisualModels.Common cm = VisualModel as SourcerLib.VisualModels.Common;

					SDataGrid grid = Grid as SDataGrid;							
					if((cm != null)&&(grid != null)&&(grid.SmallImageList != null))				
					{
						// An index at or past the list's count leaves the visual model's current
						// image unchanged.
						if(grid.SmallImageList.Images.Count > i)
						{
							cm.Image = grid.SmallImageList.Images[i];
							cm.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
						}
					}
				}
				// Always empty, so no text is drawn over the image; reading Value is what updates
				// the image.
				return String.Empty;
			}			
		}
	}
}
