// Stand-in for the CG.Controls.Grid library (outside code that can't be had here),
// written from its callers. A cell is shown by the owning TreeListView's ListView;
// changing Value or CellImage updates the row on screen.

using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using CG.Controls.Grid.Data;

namespace CG.Controls.Grid.Cells
{
    public class TreeListCell
    {
        private object value;
        private Image cellImage;

        public TreeListCell(string text)
        {
            value = text;
        }

        /// <summary>The cell's content: text, or a bool for image cells.</summary>
        public object Value
        {
            get => value;
            set { this.value = value; Changed(); }
        }

        /// <summary>Shown beside the row when the cell is in the first column.</summary>
        public Image CellImage
        {
            get => cellImage;
            set { cellImage = value; Changed(); }
        }

        internal TreeListRow Row { get; set; }

        internal virtual string DisplayText => Convert.ToString(value, CultureInfo.CurrentCulture);

        private void Changed() => Row?.Owner?.UpdateRow(Row);
    }

    /// <summary>A cell that shows an image; its Value is a bool.</summary>
    public class ImageCell : TreeListCell
    {
        public ImageCell(bool value, Image image) : base(null)
        {
            Value = value;
            CellImage = image;
        }

        public bool ScaleToRowHeight { get; set; }

        internal override string DisplayText => string.Empty;
    }

    /// <summary>A yes/no cell, shown as a check mark or a cross.</summary>
    public class BoolImageCell : TreeListCell
    {
        public BoolImageCell(bool value) : base(null)
        {
            Value = value;
        }

        internal override string DisplayText => Value is bool b ? (b ? "\u2713" : "\u2717") : string.Empty;
    }

    /// <summary>The cells of a row, in the order of the grid's columns.</summary>
    public class TreeListCellCollection : Collection<TreeListCell>
    {
        private readonly TreeListRow row;

        internal TreeListCellCollection(TreeListRow row)
        {
            this.row = row;
        }

        /// <summary>The cell under the column with this Name.</summary>
        public TreeListCell this[string columnName]
        {
            get
            {
                var columns = row.Owner?.Columns;
                int index = columns == null ? -1 : columns.IndexOf(columns.FirstOrDefault(c => c.Name == columnName));
                if (index < 0 || index >= Count)
                    throw new ArgumentException("The row has no cell for column '" + columnName + "'.", nameof(columnName));
                return this[index];
            }
        }

        protected override void InsertItem(int index, TreeListCell item)
        {
            item.Row = row;
            base.InsertItem(index, item);
            row.Owner?.UpdateRow(row);
        }
    }
}
