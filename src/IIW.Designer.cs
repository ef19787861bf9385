namespace A
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using CG.Controls.Common;
    using CG.Controls.Grid;
    using CG.Controls.Grid.Columns;
    using CG.Controls.Grid.Data;
    using CG.Controls.Grid.Events;
    using CG.Controls.Grid.Render;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Plugin.Contracts;

    public sealed partial class IIW : Form, IMonitoringPluginHost
    {
        private void A()
        {
            this.fh = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    System.Type.GetTypeFromHandle(SRW.T()));
            CG.Controls.Grid.Render.VistaTreeListRenderer renderer =
                new CG.Controls.Grid.Render.VistaTreeListRenderer();
            this.fs = new System.Windows.Forms.SplitContainer();
            this.hb = new CG.Controls.Grid.TreeListView();
            this.hc =
                new CG.Controls.Grid.Columns.TreeListImageColumn();
            this.hd = new CG.Controls.Grid.Data.TreeListColumn();
            this.he = new CG.Controls.Grid.Data.TreeListColumn();
            this.hf =
                new CG.Controls.Grid.Columns.BoolImageColumn();
            this.hg =
                new CG.Controls.Grid.Columns.BoolImageColumn();
            this.hh =
                new CG.Controls.Grid.Columns.BoolImageColumn();
            this.hu = new CG.Controls.Grid.Data.TreeListColumn();
            this.hi = new CG.Controls.Grid.Data.TreeListColumn();
            this.hj = new CG.Controls.Grid.Data.TreeListColumn();
            this.ir = new CG.Controls.Grid.Data.TreeListColumn();
            this.je = new CG.Controls.Grid.Data.TreeListColumn();
            this.fp =
                new System.Windows.Forms.ContextMenuStrip(this.fh);
            this.ja =
                new System.Windows.Forms.ToolStripMenuItem();
            this.ik =
                new System.Windows.Forms.ToolStripMenuItem();
            this.il =
                new System.Windows.Forms.ToolStripMenuItem();
            this.im = new System.Windows.Forms.ToolStripSeparator();
            this.fu =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gq =
                new System.Windows.Forms.ToolStripMenuItem();
            this.fq =
                new System.Windows.Forms.ToolStripMenuItem();
            this.it =
                new System.Windows.Forms.ToolStripMenuItem();
            this.fr =
                new System.Windows.Forms.ToolStripMenuItem();
            this.fy =
                new System.Windows.Forms.ToolStripMenuItem();
            this.hq = new System.Windows.Forms.ToolStripSeparator();
            this.gn =
                new System.Windows.Forms.ToolStripMenuItem();
            this.fw =
                new System.Windows.Forms.ToolStripMenuItem();
            this.fv =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gy = new System.Windows.Forms.TabControl();
            this.ih = new System.Windows.Forms.TabPage();
            this.ij = new System.Windows.Forms.RichTextBox();
            this.iv =
                new System.Windows.Forms.ContextMenuStrip(this.fh);
            this.JY =
                new System.Windows.Forms.ToolStripMenuItem();
            this.iw =
                new System.Windows.Forms.ToolStripMenuItem();
            this.fi = new System.Windows.Forms.TextBox();
            this.fj = new System.Windows.Forms.Label();
            this.fk = new System.Windows.Forms.Button();
            this.fl = new System.Windows.Forms.NotifyIcon(this.fh);
            this.fm =
                new System.Windows.Forms.ContextMenuStrip(this.fh);
            this.ht =
                new System.Windows.Forms.ToolStripMenuItem();
            this.fz =
                new System.Windows.Forms.ToolStripMenuItem();
            this.hl = new System.Windows.Forms.ToolStripSeparator();
            this.gk =
                new System.Windows.Forms.ToolStripMenuItem();
            this.hm = new System.Windows.Forms.ToolStripSeparator();
            this.hn =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gr = new System.Windows.Forms.ToolStripSeparator();
            this.gf =
                new System.Windows.Forms.ToolStripMenuItem();
            this.fn =
                new System.Windows.Forms.ImageList(this.fh);
            this.fo =
                new System.Windows.Forms.Timer(this.fh);
            this.fx = new System.Windows.Forms.OpenFileDialog();
            this.gi =
                new System.Windows.Forms.StatusStrip();
            this.jd =
                new System.Windows.Forms.ToolStripStatusLabel();
            this.gj =
                new System.Windows.Forms.ToolStripStatusLabel();
            this.ig =
                new System.Windows.Forms.ToolStripStatusLabel();
            this.ii =
                new System.Windows.Forms.ToolStripStatusLabel();
            this.id =
                new System.Windows.Forms.ToolStripStatusLabel();
            this.ie =
                new System.Windows.Forms.ToolStripStatusLabel();
            this.ft = new System.Windows.Forms.Button();
            this.gw =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gb =
                new System.Windows.Forms.ToolStripMenuItem();
            this.jf = new System.Windows.Forms.ToolStripSeparator();
            this.TN =
                new System.Windows.Forms.ToolStripMenuItem();
            this.YN =
                new System.Windows.Forms.ToolStripMenuItem();
            this.ho = new System.Windows.Forms.ToolStripSeparator();
            this.ga =
                new System.Windows.Forms.ToolStripMenuItem();
            this.iz =
                new System.Windows.Forms.ToolStripMenuItem();
            this.io =
                new System.Windows.Forms.ToolStripMenuItem();
            this.ip =
                new System.Windows.Forms.ToolStripMenuItem();
            this.iq = new System.Windows.Forms.ToolStripSeparator();
            this.gc =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gs =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gt =
                new System.Windows.Forms.ToolStripMenuItem();
            this.iu =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gu =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gv =
                new System.Windows.Forms.ToolStripMenuItem();
            this.hp = new System.Windows.Forms.ToolStripSeparator();
            this.go =
                new System.Windows.Forms.ToolStripMenuItem();
            this.ge =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gd =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gg =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gl =
                new System.Windows.Forms.ToolStripMenuItem();
            this.iy =
                new System.Windows.Forms.ToolStripMenuItem();
            this.hr =
                new System.Windows.Forms.ToolStripMenuItem();
            this.hs = new System.Windows.Forms.ToolStripSeparator();
            this.hv =
                new System.Windows.Forms.ToolStripMenuItem();
            this.ib =
                new System.Windows.Forms.ToolStripMenuItem();
            this.hx =
                new System.Windows.Forms.ToolStripMenuItem();
            this.ic = new System.Windows.Forms.ToolStripSeparator();
            this.gh =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gx =
                new System.Windows.Forms.ToolStripMenuItem();
            this.gm = new System.Windows.Forms.Panel();
            this.gp =
                new System.Windows.Forms.Timer(this.fh);
            this.gz =
                new System.Windows.Forms.Timer(this.fh);
            this.ha = new System.Windows.Forms.SaveFileDialog();
            this.hk = new System.Windows.Forms.MenuStrip();
            this.hy =
                new System.Windows.Forms.ToolStripMenuItem();
            this.hz =
                new System.Windows.Forms.ToolStripMenuItem();
            this.hw = new System.Windows.Forms.HelpProvider();
            this.ia =
                new System.Windows.Forms.Timer(this.fh);
            this.ix =
                new System.Windows.Forms.Timer(this.fh);
            this.jb =
                new System.Windows.Forms.ImageList(this.fh);
            this.jc =
                new System.Windows.Forms.Timer(this.fh);
            ((System.ComponentModel.ISupportInitialize)(this.fs)).
                BeginInit();
            this.fs.Panel1.SuspendLayout();
            this.fs.Panel2.SuspendLayout();
            this.fs.SuspendLayout();
            this.fp.SuspendLayout();
            this.gy.SuspendLayout();
            this.ih.SuspendLayout();
            this.iv.SuspendLayout();
            this.fm.SuspendLayout();
            this.gi.SuspendLayout();
            this.gm.SuspendLayout();
            this.hk.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.fs, LIW.T(34295));
            this.fs.FixedPanel = (System.Windows.Forms.FixedPanel)OIW.T(5716);
            this.hw.SetHelpKeyword(this.fs, resources.GetString(LIW.T(34324)));
            this.hw.SetHelpNavigator(this.fs,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(34377)));
            this.hw.SetHelpString(this.fs, resources.GetString(LIW.T(34434)));
            this.fs.Name = LIW.T(34295);
            resources.ApplyResources(this.fs.Panel1, LIW.T(34485));
            this.fs.Panel1.Controls.Add(this.hb);
            this.hw.SetHelpKeyword(this.fs.Panel1,
                resources.GetString(LIW.T(34528)));
            this.hw.SetHelpNavigator(this.fs.Panel1,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(34595)));
            this.hw.SetHelpString(this.fs.Panel1,
                resources.GetString(LIW.T(34666)));
            this.hw.SetShowHelp(this.fs.Panel1,
                (bool)resources.GetObject(LIW.T(34731)));
            resources.ApplyResources(this.fs.Panel2, LIW.T(34792));
            this.fs.Panel2.Controls.Add(this.gy);
            this.hw.SetHelpKeyword(this.fs.Panel2,
                resources.GetString(LIW.T(34835)));
            this.hw.SetHelpNavigator(this.fs.Panel2,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(34902)));
            this.hw.SetHelpString(this.fs.Panel2,
                resources.GetString(LIW.T(34973)));
            this.hw.SetShowHelp(this.fs.Panel2,
                (bool)resources.GetObject(LIW.T(35038)));
            this.hw.SetShowHelp(this.fs, (bool)resources.GetObject(LIW.T(35099)));
            this.fs.SplitterMoved +=
                new System.Windows.Forms.SplitterEventHandler(this.T);
            resources.ApplyResources(this.hb, LIW.T(35146));
            this.hb.AllowDrag = OIW.T(5720) != 0;
            this.hb.AllowReorderColumns = OIW.T(5724) != 0;
            this.hb.AllowResizeColumns = OIW.T(5728) != 0;
            this.hb.AllowResizeRows = OIW.T(5732) != 0;
            this.hb.AllowSort = OIW.T(5736) != 0;
            this.hb.AlphaBackColor = OIW.T(5740);
            this.hb.AlternatingRowColor = System.Drawing.Color.Empty;
            this.hb.AutoSortWhenRowsAdded = OIW.T(5744) != 0;
            this.hb.BackColorContent = System.Drawing.Color.White;
            this.hb.BusyWaitImage = ERW.T(
                resources.GetObject(LIW.T(35177)));
            this.hb.BusyWaitText = LIW.T(35236);
            this.hb.ChildRowIndent = OIW.T(5748);
            this.hb.ColumnAdjustMode =
                (CG.Controls.Grid.Data.ColumnAdjustMode)OIW.T(
                    5752);
            this.hb.ColumnHeadersHeight = OIW.T(5756);
            this.hb.Columns.Add(this.hc);
            this.hb.Columns.Add(this.hd);
            this.hb.Columns.Add(this.he);
            this.hb.Columns.Add(this.hf);
            this.hb.Columns.Add(this.hg);
            this.hb.Columns.Add(this.hh);
            this.hb.Columns.Add(this.hu);
            this.hb.Columns.Add(this.hi);
            this.hb.Columns.Add(this.hj);
            this.hb.Columns.Add(this.ir);
            this.hb.Columns.Add(this.je);
            this.hb.Cursor = System.Windows.Forms.Cursors.Default;
            this.hb.FixedColumnCount = OIW.T(5760);
            this.hb.FontColumnHeader = new System.Drawing.Font(
                LIW.T(35257), OIW.ph(5764));
            this.hb.ForeColor = System.Drawing.Color.Black;
            this.hb.GridLineColorHorizontal =
                System.Drawing.SystemColors.InactiveBorder;
            this.hb.GridLineColorVertical =
                System.Drawing.SystemColors.InactiveBorder;
            this.hb.GridLines =
                (CG.Controls.Grid.Render.GridLines)OIW.T(5768);
            this.hb.GroupBoxHeight = OIW.T(5772);
            this.hb.GroupBoxText = LIW.T(35298);
            this.hb.GroupHeight = OIW.T(5776);
            this.hw.SetHelpKeyword(this.hb,
                resources.GetString(LIW.T(35397)));
            this.hw.SetHelpNavigator(this.hb,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(35452)));
            this.hw.SetHelpString(this.hb, resources.GetString(LIW.T(35511)));
            this.hb.HotTracking = OIW.T(5780) != 0;
            this.hb.HoverBackColor = System.Drawing.SystemColors.HotTrack;
            this.hb.MultiSelect = OIW.T(5784) != 0;
            this.hb.Name = LIW.T(35146);
            this.hb.RangeSelect = OIW.T(5788) != 0;
            renderer.BackColorColumnDragFrom = System.Drawing.Color.FromArgb(
                OIW.T(5792), OIW.T(5796), OIW.T(5800));
            renderer.BackColorColumnDragTo = System.Drawing.Color.FromArgb(
                OIW.T(5804), OIW.T(5808), OIW.T(5812));
            renderer.BackColorColumnHeaderFrom =
                System.Drawing.Color.White;
            renderer.BackColorColumnHeaderTo = System.Drawing.Color.FromArgb(
                OIW.T(5816), OIW.T(5820), OIW.T(5824));
            renderer.BackColorColumnHoverFrom = System.Drawing.Color.FromArgb(
                OIW.T(5828), OIW.T(5832), OIW.T(5836));
            renderer.BackColorColumnHoverTo = System.Drawing.Color.FromArgb(
                OIW.T(5840), OIW.T(5844), OIW.T(5848));
            renderer.BackColorColumnSortedFrom = System.Drawing.Color.FromArgb(
                OIW.T(5852), OIW.T(5856), OIW.T(5860));
            renderer.BackColorColumnSortedTo = System.Drawing.Color.FromArgb(
                OIW.T(5864), OIW.T(5868), OIW.T(5872));
            renderer.BackColorElementSelectedFrom =
                System.Drawing.Color.FromArgb(
                    OIW.T(5876), OIW.T(5880), OIW.T(5884));
            renderer.BackColorElementSelectedTo =
                System.Drawing.Color.FromArgb(OIW.T(5888),
                    OIW.T(5892), OIW.T(5896));
            renderer.BackColorGroupBox =
                System.Drawing.Color.LightGray;
            renderer.BorderColor = System.Drawing.Color.FromArgb(
                OIW.T(5900), OIW.T(5904), OIW.T(5908));
            renderer.BorderColorDragColumn =
                System.Drawing.Color.FromArgb(OIW.T(5912),
                    OIW.T(5916), OIW.T(5920));
            renderer.BorderColorHover = System.Drawing.Color.FromArgb(
                OIW.T(5924), OIW.T(5928), OIW.T(5932));
            renderer.ColorMoveIndicator = System.Drawing.Color.FromArgb(
                OIW.T(5936), OIW.T(5940), OIW.T(5944));
            renderer.ColorResizeIndicator =
                System.Drawing.Color.Black;
            renderer.UseSelectionBackColor = OIW.T(5948) != 0;
            this.hb.Renderer =
                (CG.Controls.Grid.Render.ITreeListRenderer)renderer;
            this.hb.RenderType =
                (CG.Controls.Common.EnRenderType)OIW.T(5952);
            this.hb.RowContextMenu = this.fp;
            this.hb.RowHeadersWidth = OIW.T(5956);
            this.hb.RowHeight = OIW.T(5960);
            this.hb.SelectionBackColor =
                System.Drawing.SystemColors.Highlight;
            this.hb.SelectionForeColor =
                System.Drawing.SystemColors.ControlText;
            this.hb.SelectionType =
                (CG.Controls.Grid.Data.SelectionType)OIW.T(5964);
            this.hb.ShowBorder = OIW.T(5968) != 0;
            this.hb.ShowColumnHeaders = OIW.T(5972) != 0;
            this.hb.ShowFilterRow = OIW.T(5976) != 0;
            this.hb.ShowGroupBox = OIW.T(5980) != 0;
            this.hb.ShowHeaderSelection = OIW.T(5984) != 0;
            this.hw.SetShowHelp(this.hb, (bool)resources.GetObject(LIW.T(35564)));
            this.hb.ShowRowHeaders = OIW.T(5988) != 0;
            this.hb.ShowSelection = OIW.T(5992) != 0;
            this.hb.ShowSelectionBorder = OIW.T(5996) != 0;
            this.hb.ShowSummaryRow = OIW.T(6000) != 0;
            this.hb.SortColumn = this.hd;
            this.hb.SummaryRowHeight = OIW.T(6004);
            this.hb.TreeColumn = this.hc;
            this.hb.TreeMode = OIW.T(6008) != 0;
            this.hb.WheelDelta = OIW.T(6012);
            this.hb.AfterSelectionChange +=
                new CG.Controls.Grid.Events.AfterSelectionChangeEventHandler(this.T);
            this.hb.DoubleClick += this.Z;
            this.hb.KeyUp +=
                new System.Windows.Forms.KeyEventHandler(this.T);
            this.hc.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6016);
            this.hc.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6020);
            this.hc.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6024);
            this.hc.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6028);
            this.hc.AllowEdit = OIW.T(6032) != 0;
            this.hc.AllowResize = OIW.T(6036) != 0;
            this.hc.ColumnImage = BRW.T;
            this.hc.DataPropertyName = VPW.T;
            this.hc.Filter = VRW.T;
            this.hc.FormatString = "";
            this.hc.Grouped = OIW.T(6040) != 0;
            this.hc.GroupLevel = OIW.T(6044);
            this.hc.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6048);
            this.hc.MinWidth = OIW.T(6052);
            this.hc.Name = LIW.T(35613);
            this.hc.ShowCellSelection = OIW.T(6056) != 0;
            this.hc.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6060);
            this.hc.Text = VPW.T;
            this.hc.TextNonDisplay = VPW.T;
            this.hc.Visible = OIW.T(6064) != 0;
            this.hc.Width = OIW.T(6068);
            this.hc.WordWrap = OIW.T(6072) != 0;
            this.hd.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6076);
            this.hd.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6080);
            this.hd.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6084);
            this.hd.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6088);
            this.hd.AllowEdit = OIW.T(6092) != 0;
            this.hd.AllowResize = OIW.T(6096) != 0;
            this.hd.ColumnImage = BRW.T;
            this.hd.DataPropertyName = VPW.T;
            this.hd.Filter = VRW.T;
            this.hd.FormatString = "";
            this.hd.Grouped = OIW.T(6100) != 0;
            this.hd.GroupLevel = OIW.T(6104);
            this.hd.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6108);
            this.hd.MinWidth = OIW.T(6112);
            this.hd.Name = LIW.T(35658);
            this.hd.ShowCellSelection = OIW.T(6116) != 0;
            this.hd.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6120);
            this.hd.Text = LIW.T(35697);
            this.hd.TextNonDisplay = VPW.T;
            this.hd.Visible = OIW.T(6124) != 0;
            this.hd.Width = OIW.T(6128);
            this.hd.WordWrap = OIW.T(6132) != 0;
            this.he.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6136);
            this.he.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6140);
            this.he.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6144);
            this.he.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6148);
            this.he.AllowEdit = OIW.T(6152) != 0;
            this.he.AllowResize = OIW.T(6156) != 0;
            this.he.ColumnImage = BRW.T;
            this.he.DataPropertyName = VPW.T;
            this.he.Filter = VRW.T;
            this.he.FormatString = "";
            this.he.Grouped = OIW.T(6160) != 0;
            this.he.GroupLevel = OIW.T(6164);
            this.he.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6168);
            this.he.MinWidth = OIW.T(6172);
            this.he.Name = LIW.T(35716);
            this.he.ShowCellSelection = OIW.T(6176) != 0;
            this.he.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6180);
            this.he.Text = LIW.T(35749);
            this.he.TextNonDisplay = VPW.T;
            this.he.Visible = OIW.T(6184) != 0;
            this.he.Width = OIW.T(6188);
            this.he.WordWrap = OIW.T(6192) != 0;
            this.hf.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6196);
            this.hf.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6200);
            this.hf.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6204);
            this.hf.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6208);
            this.hf.AllowEdit = OIW.T(6212) != 0;
            this.hf.AllowResize = OIW.T(6216) != 0;
            this.hf.ColumnImage = BRW.T;
            this.hf.DataPropertyName = VPW.T;
            this.hf.Filter = VRW.T;
            this.hf.FormatString = "";
            this.hf.Grouped = OIW.T(6220) != 0;
            this.hf.GroupLevel = OIW.T(6224);
            this.hf.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6228);
            this.hf.MinWidth = OIW.T(6232);
            this.hf.Name = LIW.T(35762);
            this.hf.ShowCellSelection = OIW.T(6236) != 0;
            this.hf.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6240);
            this.hf.Text = LIW.T(35829);
            this.hf.TextNonDisplay = VPW.T;
            this.hf.Visible = OIW.T(6244) != 0;
            this.hf.Width = OIW.T(6248);
            this.hf.WordWrap = OIW.T(6252) != 0;
            this.hg.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6256);
            this.hg.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6260);
            this.hg.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6264);
            this.hg.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6268);
            this.hg.AllowEdit = OIW.T(6272) != 0;
            this.hg.AllowResize = OIW.T(6276) != 0;
            this.hg.ColumnImage = BRW.T;
            this.hg.DataPropertyName = VPW.T;
            this.hg.Filter = VRW.T;
            this.hg.FormatString = "";
            this.hg.Grouped = OIW.T(6280) != 0;
            this.hg.GroupLevel = OIW.T(6284);
            this.hg.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6288);
            this.hg.MinWidth = OIW.T(6292);
            this.hg.Name = LIW.T(35858);
            this.hg.ShowCellSelection = OIW.T(6296) != 0;
            this.hg.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6300);
            this.hg.Text = LIW.T(35917);
            this.hg.TextNonDisplay = VPW.T;
            this.hg.Visible = OIW.T(6304) != 0;
            this.hg.Width = OIW.T(6308);
            this.hg.WordWrap = OIW.T(6312) != 0;
            this.hh.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6316);
            this.hh.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6320);
            this.hh.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6324);
            this.hh.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6328);
            this.hh.AllowEdit = OIW.T(6332) != 0;
            this.hh.AllowResize = OIW.T(6336) != 0;
            this.hh.ColumnImage = BRW.T;
            this.hh.DataPropertyName = VPW.T;
            this.hh.Filter = VRW.T;
            this.hh.FormatString = "";
            this.hh.Grouped = OIW.T(6340) != 0;
            this.hh.GroupLevel = OIW.T(6344);
            this.hh.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6348);
            this.hh.MinWidth = OIW.T(6352);
            this.hh.Name = LIW.T(35938);
            this.hh.ShowCellSelection = OIW.T(6356) != 0;
            this.hh.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6360);
            this.hh.Text = LIW.T(35987);
            this.hh.TextNonDisplay = VPW.T;
            this.hh.Visible = OIW.T(6364) != 0;
            this.hh.Width = OIW.T(6368);
            this.hh.WordWrap = OIW.T(6372) != 0;
            this.hu.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6376);
            this.hu.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6380);
            this.hu.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6384);
            this.hu.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6388);
            this.hu.AllowEdit = OIW.T(6392) != 0;
            this.hu.AllowResize = OIW.T(6396) != 0;
            this.hu.ColumnImage = BRW.T;
            this.hu.DataPropertyName = VPW.T;
            this.hu.Filter = VRW.T;
            this.hu.FormatString = "";
            this.hu.Grouped = OIW.T(6400) != 0;
            this.hu.GroupLevel = OIW.T(6404);
            this.hu.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6408);
            this.hu.MinWidth = OIW.T(6412);
            this.hu.Name = LIW.T(36012);
            this.hu.ShowCellSelection = OIW.T(6416) != 0;
            this.hu.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6420);
            this.hu.Text = LIW.T(36051);
            this.hu.TextNonDisplay = VPW.T;
            this.hu.Visible = OIW.T(6424) != 0;
            this.hu.Width = OIW.T(6428);
            this.hu.WordWrap = OIW.T(6432) != 0;
            this.hi.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6436);
            this.hi.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6440);
            this.hi.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6444);
            this.hi.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6448);
            this.hi.AllowEdit = OIW.T(6452) != 0;
            this.hi.AllowResize = OIW.T(6456) != 0;
            this.hi.ColumnImage = BRW.T;
            this.hi.DataPropertyName = VPW.T;
            this.hi.Filter = VRW.T;
            this.hi.FormatString = "";
            this.hi.Grouped = OIW.T(6460) != 0;
            this.hi.GroupLevel = OIW.T(6464);
            this.hi.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6468);
            this.hi.MinWidth = OIW.T(6472);
            this.hi.Name = LIW.T(36070);
            this.hi.ShowCellSelection = OIW.T(6476) != 0;
            this.hi.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6480);
            this.hi.Text = LIW.T(36121);
            this.hi.TextNonDisplay = VPW.T;
            this.hi.Visible = OIW.T(6484) != 0;
            this.hi.Width = OIW.T(6488);
            this.hi.WordWrap = OIW.T(6492) != 0;
            this.hj.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6496);
            this.hj.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6500);
            this.hj.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6504);
            this.hj.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6508);
            this.hj.AllowEdit = OIW.T(6512) != 0;
            this.hj.AllowResize = OIW.T(6516) != 0;
            this.hj.ColumnImage = BRW.T;
            this.hj.DataPropertyName = VPW.T;
            this.hj.Filter = VRW.T;
            this.hj.FormatString = "";
            this.hj.Grouped = OIW.T(6520) != 0;
            this.hj.GroupLevel = OIW.T(6524);
            this.hj.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6528);
            this.hj.MinWidth = OIW.T(6532);
            this.hj.Name = LIW.T(36154);
            this.hj.ShowCellSelection = OIW.T(6536) != 0;
            this.hj.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6540);
            this.hj.Text = LIW.T(36205);
            this.hj.TextNonDisplay = VPW.T;
            this.hj.Visible = OIW.T(6544) != 0;
            this.hj.Width = OIW.T(6548);
            this.hj.WordWrap = OIW.T(6552) != 0;
            this.ir.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6556);
            this.ir.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6560);
            this.ir.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6564);
            this.ir.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6568);
            this.ir.AllowEdit = OIW.T(6572) != 0;
            this.ir.AllowResize = OIW.T(6576) != 0;
            this.ir.ColumnImage = BRW.T;
            this.ir.DataPropertyName = VPW.T;
            this.ir.Filter = VRW.T;
            this.ir.FormatString = "";
            this.ir.Grouped = OIW.T(6580) != 0;
            this.ir.GroupLevel = OIW.T(6584);
            this.ir.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6588);
            this.ir.MinWidth = OIW.T(6592);
            this.ir.Name = LIW.T(36238);
            this.ir.ShowCellSelection = OIW.T(6596) != 0;
            this.ir.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6600);
            this.ir.Text = LIW.T(36269);
            this.ir.TextNonDisplay = VPW.T;
            this.ir.Visible = OIW.T(6604) != 0;
            this.ir.Width = OIW.T(6608);
            this.ir.WordWrap = OIW.T(6612) != 0;
            this.je.AlignCellHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6616);
            this.je.AlignCellVertical =
                (System.Drawing.StringAlignment)OIW.T(6620);
            this.je.AlignHeaderHorizontal =
                (System.Drawing.StringAlignment)OIW.T(6624);
            this.je.AlignHeaderVertical =
                (System.Drawing.StringAlignment)OIW.T(6628);
            this.je.AllowEdit = OIW.T(6632) != 0;
            this.je.AllowResize = OIW.T(6636) != 0;
            this.je.ColumnImage = BRW.T;
            this.je.DataPropertyName = VPW.T;
            this.je.Filter = VRW.T;
            this.je.FormatString = "";
            this.je.Grouped = OIW.T(6640) != 0;
            this.je.GroupLevel = OIW.T(6644);
            this.je.HeaderFormatFlags =
                (System.Drawing.StringFormatFlags)OIW.T(6648);
            this.je.MinWidth = OIW.T(6652);
            this.je.Name = LIW.T(36280);
            this.je.ShowCellSelection = OIW.T(6656) != 0;
            this.je.SortDirection =
                (System.Windows.Forms.SortOrder)OIW.T(6660);
            this.je.Text = LIW.T(36323);
            this.je.TextNonDisplay = VPW.T;
            this.je.Visible = OIW.T(6664) != 0;
            this.je.Width = OIW.T(6668);
            this.je.WordWrap = OIW.T(6672) != 0;
            resources.ApplyResources(this.fp, LIW.T(36346));
            this.hw.SetHelpKeyword(this.fp, resources.GetString(LIW.T(36387)));
            this.hw.SetHelpNavigator(this.fp,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(36452)));
            this.hw.SetHelpString(this.fp, resources.GetString(LIW.T(36521)));
            System.Windows.Forms.ToolStripItem[] rowMenuItems =
                ARW.T(OIW.T(6676));
            rowMenuItems[OIW.T(6680)] = this.ja;
            rowMenuItems[OIW.T(6684)] = this.ik;
            rowMenuItems[OIW.T(6688)] = this.il;
            rowMenuItems[OIW.T(6692)] = this.im;
            rowMenuItems[OIW.T(6696)] = this.fu;
            rowMenuItems[OIW.T(6700)] = this.gq;
            rowMenuItems[OIW.T(6704)] = this.fq;
            rowMenuItems[OIW.T(6708)] = this.it;
            rowMenuItems[OIW.T(6712)] = this.fr;
            rowMenuItems[OIW.T(6716)] = this.fy;
            rowMenuItems[OIW.T(6720)] = this.hq;
            rowMenuItems[OIW.T(6724)] = this.gn;
            rowMenuItems[OIW.T(6728)] = this.fw;
            rowMenuItems[OIW.T(6732)] = this.fv;
            this.fp.Items.AddRange(rowMenuItems);
            this.fp.Name = LIW.T(36346);
            this.fp.RenderMode =
                (System.Windows.Forms.ToolStripRenderMode)OIW.T(6736);
            this.hw.SetShowHelp(this.fp, (bool)resources.GetObject(LIW.T(36584)));
            resources.ApplyResources(this.ja, LIW.T(36643));
            this.ja.Image = ((System.Drawing.Image)(DWW.stop));
            this.ja.Name = LIW.T(36643);
            this.ja.Click += this.D;
            resources.ApplyResources(this.ik, LIW.T(36692));
            this.ik.Image = ((System.Drawing.Image)(DWW.media_pause));
            this.ik.Name = LIW.T(36692);
            this.ik.Click += this.U;
            resources.ApplyResources(this.il, LIW.T(36737));
            this.il.Image = ((System.Drawing.Image)(DWW.media_play_green));
            this.il.Name = LIW.T(36737);
            this.il.Click += this.J;
            resources.ApplyResources(this.im, LIW.T(36784));
            this.im.Name = LIW.T(36784);
            resources.ApplyResources(this.fu, LIW.T(36823));
            this.fu.Image = ((System.Drawing.Image)(DWW.folder_add));
            this.fu.Name = LIW.T(36823);
            this.fu.Click += this.YY;
            resources.ApplyResources(this.gq, LIW.T(36864));
            this.gq.Image = ((System.Drawing.Image)(DWW.folder_edit));
            this.gq.Name = LIW.T(36864);
            this.gq.Click += this.NY;
            resources.ApplyResources(this.fq, LIW.T(36907));
            this.fq.Image = ((System.Drawing.Image)(DWW.folder_delete));
            this.fq.Name = LIW.T(36907);
            this.fq.Click += this.FY;
            resources.ApplyResources(this.it, LIW.T(36954));
            this.it.Image = ((System.Drawing.Image)(DWW.folders));
            this.it.Name = LIW.T(36954);
            this.it.Click += this.WY;
            resources.ApplyResources(this.fr, LIW.T(37007));
            this.fr.Image = ((System.Drawing.Image)(DWW.folder));
            this.fr.Name = LIW.T(37007);
            this.fr.Click += this.IY;
            resources.ApplyResources(this.fy, LIW.T(37050));
            this.fy.Image = ((System.Drawing.Image)(DWW.copy));
            this.fy.Name = LIW.T(37050);
            this.fy.Click += this.PY;
            resources.ApplyResources(this.hq, LIW.T(37093));
            this.hq.Name = LIW.T(37093);
            resources.ApplyResources(this.gn, LIW.T(37132));
            this.gn.Image = ((System.Drawing.Image)(DWW.folder_refresh));
            this.gn.Name = LIW.T(37132);
            this.gn.Click += this.TY;
            resources.ApplyResources(this.fw, LIW.T(37199));
            this.fw.Image = ((System.Drawing.Image)(DWW.import));
            this.fw.Name = LIW.T(37199);
            this.fw.Click += this.RY;
            resources.ApplyResources(this.fv, LIW.T(37246));
            this.fv.Image = ((System.Drawing.Image)(DWW.export));
            this.fv.Name = LIW.T(37246);
            this.fv.Click += this.KY;
            resources.ApplyResources(this.gy, LIW.T(37293));
            this.gy.Controls.Add(this.ih);
            this.hw.SetHelpKeyword(this.gy, resources.GetString(LIW.T(37324)));
            this.hw.SetHelpNavigator(this.gy,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(37379)));
            this.hw.SetHelpString(this.gy, resources.GetString(LIW.T(37438)));
            this.gy.Name = LIW.T(37293);
            this.gy.SelectedIndex = OIW.T(6740);
            this.hw.SetShowHelp(this.gy,
                (bool)resources.GetObject(LIW.T(37491)));
            this.gy.Selected +=
                new System.Windows.Forms.TabControlEventHandler(this.T);
            resources.ApplyResources(this.ih, LIW.T(37540));
            this.ih.Controls.Add(this.ij);
            this.hw.SetHelpKeyword(this.ih, resources.GetString(LIW.T(37577)));
            this.hw.SetHelpNavigator(this.ih,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(37638)));
            this.hw.SetHelpString(this.ih,
                resources.GetString(LIW.T(37703)));
            this.ih.Name = LIW.T(37540);
            this.hw.SetShowHelp(this.ih,
                (bool)resources.GetObject(LIW.T(37762)));
            this.ih.UseVisualStyleBackColor = OIW.T(6744) != 0;
            resources.ApplyResources(this.ij, LIW.T(37817));
            this.ij.BackColor = System.Drawing.SystemColors.Window;
            this.ij.ContextMenuStrip = this.iv;
            this.hw.SetHelpKeyword(this.ij,
                resources.GetString(LIW.T(37862)));
            this.hw.SetHelpNavigator(this.ij,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(37931)));
            this.hw.SetHelpString(this.ij,
                resources.GetString(LIW.T(38004)));
            this.ij.Name = LIW.T(37817);
            this.ij.ReadOnly = OIW.T(6748) != 0;
            this.hw.SetShowHelp(this.ij,
                (bool)resources.GetObject(LIW.T(38071)));
            this.ij.LinkClicked +=
                new System.Windows.Forms.LinkClickedEventHandler(this.T);
            resources.ApplyResources(this.iv, LIW.T(38134));
            this.hw.SetHelpKeyword(this.iv,
                resources.GetString(LIW.T(38189)));
            this.hw.SetHelpNavigator(this.iv,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(38268)));
            this.hw.SetHelpString(this.iv,
                resources.GetString(LIW.T(38351)));
            System.Windows.Forms.ToolStripItem[] logMenuItems =
                ARW.T(OIW.T(6752));
            logMenuItems[OIW.T(6756)] = this.JY;
            logMenuItems[OIW.T(6760)] = this.iw;
            this.iv.Items.AddRange(logMenuItems);
            this.iv.Name = LIW.T(38134);
            this.hw.SetShowHelp(this.iv, (bool)resources.GetObject(LIW.T(38428)));
            resources.ApplyResources(this.JY, LIW.T(38501));
            this.JY.Image = ((System.Drawing.Image)(DWW.folder));
            this.JY.Name = LIW.T(38501);
            this.JY.Click += this.VY;
            resources.ApplyResources(this.iw, LIW.T(38560));
            this.iw.Image = ((System.Drawing.Image)(DWW.cut));
            this.iw.Name = LIW.T(38560);
            this.iw.Click += this.AY;
            resources.ApplyResources(this.fi, LIW.T(18385));
            this.fi.AutoCompleteMode =
                (System.Windows.Forms.AutoCompleteMode)OIW.T(6764);
            this.fi.AutoCompleteSource =
                (System.Windows.Forms.AutoCompleteSource)OIW.T(6768);
            this.hw.SetHelpKeyword(this.fi,
                resources.GetString(LIW.T(38627)));
            this.hw.SetHelpNavigator(this.fi,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(38674)));
            this.hw.SetHelpString(this.fi, resources.GetString(LIW.T(38725)));
            this.fi.Name = LIW.T(18385);
            this.hw.SetShowHelp(this.fi,
                (bool)resources.GetObject(LIW.T(38770)));
            this.fi.KeyPress +=
                new System.Windows.Forms.KeyPressEventHandler(this.T);
            resources.ApplyResources(this.fj, LIW.T(18331));
            this.hw.SetHelpKeyword(this.fj,
                resources.GetString(LIW.T(38811)));
            this.hw.SetHelpNavigator(this.fj,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(38864)));
            this.hw.SetHelpString(this.fj, resources.GetString(LIW.T(38921)));
            this.fj.Name = LIW.T(18331);
            this.hw.SetShowHelp(this.fj, (bool)resources.GetObject(LIW.T(38972)));
            resources.ApplyResources(this.fk, LIW.T(18360));
            this.hw.SetHelpKeyword(this.fk,
                resources.GetString(LIW.T(39019)));
            this.hw.SetHelpNavigator(this.fk,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(39068)));
            this.hw.SetHelpString(this.fk, resources.GetString(LIW.T(39121)));
            this.fk.Name = LIW.T(18360);
            this.hw.SetShowHelp(this.fk,
                (bool)resources.GetObject(LIW.T(39168)));
            this.fk.UseVisualStyleBackColor = OIW.T(6772) != 0;
            this.fk.Click += this.O;
            resources.ApplyResources(this.fl, LIW.T(39211));
            this.fl.ContextMenuStrip = this.fm;
            this.fl.BalloonTipClicked += this.S;
            this.fl.DoubleClick += this.R;
            resources.ApplyResources(this.fm, LIW.T(39232));
            this.hw.SetHelpKeyword(this.fm, resources.GetString(LIW.T(39273)));
            this.hw.SetHelpNavigator(this.fm,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(39338)));
            this.hw.SetHelpString(this.fm,
                resources.GetString(LIW.T(39407)));
            System.Windows.Forms.ToolStripItem[] trayMenuItems =
                ARW.T(OIW.T(6776));
            trayMenuItems[OIW.T(6780)] = this.ht;
            trayMenuItems[OIW.T(6784)] = this.fz;
            trayMenuItems[OIW.T(6788)] = this.hl;
            trayMenuItems[OIW.T(6792)] = this.gk;
            trayMenuItems[OIW.T(6796)] = this.hm;
            trayMenuItems[OIW.T(6800)] = this.hn;
            this.fm.Items.AddRange(trayMenuItems);
            this.fm.Name = LIW.T(39470);
            this.fm.RenderMode =
                (System.Windows.Forms.ToolStripRenderMode)OIW.T(6804);
            this.hw.SetShowHelp(this.fm, (bool)resources.GetObject(LIW.T(39503)));
            resources.ApplyResources(this.ht, LIW.T(39562));
            this.ht.Image =
                ((System.Drawing.Image)(DWW.arrow_down_blue));
            this.ht.Name = LIW.T(39562);
            this.ht.Click += this.XY;
            resources.ApplyResources(this.fz, LIW.T(39613));
            this.fz.Image = ((System.Drawing.Image)(DWW.arrow_up_green));
            this.fz.Name = LIW.T(39613);
            this.fz.Click += this.QY;
            resources.ApplyResources(this.hl, LIW.T(39662));
            this.hl.Name = LIW.T(39662);
            resources.ApplyResources(this.gk, LIW.T(39701));
            this.gk.Image = ((System.Drawing.Image)(DWW.replace));
            this.gk.Name = LIW.T(39701);
            this.gk.Click += this.HY;
            resources.ApplyResources(this.hm, LIW.T(39748));
            this.hm.Name = LIW.T(39748);
            resources.ApplyResources(this.hn, LIW.T(39787));
            this.hn.Name = LIW.T(39787);
            this.hn.Click += this.EY;
            resources.ApplyResources(this.gr, LIW.T(39830));
            this.gr.Name = LIW.T(39830);
            resources.ApplyResources(this.gf, LIW.T(39869));
            this.gf.Name = LIW.T(39869);
            this.gf.Click += this.EY;
            this.fn.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(CRW.T(
                    resources.GetObject(LIW.T(39912)))));
            this.fn.TransparentColor = System.Drawing.Color.Transparent;
            this.fn.Images.SetKeyName(OIW.T(6808), LIW.T(39973));
            this.fn.Images.SetKeyName(OIW.T(6812), LIW.T(39992));
            this.fn.Images.SetKeyName(OIW.T(6816), LIW.T(40019));
            this.fn.Images.SetKeyName(OIW.T(6820), LIW.T(40042));
            this.fn.Images.SetKeyName(OIW.T(6824), LIW.T(40065));
            this.fn.Images.SetKeyName(OIW.T(6828), LIW.T(40096));
            this.fn.Images.SetKeyName(OIW.T(6832), LIW.T(40113));
            this.fo.Interval = OIW.T(6836);
            this.fo.Tick += this.M;
            this.fx.DefaultExt = LIW.T(40132);
            resources.ApplyResources(this.fx, LIW.T(40139));
            resources.ApplyResources(this.gi, LIW.T(40168));
            this.hw.SetHelpKeyword(this.gi, resources.GetString(LIW.T(40191)));
            this.hw.SetHelpNavigator(this.gi,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(40238)));
            this.hw.SetHelpString(this.gi, resources.GetString(LIW.T(40289)));
            System.Windows.Forms.ToolStripItem[] statusItems =
                ARW.T(OIW.T(6840));
            statusItems[OIW.T(6844)] = this.jd;
            statusItems[OIW.T(6848)] = this.gj;
            statusItems[OIW.T(6852)] = this.ig;
            statusItems[OIW.T(6856)] = this.ii;
            statusItems[OIW.T(6860)] = this.id;
            statusItems[OIW.T(6864)] = this.ie;
            this.gi.Items.AddRange(statusItems);
            this.gi.Name = LIW.T(40168);
            this.hw.SetShowHelp(this.gi, (bool)resources.GetObject(LIW.T(40334)));
            resources.ApplyResources(this.jd, LIW.T(40375));
            this.jd.Image = ((System.Drawing.Image)(DWW.gear_run));
            this.jd.Name = LIW.T(40375);
            this.jd.Padding = new System.Windows.Forms.Padding(
                OIW.T(6868), OIW.T(6872), OIW.T(6876),
                OIW.T(6880));
            this.jd.Click += this.W;
            resources.ApplyResources(this.gj, LIW.T(40430));
            this.gj.Image = ((System.Drawing.Image)(DWW.folders));
            this.gj.Name = LIW.T(40430);
            this.gj.Padding = new System.Windows.Forms.Padding(
                OIW.T(6884), OIW.T(6888), OIW.T(6892),
                OIW.T(6896));
            resources.ApplyResources(this.ig, LIW.T(40485));
            this.ig.Name = LIW.T(40485);
            this.ig.Spring = OIW.T(6900) != 0;
            resources.ApplyResources(this.ii, LIW.T(40538));
            this.ii.Image =
                ((System.Drawing.Image)(DWW.information_icon));
            this.ii.Name = LIW.T(40538);
            this.ii.Click += this.I;
            resources.ApplyResources(this.id, LIW.T(40587));
            this.id.Image = ((System.Drawing.Image)(DWW.warning_status));
            this.id.Name = LIW.T(40587);
            this.id.Click += this.I;
            resources.ApplyResources(this.ie, LIW.T(40642));
            this.ie.Image = ((System.Drawing.Image)(DWW.error_status));
            this.ie.Name = LIW.T(40642);
            this.ie.Click += this.I;
            resources.ApplyResources(this.ft, LIW.T(40693));
            this.hw.SetHelpKeyword(this.ft, resources.GetString(LIW.T(40712)));
            this.hw.SetHelpNavigator(this.ft,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(40755)));
            this.hw.SetHelpString(this.ft, resources.GetString(LIW.T(40802)));
            this.ft.Image = ((System.Drawing.Image)(DWW.folder_add));
            this.ft.Name = LIW.T(40693);
            this.hw.SetShowHelp(this.ft,
                (bool)resources.GetObject(LIW.T(40843)));
            this.ft.UseVisualStyleBackColor = OIW.T(6904) != 0;
            this.ft.Click += this.L;
            resources.ApplyResources(this.gw, LIW.T(40880));
            System.Windows.Forms.ToolStripItem[] fileMenuItems =
                ARW.T(OIW.T(6908));
            fileMenuItems[OIW.T(6912)] = this.gb;
            fileMenuItems[OIW.T(6916)] = this.jf;
            fileMenuItems[OIW.T(6920)] = this.TN;
            fileMenuItems[OIW.T(6924)] = this.YN;
            fileMenuItems[OIW.T(6928)] = this.ho;
            fileMenuItems[OIW.T(6932)] = this.gf;
            this.gw.DropDownItems.AddRange(fileMenuItems);
            this.gw.Name = LIW.T(40880);
            resources.ApplyResources(this.gb, LIW.T(40923));
            this.gb.Image = ((System.Drawing.Image)(DWW.wrench));
            this.gb.Name = LIW.T(40923);
            this.gb.Click += this.SY;
            resources.ApplyResources(this.jf, LIW.T(40982));
            this.jf.Name = LIW.T(40982);
            resources.ApplyResources(this.TN, LIW.T(41023));
            this.TN.Image = ((System.Drawing.Image)(DWW.file_backup));
            this.TN.Name = LIW.T(41023);
            resources.ApplyResources(this.YN, LIW.T(41070));
            this.YN.Image = ((System.Drawing.Image)(DWW.file_restore));
            this.YN.Name = LIW.T(41070);
            resources.ApplyResources(this.ho, LIW.T(41107));
            this.ho.Name = LIW.T(41107);
            resources.ApplyResources(this.ga, LIW.T(41146));
            System.Windows.Forms.ToolStripItem[] monitorMenuItems =
                ARW.T(OIW.T(6936));
            monitorMenuItems[OIW.T(6940)] = this.iz;
            monitorMenuItems[OIW.T(6944)] = this.io;
            monitorMenuItems[OIW.T(6948)] = this.ip;
            monitorMenuItems[OIW.T(6952)] = this.iq;
            monitorMenuItems[OIW.T(6956)] = this.gc;
            monitorMenuItems[OIW.T(6960)] = this.gs;
            monitorMenuItems[OIW.T(6964)] = this.gt;
            monitorMenuItems[OIW.T(6968)] = this.iu;
            monitorMenuItems[OIW.T(6972)] = this.gu;
            monitorMenuItems[OIW.T(6976)] = this.gv;
            monitorMenuItems[OIW.T(6980)] = this.hp;
            monitorMenuItems[OIW.T(6984)] = this.go;
            monitorMenuItems[OIW.T(6988)] = this.ge;
            monitorMenuItems[OIW.T(6992)] = this.gd;
            this.ga.DropDownItems.AddRange(monitorMenuItems);
            this.ga.Name = LIW.T(41146);
            resources.ApplyResources(this.iz, LIW.T(41203));
            this.iz.Image = ((System.Drawing.Image)(DWW.stop));
            this.iz.Name = LIW.T(41203);
            this.iz.Click += this.D;
            resources.ApplyResources(this.io, LIW.T(41274));
            this.io.Image = ((System.Drawing.Image)(DWW.media_pause));
            this.io.Name = LIW.T(41274);
            this.io.Click += this.U;
            resources.ApplyResources(this.ip, LIW.T(41341));
            this.ip.Image = ((System.Drawing.Image)(DWW.media_play_green));
            this.ip.Name = LIW.T(41341);
            this.ip.Click += this.J;
            resources.ApplyResources(this.iq, LIW.T(41410));
            this.iq.Name = LIW.T(41410);
            resources.ApplyResources(this.gc, LIW.T(41451));
            this.gc.Image = ((System.Drawing.Image)(DWW.folder_add));
            this.gc.Name = LIW.T(41451);
            this.gc.Click += this.YY;
            resources.ApplyResources(this.gs, LIW.T(41514));
            this.gs.Image = ((System.Drawing.Image)(DWW.folder_edit));
            this.gs.Name = LIW.T(41514);
            this.gs.Click += this.NY;
            resources.ApplyResources(this.gt, LIW.T(41579));
            this.gt.Image = ((System.Drawing.Image)(DWW.folder_delete));
            this.gt.Name = LIW.T(41579);
            this.gt.Click += this.FY;
            resources.ApplyResources(this.iu, LIW.T(41648));
            this.iu.Image = ((System.Drawing.Image)(DWW.folders));
            this.iu.Name = LIW.T(41648);
            this.iu.Click += this.WY;
            resources.ApplyResources(this.gu, LIW.T(41723));
            this.gu.Image = ((System.Drawing.Image)(DWW.folder));
            this.gu.Name = LIW.T(41723);
            this.gu.Click += this.IY;
            resources.ApplyResources(this.gv, LIW.T(41788));
            this.gv.Image = ((System.Drawing.Image)(DWW.copy));
            this.gv.Name = LIW.T(41788);
            this.gv.Click += this.PY;
            resources.ApplyResources(this.hp, LIW.T(41853));
            this.hp.Name = LIW.T(41853);
            resources.ApplyResources(this.go, LIW.T(41892));
            this.go.Image = ((System.Drawing.Image)(DWW.folder_refresh));
            this.go.Name = LIW.T(41892);
            this.go.Click += this.TY;
            resources.ApplyResources(this.ge, LIW.T(41959));
            this.ge.Image = ((System.Drawing.Image)(DWW.import));
            this.ge.Name = LIW.T(41959);
            this.ge.Click += this.RY;
            resources.ApplyResources(this.gd, LIW.T(42028));
            this.gd.Image = ((System.Drawing.Image)(DWW.export));
            this.gd.Name = LIW.T(42028);
            this.gd.Click += this.KY;
            resources.ApplyResources(this.gg, LIW.T(42097));
            System.Windows.Forms.ToolStripItem[] helpMenuItems =
                ARW.T(OIW.T(6996));
            helpMenuItems[OIW.T(7000)] = this.gl;
            helpMenuItems[OIW.T(7004)] = this.gr;
            helpMenuItems[OIW.T(7008)] = this.iy;
            helpMenuItems[OIW.T(7012)] = this.hr;
            helpMenuItems[OIW.T(7016)] = this.hs;
            helpMenuItems[OIW.T(7020)] = this.hv;
            helpMenuItems[OIW.T(7024)] = this.ib;
            helpMenuItems[OIW.T(7028)] = this.hx;
            helpMenuItems[OIW.T(7032)] = this.ic;
            helpMenuItems[OIW.T(7036)] = this.gh;
            helpMenuItems[OIW.T(7040)] = this.gx;
            this.gg.DropDownItems.AddRange(helpMenuItems);
            this.gg.Name = LIW.T(42097);
            resources.ApplyResources(this.gl, LIW.T(42140));
            this.gl.Image = ((System.Drawing.Image)(DWW.replace));
            this.gl.Name = LIW.T(42140);
            this.gl.Click += this.HY;
            resources.ApplyResources(this.iy, LIW.T(42195));
            this.iy.Image = ((System.Drawing.Image)(DWW.lock_open));
            this.iy.Name = LIW.T(42195);
            this.iy.Click += this.CY;
            resources.ApplyResources(this.hr, LIW.T(42242));
            this.hr.Image = ((System.Drawing.Image)(DWW.lock_delete));
            this.hr.Name = LIW.T(42242);
            this.hr.Click += this.MY;
            resources.ApplyResources(this.hs, LIW.T(42297));
            this.hs.Name = LIW.T(42297);
            resources.ApplyResources(this.hv, LIW.T(42336));
            this.hv.Image = ((System.Drawing.Image)(DWW.help2));
            this.hv.Name = LIW.T(42336);
            this.hv.Click += this.ZY;
            resources.ApplyResources(this.ib, LIW.T(42385));
            this.ib.Image = ((System.Drawing.Image)(DWW.bug_mail));
            this.ib.Name = LIW.T(42385);
            this.ib.Click += this.DY;
            resources.ApplyResources(this.hx, LIW.T(42438));
            this.hx.CheckOnClick = OIW.T(7044) != 0;
            this.hx.Image = ((System.Drawing.Image)(DWW.debug));
            this.hx.Name = LIW.T(42438);
            this.hx.Click += this.OY;
            resources.ApplyResources(this.ic, LIW.T(42483));
            this.ic.Name = LIW.T(42483);
            resources.ApplyResources(this.gh, LIW.T(42522));
            this.gh.Image = ((System.Drawing.Image)(DWW.about));
            this.gh.Name = LIW.T(42522);
            this.gh.Click += this.LY;
            resources.ApplyResources(this.gx, LIW.T(42575));
            this.gx.Name = LIW.T(42575);
            this.gx.Click += this.UY;
            resources.ApplyResources(this.gm, LIW.T(42630));
            this.gm.Controls.Add(this.fj);
            this.gm.Controls.Add(this.fk);
            this.gm.Controls.Add(this.ft);
            this.gm.Controls.Add(this.fi);
            this.gm.Controls.Add(this.fs);
            this.hw.SetHelpKeyword(this.gm,
                resources.GetString(LIW.T(42655)));
            this.hw.SetHelpNavigator(this.gm,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(42704)));
            this.hw.SetHelpString(this.gm,
                resources.GetString(LIW.T(42757)));
            this.gm.Name = LIW.T(42630);
            this.hw.SetShowHelp(this.gm,
                (bool)resources.GetObject(LIW.T(42804)));
            this.gp.Interval = OIW.T(7048);
            this.gp.Tick += this.V;
            this.gz.Enabled = OIW.T(7052) != 0;
            this.gz.Interval = OIW.T(7056);
            this.gz.Tick += this.E;
            this.ha.DefaultExt = LIW.T(40132);
            resources.ApplyResources(this.ha, LIW.T(42847));
            resources.ApplyResources(this.hk, LIW.T(42876));
            this.hk.GripMargin = new System.Windows.Forms.Padding(
                OIW.T(7060));
            this.hw.SetHelpKeyword(this.hk,
                resources.GetString(LIW.T(42895)));
            this.hw.SetHelpNavigator(this.hk,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(42938)));
            this.hw.SetHelpString(this.hk,
                resources.GetString(LIW.T(42985)));
            System.Windows.Forms.ToolStripItem[] mainMenuItems =
                ARW.T(OIW.T(7064));
            mainMenuItems[OIW.T(7068)] = this.gw;
            mainMenuItems[OIW.T(7072)] = this.ga;
            mainMenuItems[OIW.T(7076)] = this.hy;
            mainMenuItems[OIW.T(7080)] = this.gg;
            this.hk.Items.AddRange(mainMenuItems);
            this.hk.Name = LIW.T(42876);
            this.hk.RenderMode =
                (System.Windows.Forms.ToolStripRenderMode)OIW.T(7084);
            this.hw.SetShowHelp(this.hk,
                (bool)resources.GetObject(LIW.T(43026)));
            resources.ApplyResources(this.hy, LIW.T(43063));
            System.Windows.Forms.ToolStripItem[] editMenuItems =
                ARW.T(OIW.T(7088));
            editMenuItems[OIW.T(7092)] = this.hz;
            this.hy.DropDownItems.AddRange(editMenuItems);
            this.hy.Name = LIW.T(43063);
            resources.ApplyResources(this.hz, LIW.T(43104));
            this.hz.Image = ((System.Drawing.Image)(DWW.cut));
            this.hz.Name = LIW.T(43104);
            this.hz.Click += this.BY;
            resources.ApplyResources(this.hw, LIW.T(26024));
            this.ia.Interval = OIW.T(7096);
            this.ia.Tick += this.A;
            this.ix.Interval = OIW.T(7100);
            this.ix.Tick += this.B;
            this.jb.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(CRW.T(
                    resources.GetObject(LIW.T(43155)))));
            this.jb.TransparentColor = System.Drawing.Color.Transparent;
            this.jb.Images.SetKeyName(OIW.T(7104), LIW.T(43212));
            this.jb.Images.SetKeyName(OIW.T(7108), LIW.T(43241));
            this.jb.Images.SetKeyName(OIW.T(7112), LIW.T(43266));
            this.jb.Images.SetKeyName(OIW.T(7116), LIW.T(43293));
            this.jc.Interval = OIW.T(7120);
            this.jc.Tick += this.C;
            resources.ApplyResources(this, LIW.T(8993));
            this.AutoScaleMode =
                (System.Windows.Forms.AutoScaleMode)OIW.T(7124);
            this.Controls.Add(this.hk);
            this.Controls.Add(this.gm);
            this.Controls.Add(this.gi);
            this.hw.SetHelpKeyword(this, resources.GetString(LIW.T(27843)));
            this.hw.SetHelpNavigator(this,
                (System.Windows.Forms.HelpNavigator)resources.GetObject(
                    LIW.T(27878)));
            this.hw.SetHelpString(this, resources.GetString(LIW.T(27917)));
            this.Name = LIW.T(43326);
            this.hw.SetShowHelp(this,
                (bool)resources.GetObject(LIW.T(28047)));
            this.FormClosing +=
                new System.Windows.Forms.FormClosingEventHandler(this.T);
            this.Load += this.Y;
            this.ResizeEnd += this.T;
            this.LocationChanged += this.N;
            this.fs.Panel1.ResumeLayout(OIW.T(7128) != 0);
            this.fs.Panel2.ResumeLayout(OIW.T(7132) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.fs)).
                EndInit();
            this.fs.ResumeLayout(OIW.T(7136) != 0);
            this.fp.ResumeLayout(OIW.T(7140) != 0);
            this.gy.ResumeLayout(OIW.T(7144) != 0);
            this.ih.ResumeLayout(OIW.T(7148) != 0);
            this.iv.ResumeLayout(OIW.T(7152) != 0);
            this.fm.ResumeLayout(OIW.T(7156) != 0);
            this.gi.ResumeLayout(OIW.T(7160) != 0);
            this.gi.PerformLayout();
            this.gm.ResumeLayout(OIW.T(7164) != 0);
            this.gm.PerformLayout();
            this.hk.ResumeLayout(OIW.T(7168) != 0);
            this.hk.PerformLayout();
            this.ResumeLayout(OIW.T(7172) != 0);
            this.PerformLayout();
        }
    }
}
