// Stand-in for the CG.Controls.Grid library (outside code that can't be had here),
// written from its callers. TreeListView hosts a standard ListView in Details view,
// which does the drawing, selection, header clicks and key handling.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CG.Controls.Common;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using CG.Controls.Grid.Events;
using CG.Controls.Grid.Render;

namespace CG.Controls.Grid
{
    public class TreeListView : Control
    {
        private readonly ListView list = new ListView
        {
            Dock = DockStyle.Fill,
            View = View.Details,
            FullRowSelect = true,
            HideSelection = false,
            MultiSelect = false
        };

        private readonly Label busyLabel = new Label
        {
            Visible = false,
            AutoSize = false,
            Size = new Size(240, 40),
            Anchor = AnchorStyles.None,
            BorderStyle = BorderStyle.FixedSingle,
            BackColor = SystemColors.Info,
            ForeColor = SystemColors.InfoText,
            ImageAlign = ContentAlignment.MiddleLeft,
            TextAlign = ContentAlignment.MiddleCenter
        };

        private readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        private readonly Dictionary<Image, int> imageIndexes = new Dictionary<Image, int>();
        private TreeListColumn sortColumn;
        private int changing;
        private bool selectionChanged;

        public TreeListView()
        {
            Columns = new TreeListColumnCollection(this);
            Rows = new TreeListRowCollection(this);
            list.SmallImageList = images;
            list.SelectedIndexChanged += (s, e) =>
            {
                if (changing > 0)
                    selectionChanged = true;
                else
                    OnAfterSelectionChange();
            };
            list.ColumnClick += (s, e) => SortBy((TreeListColumn)list.Columns[e.Column].Tag);
            list.KeyUp += (s, e) => OnKeyUp(e);
            list.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(busyLabel);
            Controls.Add(list);
        }

        public event AfterSelectionChangeEventHandler AfterSelectionChange;

        public TreeListColumnCollection Columns { get; }
        public TreeListRowCollection Rows { get; }

        /// <summary>The selected rows, in row order.</summary>
        public ReadOnlyCollection<TreeListRow> SelectedElements =>
            list.SelectedIndices.Cast<int>().Where(i => i < Rows.Count).OrderBy(i => i).Select(i => Rows[i]).ToList().AsReadOnly();

        public bool MultiSelect
        {
            get => list.MultiSelect;
            set => list.MultiSelect = value;
        }

        public bool ShowColumnHeaders
        {
            get => list.HeaderStyle != ColumnHeaderStyle.None;
            set => list.HeaderStyle = value ? ColumnHeaderStyle.Clickable : ColumnHeaderStyle.None;
        }

        public bool AllowReorderColumns
        {
            get => list.AllowColumnReorder;
            set => list.AllowColumnReorder = value;
        }

        /// <summary>The menu shown on right-click in the list.</summary>
        public ContextMenuStrip RowContextMenu
        {
            get => list.ContextMenuStrip;
            set => list.ContextMenuStrip = value;
        }

        public string BusyWaitText
        {
            get => busyLabel.Text;
            set => busyLabel.Text = value;
        }

        public Image BusyWaitImage
        {
            get => busyLabel.Image;
            set => busyLabel.Image = value;
        }

        /// <summary>Header clicks sort the rows.</summary>
        public bool AllowSort { get; set; } = true;

        /// <summary>The column <see cref="DoSort"/> sorts by, in its <see cref="TreeListColumn.SortDirection"/>.</summary>
        public TreeListColumn SortColumn
        {
            get => sortColumn;
            set { sortColumn = value; UpdateHeaders(); }
        }

