// Stand-in for the CG.Controls.Grid library (outside code that can't be had here),
// written from its callers. Columns and rows of a TreeListView; the collections keep
// the view's ListView in step with them.

using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using CG.Controls.Grid.Cells;

namespace CG.Controls.Grid.Data
{
    public enum ColumnAdjustMode
    {
        None,
        ExistingColumnsEqualSizeSpaceFilled
    }

    public enum SelectionType
    {
        Row
    }

    public class TreeListColumn
    {
        private string text;
        private int width = 100;
        private bool visible = true;

        /// <summary>Header caption.</summary>
        public string Text
        {
            get => text;
            set { text = value; Owner?.UpdateHeaders(); }
        }

        /// <summary>Width in pixels; reads the on-screen width once the column is shown.</summary>
        public int Width
        {
            get => Header?.Width ?? width;
            set { width = value; if (Header != null) Header.Width = value; }
        }

        /// <summary>Hidden columns get no ListView column, but keep their cells.</summary>
        public bool Visible
        {
            get => visible;
            set { visible = value; Owner?.RebuildColumns(); }
        }

        /// <summary>Identifies the column in the saved layout and in <c>Cells[name]</c>.</summary>
        public string Name { get; set; }
        public SortOrder SortDirection { get; set; }

        public StringAlignment AlignCellHorizontal { get; set; }
        public StringAlignment AlignCellVertical { get; set; }
        public StringAlignment AlignHeaderHorizontal { get; set; }
        public StringAlignment AlignHeaderVertical { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowResize { get; set; } = true;
        public bool Grouped { get; set; }
        public bool ShowCellSelection { get; set; } = true;
        public bool WordWrap { get; set; }
        public Image ColumnImage { get; set; }
        public string DataPropertyName { get; set; }
        public object Filter { get; set; }
        public string FormatString { get; set; }
        public string TextNonDisplay { get; set; }
        public int GroupLevel { get; set; } = -1;
        public int MinWidth { get; set; }
        public StringFormatFlags HeaderFormatFlags { get; set; }

        internal TreeListView Owner { get; set; }
        internal ColumnHeader Header { get; set; }

        /// <summary>Keeps the width the user dragged before the header is dropped.</summary>
        internal void Detach()
        {
            if (Header != null)
                width = Header.Width;
            Header = null;
        }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeListView owner;

        internal TreeListColumnCollection(TreeListView owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.RebuildColumns();
        }
    }

    public class TreeListRow
    {
        public TreeListRow(TreeListView owner)
        {
            Owner = owner;
            Cells = new TreeListCellCollection(this);
        }

        /// <summary>The caller keeps the monitor's Guid here.</summary>
        public object Tag { get; set; }

        /// <summary>One cell per column, in the order of <see cref="TreeListView.Columns"/>.</summary>
        public TreeListCellCollection Cells { get; }

        /// <summary>The row's index in <see cref="TreeListView.Rows"/>.</summary>
        public int SelectionIndex => Owner == null ? -1 : Owner.Rows.IndexOf(this);

        internal TreeListView Owner { get; set; }
    }

    /// <summary>The rows in display order; ListView item i shows row i.</summary>
    public class TreeListRowCollection : Collection<TreeListRow>
    {
        private readonly TreeListView owner;

        internal TreeListRowCollection(TreeListView owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TreeListRow item)
        {
            item.Owner = owner;
            owner.Change(() =>
            {
                base.InsertItem(index, item);
                owner.InsertListItem(index, item);
            });
        }

        protected override void RemoveItem(int index)
        {
            owner.Change(() =>
            {
                base.RemoveItem(index);
                owner.RemoveListItem(index);
            });
        }

        protected override void ClearItems()
        {
            owner.Change(() =>
            {
                base.ClearItems();
                owner.ClearListItems();
            });
        }

        /// <summary>Puts the rows in a new order without touching the ListView.</summary>
        internal void Reorder(TreeListRow[] rows)
        {
            Items.Clear();
            foreach (var row in rows)
                Items.Add(row);
        }
    }
}
