// Stand-in for the CG.Controls.Grid library (outside code that can't be had here),
// written from its callers. The special columns behave like text columns; their
// cells (ImageCell, BoolImageCell) decide what is shown.

using CG.Controls.Grid.Data;

namespace CG.Controls.Grid.Columns
{
    /// <summary>A column of yes/no cells.</summary>
    public class BoolImageColumn : TreeListColumn
    {
    }

    /// <summary>A column of image cells; as the first column it shows the row's image.</summary>
    public class TreeListImageColumn : TreeListColumn
    {
    }
}
