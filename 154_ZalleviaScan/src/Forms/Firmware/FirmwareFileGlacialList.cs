using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms.GlacialListView;

namespace Zallevia.Scan.Forms.Firmware
{
    /// <summary>
    /// Mouse event of a glacial list with the list region and row under the mouse.
    /// </summary>
    public class GlacialListMouseEventArgs : EventArgs
    {
        public GlacialListMouseEventArgs(GLListRegion region, int row)
        {
            Region = region;
            Row = row;
        }

        public GLListRegion Region { get; private set; }

        public int Row { get; private set; }
    }

    /// <summary>
    /// List of firmware files (file, version, release date), one row per IFirmwareInformation. A click on a row selects
    /// it and raises SelectionChanged with its information; a double click raises DoubleClick with the region hit.
    /// </summary>
    public class FirmwareFileGlacialList : GlacialList
    {
        public FirmwareFileGlacialList()
        {
            Columns.Add(new GLColumn("File") { Name = "File", Width = 200 });
            Columns.Add(new GLColumn("Version") { Name = "Version", Width = 90 });
            Columns.Add(new GLColumn("Release date") { Name = "ReleaseDate", Width = 90 });
        }

        /// <summary>
        /// The selected row's firmware information.
        /// </summary>
        public class FirmwareFileGlacialListEventArgs : EventArgs
        {
            public FirmwareFileGlacialListEventArgs(IFirmwareInformation firmwareInformation)
            {
                FirmwareInformation = firmwareInformation;
            }

            public IFirmwareInformation FirmwareInformation { get; private set; }
        }

        public event EventHandler<FirmwareFileGlacialListEventArgs> SelectionChanged;

        public new event EventHandler<GlacialListMouseEventArgs> DoubleClick;

        private IEditorServiceProvider serviceProvider;

        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            set
            {
                serviceProvider = value;
                if (serviceProvider != null && serviceProvider.TransTable != null)
                {
                    Columns[0].Text = serviceProvider.TransTable.Translate("File");
                    Columns[1].Text = serviceProvider.TransTable.Translate("Version");
                    Columns[2].Text = serviceProvider.TransTable.Translate("Release date");
                }
            }
        }

        public GLItem Add(IFirmwareInformation firmwareInformation)
        {
            GLItem item = new GLItem { Tag = firmwareInformation };
            item.SubItems.Add(new GLSubItem { Text = Path.GetFileName(firmwareInformation.File ?? string.Empty) });
            item.SubItems.Add(new GLSubItem { Text = firmwareInformation.Version });
            item.SubItems.Add(new GLSubItem { Text = firmwareInformation.ReleaseDate == DateTime.MinValue ? string.Empty : firmwareInformation.ReleaseDate.ToShortDateString() });
            return Items.Add(item);
        }

        /// <summary>
        /// The firmware information of the index-th selected row, null when fewer rows are selected.
        /// </summary>
        public IFirmwareInformation GetSelectedItem(int index)
        {
            foreach (GLItem item in Items)
            {
                if (item.Selected && index-- == 0)
                    return item.Tag as IFirmwareInformation;
            }
            return null;
        }

        /// <summary>
        /// Sorts the rows by the column's text in the column's LastSortState (the version column compares versions).
        /// </summary>
        public void SortColumn(int column)
        {
            List<GLItem> rows = new List<GLItem>();
            foreach (GLItem item in Items)
                rows.Add(item);
            Comparison<GLItem> compare = (a, b) => CompareCells(column, a, b);
            rows.Sort(compare);
            if (Columns[column].LastSortState == SortDirections.SortDescending)
                rows.Reverse();
            Items.Clear();
            foreach (GLItem row in rows)
                Items.Add(row);
        }

        private static int CompareCells(int column, GLItem a, GLItem b)
        {
            if (column == 1)
            {
                Version va, vb;
                if (System.Version.TryParse((a.SubItems[1].Text ?? string.Empty).TrimStart('V', 'v'), out va)
                    && System.Version.TryParse((b.SubItems[1].Text ?? string.Empty).TrimStart('V', 'v'), out vb))
                    return va.CompareTo(vb);
            }
            if (column == 2)
            {
                IFirmwareInformation fa = a.Tag as IFirmwareInformation, fb = b.Tag as IFirmwareInformation;
                if (fa != null && fb != null)
                    return fa.ReleaseDate.CompareTo(fb.ReleaseDate);
            }
            return string.Compare(a.SubItems[column].Text, b.SubItems[column].Text, StringComparison.OrdinalIgnoreCase);
        }

        private int RowAt(int y, out GLListRegion region)
        {
            if (y < HeaderHeight)
            {
                region = GLListRegion.header;
                return -1;
            }
            int row = (y - HeaderHeight) / Math.Max(1, ItemHeight);
            region = row < Items.Count ? GLListRegion.client : GLListRegion.nonclient;
            return region == GLListRegion.client ? row : -1;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            GLListRegion region;
            int row = RowAt(e.Y, out region);
            if (row < 0)
                return;
            foreach (GLItem item in Items)
                item.Selected = false;
            Items[row].Selected = true;
            Invalidate();
            EventHandler<FirmwareFileGlacialListEventArgs> handler = SelectionChanged;
            if (handler != null)
                handler(this, new FirmwareFileGlacialListEventArgs(Items[row].Tag as IFirmwareInformation));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            GLListRegion region;
            int row = RowAt(e.Y, out region);
            EventHandler<GlacialListMouseEventArgs> handler = DoubleClick;
            if (handler != null)
                handler(this, new GlacialListMouseEventArgs(region, row));
        }
    }
}
