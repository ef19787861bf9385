// Stand-in for the CG.Controls.Grid library (outside code that can't be had here),
// written from its callers. The renderer only carries the designer's colours; the
// grid is drawn by a standard ListView (see TreeListView).

using System.Drawing;

namespace CG.Controls.Grid.Render
{
    public enum GridLines
    {
        None,
        InnerCellVertical
    }

    public class VistaTreeListRenderer
    {
        public Color BackColorColumnDragFrom { get; set; }
        public Color BackColorColumnDragTo { get; set; }
        public Color BackColorColumnHeaderFrom { get; set; }
        public Color BackColorColumnHeaderTo { get; set; }
        public Color BackColorColumnHoverFrom { get; set; }
        public Color BackColorColumnHoverTo { get; set; }
        public Color BackColorColumnSortedFrom { get; set; }
        public Color BackColorColumnSortedTo { get; set; }
        public Color BackColorElementSelectedFrom { get; set; }
        public Color BackColorElementSelectedTo { get; set; }
        public Color BackColorGroupBox { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColorDragColumn { get; set; }
        public Color BorderColorHover { get; set; }
        public Color ColorMoveIndicator { get; set; }
        public Color ColorResizeIndicator { get; set; }
        public bool UseSelectionBackColor { get; set; }
    }
}
