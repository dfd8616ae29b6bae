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
    /// Row of a firmware file list that shows the device type: state image, device type (check box), file, version and
    /// release date of the file information.
    /// </summary>
    public class GLFirmwareItem : GLItem
    {
        public GLFirmwareItem(IFileInformationBase firmwareInformation, string deviceType)
        {
            FirmwareInformation = firmwareInformation;
            Tag = firmwareInformation;
            SubItems.Add(new GLSubItem());
            SubItems.Add(new GLSubItem { Text = deviceType });
            SubItems.Add(new GLSubItem { Text = Path.GetFileName(firmwareInformation.File ?? string.Empty) });
            SubItems.Add(new GLSubItem { Text = firmwareInformation.Version });
            SubItems.Add(new GLSubItem { Text = firmwareInformation.ReleaseDate == DateTime.MinValue ? string.Empty : firmwareInformation.ReleaseDate.ToShortDateString() });
        }

        public IFileInformationBase FirmwareInformation { get; private set; }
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

        public virtual IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            set
            {
                serviceProvider = value;
                if (serviceProvider != null && serviceProvider.TransTable != null)
                {
                    foreach (GLColumn column in Columns)
                    {
                        if (column.Name == "File" || column.Name == "Version" || column.Name == "DeviceType")
                            column.Text = serviceProvider.TransTable.Translate(column.Name);
                        else if (column.Name == "ReleaseDate")
                            column.Text = serviceProvider.TransTable.Translate("Release date");
                    }
                }
            }
        }

        /// <summary>
        /// Columns a list shows besides the file: the device type (with a state image column before it and a check box in
        /// each row), the version and the release date.
        /// </summary>
        public enum ColumnTypes
        {
            DeviceType,
            Version,
            ReleaseDate
        }

        public void ShowColumn(ColumnTypes columnType)
        {
            if (Columns[columnType.ToString()] != null)
                return;
            switch (columnType)
            {
                case ColumnTypes.DeviceType:
                    Columns.Insert(0, new GLColumn(string.Empty) { Name = "State", Width = 24 });
                    Columns.Insert(1, new GLColumn("DeviceType") { Name = "DeviceType", Width = 120, CheckBoxes = true });
                    break;
                case ColumnTypes.Version:
                    Columns.Insert(Columns.IndexOf(Columns["File"]) + 1, new GLColumn("Version") { Name = "Version", Width = 90 });
                    break;
                case ColumnTypes.ReleaseDate:
                    Columns.Insert(Columns.IndexOf(Columns["Version"] ?? Columns["File"]) + 1, new GLColumn("Release date") { Name = "ReleaseDate", Width = 90 });
                    break;
            }
        }

        public void HideColumn(ColumnTypes columnType)
        {
            Columns.Remove(Columns[columnType.ToString()]);
            if (columnType == ColumnTypes.DeviceType)
                Columns.Remove(Columns["State"]);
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
            Comparison<GLItem> compare = (a, b) => CompareCells(column, Columns[column].Name, a, b);
            rows.Sort(compare);
            if (Columns[column].LastSortState == SortDirections.SortDescending)
                rows.Reverse();
            Items.Clear();
            foreach (GLItem row in rows)
                Items.Add(row);
        }

        private static int CompareCells(int column, string name, GLItem a, GLItem b)
        {
            if (name == "Version")
            {
                Version va, vb;
                if (System.Version.TryParse((a.SubItems[column].Text ?? string.Empty).TrimStart('V', 'v'), out va)
                    && System.Version.TryParse((b.SubItems[column].Text ?? string.Empty).TrimStart('V', 'v'), out vb))
                    return va.CompareTo(vb);
            }
            if (name == "ReleaseDate")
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