        // Designer settings that the ListView has no use for.
        public bool CustomizeMenuEnabled { get; set; }
        public bool AllowDrag { get; set; }
        public bool AllowResizeColumns { get; set; }
        public bool AllowResizeRows { get; set; }
        public bool AutoSortWhenRowsAdded { get; set; }
        public bool HotTracking { get; set; }
        public bool RangeSelect { get; set; }
        public bool ShowBorder { get; set; }
        public bool ShowFilterRow { get; set; }
        public bool ShowGroupBox { get; set; }
        public bool ShowHeaderSelection { get; set; }
        public bool ShowRowHeaders { get; set; }
        public bool ShowSelection { get; set; }
        public bool ShowSelectionBorder { get; set; }
        public bool ShowSummaryRow { get; set; }
        public bool TreeMode { get; set; }
        public Color AlternatingRowColor { get; set; }
        public Color BackColorContent { get; set; }
        public Color GridLineColorHorizontal { get; set; }
        public Color GridLineColorVertical { get; set; }
        public Color HoverBackColor { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionForeColor { get; set; }
        public int ChildRowIndent { get; set; }
        public int ColumnHeadersHeight { get; set; }
        public int FixedColumnCount { get; set; }
        public int GroupBoxHeight { get; set; }
        public int GroupHeight { get; set; }
        public int RowHeadersWidth { get; set; }
        public int RowHeight { get; set; }
        public int SummaryRowHeight { get; set; }
        public int WheelDelta { get; set; }
        public byte AlphaBackColor { get; set; }
        public Font FontColumnHeader { get; set; }
        public string GroupBoxText { get; set; }
        public ColumnAdjustMode ColumnAdjustMode { get; set; }
        public GridLines GridLines { get; set; }
        public VistaTreeListRenderer Renderer { get; set; }
        public EnRenderType RenderType { get; set; }
        public SelectionType SelectionType { get; set; }
        public TreeListImageColumn TreeColumn { get; set; }

        public void Remove(TreeListRow row) => Rows.Remove(row);

        public void RemoveSelectedRows() => Change(() =>
        {
            foreach (var row in SelectedElements)
                Rows.Remove(row);
        });

        /// <summary>Sorts the rows by <see cref="SortColumn"/>; does nothing when its direction is None.</summary>
        public void DoSort()
        {
            int index = Columns.IndexOf(SortColumn);
            if (index >= 0 && SortColumn.SortDirection != SortOrder.None)
            {
                var comparer = Comparer<object>.Create(CompareValues);
                Func<TreeListRow, object> key = r => index < r.Cells.Count ? r.Cells[index].Value : null;
                var sorted = SortColumn.SortDirection == SortOrder.Ascending
                    ? Rows.OrderBy(key, comparer) : Rows.OrderByDescending(key, comparer);
                var selected = SelectedElements;
                Rows.Reorder(sorted.ToArray());
                RebuildItems(selected);
            }
            UpdateHeaders();
        }

        /// <summary>Shows the busy overlay over the list.</summary>
        public void StartBusyWait()
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)StartBusyWait);
                return;
            }
            busyLabel.Location = new Point(Math.Max(0, (Width - busyLabel.Width) / 2), Math.Max(0, (Height - busyLabel.Height) / 2));
            busyLabel.Visible = true;
            busyLabel.BringToFront();
            busyLabel.Update();
        }

        public void StopBusyWait()
        {
            if (InvokeRequired)
                BeginInvoke((Action)(() => busyLabel.Visible = false));
            else
                busyLabel.Visible = false;
        }

        /// <summary>The column layout as XML: display order, widths and sort column.</summary>
        public string SaveSettings()
        {
            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement("TreeListView")) as XmlElement;
            if (SortColumn != null && Columns.Contains(SortColumn))
            {
                root.SetAttribute("SortColumn", SortColumn.Name);
                root.SetAttribute("SortDirection", SortColumn.SortDirection.ToString());
            }
            foreach (var column in ColumnsInDisplayOrder())
            {
                var element = (XmlElement)root.AppendChild(doc.CreateElement("Column"));
                element.SetAttribute("Name", column.Name);
                element.SetAttribute("Width", column.Width.ToString(CultureInfo.InvariantCulture));
            }
            return doc.OuterXml;
        }

        /// <summary>Applies a layout from <see cref="SaveSettings"/>.</summary>
        /// <exception cref="XmlException">The text is not XML.</exception>
        /// <exception cref="ArgumentException">The XML is not a layout of these columns.</exception>
        public void LoadSettings(string settings)
        {
            var doc = new XmlDocument();
            doc.LoadXml(settings);
            var root = doc.DocumentElement;
            if (root.Name != "TreeListView")
                throw new ArgumentException("The text is not a column layout.", nameof(settings));

            var order = new List<TreeListColumn>();
            var widths = new List<int>();
            foreach (XmlElement element in root.SelectNodes("Column"))
            {
                var column = FindColumn(element.GetAttribute("Name"));
                if (!int.TryParse(element.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int width) || width < 0)
                    throw new ArgumentException("Invalid width for column '" + column.Name + "'.", nameof(settings));
                order.Add(column);
                widths.Add(width);
            }
            TreeListColumn sortColumn = null;
            var direction = SortOrder.None;
            if (root.HasAttribute("SortColumn"))
            {
                sortColumn = FindColumn(root.GetAttribute("SortColumn"));
                direction = (SortOrder)Enum.Parse(typeof(SortOrder), root.GetAttribute("SortDirection"));
            }

            for (int i = 0; i < order.Count; i++)
                order[i].Width = widths[i];
            int displayIndex = 0;
            foreach (var column in order.Concat(ColumnsInDisplayOrder()).Distinct().Where(c => c.Header != null).ToList())
                column.Header.DisplayIndex = displayIndex++;
            if (sortColumn != null)
            {
                foreach (var column in Columns)
                    column.SortDirection = SortOrder.None;
                sortColumn.SortDirection = direction;
                SortColumn = sortColumn;
            }
            UpdateHeaders();
        }

        protected virtual void OnAfterSelectionChange() =>
            AfterSelectionChange?.Invoke(this, new TreeListElementEventArgs(SelectedElements));

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            list.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                images.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Runs a change of rows, raising AfterSelectionChange once at the end if the selection moved.</summary>
        internal void Change(Action action)
        {
            changing++;
            try
            {
                action();
            }
            finally
            {
                changing--;
            }
            if (changing == 0 && selectionChanged)
            {
                selectionChanged = false;
                OnAfterSelectionChange();
            }
        }

        internal void InsertListItem(int index, TreeListRow row)
        {
            var item = new ListViewItem { Tag = row };
            FillItem(item, row);
            list.Items.Insert(index, item);
        }

        internal void RemoveListItem(int index)
        {
            bool wasSelected = list.Items[index].Selected;
            list.Items.RemoveAt(index);
            selectionChanged |= wasSelected;
        }

        internal void ClearListItems()
        {
            selectionChanged |= list.SelectedIndices.Count > 0;
            list.Items.Clear();
        }

        /// <summary>Shows the row's current cell values.</summary>
        internal void UpdateRow(TreeListRow row)
        {
            int index = Rows.IndexOf(row);
            if (index >= 0 && index < list.Items.Count)
                FillItem(list.Items[index], row);
        }

        /// <summary>Recreates the ListView columns (visible columns, in collection order) and items.</summary>
        internal void RebuildColumns()
        {
            list.BeginUpdate();
            foreach (ColumnHeader header in list.Columns)
                ((TreeListColumn)header.Tag).Detach();
            list.Columns.Clear();
            foreach (var column in Columns.Where(c => c.Visible))
            {
                column.Header = new ColumnHeader { Tag = column, Width = column.Width };
                list.Columns.Add(column.Header);
            }
            UpdateHeaders();
            RebuildItems(SelectedElements);
            list.EndUpdate();
        }

        /// <summary>Writes the captions, marking the sort column with an arrow.</summary>
        internal void UpdateHeaders()
        {
            foreach (ColumnHeader header in list.Columns)
            {
                var column = (TreeListColumn)header.Tag;
                string arrow = column != SortColumn ? string.Empty
                    : column.SortDirection == SortOrder.Ascending ? " \u25B2"
                    : column.SortDirection == SortOrder.Descending ? " \u25BC" : string.Empty;
                header.Text = column.Text + arrow;
            }
        }

        private void RebuildItems(IList<TreeListRow> selected) => Change(() =>
        {
            list.BeginUpdate();
            list.Items.Clear();
            foreach (var row in Rows)
                InsertListItem(list.Items.Count, row);
            foreach (var row in selected)
            {
                int index = Rows.IndexOf(row);
                if (index >= 0)
                    list.Items[index].Selected = true;
            }
            list.EndUpdate();
        });

        private void FillItem(ListViewItem item, TreeListRow row)
        {
            var shown = list.Columns.Cast<ColumnHeader>().Select(h => Columns.IndexOf((TreeListColumn)h.Tag)).ToList();
            var cells = shown.Select(i => i >= 0 && i < row.Cells.Count ? row.Cells[i] : null).ToList();
            while (item.SubItems.Count < Math.Max(1, shown.Count))
                item.SubItems.Add(string.Empty);
            for (int i = 0; i < cells.Count; i++)
                item.SubItems[i].Text = cells[i]?.DisplayText ?? string.Empty;
            item.ImageIndex = ImageIndex(cells.FirstOrDefault()?.CellImage);
        }

        private int ImageIndex(Image image)
        {
            if (image == null)
                return -1;
            if (!imageIndexes.TryGetValue(image, out int index))
            {
                images.Images.Add(image);
                index = imageIndexes[image] = images.Images.Count - 1;
            }
            return index;
        }

        private void SortBy(TreeListColumn column)
        {
            if (!AllowSort)
                return;
            var direction = column == SortColumn && column.SortDirection == SortOrder.Ascending
                ? SortOrder.Descending : SortOrder.Ascending;
            foreach (var other in Columns)
                other.SortDirection = SortOrder.None;
            column.SortDirection = direction;
            SortColumn = column;
            DoSort();
        }

        private IEnumerable<TreeListColumn> ColumnsInDisplayOrder() =>
            Columns.Where(c => c.Header != null).OrderBy(c => c.Header.DisplayIndex).Concat(Columns.Where(c => c.Header == null));

        private TreeListColumn FindColumn(string name) =>
            Columns.FirstOrDefault(c => c.Name == name) ?? throw new ArgumentException("No column is named '" + name + "'.");

        private static int CompareValues(object a, object b)
        {
            if (a is IComparable comparable && b != null && a.GetType() == b.GetType())
                return comparable.CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
