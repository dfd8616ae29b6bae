// Stand-in for SourceGrid2 (ValueCellComparer): sorts cells by their values, written from the callers (Zallevia.Scan.Forms' device grid).
using System;
using System.Collections;

namespace SourceGrid2
{
    /// <summary>
    /// Compares two cells by their Value (IComparable values directly, others by their text); null sorts first.
    /// </summary>
    public class ValueCellComparer : IComparer
    {
        public virtual int Compare(object x, object y)
        {
            object vx = x is Cells.ICell ? ((Cells.ICell)x).Value : x;
            object vy = y is Cells.ICell ? ((Cells.ICell)y).Value : y;
            if (vx == null)
                return vy == null ? 0 : -1;
            if (vy == null)
                return 1;
            IComparable comparable = vx as IComparable;
            if (comparable != null && vx.GetType() == vy.GetType())
                return comparable.CompareTo(vy);
            return string.Compare(vx.ToString(), vy.ToString(), StringComparison.CurrentCulture);
        }
    }
}
