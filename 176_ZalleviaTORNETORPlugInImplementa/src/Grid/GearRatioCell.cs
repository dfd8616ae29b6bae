using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;
using SourceGrid2.DataModels;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.Cells.Virtual;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Grid
{
    /// <summary>
    /// Implements an gear factor cell for data controls
    /// </summary>
	public class GearRatioCell : SourceGrid2.Cells.Real.Cell, IDisposable
	{
        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="gearRatioVar">a variable</param>
        /// <param name="serviceProvider">a service provider</param>
        public GearRatioCell(Variable gearRatioVar, IEditorServiceProvider serviceProvider)
            : base(null, new GearRatioDataModel(gearRatioVar, serviceProvider), new GearRatioVisualModel(serviceProvider))
        {
            this.gearRatioVar = gearRatioVar;
            this.serviceProvider = serviceProvider;
            this.serviceProvider.TransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Release unmanaged ressources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Internal dispose method
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Remove all events out
                    serviceProvider.TransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);
                    serviceProvider = null;
                }
            }

            disposed = true;
        }
        #endregion

        #region public properties
        /// <summary>
        /// provide visibility into valid state
        /// </summary>
        internal bool Valid
        {
            get
            {
                return this.gearRatioVar.Valid;
            }
        }
        #endregion

        private Variable gearRatioVar;

        private IEditorServiceProvider serviceProvider;
        private bool disposed;

        /// <summary>
        /// return value to display
        /// </summary>
        public override object GetValue(Position p_Position)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} : {1}", this.gearRatioVar["Numerator"].Value.IntValue, this.gearRatioVar["Denominator"].Value.IntValue);
        }


        private class GearRatioVisualModel : SourceGrid2.VisualModels.Common
        {
            internal GearRatioVisualModel(IEditorServiceProvider serviceProvider)
            {
                this.serviceProvider = serviceProvider;
            }

            protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
            {
                GearRatioCell myCell = cell as GearRatioCell;
                if (myCell != null && !myCell.Valid)
                {
                    // draw a red border
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, ErrorBorder);

                    // register tooltiptext
                    myCell.ToolTipText = serviceProvider.TransTable.Translate("ValidationMessage_InvalidGearFactor");
                }
                else
                {
                    // Draw border normally
                    base.DrawCell_Border(cell, cellPosition, e, clientRectangle);

                    // reset Tooltiptext
                    myCell.ToolTipText = string.Empty;
                }
            }

            private static readonly RectangleBorder ErrorBorder = new RectangleBorder(new SourceGrid2.Border(Color.Red, 2), false, null);
            private IEditorServiceProvider serviceProvider;
        }

        /// <summary>
        /// hosts a visible GearRatioEditor at the grid control
        /// </summary>
        private class GearRatioDataModel : DModelControlBase
		{
            #region ctor
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="gearRatioVar">a variable</param>
            /// <param name="serviceProvider">a service provider</param>
            public GearRatioDataModel(Variable gearRatioVar, IEditorServiceProvider serviceProvider)
                : base(typeof(object))
            {
                this.gearRatioVar = gearRatioVar;
                this.serviceProvider = serviceProvider;
            }
            #endregion

            #region override CreateEditorControl
            /// <summary>
            /// Creates the editor control used when the cell is on edit mode.
            /// </summary>
            /// <returns>The editor</returns>
            public override Control CreateEditorControl()
            {
                Controls.GearRatioControl control = new Controls.GearRatioControl();

                control.NumeratorValueVar = this.gearRatioVar["Numerator"].FullName;
                control.DenominatorValueVar = this.gearRatioVar["Denominator"].FullName;
                control.ServiceProvider = this.serviceProvider;

                return control;
            }
            #endregion

            /// <summary>
            /// Return a dummy value because we take the values directly from our datamodel
            /// </summary>
            public override object GetEditedValue()

            {
                //Das hat den Funktion den GetCellValue zu ueberwinden, damit die zelle aktualisierung nach jeder GetEditValue aufruf (wenn neuer wert vom box geholt wird) 
                return 1;
            }

            private Variable gearRatioVar;

            private IEditorServiceProvider serviceProvider;
		}
		private void TransTable_LanguageChanged(object sender, EventArgs e)
		{
			this.Invalidate();
		}

	}
}
