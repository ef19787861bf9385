// Stand-in for the CG.Controls.Grid library (outside code that can't be had here),
// written from its callers.

using System;
using System.Collections.Generic;
using CG.Controls.Grid.Data;

namespace CG.Controls.Grid.Events
{
    public delegate void AfterSelectionChangeEventHandler(object sender, TreeListElementEventArgs e);

    public class TreeListElementEventArgs : EventArgs
    {
        public TreeListElementEventArgs(IList<TreeListRow> elements)
        {
            Elements = elements;
        }

        /// <summary>The rows selected after the change.</summary>
        public IList<TreeListRow> Elements { get; }
    }
}
