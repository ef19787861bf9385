namespace A
{
    public sealed partial class MIT : System.Windows.Forms.Form, SyroNor.Core.Plugin.Contracts.IMonitoringPluginHost
    {
        private void N()
        {
            fh = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager m = new System.ComponentModel.ComponentResourceManager(
                typeof(A.MIT));
            CG.Controls.Grid.Render.VistaTreeListRenderer @as = new CG.Controls.Grid.Render.VistaTreeListRenderer();
            fs = new System.Windows.Forms.SplitContainer();
            hb = new CG.Controls.Grid.TreeListView();
            hc = new CG.Controls.Grid.Columns.TreeListImageColumn();
            hd = new CG.Controls.Grid.Data.TreeListColumn();
            he = new CG.Controls.Grid.Data.TreeListColumn();
            hf = new CG.Controls.Grid.Columns.BoolImageColumn();
            hg = new CG.Controls.Grid.Columns.BoolImageColumn();
            hh = new CG.Controls.Grid.Columns.BoolImageColumn();
            hu = new CG.Controls.Grid.Data.TreeListColumn();
            hi = new CG.Controls.Grid.Data.TreeListColumn();
            hj = new CG.Controls.Grid.Data.TreeListColumn();
            ir = new CG.Controls.Grid.Data.TreeListColumn();
            je = new CG.Controls.Grid.Data.TreeListColumn();
            fp = new System.Windows.Forms.ContextMenuStrip(fh);
            ja = new System.Windows.Forms.ToolStripMenuItem();
            ik = new System.Windows.Forms.ToolStripMenuItem();
            il = new System.Windows.Forms.ToolStripMenuItem();
            im = new System.Windows.Forms.ToolStripSeparator();
            fu = new System.Windows.Forms.ToolStripMenuItem();
            gq = new System.Windows.Forms.ToolStripMenuItem();
            fq = new System.Windows.Forms.ToolStripMenuItem();
            it = new System.Windows.Forms.ToolStripMenuItem();
            fr = new System.Windows.Forms.ToolStripMenuItem();
            fy = new System.Windows.Forms.ToolStripMenuItem();
            hq = new System.Windows.Forms.ToolStripSeparator();
            gn = new System.Windows.Forms.ToolStripMenuItem();
            fw = new System.Windows.Forms.ToolStripMenuItem();
            fv = new System.Windows.Forms.ToolStripMenuItem();
            gy = new System.Windows.Forms.TabControl();
            ih = new System.Windows.Forms.TabPage();
            ij = new System.Windows.Forms.RichTextBox();
            iv = new System.Windows.Forms.ContextMenuStrip(fh);
            UG = new System.Windows.Forms.ToolStripMenuItem();
            iw = new System.Windows.Forms.ToolStripMenuItem();
            fi = new System.Windows.Forms.TextBox();
            fj = new System.Windows.Forms.Label();
            fk = new System.Windows.Forms.Button();
            fl = new System.Windows.Forms.NotifyIcon(fh);
            fm = new System.Windows.Forms.ContextMenuStrip(fh);
            ht = new System.Windows.Forms.ToolStripMenuItem();
            fz = new System.Windows.Forms.ToolStripMenuItem();
            hl = new System.Windows.Forms.ToolStripSeparator();
            gk = new System.Windows.Forms.ToolStripMenuItem();
            hm = new System.Windows.Forms.ToolStripSeparator();
            hn = new System.Windows.Forms.ToolStripMenuItem();
            gr = new System.Windows.Forms.ToolStripSeparator();
            gf = new System.Windows.Forms.ToolStripMenuItem();
            fn = new System.Windows.Forms.ImageList(fh);
            fo = new System.Windows.Forms.Timer(fh);
            fx = new System.Windows.Forms.OpenFileDialog();
            gi = new System.Windows.Forms.StatusStrip();
            jd = new System.Windows.Forms.ToolStripStatusLabel();
            gj = new System.Windows.Forms.ToolStripStatusLabel();
            ig = new System.Windows.Forms.ToolStripStatusLabel();
            ii = new System.Windows.Forms.ToolStripStatusLabel();
            id = new System.Windows.Forms.ToolStripStatusLabel();
            ie = new System.Windows.Forms.ToolStripStatusLabel();
            ft = new System.Windows.Forms.Button();
            gw = new System.Windows.Forms.ToolStripMenuItem();
            gb = new System.Windows.Forms.ToolStripMenuItem();
            jf = new System.Windows.Forms.ToolStripSeparator();
            QY = new System.Windows.Forms.ToolStripMenuItem();
            GY = new System.Windows.Forms.ToolStripMenuItem();
            ho = new System.Windows.Forms.ToolStripSeparator();
            ga = new System.Windows.Forms.ToolStripMenuItem();
            iz = new System.Windows.Forms.ToolStripMenuItem();
            io = new System.Windows.Forms.ToolStripMenuItem();
            ip = new System.Windows.Forms.ToolStripMenuItem();
            iq = new System.Windows.Forms.ToolStripSeparator();
            gc = new System.Windows.Forms.ToolStripMenuItem();
            gs = new System.Windows.Forms.ToolStripMenuItem();
            gt = new System.Windows.Forms.ToolStripMenuItem();
            iu = new System.Windows.Forms.ToolStripMenuItem();
            gu = new System.Windows.Forms.ToolStripMenuItem();
            gv = new System.Windows.Forms.ToolStripMenuItem();
            hp = new System.Windows.Forms.ToolStripSeparator();
            go = new System.Windows.Forms.ToolStripMenuItem();
            ge = new System.Windows.Forms.ToolStripMenuItem();
            gd = new System.Windows.Forms.ToolStripMenuItem();
            gg = new System.Windows.Forms.ToolStripMenuItem();
            gl = new System.Windows.Forms.ToolStripMenuItem();
            iy = new System.Windows.Forms.ToolStripMenuItem();
            hr = new System.Windows.Forms.ToolStripMenuItem();
            hs = new System.Windows.Forms.ToolStripSeparator();
            hv = new System.Windows.Forms.ToolStripMenuItem();
            ib = new System.Windows.Forms.ToolStripMenuItem();
            hx = new System.Windows.Forms.ToolStripMenuItem();
            ic = new System.Windows.Forms.ToolStripSeparator();
            gh = new System.Windows.Forms.ToolStripMenuItem();
            gx = new System.Windows.Forms.ToolStripMenuItem();
            gm = new System.Windows.Forms.Panel();
            gp = new System.Windows.Forms.Timer(fh);
            gz = new System.Windows.Forms.Timer(fh);
            ha = new System.Windows.Forms.SaveFileDialog();
            hk = new System.Windows.Forms.MenuStrip();
            hy = new System.Windows.Forms.ToolStripMenuItem();
            hz = new System.Windows.Forms.ToolStripMenuItem();
            hw = new System.Windows.Forms.HelpProvider();
            ia = new System.Windows.Forms.Timer(fh);
            ix = new System.Windows.Forms.Timer(fh);
            jb = new System.Windows.Forms.ImageList(fh);
            jc = new System.Windows.Forms.Timer(fh);
            ((System.ComponentModel.ISupportInitialize)(fs)).BeginInit();
            fs.Panel1.SuspendLayout();
            fs.Panel2.SuspendLayout();
            fs.SuspendLayout();
            fp.SuspendLayout();
            gy.SuspendLayout();
            ih.SuspendLayout();
            iv.SuspendLayout();
            fm.SuspendLayout();
            gi.SuspendLayout();
            gm.SuspendLayout();
            hk.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlPanel
            // 
            m.ApplyResources(fs, "fs");
            fs.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            fs.Name = "fs";
            // 
            // controlPanel.Panel1
            // 
            fs.Panel1.Controls.Add(hb);
            hw.SetShowHelp(fs.Panel1, ((bool)(m.GetObject("fs.Panel1.ShowHelp"))));
            // 
            // controlPanel.Panel2
            // 
            fs.Panel2.Controls.Add(gy);
            hw.SetShowHelp(fs.Panel2, ((bool)(m.GetObject("fs.Panel2.ShowHelp"))));
            hw.SetShowHelp(fs, ((bool)(m.GetObject("fs.ShowHelp"))));
            fs.SplitterMoved +=
                new System.Windows.Forms.SplitterEventHandler(this.Y);
            // 
            // groupTreeListView
            // 
            hb.AllowDrag = false;
            hb.AllowReorderColumns = false;
            hb.AllowResizeColumns = true;
            hb.AllowResizeRows = false;
            hb.AllowSort = true;
            hb.AlphaBackColor = (System.UInt32)(16777215);
            hb.AlternatingRowColor = System.Drawing.Color.Empty;
            hb.AutoSortWhenRowsAdded = true;
            hb.BackColorContent = System.Drawing.Color.White;
            hb.BusyWaitImage = ((System.Drawing.Bitmap)(m.GetObject("groupTreeListView.BusyWaitImage")));
            hb.BusyWaitText = "Loading roleassignments...";
            hb.ChildRowIndent = 19;
            hb.ColumnAdjustMode = CG.Controls.Grid.Data.ColumnAdjustMode.None;
            hb.ColumnHeadersHeight = 24;
            int qy = hb.Columns.Add(hc);
            hb.Columns.Add(hd);
            int rb = hb.Columns.Add(he);
            int rd = hb.Columns.Add(hf);
            int re = hb.Columns.Add(hg);
            int rg = hb.Columns.Add(hh);
            int ri = hb.Columns.Add(hu);
            int rk = hb.Columns.Add(hi);
            hb.Columns.Add(hj);
            hb.Columns.Add(ir);
            int rm = hb.Columns.Add(je);
            hb.Cursor = System.Windows.Forms.Cursors.Default;
            m.ApplyResources(hb, "groupTreeListView");
            hb.FixedColumnCount = 0;
            hb.FontColumnHeader = new System.Drawing.Font("Tahoma", 8.25F);
            hb.ForeColor = System.Drawing.Color.Black;
            hb.GridLineColorHorizontal = System.Drawing.SystemColors.InactiveBorder;
            hb.GridLineColorVertical = System.Drawing.SystemColors.InactiveBorder;
            hb.GridLines = CG.Controls.Grid.Render.GridLines.BothHorizontal;
            hb.GroupBoxHeight = 27;
            hb.GroupBoxText = "Roleassignments";
            hb.GroupHeight = 16;
            hb.HotTracking = true;
            hb.HoverBackColor = System.Drawing.SystemColors.HotTrack;
            hb.MultiSelect = true;
            hb.Name = "groupTreeListView";
            hb.RangeSelect = true;
            // 
            // VistaTreeListRenderer
            // 
            @as.BackColorColumnDragFrom = System.Drawing.Color.FromArgb(176, 191, 214);
            @as.BackColorColumnDragTo = System.Drawing.Color.FromArgb(102, 190, 245);
            @as.BackColorColumnHeaderFrom = System.Drawing.Color.White;
            @as.BackColorColumnHeaderTo = System.Drawing.Color.FromArgb(215, 227, 247);
            @as.BackColorColumnHoverFrom = System.Drawing.Color.FromArgb(252, 223, 153);
            @as.BackColorColumnHoverTo = System.Drawing.Color.FromArgb(252, 208, 128);
            @as.BackColorColumnSortedFrom = System.Drawing.Color.FromArgb(250, 238, 203);
            @as.BackColorColumnSortedTo = System.Drawing.Color.FromArgb(246, 236, 197);
            @as.BackColorElementSelectedFrom = System.Drawing.Color.FromArgb(227, 233, 243);
            @as.BackColorElementSelectedTo = System.Drawing.Color.FromArgb(227, 227, 247);
            @as.BackColorGroupBox = System.Drawing.Color.LightGray;
            @as.BorderColor = System.Drawing.Color.FromArgb(161, 171, 196);
            @as.BorderColorDragColumn = System.Drawing.Color.FromArgb(144, 169, 212);
            @as.BorderColorHover = System.Drawing.Color.FromArgb(236, 194, 112);
            @as.ColorMoveIndicator = System.Drawing.Color.FromArgb(32, 128, 0);
            @as.ColorResizeIndicator = System.Drawing.Color.Black;
            @as.UseSelectionBackColor = true;
            hb.Renderer = @as;
            hb.RenderType = CG.Controls.Common.EnRenderType.Native;
            hb.RowContextMenu = fp;
            hb.RowHeadersWidth = 16;
            hb.RowHeight = 16;
            hb.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            hb.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            hb.SelectionType = CG.Controls.Grid.Data.SelectionType.WholeRow;
            hb.ShowBorder = true;
            hb.ShowColumnHeaders = true;
            hb.ShowFilterRow = true;
            hb.ShowGroupBox = true;
            hb.ShowHeaderSelection = true;
            hw.SetShowHelp(hb, ((bool)(m.GetObject("groupTreeListView.ShowHelp"))));
            hb.ShowRowHeaders = true;
            hb.ShowSelection = true;
            hb.ShowSelectionBorder = false;
            hb.ShowSummaryRow = true;
            hb.SortColumn = hd;
            hb.SummaryRowHeight = 19;
            hb.TreeColumn = hc;
            hb.TreeMode = true;
            hb.WheelDelta = 100;
            // 
            // hb_AfterSelectionChange
            // 
            hb.AfterSelectionChange +=
                new CG.Controls.Grid.Events.AfterSelectionChangeEventHandler(this.Y);
            // 
            // hb_DoubleClick
            // 
            hb.DoubleClick +=
                new System.EventHandler(S);
            // 
            // hb_KeyUp
            // 
            hb.KeyUp +=
                new System.Windows.Forms.KeyEventHandler(this.Y);
            // 
            // iconAndTextColumn
            // 
            hc.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            hc.AlignCellVertical = System.Drawing.StringAlignment.Center;
            hc.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            hc.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            hc.AllowEdit = false;
            hc.AllowResize = true;
            hc.ColumnImage = null;
            hc.DataPropertyName = null;
            hc.Filter = null;
            hc.FormatString = "";
            hc.Grouped = false;
            hc.GroupLevel = 0;
            hc.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            hc.MinWidth = 40;
            hc.Name = "Roleassignment";
            hc.ShowCellSelection = true;
            hc.SortDirection = System.Windows.Forms.SortOrder.None;
            hc.Text = null;
            hc.TextNonDisplay = null;
            hc.Visible = true;
            hc.Width = 200;
            hc.WordWrap = false;
            // 
            // textColumn
            // 
            hd.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            hd.AlignCellVertical = System.Drawing.StringAlignment.Center;
            hd.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            hd.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            hd.AllowEdit = false;
            hd.AllowResize = true;
            hd.ColumnImage = null;
            hd.DataPropertyName = null;
            hd.Filter = null;
            hd.FormatString = "";
            hd.Grouped = false;
            hd.GroupLevel = 0;
            hd.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            hd.MinWidth = 40;
            hd.Name = "Member";
            hd.ShowCellSelection = true;
            hd.SortDirection = System.Windows.Forms.SortOrder.Ascending;
            hd.Text = "Member";
            hd.TextNonDisplay = null;
            hd.Visible = true;
            hd.Width = 140;
            hd.WordWrap = false;
            // 
            // textColumn2
            // 
            he.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            he.AlignCellVertical = System.Drawing.StringAlignment.Center;
            he.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            he.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            he.AllowEdit = false;
            he.AllowResize = true;
            he.ColumnImage = null;
            he.DataPropertyName = null;
            he.Filter = null;
            he.FormatString = "";
            he.Grouped = false;
            he.GroupLevel = 0;
            he.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            he.MinWidth = 40;
            he.Name = "Path";
            he.ShowCellSelection = true;
            he.SortDirection = System.Windows.Forms.SortOrder.None;
            he.Text = "Path";
            he.TextNonDisplay = null;
            he.Visible = true;
            he.Width = 140;
            he.WordWrap = false;
            // 
            // boolColumn
            // 
            hf.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            hf.AlignCellVertical = System.Drawing.StringAlignment.Center;
            hf.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            hf.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            hf.AllowEdit = false;
            hf.AllowResize = true;
            hf.ColumnImage = null;
            hf.DataPropertyName = null;
            hf.Filter = null;
            hf.FormatString = "";
            hf.Grouped = false;
            hf.GroupLevel = 0;
            hf.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            hf.MinWidth = 40;
            hf.Name = "Recursive";
            hf.ShowCellSelection = true;
            hf.SortDirection = System.Windows.Forms.SortOrder.None;
            hf.Text = "Recursive";
            hf.TextNonDisplay = null;
            hf.Visible = true;
            hf.Width = 60;
            hf.WordWrap = false;
            // 
            // boolColumn2
            // 
            hg.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            hg.AlignCellVertical = System.Drawing.StringAlignment.Center;
            hg.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            hg.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            hg.AllowEdit = false;
            hg.AllowResize = true;
            hg.ColumnImage = null;
            hg.DataPropertyName = null;
            hg.Filter = null;
            hg.FormatString = "";
            hg.Grouped = false;
            hg.GroupLevel = 0;
            hg.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            hg.MinWidth = 40;
            hg.Name = "UAC restricted";
            hg.ShowCellSelection = true;
            hg.SortDirection = System.Windows.Forms.SortOrder.None;
            hg.Text = "UAC restricted";
            hg.TextNonDisplay = null;
            hg.Visible = true;
            hg.Width = 70;
            hg.WordWrap = false;
            // 
            // boolColumn3
            // 
            hh.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            hh.AlignCellVertical = System.Drawing.StringAlignment.Center;
            hh.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            hh.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            hh.AllowEdit = false;
            hh.AllowResize = true;
            hh.ColumnImage = null;
            hh.DataPropertyName = null;
            hh.Filter = null;
            hh.FormatString = "";
            hh.Grouped = false;
            hh.GroupLevel = 0;
            hh.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            hh.MinWidth = 40;
            hh.Name = "Console";
            hh.ShowCellSelection = true;
            hh.SortDirection = System.Windows.Forms.SortOrder.None;
            hh.Text = "Console";
            hh.TextNonDisplay = null;
            hh.Visible = true;
            hh.Width = 60;
            hh.WordWrap = false;
            // 
            // textColumn3
            // 
            hu.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            hu.AlignCellVertical = System.Drawing.StringAlignment.Center;
            hu.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            hu.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            hu.AllowEdit = false;
            hu.AllowResize = true;
            hu.ColumnImage = null;
            hu.DataPropertyName = null;
            hu.Filter = null;
            hu.FormatString = "";
            hu.Grouped = false;
            hu.GroupLevel = 0;
            hu.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            hu.MinWidth = 40;
            hu.Name = "Allowed actions";
            hu.ShowCellSelection = true;
            hu.SortDirection = System.Windows.Forms.SortOrder.None;
            hu.Text = "Allowed actions";
            hu.TextNonDisplay = null;
            hu.Visible = true;
            hu.Width = 110;
            hu.WordWrap = false;
            // 
            // textColumn4
            // 
            hi.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            hi.AlignCellVertical = System.Drawing.StringAlignment.Center;
            hi.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            hi.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            hi.AllowEdit = false;
            hi.AllowResize = true;
            hi.ColumnImage = null;
            hi.DataPropertyName = null;
            hi.Filter = null;
            hi.FormatString = "";
            hi.Grouped = false;
            hi.GroupLevel = 0;
            hi.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            hi.MinWidth = 40;
            hi.Name = "Denied actions";
            hi.ShowCellSelection = true;
            hi.SortDirection = System.Windows.Forms.SortOrder.None;
            hi.Text = "Denied actions";
            hi.TextNonDisplay = null;
            hi.Visible = true;
            hi.Width = 110;
            hi.WordWrap = false;
            // 
            // textColumn5
            // 
            hj.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            hj.AlignCellVertical = System.Drawing.StringAlignment.Center;
            hj.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            hj.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            hj.AllowEdit = false;
            hj.AllowResize = true;
            hj.ColumnImage = null;
            hj.DataPropertyName = null;
            hj.Filter = null;
            hj.FormatString = "";
            hj.Grouped = false;
            hj.GroupLevel = 0;
            hj.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            hj.MinWidth = 40;
            hj.Name = "Users";
            hj.ShowCellSelection = true;
            hj.SortDirection = System.Windows.Forms.SortOrder.None;
            hj.Text = "Users";
            hj.TextNonDisplay = null;
            hj.Visible = true;
            hj.Width = 80;
            hj.WordWrap = false;
            // 
            // textColumn6
            // 
            ir.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            ir.AlignCellVertical = System.Drawing.StringAlignment.Center;
            ir.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            ir.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            ir.AllowEdit = false;
            ir.AllowResize = true;
            ir.ColumnImage = null;
            ir.DataPropertyName = null;
            ir.Filter = null;
            ir.FormatString = "";
            ir.Grouped = false;
            ir.GroupLevel = 0;
            ir.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            ir.MinWidth = 40;
            ir.Name = "Restricted SIDs";
            ir.ShowCellSelection = true;
            ir.SortDirection = System.Windows.Forms.SortOrder.None;
            ir.Text = "Restricted SIDs";
            ir.TextNonDisplay = null;
            ir.Visible = true;
            ir.Width = 80;
            ir.WordWrap = false;
            // 
            // textColumn7
            // 
            je.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            je.AlignCellVertical = System.Drawing.StringAlignment.Center;
            je.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            je.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
            je.AllowEdit = false;
            je.AllowResize = true;
            je.ColumnImage = null;
            je.DataPropertyName = null;
            je.Filter = null;
            je.FormatString = "";
            je.Grouped = false;
            je.GroupLevel = 0;
            je.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(0));
            je.MinWidth = 40;
            je.Name = "NtToken";
            je.ShowCellSelection = true;
            je.SortDirection = System.Windows.Forms.SortOrder.None;
            je.Text = "NtToken";
            je.TextNonDisplay = null;
            je.Visible = true;
            je.Width = 120;
            je.WordWrap = false;
            // 
            // groupRowContexMenu
            // 
            fp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            ja,
            ik,
            il,
            im,
            fu,
            gq,
            fq,
            it,
            fr,
            fy,
            hq,
            gn,
            fw,
            fv});
            fp.Name = "fp";
            fp.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            hw.SetShowHelp(fp, ((bool)(m.GetObject("fp.ShowHelp"))));
            m.ApplyResources(fp, "fp");
            // 
            // stopScriptToolStripMenuItem
            // 
            m.ApplyResources(ja, "ja");
            ja.Image = global::A.VTT.stop;
            ja.Name = "ja";
            ja.Click +=
                new System.EventHandler(R);
            // 
            // pauseScriptToolStripMenuItem
            // 
            m.ApplyResources(ik, "ik");
            ik.Image = global::A.VTT.media_pause;
            ik.Name = "ik";
            ik.Click +=
                new System.EventHandler(V);
            // 
            // resumeScriptToolStripMenuItem
            // 
            m.ApplyResources(il, "il");
            il.Image = global::A.VTT.media_play_green;
            il.Name = "il";
            il.Click +=
                new System.EventHandler(U);
            // 
            // toolStripMenuItem4
            // 
            im.Name = "im";
            m.ApplyResources(im, "im");
            // 
            // createGroupToolStripMenuItem
            // 
            fu.Image = global::A.VTT.folder_add;
            fu.Name = "fu";
            m.ApplyResources(fu, "fu");
            fu.Click +=
                new System.EventHandler(GG);
            // 
            // configureGroupToolStripMenuItem
            // 
            m.ApplyResources(gq, "gq");
            gq.Image = global::A.VTT.folder_edit;
            gq.Name = "gq";
            gq.Click +=
                new System.EventHandler(YG);
            // 
            // deleteGroupToolStripMenuItem
            // 
            m.ApplyResources(fq, "fq");
            fq.Image = global::A.VTT.folder_delete;
            fq.Name = "fq";
            fq.Click +=
                new System.EventHandler(XG);
            // 
            // addRoleassignmentsToGroupToolStripMenuItem
            // 
            m.ApplyResources(it, "it");
            it.Image = global::A.VTT.folders;
            it.Name = "it";
            it.Click +=
                new System.EventHandler(TG);
            // 
            // addRoleassignmentstoEntireFolderMenuItem
            // 
            m.ApplyResources(fr, "fr");
            fr.Image = global::A.VTT.folder;
            fr.Name = "fr";
            fr.Click +=
                new System.EventHandler(IG);
            // 
            // copyUACRestrictionToMonitorMenuItem
            // 
            m.ApplyResources(fy, "fy");
            fy.Image = global::A.VTT.copy;
            fy.Name = "fy";
            fy.Click +=
                new System.EventHandler(HG);
            // 
            // toolStripMenuItem1
            // 
            m.ApplyResources(hq, "hq");
            hq.Name = "hq";
            // 
            // toolStripMenuItem3
            // 
            m.ApplyResources(gn, "gn");
            gn.Image = global::A.VTT.folder_refresh;
            gn.Name = "gn";
            gn.Click +=
                new System.EventHandler(QG);
            // 
            // importGroupSelectionsToolStripMenuItem
            // 
            m.ApplyResources(fw, "fw");
            fw.Image = global::A.VTT.import;
            fw.Name = "fw";
            fw.Click +=
                new System.EventHandler(PG);
            // 
            // exportGroupSelectionsToolStripMenuItem
            // 
            m.ApplyResources(fv, "fv");
            fv.Image = global::A.VTT.export;
            fv.Name = "fv";
            fv.Click +=
                new System.EventHandler(MG);
            // 
            // tabControl1
            // 
            gy.Controls.Add(ih);
            m.ApplyResources(gy, "gy");
            gy.Name = "gy";
            gy.SelectedIndex = 0;
            hw.SetShowHelp(gy, ((bool)(m.GetObject("gy.ShowHelp"))));
            gy.Selected +=
                new System.Windows.Forms.TabControlEventHandler(this.Y);
            // 
            // tabPage1
            // 
            ih.Controls.Add(ij);
            m.ApplyResources(ih, "ih");
            ih.Name = "ih";
            hw.SetShowHelp(ih, ((bool)(m.GetObject("ih.ShowHelp"))));
            ih.UseVisualStyleBackColor = true;
            // 
            // documentationTextBox
            // 
            ij.BackColor = System.Drawing.SystemColors.Window;
            ij.ContextMenuStrip = iv;
            m.ApplyResources(ij, "ij");
            ij.Name = "ij";
            ij.ReadOnly = true;
            hw.SetShowHelp(ij, ((bool)(m.GetObject("ij.ShowHelp"))));
            ij.LinkClicked +=
                new System.Windows.Forms.LinkClickedEventHandler(this.Y);
            // 
            // contextMenuStrip2
            // 
            iv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            UG,
            iw});
            iv.Name = "iv";
            hw.SetShowHelp(iv, ((bool)(m.GetObject("iv.ShowHelp"))));
            m.ApplyResources(iv, "iv");
            UG.Image = global::A.VTT.folder;
            UG.Name = "UG";
            m.ApplyResources(UG, "UG");
            UG.Click +=
                new System.EventHandler(NG);
            // 
            // toolStripMenuItem5
            // 
            iw.Image = global::A.VTT.cut;
            iw.Name = "iw";
            m.ApplyResources(iw, "iw");
            iw.Click +=
                new System.EventHandler(JG);
            // 
            // folderTb
            // 
            fi.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            fi.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            m.ApplyResources(fi, "fi");
            fi.Name = "fi";
            hw.SetShowHelp(fi, ((bool)(m.GetObject("fi.ShowHelp"))));
            fi.KeyPress +=
                new System.Windows.Forms.KeyPressEventHandler(this.Y);
            // 
            // label1
            // 
            m.ApplyResources(fj, "fj");
            fj.Name = "fj";
            hw.SetShowHelp(fj, ((bool)(m.GetObject("fj.ShowHelp"))));
            // 
            // buttonFolderTb
            // 
            m.ApplyResources(fk, "fk");
            fk.Name = "fk";
            hw.SetShowHelp(fk, ((bool)(m.GetObject("fk.ShowHelp"))));
            fk.UseVisualStyleBackColor = true;
            fk.Click +=
                new System.EventHandler(B);
            // 
            // folderMonitorTrayIcon
            // 
            fl.ContextMenuStrip = fm;
            m.ApplyResources(fl, "fl");
            fl.BalloonTipClicked +=
                new System.EventHandler(this.A);
            fl.DoubleClick +=
                new System.EventHandler(C);
            // 
            // contextMenuStrip1
            // 
            fm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            ht,
            fz,
            hl,
            gk,
            hm,
            hn});
            fm.Name = "fm";
            fm.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            hw.SetShowHelp(fm, ((bool)(m.GetObject("fm.ShowHelp"))));
            m.ApplyResources(fm, "fm");
            // 
            // startScriptToolStripMenuItem
            // 
            ht.Image = global::A.VTT.arrow_down_blue;
            ht.Name = "ht";
            m.ApplyResources(ht, "ht");
            ht.Click +=
                new System.EventHandler(ZG);
            // 
            // stopScriptToolStripMenuItem1
            // 
            fz.Image = global::A.VTT.arrow_up_green;
            fz.Name = "fz";
            m.ApplyResources(fz, "fz");
            fz.Click +=
                new System.EventHandler(this.CG);
            // 
            // toolStripMenuItem2
            // 
            hl.Name = "hl";
            m.ApplyResources(hl, "hl");
            // 
            // restartScriptToolStripMenuItem
            // 
            gk.Image = global::A.VTT.replace;
            gk.Name = "gk";
            m.ApplyResources(gk, "gk");
            gk.Click +=
                new System.EventHandler(AG);
            // 
            // toolStripMenuItem6
            // 
            hm.Name = "hm";
            m.ApplyResources(hm, "hm");
            // 
            // aboutToolStripMenuItem1
            // 
            hn.Name = "hn";
            m.ApplyResources(hn, "hn");
            hn.Click +=
                new System.EventHandler(OG);
            // 
            // toolStripMenuItem7
            // 
            gr.Name = "gr";
            m.ApplyResources(gr, "gr");
            // 
            // exitScriptToolStripMenuItem
            // 
            gf.Name = "gf";
            m.ApplyResources(gf, "gf");
            gf.Click +=
                new System.EventHandler(OG);
            // 
            // imageList1
            // 
            fn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(m.GetObject("fn.ImageStream")));
            fn.TransparentColor = System.Drawing.Color.Transparent;
            fn.Images.SetKeyName(0, "Copy.ico");
            fn.Images.SetKeyName(1, "New.ico");
            fn.Images.SetKeyName(2, "View.ico");
            fn.Images.SetKeyName(3, "Refresh.ico");
            fn.Images.SetKeyName(4, "Delete.ico");
            fn.Images.SetKeyName(5, "Properties.ico");
            fn.Images.SetKeyName(6, "Configure.ico");
            // 
            // scriptRunningTimer
            // 
            fo.Interval = 200;
            fo.Tick +=
                new System.EventHandler(D);
            // 
            // openFileDialog1
            // 
            fx.DefaultExt = "push";
            m.ApplyResources(fx, "fx");
            // 
            // statusStrip1
            // 
            gi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            jd,
            gj,
            ig,
            ii,
            id,
            ie});
            m.ApplyResources(gi, "gi");
            gi.Name = "gi";
            hw.SetShowHelp(gi, ((bool)(m.GetObject("gi.ShowHelp"))));
            // 
            // changeProjectToolStripMenuItem
            // 
            jd.Image = global::A.VTT.gear_run;
            m.ApplyResources(jd, "jd");
            jd.Name = "jd";
            jd.Padding = new System.Windows.Forms.Padding(1, 1, 5, 1);
            jd.Click +=
                new System.EventHandler(M);
            // 
            // statusLabel1
            // 
            gj.Image = global::A.VTT.folders;
            m.ApplyResources(gj, "gj");
            gj.Name = "gj";
            gj.Padding = new System.Windows.Forms.Padding(1, 1, 5, 1);
            // 
            // statusLabel2
            // 
            m.ApplyResources(ig, "ig");
            ig.Name = "ig";
            ig.Spring = true;
            // 
            // informationStat
            // 
            ii.Image = global::A.VTT.information_icon;
            ii.Name = "ii";
            m.ApplyResources(ii, "ii");
            ii.Click +=
                new System.EventHandler(Z);
            // 
            // warningStat
            // 
            id.Image = global::A.VTT.warning_status;
            id.Name = "id";
            m.ApplyResources(id, "id");
            id.Click +=
                new System.EventHandler(Z);
            // 
            // errorStatu
            // 
            ie.Image = global::A.VTT.error_status;
            ie.Name = "ie";
            m.ApplyResources(ie, "ie");
            ie.Click +=
                new System.EventHandler(Z);
            // 
            // buttonFolderBrowse
            // 
            m.ApplyResources(ft, "ft");
            ft.Image = global::A.VTT.folder_add;
            ft.Name = "ft";
            hw.SetShowHelp(ft, ((bool)(m.GetObject("ft.ShowHelp"))));
            ft.UseVisualStyleBackColor = true;
            ft.Click +=
                new System.EventHandler(L);
            gw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            gb,
            jf,
            QY,
            GY,
            ho,
            gf});
            gw.Name = "gw";
            m.ApplyResources(gw, "gw");
            // 
            // optionsToolStripMenuItem
            // 
            gb.Image = global::A.VTT.wrench;
            gb.Name = "gb";
            m.ApplyResources(gb, "gb");
            gb.Click +=
                new System.EventHandler(WG);
            // 
            // toolStripMenuItem9
            // 
            jf.Name = "jf";
            m.ApplyResources(jf, "jf");
            // 
            // backupSettingsToolStripMenuItem
            // 
            QY.Image = global::A.VTT.file_backup;
            QY.Name = "QY";
            m.ApplyResources(QY, "QY");
            // 
            // restoreSettingsToolStripMenuItem
            // 
            GY.Image = global::A.VTT.file_restore;
            GY.Name = "GY";
            m.ApplyResources(GY, "GY");
            // 
            // toolStripMenuItem8
            // 
            ho.Name = "ho";
            m.ApplyResources(ho, "ho");
            // 
            // scriptToolStripMenuItem
            // 
            ga.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            iz,
            io,
            ip,
            iq,
            gc,
            gs,
            gt,
            iu,
            gu,
            gv,
            hp,
            go,
            ge,
            gd});
            ga.Name = "ga";
            m.ApplyResources(ga, "ga");
            // 
            // startScriptToolStripMenuItem1
            // 
            m.ApplyResources(iz, "iz");
            iz.Image = global::A.VTT.stop;
            iz.Name = "iz";
            iz.Click +=
                new System.EventHandler(R);
            // 
            // pauseScriptToolStripMenuItem1
            // 
            m.ApplyResources(io, "io");
            io.Image = global::A.VTT.media_pause;
            io.Name = "io";
            io.Click +=
                new System.EventHandler(V);
            // 
            // resumeScriptToolStripMenuItem1
            // 
            m.ApplyResources(ip, "ip");
            ip.Image = global::A.VTT.media_play_green;
            ip.Name = "ip";
            ip.Click +=
                new System.EventHandler(U);
            // 
            // toolStripMenuItem10
            // 
            iq.Name = "iq";
            m.ApplyResources(iq, "iq");
            // 
            // createGroupToolStripMenuItem1
            // 
            gc.Image = global::A.VTT.folder_add;
            gc.Name = "gc";
            m.ApplyResources(gc, "gc");
            gc.Click +=
                new System.EventHandler(GG);
            // 
            // configureGroupToolStripMenuItem1
            // 
            m.ApplyResources(gs, "gs");
            gs.Image = global::A.VTT.folder_edit;
            gs.Name = "gs";
            gs.Click +=
                new System.EventHandler(YG);
            // 
            // deleteGroupToolStripMenuItem1
            // 
            m.ApplyResources(gt, "gt");
            gt.Image = global::A.VTT.folder_delete;
            gt.Name = "gt";
            gt.Click +=
                new System.EventHandler(XG);
            // 
            // addRoleassignmentsToGroupToolStripMenuItem1
            // 
            m.ApplyResources(iu, "iu");
            iu.Image = global::A.VTT.folders;
            iu.Name = "iu";
            iu.Click +=
                new System.EventHandler(TG);
            // 
            // addRoleassignmentstoEntireFolderMenuItem1
            // 
            m.ApplyResources(gu, "gu");
            gu.Image = global::A.VTT.folder;
            gu.Name = "gu";
            gu.Click +=
                new System.EventHandler(IG);
            // 
            // copyUACRestrictionToMonitorMenuItem1
            // 
            m.ApplyResources(gv, "gv");
            gv.Image = global::A.VTT.copy;
            gv.Name = "gv";
            gv.Click +=
                new System.EventHandler(HG);
            // 
            // toolStripMenuItem13
            // 
            hp.Name = "hp";
            m.ApplyResources(hp, "hp");
            // 
            // toolStripMenuItem11
            // 
            go.Image = global::A.VTT.folder_refresh;
            go.Name = "go";
            m.ApplyResources(go, "go");
            go.Click +=
                new System.EventHandler(QG);
            // 
            // importGroupSelectionsToolStripMenuItem1
            // 
            ge.Image = global::A.VTT.import;
            ge.Name = "ge";
            m.ApplyResources(ge, "ge");
            ge.Click +=
                new System.EventHandler(PG);
            // 
            // exportTreeSelectionsToolStripMenuItem
            // 
            gd.Image = global::A.VTT.export;
            gd.Name = "gd";
            m.ApplyResources(gd, "gd");
            gd.Click +=
                new System.EventHandler(MG);
            // 
            // roleassignmentToolStripMenuItem
            // 
            gg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            gl,
            gr,
            iy,
            hr,
            hs,
            hv,
            ib,
            hx,
            ic,
            gh,
            gx});
            gg.Name = "gg";
            m.ApplyResources(gg, "gg");
            // 
            // restartScriptToolStripMenuItem1
            // 
            gl.Image = global::A.VTT.replace;
            gl.Name = "gl";
            m.ApplyResources(gl, "gl");
            gl.Click +=
                new System.EventHandler(AG);
            // 
            // runMonitorElevated
            // 
            iy.Image = global::A.VTT.lock_open;
            iy.Name = "iy";
            m.ApplyResources(iy, "iy");
            iy.Click +=
                new System.EventHandler(DG);
            // 
            // restartMonitorServiece
            // 
            hr.Image = global::A.VTT.lock_delete;
            hr.Name = "hr";
            m.ApplyResources(hr, "hr");
            hr.Click +=
                new System.EventHandler(KG);
            // 
            // toolStripMenuItem12
            // 
            hs.Name = "hs";
            m.ApplyResources(hs, "hs");
            // 
            // onlineDocumentationToolStripMenuItem
            // 
            hv.Image = global::A.VTT.help2;
            hv.Name = "hv";
            m.ApplyResources(hv, "hv");
            hv.Click +=
                new System.EventHandler(FG);
            // 
            // Report bug
            // 
            ib.Image = global::A.VTT.bug_mail;
            ib.Name = "ib";
            m.ApplyResources(ib, "ib");
            ib.Click +=
                new System.EventHandler(BG);
            // 
            // debugLoggingToolStripMenuItem
            // 
            hx.CheckOnClick = true;
            hx.Image = global::A.VTT.debug;
            hx.Name = "hx";
            m.ApplyResources(hx, "hx");
            hx.Click +=
                new System.EventHandler(LG);
            // 
            // toolStripMenuItem14
            // 
            ic.Name = "ic";
            m.ApplyResources(ic, "ic");
            // 
            // aboutSentinelsConfiguratorToolStripMenuItem
            // 
            gh.Image = global::A.VTT.about;
            gh.Name = "gh";
            m.ApplyResources(gh, "gh");
            gh.Click +=
                new System.EventHandler(SG);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            gx.Name = "gx";
            m.ApplyResources(gx, "gx");
            gx.Click +=
                new System.EventHandler(RG);
            // 
            // folderPathPanel
            // 
            gm.Controls.Add(fj);
            gm.Controls.Add(fk);
            gm.Controls.Add(ft);
            gm.Controls.Add(fi);
            gm.Controls.Add(fs);
            m.ApplyResources(gm, "gm");
            gm.Name = "gm";
            hw.SetShowHelp(gm, ((bool)(m.GetObject("gm.ShowHelp"))));
            // 
            // updateTableTimer
            // 
            gp.Interval = 5000;
            gp.Tick +=
                new System.EventHandler(E);
            // 
            // bashChICombpTimer
            // 
            gz.Enabled = true;
            gz.Interval = 1000;
            gz.Tick +=
                new System.EventHandler(W);
            // 
            // saveFileDialog1
            // 
            ha.DefaultExt = "push";
            m.ApplyResources(ha, "ha");
            // 
            // menuStrip1
            // 
            hk.GripMargin = new System.Windows.Forms.Padding(2);
            hk.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            gw,
            ga,
            hy,
            gg});
            m.ApplyResources(hk, "hk");
            hk.Name = "hk";
            hk.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            hw.SetShowHelp(hk, ((bool)(m.GetObject("hk.ShowHelp"))));
            // 
            // toolStripMenuItem1
            // 
            hy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            hz});
            hy.Name = "hy";
            m.ApplyResources(hy, "hy");
            // 
            // moveSelectedItemsToToolStripMenuItem
            // 
            hz.Image = global::A.VTT.cut;
            hz.Name = "hz";
            m.ApplyResources(hz, "hz");
            hz.Click +=
                new System.EventHandler(EG);
            // 
            // hw
            // 
            m.ApplyResources(hw, "hw");
            // 
            // refreshNetShareTimer
            // 
            ia.Interval = 2000;
            ia.Tick +=
                new System.EventHandler(N);
            // 
            // humanInterfaceDevicesTimer
            // 
            ix.Interval = 900;
            ix.Tick +=
                new System.EventHandler(O);
            // 
            // imageList2
            // 
            jb.ImageStream = ((System.Windows.Forms.ImageListStreamer)(m.GetObject("jb.ImageStream")));
            jb.TransparentColor = System.Drawing.Color.Transparent;
            jb.Images.SetKeyName(0, "Folder_Closed.ico");
            jb.Images.SetKeyName(1, "Program.ico");
            jb.Images.SetKeyName(2, "Certificate.ico");
            jb.Images.SetKeyName(3, "Certificate key.ico");
            // 
            // dirRefreshTimer
            // 
            jc.Interval = 50000;
            jc.Tick += new System.EventHandler(J);
            // 
            // CriticalSection
            // 
            m.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(hk);
            this.Controls.Add(gm);
            this.Controls.Add(gi);
            this.Name = "PushDirectoryMonitor";
            hw.SetShowHelp(this, ((bool)(m.GetObject("$this.ShowHelp"))));
            this.FormClosing +=
                new System.Windows.Forms.FormClosingEventHandler(this.Y);
            this.Load +=
                new System.EventHandler(this.T);
            this.ResizeEnd +=
                new System.EventHandler(this.Y);
            this.LocationChanged +=
                new System.EventHandler(I);
            fs.Panel1.ResumeLayout(false);
            fs.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(fs)).EndInit();
            fs.ResumeLayout(false);
            fp.ResumeLayout(false);
            gy.ResumeLayout(false);
            ih.ResumeLayout(false);
            iv.ResumeLayout(false);
            fm.ResumeLayout(false);
            gi.ResumeLayout(false);
            gi.PerformLayout();
            gm.ResumeLayout(false);
            gm.PerformLayout();
            hk.ResumeLayout(false);
            hk.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
