/*
 * Builds the whole main window for BKP, a Form that implements IMonitoringPluginHost. E creates
 * every control, menu item, timer, dialog and image list held in the fields at the end of the
 * class. It then sets their properties, nests them into parents and menus, and attaches each event
 * to a handler method of the class. The order is fixed: every object is constructed first, layout
 * is suspended on each container, and ApplyResources loads culture-specific values before explicit
 * assignments override them. Layout resumes only after all children are in place. Each field below
 * stays null until E has run, so no other code may touch these controls before that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using CG.Controls.Grid.Render;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using NetSparkle;

using MethodInvoker = System.Windows.Forms.MethodInvoker;

namespace A
{
	public sealed partial class BKP : Form, IMonitoringPluginHost
	{
		#region GUI Code Generated
		/// <summary>
		/// Every call creates a fresh set of objects, adds them to the form and subscribes every
		/// handler again. Running E a second time would therefore duplicate each control, menu
		/// entry, timer and event subscription instead of resetting them.
		/// </summary>
		private void E()
		{
			// Anything constructed with this container as its argument registers itself in it: the
			// three context menus, the tray icon, both image lists and the timers. Disposing the
			// container disposes all of them. Plain controls are not in it; they belong to their
			// parent's Controls collection instead.
			this.components = new System.ComponentModel.Container();
			// Every ApplyResources, GetString and GetObject call below reads through this manager.
			// It looks up the resource set named after BKP for the thread's current UI culture and
			// falls back to the neutral set when a key is missing for that culture.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BKP));
			// The renderer is only a local because treeListView1 keeps the sole reference once its
			// colours are set and it is assigned further down.
			CG.Controls.Grid.Render.VistaTreeListRenderer vistaTreeListRenderer1 = new CG.Controls.Grid.Render.VistaTreeListRenderer();
			// All objects are created before any property is set. Cross references made later,
			// such as Panel1.Controls.Add(treeListView1), RowContextMenu = contextMenuStrip2 or a
			// DropDownItems.AddRange, therefore always point at live instances rather than null.
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.treeListView1 = new CG.Controls.Grid.TreeListView();
			this.treeListImageColumn1 = new CG.Controls.Grid.Columns.TreeListImageColumn();
			this.treeListColumn1 = new CG.Controls.Grid.Data.TreeListColumn();
			this.treeListColumn2 = new CG.Controls.Grid.Data.TreeListColumn();
			this.boolImageColumn1 = new CG.Controls.Grid.Columns.BoolImageColumn();
			this.boolImageColumn2 = new CG.Controls.Grid.Columns.BoolImageColumn();
			this.boolImageColumn3 = new CG.Controls.Grid.Columns.BoolImageColumn();
			this.treeListColumn9 = new CG.Controls.Grid.Data.TreeListColumn();
			this.treeListColumn5 = new CG.Controls.Grid.Data.TreeListColumn();
			this.treeListColumn6 = new CG.Controls.Grid.Data.TreeListColumn();
			this.treeListColumn7 = new CG.Controls.Grid.Data.TreeListColumn();
			this.treeListColumn8 = new CG.Controls.Grid.Data.TreeListColumn();
			// Built with this.components, so the menu is disposed with the container. It is shown
			// on right-click because treeListView1.RowContextMenu is assigned it below.
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.stopWatcherMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pauseWatcherMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startWatcherMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.addFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteWatchFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.duplicateWatchFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.treeToAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.treeFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.refreshWatchFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importWatchFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportWatchFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemClear = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			// The tray icon is tied to the container. Disposing a NotifyIcon removes it from the
			// notification area, so it disappears when the container is disposed.
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.sysTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.notifyStartService = new System.Windows.Forms.ToolStripMenuItem();
			this.notifyStopServiceMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListBranches = new System.Windows.Forms.ImageList(this.components);
			// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop.
			// Its handler can touch controls directly, but a long handler blocks the window while
			// it runs.
			this.timerQueue = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusLabelStart = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabelWatchFolders = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusInfoSpring = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabelWarning = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabelError = new System.Windows.Forms.ToolStripStatusLabel();
			this.button2 = new System.Windows.Forms.Button();
			this.watchAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.backupWatchAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreWatchAreaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.filesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editWatchAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteWatchAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.globalWatchFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.duplicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.replaceWatchAreaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyWatchAreaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
			this.importToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.unlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteLockFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStripToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bugReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verboseLoggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.timerStart = new System.Windows.Forms.Timer(this.components);
			this.timerWatchAreaMessage = new System.Windows.Forms.Timer(this.components);
			// The two file dialogs take no container argument, so they are not disposed through
			// components.
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configureServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.timerNamedEventChecker = new System.Windows.Forms.Timer(this.components);
			this.unblockTimer = new System.Windows.Forms.Timer(this.components);
			this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
			this.langSwitchTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			// Layout is suspended on every container that gets children or sizes here, so the many
			// property changes below don't each trigger a layout pass. Every SuspendLayout in this
			// block has a matching ResumeLayout near the end of E.
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.contextMenuStrip3.SuspendLayout();
			this.sysTrayMenu.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			// The form's own layout is suspended last and resumed last, so that its final
			// PerformLayout arranges the top-level children only once everything inside them is
			// settled.
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			// With Panel1 fixed, resizing the window keeps the tree panel's width unchanged.
			// Panel2, which holds the tab control and log box, absorbs all of the growth or
			// shrinkage.
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			// The help calls attach resource-driven help text to each control. The casts unbox
			// resource objects, so a missing HelpNavigator or ShowHelp entry makes the cast throw
			// NullReferenceException and stops E before the rest of the window is built.
			this.helpProvider.SetHelpKeyword(this.splitContainer1, resources.GetString("splitContainer1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.splitContainer1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.splitContainer1, resources.GetString("splitContainer1.HelpString"));
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			// The tree grid is the only child of the left panel.
			this.splitContainer1.Panel1.Controls.Add(this.treeListView1);
			this.helpProvider.SetHelpKeyword(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.splitContainer1.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpString"));
			this.helpProvider.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
			// 
			// splitContainer1.Panel2
			// 
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			// The tab control is the only child of the right panel. It holds the single log page
			// created below.
			this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
			this.helpProvider.SetHelpKeyword(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.splitContainer1.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel2.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpString"));
			this.helpProvider.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
			this.helpProvider.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
			// Y is bound to many events with different delegate types. For each subscription the
			// compiler picks the Y overload that fits that delegate's signature, so which body
			// runs depends on the event.
			this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.Y);
			// 
			// treeListView1
			// 
			resources.ApplyResources(this.treeListView1, "treeListView1");
			// Explicit settings come after ApplyResources on purpose. Any property assigned here
			// wins over a value of the same name loaded from resources a line earlier.
			this.treeListView1.AllowDrag = true;
			this.treeListView1.AllowReorderColumns = false;
			this.treeListView1.AllowResizeColumns = true;
			this.treeListView1.AllowResizeRows = false;
			this.treeListView1.AllowSort = true;
			this.treeListView1.AlphaBackColor = 0;
			this.treeListView1.AlternatingRowColor = System.Drawing.Color.Empty;
			// Rows added to the grid are sorted at once by SortColumn, which is set further down
			// to treeListColumn1, the Folder Status column, even though that column has Visible
			// set to false.
			this.treeListView1.AutoSortWhenRowsAdded = true;
			this.treeListView1.BackColorContent = System.Drawing.Color.White;
			// Unlike the bool and HelpNavigator casts, this cast is to a reference type. A missing
			// resource simply yields a null image instead of throwing.
			this.treeListView1.BusyWaitImage = ((System.Drawing.Image)(resources.GetObject("treeListView1.BusyWaitImage")));
			// Both grid captions are string literals rather than resource lookups. They stay the
			// same whatever UI culture the resource manager selects.
			this.treeListView1.BusyWaitText = "Loading...";
			this.treeListView1.ChildRowIndent = 1;
			// Stretch is the adjust mode from the grid library; the widths given to the columns
			// below are starting values under it.
			this.treeListView1.ColumnAdjustMode = CG.Controls.Grid.Data.ColumnAdjustMode.Stretch;
			this.treeListView1.ColumnHeadersHeight = 20;
			// Add order fixes column order. Index 0 is treeListImageColumn1, which TreeColumn
			// later names as the column that draws the tree, followed by ten more columns. Of all
			// eleven, only treeListImageColumn1 and treeListColumn2 have Visible true.
			this.treeListView1.Columns.Add(this.treeListImageColumn1);
			this.treeListView1.Columns.Add(this.treeListColumn1);
			this.treeListView1.Columns.Add(this.treeListColumn2);
			this.treeListView1.Columns.Add(this.boolImageColumn1);
			this.treeListView1.Columns.Add(this.boolImageColumn2);
			this.treeListView1.Columns.Add(this.boolImageColumn3);
			this.treeListView1.Columns.Add(this.treeListColumn9);
			this.treeListView1.Columns.Add(this.treeListColumn5);
			this.treeListView1.Columns.Add(this.treeListColumn6);
			this.treeListView1.Columns.Add(this.treeListColumn7);
			this.treeListView1.Columns.Add(this.treeListColumn8);
			this.treeListView1.Cursor = System.Windows.Forms.Cursors.Default;
			this.treeListView1.FixedColumnCount = 0;
			// The header font is created here and not taken from resources. If no family called
			// Vrinda is installed, the Font constructor substitutes a default family instead of
			// throwing.
			this.treeListView1.FontColumnHeader = new System.Drawing.Font("Vrinda", 10F);
			this.treeListView1.ForeColor = System.Drawing.Color.Black;
			this.treeListView1.GridLineColorHorizontal = System.Drawing.SystemColors.InactiveBorder;
			this.treeListView1.GridLineColorVertical = System.Drawing.SystemColors.InactiveBorder;
			// Both horizontal and vertical grid lines are drawn, each in the system InactiveBorder
			// colour, so they follow the user's Windows colour scheme.
			this.treeListView1.GridLines = CG.Controls.Grid.Render.GridLines.Both;
			this.treeListView1.GroupBoxHeight = 30;
			// This caption only shows when the group box is visible, and ShowGroupBox is set to
			// false further down.
			this.treeListView1.GroupBoxText = "Use the column headers to group items";
			this.treeListView1.GroupHeight = 15;
			this.helpProvider.SetHelpKeyword(this.treeListView1, resources.GetString("treeListView1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.treeListView1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("treeListView1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.treeListView1, resources.GetString("treeListView1.HelpString"));
			// Hot tracking paints the row under the mouse with the system HotTrack colour. That
			// colour also follows the Windows colour scheme.
			this.treeListView1.HotTracking = true;
			this.treeListView1.HoverBackColor = System.Drawing.SystemColors.HotTrack;
			// Several rows can be selected at once, but RangeSelect is false. Handlers that act on
			// the selection must be ready for more than one row.
			this.treeListView1.MultiSelect = true;
			this.treeListView1.Name = "treeListView1";
			this.treeListView1.RangeSelect = false;
			// Each FromArgb call takes red, green and blue with alpha fixed at 255. For example, a
			// column dragged from (173,201,244) is drawn toward (214,232,254). The byte casts
			// reject any literal above 255 at compile time.
			vistaTreeListRenderer1.BackColorColumnDragFrom = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(201)))), ((int)(((byte)(244)))));
			vistaTreeListRenderer1.BackColorColumnDragTo = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(254)))));
			vistaTreeListRenderer1.BackColorColumnHeaderFrom = System.Drawing.Color.White;
			vistaTreeListRenderer1.BackColorColumnHeaderTo = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			vistaTreeListRenderer1.BackColorColumnHoverFrom = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
			vistaTreeListRenderer1.BackColorColumnHoverTo = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
			vistaTreeListRenderer1.BackColorColumnSortedFrom = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(213)))), ((int)(((byte)(253)))));
			vistaTreeListRenderer1.BackColorColumnSortedTo = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			vistaTreeListRenderer1.BackColorElementSelectedFrom = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
			vistaTreeListRenderer1.BackColorElementSelectedTo = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			vistaTreeListRenderer1.BackColorGroupBox = System.Drawing.Color.LightGray;
			vistaTreeListRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(161)))), ((int)(((byte)(235)))));
			vistaTreeListRenderer1.BorderColorDragColumn = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(127)))), ((int)(((byte)(177)))));
			vistaTreeListRenderer1.BorderColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(127)))), ((int)(((byte)(177)))));
			vistaTreeListRenderer1.ColorMoveIndicator = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(98)))), ((int)(((byte)(139)))));
			vistaTreeListRenderer1.ColorResizeIndicator = System.Drawing.Color.Black;
			vistaTreeListRenderer1.UseSelectionBackColor = false;
			// The renderer is handed over only after all of its colours are set, and
			// RenderType.Renderer makes the grid draw through it.
			this.treeListView1.Renderer = vistaTreeListRenderer1;
			this.treeListView1.RenderType = CG.Controls.Common.EnRenderType.Renderer;
			// Right-clicking a row opens contextMenuStrip2, whose items share their Click handlers
			// with the Watch Area menu built further down.
			this.treeListView1.RowContextMenu = this.contextMenuStrip2;
			this.treeListView1.RowHeadersWidth = 16;
			this.treeListView1.RowHeight = 20;
			this.treeListView1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.treeListView1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			this.treeListView1.SelectionType = CG.Controls.Grid.Data.SelectionType.Normal;
			this.treeListView1.ShowBorder = true;
			this.treeListView1.ShowColumnHeaders = true;
			this.treeListView1.ShowFilterRow = false;
			this.treeListView1.ShowGroupBox = false;
			this.treeListView1.ShowHeaderSelection = true;
			this.helpProvider.SetShowHelp(this.treeListView1, ((bool)(resources.GetObject("treeListView1.ShowHelp"))));
			this.treeListView1.ShowRowHeaders = false;
			this.treeListView1.ShowSelection = true;
			this.treeListView1.ShowSelectionBorder = false;
			this.treeListView1.ShowSummaryRow = false;
			// Sorting starts on the hidden Folder Status column. Clicking a visible header can
			// still change the sort, since AllowSort is true above.
			this.treeListView1.SortColumn = this.treeListColumn1;
			this.treeListView1.SummaryRowHeight = 20;
			// The tree structure is drawn in the image column at index 0, which has an empty
			// header Text.
			this.treeListView1.TreeColumn = this.treeListImageColumn1;
			this.treeListView1.TreeMode = true;
			this.treeListView1.WheelDelta = 40;
			// Selection changes and key releases both go to overloads of Y, and double-clicks go
			// to S. The treeListView1 DoubleClick is a plain EventHandler, so it carries no
			// hit-test information.
			this.treeListView1.AfterSelectionChange += new CG.Controls.Grid.Events.AfterSelectionChangeEventHandler(this.Y);
			this.treeListView1.DoubleClick += new System.EventHandler(this.S);
			this.treeListView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Y);
			// 
			// treeListImageColumn1
			// 
			this.treeListImageColumn1.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			// The eleven column blocks below share the same alignment, format and filter settings.
			// They differ only in Name, Text, Visible, AllowResize and Width.
			this.treeListImageColumn1.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.treeListImageColumn1.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListImageColumn1.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			// None of the grid's columns allow in-place editing, so the grid only displays values;
			// every change has to come through the menus and handlers.
			this.treeListImageColumn1.AllowEdit = false;
			this.treeListImageColumn1.AllowResize = false;
			this.treeListImageColumn1.ColumnImage = null;
			this.treeListImageColumn1.DataPropertyName = "";
			this.treeListImageColumn1.Filter = null;
			this.treeListImageColumn1.FormatString = "";
			this.treeListImageColumn1.Grouped = false;
			this.treeListImageColumn1.GroupLevel = 0;
			// Every column header uses DirectionRightToLeft string format flags, which set the
			// reading direction of the header text rather than its alignment.
			this.treeListImageColumn1.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.treeListImageColumn1.MinWidth = 10;
			// Name and Text are separate: this column is named Watch Folder but its header Text is
			// empty. Its width can't be dragged, since AllowResize is false.
			this.treeListImageColumn1.Name = "Watch Folder";
			this.treeListImageColumn1.ShowCellSelection = true;
			this.treeListImageColumn1.SortDirection = System.Windows.Forms.SortOrder.None;
			this.treeListImageColumn1.Text = "";
			this.treeListImageColumn1.TextNonDisplay = "";
			this.treeListImageColumn1.Visible = true;
			this.treeListImageColumn1.Width = 88;
			this.treeListImageColumn1.WordWrap = false;
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn1.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn1.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn1.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn1.AllowEdit = false;
			this.treeListColumn1.AllowResize = false;
			this.treeListColumn1.ColumnImage = null;
			this.treeListColumn1.DataPropertyName = "";
			this.treeListColumn1.Filter = null;
			this.treeListColumn1.FormatString = "";
			this.treeListColumn1.Grouped = false;
			this.treeListColumn1.GroupLevel = 0;
			this.treeListColumn1.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.treeListColumn1.MinWidth = 10;
			// The Folder Status column is hidden (Visible false at 316) yet serves as the grid's
			// sort column.
			this.treeListColumn1.Name = "Folder Status";
			this.treeListColumn1.ShowCellSelection = true;
			this.treeListColumn1.SortDirection = System.Windows.Forms.SortOrder.None;
			this.treeListColumn1.Text = "Folder Status";
			this.treeListColumn1.TextNonDisplay = "";
			this.treeListColumn1.Visible = false;
			this.treeListColumn1.Width = 106;
			this.treeListColumn1.WordWrap = false;
			// 
			// treeListColumn2
			// 
			this.treeListColumn2.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn2.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn2.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn2.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn2.AllowEdit = false;
			this.treeListColumn2.AllowResize = true;
			this.treeListColumn2.ColumnImage = null;
			this.treeListColumn2.DataPropertyName = "";
			this.treeListColumn2.Filter = null;
			this.treeListColumn2.FormatString = "";
			this.treeListColumn2.Grouped = false;
			this.treeListColumn2.GroupLevel = 0;
			this.treeListColumn2.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.treeListColumn2.MinWidth = 10;
			// File Name is the second of the only two visible columns. It starts 134 pixels wide
			// and may be resized by the user.
			this.treeListColumn2.Name = "File Name";
			this.treeListColumn2.ShowCellSelection = true;
			this.treeListColumn2.SortDirection = System.Windows.Forms.SortOrder.None;
			this.treeListColumn2.Text = "File Name";
			this.treeListColumn2.TextNonDisplay = "";
			this.treeListColumn2.Visible = true;
			this.treeListColumn2.Width = 134;
			this.treeListColumn2.WordWrap = false;
			// 
			// boolImageColumn1
			// 
			this.boolImageColumn1.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.boolImageColumn1.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.boolImageColumn1.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.boolImageColumn1.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.boolImageColumn1.AllowEdit = false;
			this.boolImageColumn1.AllowResize = true;
			this.boolImageColumn1.ColumnImage = null;
			this.boolImageColumn1.DataPropertyName = "";
			this.boolImageColumn1.Filter = null;
			this.boolImageColumn1.FormatString = "";
			this.boolImageColumn1.Grouped = false;
			this.boolImageColumn1.GroupLevel = 0;
			this.boolImageColumn1.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.boolImageColumn1.MinWidth = 10;
			// The three BoolImageColumn columns (Monitor, Version Control, Recursive) are all
			// hidden. Each keeps its header Text, so showing one needs only Visible set to true.
			this.boolImageColumn1.Name = "Monitor";
			this.boolImageColumn1.ShowCellSelection = true;
			this.boolImageColumn1.SortDirection = System.Windows.Forms.SortOrder.None;
			this.boolImageColumn1.Text = "Monitor";
			this.boolImageColumn1.TextNonDisplay = "";
			this.boolImageColumn1.Visible = false;
			this.boolImageColumn1.Width = 50;
			this.boolImageColumn1.WordWrap = false;
			// 
			// boolImageColumn2
			// 
			this.boolImageColumn2.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.boolImageColumn2.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.boolImageColumn2.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.boolImageColumn2.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.boolImageColumn2.AllowEdit = false;
			this.boolImageColumn2.AllowResize = true;
			this.boolImageColumn2.ColumnImage = null;
			this.boolImageColumn2.DataPropertyName = "";
			this.boolImageColumn2.Filter = null;
			this.boolImageColumn2.FormatString = "";
			this.boolImageColumn2.Grouped = false;
			this.boolImageColumn2.GroupLevel = 0;
			this.boolImageColumn2.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.boolImageColumn2.MinWidth = 10;
			this.boolImageColumn2.Name = "Version Control";
			this.boolImageColumn2.ShowCellSelection = true;
			this.boolImageColumn2.SortDirection = System.Windows.Forms.SortOrder.None;
			this.boolImageColumn2.Text = "Version Control";
			this.boolImageColumn2.TextNonDisplay = "";
			this.boolImageColumn2.Visible = false;
			this.boolImageColumn2.Width = 81;
			this.boolImageColumn2.WordWrap = false;
			// 
			// boolImageColumn3
			// 
			this.boolImageColumn3.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.boolImageColumn3.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.boolImageColumn3.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.boolImageColumn3.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.boolImageColumn3.AllowEdit = false;
			this.boolImageColumn3.AllowResize = true;
			this.boolImageColumn3.ColumnImage = null;
			this.boolImageColumn3.DataPropertyName = "";
			this.boolImageColumn3.Filter = null;
			this.boolImageColumn3.FormatString = "";
			this.boolImageColumn3.Grouped = false;
			this.boolImageColumn3.GroupLevel = 0;
			this.boolImageColumn3.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.boolImageColumn3.MinWidth = 10;
			this.boolImageColumn3.Name = "Recursive";
			this.boolImageColumn3.ShowCellSelection = true;
			this.boolImageColumn3.SortDirection = System.Windows.Forms.SortOrder.None;
			this.boolImageColumn3.Text = "Recursive";
			this.boolImageColumn3.TextNonDisplay = "";
			this.boolImageColumn3.Visible = false;
			this.boolImageColumn3.Width = 68;
			this.boolImageColumn3.WordWrap = false;
			// 
			// treeListColumn9
			// 
			this.treeListColumn9.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn9.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn9.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn9.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn9.AllowEdit = false;
			this.treeListColumn9.AllowResize = true;
			this.treeListColumn9.ColumnImage = null;
			this.treeListColumn9.DataPropertyName = "";
			this.treeListColumn9.Filter = null;
			this.treeListColumn9.FormatString = "";
			this.treeListColumn9.Grouped = false;
			this.treeListColumn9.GroupLevel = 0;
			this.treeListColumn9.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.treeListColumn9.MinWidth = 10;
			// The six remaining TreeListColumn columns, from Token Filter to Publisher, are all
			// hidden with header Text equal to their Name.
			this.treeListColumn9.Name = "Token Filter";
			this.treeListColumn9.ShowCellSelection = true;
			this.treeListColumn9.SortDirection = System.Windows.Forms.SortOrder.None;
			this.treeListColumn9.Text = "Token Filter";
			this.treeListColumn9.TextNonDisplay = "";
			this.treeListColumn9.Visible = false;
			this.treeListColumn9.Width = 83;
			this.treeListColumn9.WordWrap = false;
			// 
			// treeListColumn5
			// 
			this.treeListColumn5.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn5.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn5.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn5.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn5.AllowEdit = false;
			this.treeListColumn5.AllowResize = true;
			this.treeListColumn5.ColumnImage = null;
			this.treeListColumn5.DataPropertyName = "";
			this.treeListColumn5.Filter = null;
			this.treeListColumn5.FormatString = "";
			this.treeListColumn5.Grouped = false;
			this.treeListColumn5.GroupLevel = 0;
			this.treeListColumn5.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.treeListColumn5.MinWidth = 10;
			this.treeListColumn5.Name = "Custom Filter";
			this.treeListColumn5.ShowCellSelection = true;
			this.treeListColumn5.SortDirection = System.Windows.Forms.SortOrder.None;
			this.treeListColumn5.Text = "Custom Filter";
			this.treeListColumn5.TextNonDisplay = "";
			this.treeListColumn5.Visible = false;
			this.treeListColumn5.Width = 90;
			this.treeListColumn5.WordWrap = false;
			// 
			// treeListColumn6
			// 
			this.treeListColumn6.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn6.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn6.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn6.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn6.AllowEdit = false;
			this.treeListColumn6.AllowResize = true;
			this.treeListColumn6.ColumnImage = null;
			this.treeListColumn6.DataPropertyName = "";
			this.treeListColumn6.Filter = null;
			this.treeListColumn6.FormatString = "";
			this.treeListColumn6.Grouped = false;
			this.treeListColumn6.GroupLevel = 0;
			this.treeListColumn6.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.treeListColumn6.MinWidth = 10;
			this.treeListColumn6.Name = "Watcher";
			this.treeListColumn6.ShowCellSelection = true;
			this.treeListColumn6.SortDirection = System.Windows.Forms.SortOrder.None;
			this.treeListColumn6.Text = "Watcher";
			this.treeListColumn6.TextNonDisplay = "";
			this.treeListColumn6.Visible = false;
			this.treeListColumn6.Width = 62;
			this.treeListColumn6.WordWrap = false;
			// 
			// treeListColumn7
			// 
			this.treeListColumn7.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn7.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn7.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn7.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn7.AllowEdit = false;
			this.treeListColumn7.AllowResize = true;
			this.treeListColumn7.ColumnImage = null;
			this.treeListColumn7.DataPropertyName = "";
			this.treeListColumn7.Filter = null;
			this.treeListColumn7.FormatString = "";
			this.treeListColumn7.Grouped = false;
			this.treeListColumn7.GroupLevel = 0;
			this.treeListColumn7.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.treeListColumn7.MinWidth = 10;
			this.treeListColumn7.Name = "Subscriber";
			this.treeListColumn7.ShowCellSelection = true;
			this.treeListColumn7.SortDirection = System.Windows.Forms.SortOrder.None;
			this.treeListColumn7.Text = "Subscriber";
			this.treeListColumn7.TextNonDisplay = "";
			this.treeListColumn7.Visible = false;
			this.treeListColumn7.Width = 82;
			this.treeListColumn7.WordWrap = false;
			// 
			// treeListColumn8
			// 
			this.treeListColumn8.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn8.AlignCellVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn8.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
			this.treeListColumn8.AlignHeaderVertical = System.Drawing.StringAlignment.Center;
			this.treeListColumn8.AllowEdit = false;
			this.treeListColumn8.AllowResize = true;
			this.treeListColumn8.ColumnImage = null;
			this.treeListColumn8.DataPropertyName = "";
			this.treeListColumn8.Filter = null;
			this.treeListColumn8.FormatString = "";
			this.treeListColumn8.Grouped = false;
			this.treeListColumn8.GroupLevel = 0;
			this.treeListColumn8.HeaderFormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			this.treeListColumn8.MinWidth = 10;
			this.treeListColumn8.Name = "Publisher";
			this.treeListColumn8.ShowCellSelection = true;
			this.treeListColumn8.SortDirection = System.Windows.Forms.SortOrder.None;
			this.treeListColumn8.Text = "Publisher";
			this.treeListColumn8.TextNonDisplay = "";
			this.treeListColumn8.Visible = false;
			this.treeListColumn8.Width = 59;
			this.treeListColumn8.WordWrap = false;
			// 
			// contextMenuStrip2
			// 
			resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
			this.helpProvider.SetHelpKeyword(this.contextMenuStrip2, resources.GetString("contextMenuStrip2.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.contextMenuStrip2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("contextMenuStrip2.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.contextMenuStrip2, resources.GetString("contextMenuStrip2.HelpString"));
			// Menu entries appear in array order. The separators toolStripMenuItem2 and
			// toolStripMenuItem3 split the fourteen entries into three groups. A ToolStripItem can
			// sit in one collection only, which is why the main menu uses its own item objects
			// wired to the same handlers.
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stopWatcherMenuItem,
            this.pauseWatcherMenuItem,
            this.startWatcherMenuItem,
            this.toolStripMenuItem2,
            this.addFolderMenuItem,
            this.editFolderMenuItem,
            this.deleteWatchFolderMenuItem,
            this.duplicateWatchFolderMenuItem,
            this.treeToAdd,
            this.treeFiles,
            this.toolStripMenuItem3,
            this.refreshWatchFolderMenuItem,
            this.importWatchFolderMenuItem,
            this.exportWatchFolderMenuItem});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			// System render mode draws this menu in the plain system style, unlike menuStrip1
			// which uses Professional at the end of E.
			this.contextMenuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.helpProvider.SetShowHelp(this.contextMenuStrip2, ((bool)(resources.GetObject("contextMenuStrip2.ShowHelp"))));
			// 
			// stopWatcherMenuItem
			// 
			resources.ApplyResources(this.stopWatcherMenuItem, "stopWatcherMenuItem");
			// The Image is assigned after ApplyResources, so this property on A.EXP replaces any
			// image the resources might supply for the item.
			this.stopWatcherMenuItem.Image = global::A.EXP.stop;
			this.stopWatcherMenuItem.Name = "stopWatcherMenuItem";
			// T also handles stopToolStripMenuItem in the Watch Area menu. Pause uses U and start
			// uses B in both menus as well, so one change to any of these handlers affects both
			// places.
			this.stopWatcherMenuItem.Click += new System.EventHandler(this.T);
			// 
			// pauseWatcherMenuItem
			// 
			resources.ApplyResources(this.pauseWatcherMenuItem, "pauseWatcherMenuItem");
			this.pauseWatcherMenuItem.Image = global::A.EXP.media_pause;
			this.pauseWatcherMenuItem.Name = "pauseWatcherMenuItem";
			this.pauseWatcherMenuItem.Click += new System.EventHandler(this.U);
			// 
			// startWatcherMenuItem
			// 
			resources.ApplyResources(this.startWatcherMenuItem, "startWatcherMenuItem");
			this.startWatcherMenuItem.Image = global::A.EXP.media_play_green;
			this.startWatcherMenuItem.Name = "startWatcherMenuItem";
			this.startWatcherMenuItem.Click += new System.EventHandler(this.B);
			// 
			// toolStripMenuItem2
			// 
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			// 
			// addFolderMenuItem
			// 
			resources.ApplyResources(this.addFolderMenuItem, "addFolderMenuItem");
			this.addFolderMenuItem.Image = global::A.EXP.folder_add;
			this.addFolderMenuItem.Name = "addFolderMenuItem";
			// DC is shared with addToolStripMenuItem, PC with editWatchAreaToolStripMenuItem, KC
			// with deleteWatchAreaToolStripMenuItem, and FC with duplicateToolStripMenuItem.
			this.addFolderMenuItem.Click += new System.EventHandler(this.DC);
			// 
			// editFolderMenuItem
			// 
			resources.ApplyResources(this.editFolderMenuItem, "editFolderMenuItem");
			this.editFolderMenuItem.Image = global::A.EXP.folder_edit;
			this.editFolderMenuItem.Name = "editFolderMenuItem";
			this.editFolderMenuItem.Click += new System.EventHandler(this.PC);
			// 
			// deleteWatchFolderMenuItem
			// 
			resources.ApplyResources(this.deleteWatchFolderMenuItem, "deleteWatchFolderMenuItem");
			this.deleteWatchFolderMenuItem.Image = global::A.EXP.folder_delete;
			this.deleteWatchFolderMenuItem.Name = "deleteWatchFolderMenuItem";
			this.deleteWatchFolderMenuItem.Click += new System.EventHandler(this.KC);
			// 
			// duplicateWatchFolderMenuItem
			// 
			resources.ApplyResources(this.duplicateWatchFolderMenuItem, "duplicateWatchFolderMenuItem");
			this.duplicateWatchFolderMenuItem.Image = global::A.EXP.folders;
			this.duplicateWatchFolderMenuItem.Name = "duplicateWatchFolderMenuItem";
			this.duplicateWatchFolderMenuItem.Click += new System.EventHandler(this.FC);
			// 
			// treeToAdd
			// 
			resources.ApplyResources(this.treeToAdd, "treeToAdd");
			this.treeToAdd.Image = global::A.EXP.folder;
			this.treeToAdd.Name = "treeToAdd";
			// XC also serves replaceWatchAreaMenuItem and WC serves copyWatchAreaMenuItem. These
			// items carry the same images as their main-menu twins.
			this.treeToAdd.Click += new System.EventHandler(this.XC);
			// 
			// treeFiles
			// 
			resources.ApplyResources(this.treeFiles, "treeFiles");
			this.treeFiles.Image = global::A.EXP.copy;
			this.treeFiles.Name = "treeFiles";
			this.treeFiles.Click += new System.EventHandler(this.WC);
			// 
			// toolStripMenuItem3
			// 
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			// 
			// refreshWatchFolderMenuItem
			// 
			resources.ApplyResources(this.refreshWatchFolderMenuItem, "refreshWatchFolderMenuItem");
			this.refreshWatchFolderMenuItem.Image = global::A.EXP.folder_refresh;
			this.refreshWatchFolderMenuItem.Name = "refreshWatchFolderMenuItem";
			// YC, LC and VC are likewise shared with refreshToolStripMenuItem,
			// importToolStripMenuItem1 and exportToolStripMenuItem1.
			this.refreshWatchFolderMenuItem.Click += new System.EventHandler(this.YC);
			// 
			// importWatchFolderMenuItem
			// 
			resources.ApplyResources(this.importWatchFolderMenuItem, "importWatchFolderMenuItem");
			this.importWatchFolderMenuItem.Image = global::A.EXP.import;
			this.importWatchFolderMenuItem.Name = "importWatchFolderMenuItem";
			this.importWatchFolderMenuItem.Click += new System.EventHandler(this.LC);
			// 
			// exportWatchFolderMenuItem
			// 
			resources.ApplyResources(this.exportWatchFolderMenuItem, "exportWatchFolderMenuItem");
			this.exportWatchFolderMenuItem.Image = global::A.EXP.export;
			this.exportWatchFolderMenuItem.Name = "exportWatchFolderMenuItem";
			this.exportWatchFolderMenuItem.Click += new System.EventHandler(this.VC);
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.helpProvider.SetHelpKeyword(this.tabControl1, resources.GetString("tabControl1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.tabControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabControl1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.tabControl1, resources.GetString("tabControl1.HelpString"));
			this.tabControl1.Name = "tabControl1";
			// With only tabPage1 added here, index 0 is the only valid selection at this point.
			this.tabControl1.SelectedIndex = 0;
			this.helpProvider.SetShowHelp(this.tabControl1, ((bool)(resources.GetObject("tabControl1.ShowHelp"))));
			// Selected fires when a tab page becomes the selected one, and is routed to the
			// TabControlEventHandler overload of Y.
			this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.Y);
			// 
			// tabPage1
			// 
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Controls.Add(this.richTextBox1);
			this.helpProvider.SetHelpKeyword(this.tabPage1, resources.GetString("tabPage1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.tabPage1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPage1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.tabPage1, resources.GetString("tabPage1.HelpString"));
			this.tabPage1.Name = "tabPage1";
			this.helpProvider.SetShowHelp(this.tabPage1, ((bool)(resources.GetObject("tabPage1.ShowHelp"))));
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// richTextBox1
			// 
			resources.ApplyResources(this.richTextBox1, "richTextBox1");
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
			// Right-clicking the log box shows contextMenuStrip3 with its two entries, handled by
			// AC and HC.
			this.richTextBox1.ContextMenuStrip = this.contextMenuStrip3;
			this.helpProvider.SetHelpKeyword(this.richTextBox1, resources.GetString("richTextBox1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.richTextBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richTextBox1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.richTextBox1, resources.GetString("richTextBox1.HelpString"));
			this.richTextBox1.Name = "richTextBox1";
			// ReadOnly blocks typing by the user only. Code can still set or append text to the
			// box.
			this.richTextBox1.ReadOnly = true;
			this.helpProvider.SetShowHelp(this.richTextBox1, ((bool)(resources.GetObject("richTextBox1.ShowHelp"))));
			// LinkClicked fires only for text the box recognises as a link. That depends on its
			// DetectUrls setting, which is not assigned in code here.
			this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.Y);
			// 
			// contextMenuStrip3
			// 
			resources.ApplyResources(this.contextMenuStrip3, "contextMenuStrip3");
			this.helpProvider.SetHelpKeyword(this.contextMenuStrip3, resources.GetString("contextMenuStrip3.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.contextMenuStrip3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("contextMenuStrip3.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.contextMenuStrip3, resources.GetString("contextMenuStrip3.HelpString"));
			this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemClear,
            this.copyToClipboardToolStripMenuItem});
			this.contextMenuStrip3.Name = "contextMenuStrip3";
			this.helpProvider.SetShowHelp(this.contextMenuStrip3, ((bool)(resources.GetObject("contextMenuStrip3.ShowHelp"))));
			// 
			// menuItemClear
			// 
			resources.ApplyResources(this.menuItemClear, "menuItemClear");
			this.menuItemClear.Image = global::A.EXP.folder;
			this.menuItemClear.Name = "menuItemClear";
			this.menuItemClear.Click += new System.EventHandler(this.AC);
			// 
			// copyToClipboardToolStripMenuItem
			// 
			resources.ApplyResources(this.copyToClipboardToolStripMenuItem, "copyToClipboardToolStripMenuItem");
			this.copyToClipboardToolStripMenuItem.Image = global::A.EXP.cut;
			this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
			this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.HC);
			// 
			// filterBox
			// 
			resources.ApplyResources(this.filterBox, "filterBox");
			// Suggestions come only from the box's AutoCompleteCustomSource collection. While that
			// collection is empty, no suggestion list appears.
			this.filterBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.filterBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.helpProvider.SetHelpKeyword(this.filterBox, resources.GetString("filterBox.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.filterBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("filterBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.filterBox, resources.GetString("filterBox.HelpString"));
			this.filterBox.Name = "filterBox";
			this.helpProvider.SetShowHelp(this.filterBox, ((bool)(resources.GetObject("filterBox.ShowHelp"))));
			// KeyPress reports characters, not keys. Enter arrives as the character '\r', and keys
			// such as the arrows or Delete don't raise it at all.
			this.filterBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Y);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.helpProvider.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
			this.label1.Name = "label1";
			this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.helpProvider.SetHelpKeyword(this.button1, resources.GetString("button1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.button1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("button1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.button1, resources.GetString("button1.HelpString"));
			this.button1.Name = "button1";
			this.helpProvider.SetShowHelp(this.button1, ((bool)(resources.GetObject("button1.ShowHelp"))));
			this.button1.UseVisualStyleBackColor = true;
			// button1 and button2 share panel1 with filterBox, but each has its own handler: M
			// here and R below.
			this.button1.Click += new System.EventHandler(this.M);
			// 
			// notifyIcon
			// 
			resources.ApplyResources(this.notifyIcon, "notifyIcon");
			// Right-clicking the tray icon shows sysTrayMenu. A balloon-tip click goes to N and a
			// double-click on the icon to L.
			this.notifyIcon.ContextMenuStrip = this.sysTrayMenu;
			this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.N);
			this.notifyIcon.DoubleClick += new System.EventHandler(this.L);
			// 
			// sysTrayMenu
			// 
			resources.ApplyResources(this.sysTrayMenu, "sysTrayMenu");
			this.helpProvider.SetHelpKeyword(this.sysTrayMenu, resources.GetString("sysTrayMenu.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.sysTrayMenu, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("sysTrayMenu.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.sysTrayMenu, resources.GetString("sysTrayMenu.HelpString"));
			// Six entries in order: start, stop, a separator, exit, another separator, and the
			// licence entry.
			this.sysTrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.notifyStartService,
            this.notifyStopServiceMenu,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem,
            this.toolStripMenuItem4,
            this.licenseToolStripMenuItem});
			this.sysTrayMenu.Name = "sysTrayMenu";
			this.sysTrayMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.helpProvider.SetShowHelp(this.sysTrayMenu, ((bool)(resources.GetObject("sysTrayMenu.ShowHelp"))));
			// 
			// notifyStartService
			// 
			resources.ApplyResources(this.notifyStartService, "notifyStartService");
			this.notifyStartService.Image = global::A.EXP.arrow_down_blue;
			this.notifyStartService.Name = "notifyStartService";
			this.notifyStartService.Click += new System.EventHandler(this.NC);
			// 
			// notifyStopServiceMenu
			// 
			resources.ApplyResources(this.notifyStopServiceMenu, "notifyStopServiceMenu");
			this.notifyStopServiceMenu.Image = global::A.EXP.arrow_up_green;
			this.notifyStopServiceMenu.Name = "notifyStopServiceMenu";
			this.notifyStopServiceMenu.Click += new System.EventHandler(this.IC);
			// 
			// toolStripMenuItem1
			// 
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			// 
			// exitToolStripMenuItem
			// 
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Image = global::A.EXP.replace;
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			// ZC is also the handler of filesToolStripMenuItem in the settings menu, which carries
			// the same image.
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.ZC);
			// 
			// toolStripMenuItem4
			// 
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			// 
			// licenseToolStripMenuItem
			// 
			resources.ApplyResources(this.licenseToolStripMenuItem, "licenseToolStripMenuItem");
			this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
			// The licence entry and aboutToolStripMenuItem1 in the Watch Area menu both call EC,
			// so they run the same code.
			this.licenseToolStripMenuItem.Click += new System.EventHandler(this.EC);
			// 
			// toolStripMenuItem7
			// 
			resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			// 
			// aboutToolStripMenuItem1
			// 
			resources.ApplyResources(this.aboutToolStripMenuItem1, "aboutToolStripMenuItem1");
			this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
			this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.EC);
			// 
			// imageListBranches
			// 
			this.imageListBranches.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBranches.ImageStream")));
			this.imageListBranches.TransparentColor = System.Drawing.Color.Transparent;
			// SetKeyName covers indexes 0 to 6, so the stream must hold at least seven images, or
			// the call for a missing index throws. Since every key is empty, the images are
			// addressed by index rather than by key.
			this.imageListBranches.Images.SetKeyName(0, "");
			this.imageListBranches.Images.SetKeyName(1, "");
			this.imageListBranches.Images.SetKeyName(2, "");
			this.imageListBranches.Images.SetKeyName(3, "");
			this.imageListBranches.Images.SetKeyName(4, "");
			this.imageListBranches.Images.SetKeyName(5, "");
			this.imageListBranches.Images.SetKeyName(6, "");
			// 
			// timerQueue
			// 
			this.timerQueue.Interval = 1000;
			// No timer except timerWatchAreaMessage is enabled here. A WinForms Timer defaults to
			// Enabled false, so this one ticks once per 1000 ms only after something sets Enabled
			// or calls Start.
			this.timerQueue.Tick += new System.EventHandler(this.J);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "xml";
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// statusStrip1
			// 
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.helpProvider.SetHelpKeyword(this.statusStrip1, resources.GetString("statusStrip1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.statusStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statusStrip1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.statusStrip1, resources.GetString("statusStrip1.HelpString"));
			// Labels appear in this order. The spring label in third place takes all spare width,
			// which pushes the info, warning and error labels to the right end of the strip.
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelStart,
            this.statusLabelWatchFolders,
            this.statusInfoSpring,
            this.statusLabelInfo,
            this.statusLabelWarning,
            this.statusLabelError});
			this.statusStrip1.Name = "statusStrip1";
			this.helpProvider.SetShowHelp(this.statusStrip1, ((bool)(resources.GetObject("statusStrip1.ShowHelp"))));
			// 
			// statusLabelStart
			// 
			resources.ApplyResources(this.statusLabelStart, "statusLabelStart");
			this.statusLabelStart.Image = global::A.EXP.gear_run;
			this.statusLabelStart.Name = "statusLabelStart";
			// Padding(5, 0, 5, 2) means 5 pixels left and right, none above and 2 below.
			// statusLabelWatchFolders uses the same padding.
			this.statusLabelStart.Padding = new System.Windows.Forms.Padding(5, 0, 5, 2);
			// Clicking the start label calls W. The info, warning and error labels all call V, so
			// V must work out which label was clicked from its sender argument.
			this.statusLabelStart.Click += new System.EventHandler(this.W);
			// 
			// statusLabelWatchFolders
			// 
			resources.ApplyResources(this.statusLabelWatchFolders, "statusLabelWatchFolders");
			this.statusLabelWatchFolders.Image = global::A.EXP.folders;
			this.statusLabelWatchFolders.Name = "statusLabelWatchFolders";
			this.statusLabelWatchFolders.Padding = new System.Windows.Forms.Padding(5, 0, 5, 2);
			// 
			// statusInfoSpring
			// 
			resources.ApplyResources(this.statusInfoSpring, "statusInfoSpring");
			this.statusInfoSpring.Name = "statusInfoSpring";
			// Spring makes this label stretch to fill whatever width the other five labels leave
			// unused.
			this.statusInfoSpring.Spring = true;
			// 
			// statusLabelInfo
			// 
			resources.ApplyResources(this.statusLabelInfo, "statusLabelInfo");
			this.statusLabelInfo.Image = global::A.EXP.information_icon;
			this.statusLabelInfo.Name = "statusLabelInfo";
			this.statusLabelInfo.Click += new System.EventHandler(this.V);
			// 
			// statusLabelWarning
			// 
			resources.ApplyResources(this.statusLabelWarning, "statusLabelWarning");
			this.statusLabelWarning.Image = global::A.EXP.warning_status;
			this.statusLabelWarning.Name = "statusLabelWarning";
			this.statusLabelWarning.Click += new System.EventHandler(this.V);
			// 
			// statusLabelError
			// 
			resources.ApplyResources(this.statusLabelError, "statusLabelError");
			this.statusLabelError.Image = global::A.EXP.error_status;
			this.statusLabelError.Name = "statusLabelError";
			this.statusLabelError.Click += new System.EventHandler(this.V);
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.helpProvider.SetHelpKeyword(this.button2, resources.GetString("button2.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.button2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("button2.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.button2, resources.GetString("button2.HelpString"));
			// button2 shows the same folder_add image as the add menu items, but its Click goes to
			// R, not DC.
			this.button2.Image = global::A.EXP.folder_add;
			this.button2.Name = "button2";
			this.helpProvider.SetShowHelp(this.button2, ((bool)(resources.GetObject("button2.ShowHelp"))));
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.R);
			// 
			// watchAreaToolStripMenuItem
			// 
			resources.ApplyResources(this.watchAreaToolStripMenuItem, "watchAreaToolStripMenuItem");
			// The Watch Area menu holds configureServiceToolStripMenuItem, two separators, the
			// backup and restore items, and aboutToolStripMenuItem1. Items sit in one collection
			// only, so each appears just here.
			this.watchAreaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureServiceToolStripMenuItem,
            this.toolStripMenuItem8,
            this.backupWatchAreaToolStripMenuItem,
            this.restoreWatchAreaMenuItem,
            this.toolStripMenuItem9,
            this.aboutToolStripMenuItem1});
			this.watchAreaToolStripMenuItem.Name = "watchAreaToolStripMenuItem";
			// 
			// toolStripMenuItem8
			// 
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			// 
			// backupWatchAreaToolStripMenuItem
			// 
			resources.ApplyResources(this.backupWatchAreaToolStripMenuItem, "backupWatchAreaToolStripMenuItem");
			this.backupWatchAreaToolStripMenuItem.Image = global::A.EXP.file_backup;
			this.backupWatchAreaToolStripMenuItem.Name = "backupWatchAreaToolStripMenuItem";
			// 
			// restoreWatchAreaMenuItem
			// 
			resources.ApplyResources(this.restoreWatchAreaMenuItem, "restoreWatchAreaMenuItem");
			this.restoreWatchAreaMenuItem.Image = global::A.EXP.file_restore;
			this.restoreWatchAreaMenuItem.Name = "restoreWatchAreaMenuItem";
			// 
			// toolStripMenuItem9
			// 
			resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			// 
			// filesToolStripMenuItem
			// 
			resources.ApplyResources(this.filesToolStripMenuItem, "filesToolStripMenuItem");
			this.filesToolStripMenuItem.Image = global::A.EXP.replace;
			this.filesToolStripMenuItem.Name = "filesToolStripMenuItem";
			this.filesToolStripMenuItem.Click += new System.EventHandler(this.ZC);
			// 
			// stopToolStripMenuItem
			// 
			resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
			this.stopToolStripMenuItem.Image = global::A.EXP.stop;
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.Click += new System.EventHandler(this.T);
			// 
			// pauseToolStripMenuItem
			// 
			resources.ApplyResources(this.pauseToolStripMenuItem, "pauseToolStripMenuItem");
			this.pauseToolStripMenuItem.Image = global::A.EXP.media_pause;
			this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
			this.pauseToolStripMenuItem.Click += new System.EventHandler(this.U);
			// 
			// startToolStripMenuItem
			// 
			resources.ApplyResources(this.startToolStripMenuItem, "startToolStripMenuItem");
			this.startToolStripMenuItem.Image = global::A.EXP.media_play_green;
			this.startToolStripMenuItem.Name = "startToolStripMenuItem";
			this.startToolStripMenuItem.Click += new System.EventHandler(this.B);
			// 
			// toolStripMenuItem11
			// 
			resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			// 
			// addToolStripMenuItem
			// 
			resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
			this.addToolStripMenuItem.Image = global::A.EXP.folder_add;
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Click += new System.EventHandler(this.DC);
			// 
			// editWatchAreaToolStripMenuItem
			// 
			resources.ApplyResources(this.editWatchAreaToolStripMenuItem, "editWatchAreaToolStripMenuItem");
			this.editWatchAreaToolStripMenuItem.Image = global::A.EXP.folder_edit;
			this.editWatchAreaToolStripMenuItem.Name = "editWatchAreaToolStripMenuItem";
			this.editWatchAreaToolStripMenuItem.Click += new System.EventHandler(this.PC);
			// 
			// deleteWatchAreaToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteWatchAreaToolStripMenuItem, "deletewWatchAreaToolStripMenuItem");
			this.deleteWatchAreaToolStripMenuItem.Image = global::A.EXP.folder_delete;
			this.deleteWatchAreaToolStripMenuItem.Name = "deletewWatchAreaToolStripMenuItem";
			this.deleteWatchAreaToolStripMenuItem.Click += new System.EventHandler(this.KC);
			// 
			// globalWatchFoldersToolStripMenuItem
			// 
			resources.ApplyResources(this.globalWatchFoldersToolStripMenuItem, "globalWatchFoldersToolStripMenuItem");
			this.globalWatchFoldersToolStripMenuItem.Image = global::A.EXP.cut;
			this.globalWatchFoldersToolStripMenuItem.Name = "globalWatchFoldersToolStripMenuItem";
			// GC is reached only through this entry, which is the sole item under the preferences
			// menu.
			this.globalWatchFoldersToolStripMenuItem.Click += new System.EventHandler(this.GC);
			// 
			// settingsToolStripMenuItem1
			// 
			resources.ApplyResources(this.settingsToolStripMenuItem1, "settingsToolStripMenuItem1");
			// The settings menu holds eleven entries, including three separators.
			// statusStripToolStripMenuItem is added last, so it appears at the bottom even though
			// it is built before the help items.
			this.settingsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filesToolStripMenuItem,
            this.toolStripMenuItem7,
            this.unlockToolStripMenuItem,
            this.deleteLockFileToolStripMenuItem,
            this.toolStripMenuItem16,
            this.helpToolStripMenuItem,
            this.bugReportToolStripMenuItem,
            this.verboseLoggingToolStripMenuItem,
            this.toolStripMenuItem15,
            this.aboutToolStripMenuItem,
            this.statusStripToolStripMenuItem});
			this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
			// 
			// duplicateToolStripMenuItem
			// 
			resources.ApplyResources(this.duplicateToolStripMenuItem, "duplicateToolStripMenuItem");
			this.duplicateToolStripMenuItem.Image = global::A.EXP.folders;
			this.duplicateToolStripMenuItem.Name = "duplicateToolStripMenuItem";
			this.duplicateToolStripMenuItem.Click += new System.EventHandler(this.FC);
			// 
			// refreshToolStripMenuItem
			// 
			resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
			this.refreshToolStripMenuItem.Image = global::A.EXP.folder_refresh;
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.YC);
			// 
			// replaceWatchAreaMenuItem
			// 
			resources.ApplyResources(this.replaceWatchAreaMenuItem, "replaceWatchAreaMenuItem");
			this.replaceWatchAreaMenuItem.Image = global::A.EXP.folder;
			this.replaceWatchAreaMenuItem.Name = "replaceWatchAreaMenuItem";
			this.replaceWatchAreaMenuItem.Click += new System.EventHandler(this.XC);
			// 
			// copyWatchAreaMenuItem
			// 
			resources.ApplyResources(this.copyWatchAreaMenuItem, "copyWatchAreaMenuItem");
			this.copyWatchAreaMenuItem.Image = global::A.EXP.copy;
			this.copyWatchAreaMenuItem.Name = "copyWatchAreaMenuItem";
			this.copyWatchAreaMenuItem.Click += new System.EventHandler(this.WC);
			// 
			// toolStripMenuItem12
			// 
			resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			// 
			// importToolStripMenuItem1
			// 
			resources.ApplyResources(this.importToolStripMenuItem1, "importToolStripMenuItem1");
			this.importToolStripMenuItem1.Image = global::A.EXP.import;
			this.importToolStripMenuItem1.Name = "importToolStripMenuItem1";
			this.importToolStripMenuItem1.Click += new System.EventHandler(this.LC);
			// 
			// exportToolStripMenuItem1
			// 
			resources.ApplyResources(this.exportToolStripMenuItem1, "exportToolStripMenuItem1");
			this.exportToolStripMenuItem1.Image = global::A.EXP.export;
			this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
			this.exportToolStripMenuItem1.Click += new System.EventHandler(this.VC);
			// 
			// toolStripMenuItem10
			// 
			resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
			// This menu mirrors contextMenuStrip2 entry for entry, with separators after start and
			// after copy. Because its item objects are distinct and only the handlers are shared,
			// enabling or hiding an item in one menu doesn't touch its twin.
			this.toolStripMenuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stopToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.startToolStripMenuItem,
            this.toolStripMenuItem11,
            this.addToolStripMenuItem,
            this.editWatchAreaToolStripMenuItem,
            this.deleteWatchAreaToolStripMenuItem,
            this.duplicateToolStripMenuItem,
            this.replaceWatchAreaMenuItem,
            this.copyWatchAreaMenuItem,
            this.toolStripMenuItem12,
            this.refreshToolStripMenuItem,
            this.importToolStripMenuItem1,
            this.exportToolStripMenuItem1});
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			// 
			// unlockToolStripMenuItem
			// 
			resources.ApplyResources(this.unlockToolStripMenuItem, "unlockToolStripMenuItem");
			this.unlockToolStripMenuItem.Image = global::A.EXP.lock_open;
			this.unlockToolStripMenuItem.Name = "unlockToolStripMenuItem";
			// JC handles unlock, SC deletes the lock file entry, and UC handles the status-strip
			// entry. Each of these handlers is attached only here.
			this.unlockToolStripMenuItem.Click += new System.EventHandler(this.JC);
			// 
			// deleteLockFileToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteLockFileToolStripMenuItem, "deleteLockFileToolStripMenuItem");
			this.deleteLockFileToolStripMenuItem.Image = global::A.EXP.lock_delete;
			this.deleteLockFileToolStripMenuItem.Name = "deleteLockFileToolStripMenuItem";
			this.deleteLockFileToolStripMenuItem.Click += new System.EventHandler(this.SC);
			// 
			// statusStripToolStripMenuItem
			// 
			resources.ApplyResources(this.statusStripToolStripMenuItem, "statusStripToolStripMenuItem");
			this.statusStripToolStripMenuItem.Name = "statusStripToolStripMenuItem";
			this.statusStripToolStripMenuItem.Click += new System.EventHandler(this.UC);
			// 
			// toolStripMenuItem16
			// 
			resources.ApplyResources(this.toolStripMenuItem16, "toolStripMenuItem16");
			this.toolStripMenuItem16.Name = "toolStripMenuItem16";
			// 
			// helpToolStripMenuItem
			// 
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.Image = global::A.EXP.help2;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			// Help goes to RC and bug report to TC. Neither handler is shared with any other item.
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.RC);
			// 
			// bugReportToolStripMenuItem
			// 
			resources.ApplyResources(this.bugReportToolStripMenuItem, "bugReportToolStripMenuItem");
			this.bugReportToolStripMenuItem.Image = global::A.EXP.bug_mail;
			this.bugReportToolStripMenuItem.Name = "bugReportToolStripMenuItem";
			this.bugReportToolStripMenuItem.Click += new System.EventHandler(this.TC);
			// 
			// verboseLoggingToolStripMenuItem
			// 
			resources.ApplyResources(this.verboseLoggingToolStripMenuItem, "verboseLoggingToolStripMenuItem");
			// With CheckOnClick, the item flips its Checked state before Click is raised. QC
			// therefore sees the new state: false becomes true on the first click.
			this.verboseLoggingToolStripMenuItem.CheckOnClick = true;
			this.verboseLoggingToolStripMenuItem.Image = global::A.EXP.debug;
			this.verboseLoggingToolStripMenuItem.Name = "verboseLoggingToolStripMenuItem";
			this.verboseLoggingToolStripMenuItem.Click += new System.EventHandler(this.QC);
			// 
			// toolStripMenuItem15
			// 
			resources.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			// 
			// aboutToolStripMenuItem
			// 
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Image = global::A.EXP.about;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			// This about entry calls MC, unlike aboutToolStripMenuItem1, which calls EC.
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.MC);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			// panel1 holds the filter row and the split view. splitContainer1 is therefore nested
			// two levels deep: form, then panel1, then splitContainer1.
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.filterBox);
			this.panel1.Controls.Add(this.splitContainer1);
			this.helpProvider.SetHelpKeyword(this.panel1, resources.GetString("panel1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.panel1, resources.GetString("panel1.HelpString"));
			this.panel1.Name = "panel1";
			this.helpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
			// 
			// timerStart
			// 
			this.timerStart.Interval = 500;
			// Ticks every 500 ms into O once started; nothing in E enables it.
			this.timerStart.Tick += new System.EventHandler(this.O);
			// 
			// timerWatchAreaMessage
			// 
			this.timerWatchAreaMessage.Enabled = true;
			this.timerWatchAreaMessage.Interval = 5000;
			this.timerWatchAreaMessage.Tick += new System.EventHandler(this.I);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "xml";
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// menuStrip1
			// 
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			// Padding(2) leaves 2 pixels on every side of the menu strip's grip.
			this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2);
			this.helpProvider.SetHelpKeyword(this.menuStrip1, resources.GetString("menuStrip1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.menuStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("menuStrip1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.menuStrip1, resources.GetString("menuStrip1.HelpString"));
			// Top-level order is Watch Area, the watcher actions menu, preferences, then settings.
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.watchAreaToolStripMenuItem,
            this.toolStripMenuItem10,
            this.preferencesToolStripMenuItem,
            this.settingsToolStripMenuItem1});
			this.menuStrip1.Name = "menuStrip1";
			// Professional render mode gives the main menu the gradient style, while the context
			// and tray menus use the System style.
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.helpProvider.SetShowHelp(this.menuStrip1, ((bool)(resources.GetObject("menuStrip1.ShowHelp"))));
			// 
			// preferencesToolStripMenuItem
			// 
			resources.ApplyResources(this.preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
			this.preferencesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.globalWatchFoldersToolStripMenuItem});
			this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
			// 
			// configureServiceToolStripMenuItem
			// 
			resources.ApplyResources(this.configureServiceToolStripMenuItem, "configureServiceToolStripMenuItem");
			this.configureServiceToolStripMenuItem.Image = global::A.EXP.wrench;
			this.configureServiceToolStripMenuItem.Name = "configureServiceToolStripMenuItem";
			this.configureServiceToolStripMenuItem.Click += new System.EventHandler(this.OC);
			// 
			// helpProvider
			// 
			resources.ApplyResources(this.helpProvider, "helpProvider");
			// 
			// timerNamedEventChecker
			// 
			this.timerNamedEventChecker.Interval = 200;
			// Tick needs an (object, EventArgs) signature, so this binds to an overload of E with
			// those parameters, not the parameterless method that builds the form. Once started,
			// it polls every 200 ms.
			this.timerNamedEventChecker.Tick += new System.EventHandler(this.E);
			// 
			// unblockTimer
			// 
			this.unblockTimer.Interval = 500;
			// Once started, unblockTimer ticks every 500 ms into Z.
			this.unblockTimer.Tick += new System.EventHandler(this.Z);
			// 
			// imageListStatus
			// 
			this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
			this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
			// Four SetKeyName calls cover indexes 0 to 3, so the status stream must contain at
			// least four images.
			this.imageListStatus.Images.SetKeyName(0, "");
			this.imageListStatus.Images.SetKeyName(1, "");
			this.imageListStatus.Images.SetKeyName(2, "");
			this.imageListStatus.Images.SetKeyName(3, "");
			// 
			// langSwitchTimer
			// 
			this.langSwitchTimer.Interval = 10000;
			// At 10000 ms this is the slowest timer; each tick goes to A once the timer is
			// started.
			this.langSwitchTimer.Tick += new System.EventHandler(this.A);
			// 
			// BKP
			// 
			resources.ApplyResources(this, "$this");
			// Inherit makes the form follow its parent's scaling mode rather than scaling by its
			// own font or DPI.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			// Add order sets z-order. Docking is resolved from the last child to the first, so if
			// resources dock these controls, statusStrip1 is placed first, then panel1, then
			// menuStrip1, and reordering the calls changes the layout.
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusStrip1);
			this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			// The runtime Name is DirectoryMonitor even though the class is BKP, and the $this
			// resource keys above are looked up independently of that name.
			this.Name = "DirectoryMonitor";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			// Closing goes to the FormClosingEventHandler overload of Y, and ResizeEnd to the
			// EventHandler overload. Load calls C, and LocationChanged fires on every move.
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Y);
			this.Load += new System.EventHandler(this.C);
			this.ResizeEnd += new System.EventHandler(this.Y);
			this.LocationChanged += new System.EventHandler(this.D);
			// ResumeLayout(false) lifts the suspension without laying out now. The explicit
			// PerformLayout calls that follow decide where the one real layout pass happens.
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			// This comes after EndInit, so the split container checks its panel sizes against the
			// now complete resource values before layout resumes.
			this.splitContainer1.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.contextMenuStrip3.ResumeLayout(false);
			this.sysTrayMenu.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			// These explicit layouts arrange the status items, the panel's children and the menu
			// items, whose sizes came from resources, before the form's final pass.
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			// The final pass lays out the form's three direct children with every inner layout
			// already settled, so the window opens in its finished arrangement.
			this.PerformLayout();

		}
		#endregion

		#region GUI elements
		/// <summary>
		/// These fields stay null until E runs, and only E assigns them, so each one refers to the
		/// single instance created there.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitContainer1;
		/// <summary>
		/// treeListView1 lists the watch folders and is the row source for both menus: the
		/// right-click menu via RowContextMenu, and the main watcher menu through the shared
		/// handlers.
		/// </summary>
		private CG.Controls.Grid.TreeListView treeListView1;
		private CG.Controls.Grid.Columns.TreeListImageColumn treeListImageColumn1;
		private CG.Controls.Grid.Data.TreeListColumn treeListColumn1;
		private CG.Controls.Grid.Data.TreeListColumn treeListColumn2;
		private CG.Controls.Grid.Columns.BoolImageColumn boolImageColumn1;
		private CG.Controls.Grid.Columns.BoolImageColumn boolImageColumn2;
		private CG.Controls.Grid.Columns.BoolImageColumn boolImageColumn3;
		private CG.Controls.Grid.Data.TreeListColumn treeListColumn9;
		private CG.Controls.Grid.Data.TreeListColumn treeListColumn5;
		private CG.Controls.Grid.Data.TreeListColumn treeListColumn6;
		private CG.Controls.Grid.Data.TreeListColumn treeListColumn7;
		private CG.Controls.Grid.Data.TreeListColumn treeListColumn8;
		/// <summary>
		/// contextMenuStrip2 and the watcher actions menu (toolStripMenuItem10) hold separate item
		/// objects for the same actions, since one ToolStripItem cannot live in two collections.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem stopWatcherMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pauseWatcherMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startWatcherMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem addFolderMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editFolderMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteWatchFolderMenuItem;
		private System.Windows.Forms.ToolStripMenuItem duplicateWatchFolderMenuItem;
		private System.Windows.Forms.ToolStripMenuItem treeToAdd;
		private System.Windows.Forms.ToolStripMenuItem treeFiles;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem refreshWatchFolderMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importWatchFolderMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportWatchFolderMenuItem;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// richTextBox1 is read-only for the user; its text can only change through code, and its
		/// link clicks and context menu are routed to this class.
		/// </summary>
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
		private System.Windows.Forms.ToolStripMenuItem menuItemClear;
		private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
		private System.Windows.Forms.TextBox filterBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// notifyIcon lives in the components container, so disposing that container also removes
		/// the icon from the tray.
		/// </summary>
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.ContextMenuStrip sysTrayMenu;
		private System.Windows.Forms.ToolStripMenuItem notifyStartService;
		private System.Windows.Forms.ToolStripMenuItem notifyStopServiceMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
		/// <summary>
		/// Both image lists are filled only from resource streams, imageListBranches with at least
		/// seven images and imageListStatus with at least four, addressed by index.
		/// </summary>
		private System.Windows.Forms.ImageList imageListBranches;
		/// <summary>
		/// Of the six timers, only timerWatchAreaMessage is enabled when E finishes; the others
		/// stay idle until enabled or started.
		/// </summary>
		private System.Windows.Forms.Timer timerQueue;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusLabelStart;
		private System.Windows.Forms.ToolStripStatusLabel statusLabelWatchFolders;
		private System.Windows.Forms.ToolStripStatusLabel statusInfoSpring;
		/// <summary>
		/// The info, warning and error labels share the click handler V.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel statusLabelInfo;
		private System.Windows.Forms.ToolStripStatusLabel statusLabelWarning;
		private System.Windows.Forms.ToolStripStatusLabel statusLabelError;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ToolStripMenuItem watchAreaToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem backupWatchAreaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreWatchAreaMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem filesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pauseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editWatchAreaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteWatchAreaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem globalWatchFoldersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem duplicateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem replaceWatchAreaMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyWatchAreaMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem unlockToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteLockFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem statusStripToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bugReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verboseLoggingToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Timer timerStart;
		private System.Windows.Forms.Timer timerWatchAreaMessage;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem configureServiceToolStripMenuItem;
		/// <summary>
		/// helpProvider holds the per-control help values set throughout E; the control itself
		/// carries no help text.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.Timer timerNamedEventChecker;
		private System.Windows.Forms.Timer unblockTimer;
		private System.Windows.Forms.ImageList imageListStatus;
		private System.Windows.Forms.Timer langSwitchTimer;
		#endregion
	}
}
