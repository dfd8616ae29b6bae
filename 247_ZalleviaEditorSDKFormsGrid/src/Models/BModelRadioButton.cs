namespace Zallevia.EditorSDK.Forms.Grid.Models
{
    using SourceGrid2;
    using SourceGrid2.BehaviorModels;
    using SourceGrid2.Cells;
    using SourceGrid2.Cells.Virtual;

    /// <summary>
    /// Behavior-Model eines RadioButtons.
    /// </summary>
    public class BModelRadioButton : BehaviorModelGroup
    {
        /// <summary>
        /// Wird seitens des Controls der Event 'OnMouseEnter' ausgelöst,
        /// so informiert das BehaviorModel die Zelle, daß sie neugezeichnet
        /// werden soll.
        /// </summary>
        /// <param name="e">stellt Argumente für den Mouse-Event auf der Position</param>
        public override void OnMouseEnter(PositionEventArgs e)
        {
            base.OnMouseEnter(e);
            e.Cell.Invalidate(e.Position);
        }

        /// <summary>
        /// Wird seitens des Controls der Event 'OnMouseLeave' ausgelöst,
        /// so informiert das BehaviorModel die Zelle, daß sie neugezeichnet
        /// werden soll.
        /// </summary>
        /// <param name="e">stellt Argumente für den Mouse-Event auf der Position</param>
        public override void OnMouseLeave(PositionEventArgs e)
        {
            base.OnMouseLeave(e);
            e.Cell.Invalidate(e.Position);
        }

        /// <summary>
        /// Wird seitens des Controls der Event 'OnKeyPress' ausgelöst,
        /// so informiert das BehaviorModel die Zelle, daß sie einen neuen Wert
        /// zugewiesen bekommen hat.
        /// </summary>
        /// <param name="e">stellt Argumente für das durch eine Position gehende
        /// Key Ereignis auf eine Zelle zur Verfügung.</param>
        public override void OnKeyPress(PositionKeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (e.KeyPressEventArgs.KeyChar == ' ')
                UIChangeChecked(e);
        }

        /// <summary>
        /// Wird seitens des Controls der Event 'OnClick' ausgelöst,
        /// so informiert das BehaviorModel die Zelle, daß sie einen neuen Wert
        /// zugewiesen bekommen hat.
        /// </summary>
        /// <param name="e">stellt Argumente für das durch eine Position gehende Mausereignis
        /// auf eine Zelle zur Verfügung.</param>
        public override void OnClick(PositionEventArgs e)
        {
            base.OnClick(e);

            UIChangeChecked(e);
        }

        private void UIChangeChecked(PositionEventArgs e)
        {
            PositionCollection selection = e.Cell.Grid.Selection.GetCellsPositions();

            foreach( Position pos in selection )
            {
                ICellVirtual cell = e.Grid.GetCell(pos);
                if ((cell != this) && (cell != null) && (cell is RadioButtonCell))
                {
                    e.Cell.DataModel.SetCellValue(e.Cell, e.Position, (object) true);
                }
            }
        }
    }
}
