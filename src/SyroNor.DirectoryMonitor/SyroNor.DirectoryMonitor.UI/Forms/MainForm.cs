/*
 * Builds the main window's directory grid, message log, tray icon, menus and timers, and wires
 * their events to form methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using CG.Controls.Grid.Events;
using CG.Controls.Grid.Render;
using Microsoft.WindowsAPICodePack.Dialogs;
using SyroNor.Core.Plugin.Contracts;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
    public partial class MainForm : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Closing the form only hides it to the tray, unless Windows shutdown, Task Manager,
        /// Application.Exit or exitRequested ends it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            CG.Controls.Grid.Render.VistaTreeListRenderer vistaTreeListRenderer1 = new CG.Controls.Grid.Render.VistaTreeListRenderer();
            this.splitContainerDirectories = new System.Windows.Forms.SplitContainer();
            this.listViewMonitored = new CG.Controls.Grid.TreeListView();
            this.monitoredListImageColumn = new CG.Controls.Grid.Columns.TreeListImageColumn();
            this.monitoredListTextColumn1 = new CG.Controls.Grid.Data.TreeListColumn();
            this.monitoredListTextColumn2 = new CG.Controls.Grid.Data.TreeListColumn();
            this.monitoredListBoolImageColumn1 = new CG.Controls.Grid.Columns.BoolImageColumn();
            this.monitoredListBoolImageColumn2 = new CG.Controls.Grid.Columns.BoolImageColumn();
            this.monitoredListBoolImageColumn3 = new CG.Controls.Grid.Columns.BoolImageColumn();
            this.monitoredListTextColumn3 = new CG.Controls.Grid.Data.TreeListColumn();
            this.monitoredListTextColumn4 = new CG.Controls.Grid.Data.TreeListColumn();
            this.monitoredListTextColumn5 = new CG.Controls.Grid.Data.TreeListColumn();
            this.monitoredListTextColumn6 = new CG.Controls.Grid.Data.TreeListColumn();
            this.contextMenuStripMonitored = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripItemStart = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripSeparatorRunProgram = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripItemRunProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripItemOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripItemCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripItemClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripSeparatorExitContextMenu = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripItemGoToExcludedInMonitored = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlData = new System.Windows.Forms.TabControl();
            this.tabPageMessages = new System.Windows.Forms.TabPage();
            this.richTextBoxStatusLog = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripStatusLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClearContents = new System.Windows.Forms.ToolStripMenuItem();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.labelFolder = new System.Windows.Forms.Label();
            this.buttonFolderBrowser = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripItemMainStart = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripItemMainStop = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripSeparatorStartup = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripItemMainStartUpWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripItemMainExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorExit = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemMainExit = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.timerFireTask = new System.Windows.Forms.Timer(this.components);
            this.openFileDialogFilter = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCounts = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMessages = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelErrors = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelWarnings = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemActions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorRunProgram = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRunProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGoToExcludedInMonitored = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStartUpWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorTools2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStartup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorTools3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReset = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain = new System.Windows.Forms.Panel();
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.timerImageSwap = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialogFilter = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.timerShortStart = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDirectories)).BeginInit();
            this.splitContainerDirectories.Panel1.SuspendLayout();
            this.splitContainerDirectories.Panel2.SuspendLayout();
            this.splitContainerDirectories.SuspendLayout();
            this.contextMenuStripMonitored.SuspendLayout();
            this.tabControlData.SuspendLayout();
            this.tabPageMessages.SuspendLayout();
            this.contextMenuStripStatusLog.SuspendLayout();
            this.contextMenuStripMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerDirectories
            //
            resources.ApplyResources(this.splitContainerDirectories, "splitContainerDirectories");
            this.splitContainerDirectories.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.helpProvider1.SetHelpKeyword(this.splitContainerDirectories, resources.GetString("splitContainerDirectories.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainerDirectories, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainerDirectories.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainerDirectories, resources.GetString("splitContainerDirectories.HelpString"));
            this.splitContainerDirectories.Name = "splitContainerDirectories";
            // 
            // splitContainerDirectories.Panel1
            // 
            resources.ApplyResources(this.splitContainerDirectories.Panel1, "splitContainerDirectories.Panel1");
            this.splitContainerDirectories.Panel1.Controls.Add(this.listViewMonitored);
            this.helpProvider1.SetHelpKeyword(this.splitContainerDirectories.Panel1, resources.GetString("splitContainerDirectories.Panel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainerDirectories.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainerDirectories.Panel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainerDirectories.Panel1, resources.GetString("splitContainerDirectories.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainerDirectories.Panel1, ((bool)(resources.GetObject("splitContainerDirectories.Panel1.ShowHelp"))));
            // 
            // splitContainerDirectories.Panel2
            // 
            resources.ApplyResources(this.splitContainerDirectories.Panel2, "splitContainerDirectories.Panel2");
            this.splitContainerDirectories.Panel2.Controls.Add(this.tabControlData);
            this.helpProvider1.SetHelpKeyword(this.splitContainerDirectories.Panel2, resources.GetString("splitContainerDirectories.Panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainerDirectories.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainerDirectories.Panel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainerDirectories.Panel2, resources.GetString("splitContainerDirectories.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainerDirectories.Panel2, ((bool)(resources.GetObject("splitContainerDirectories.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainerDirectories, ((bool)(resources.GetObject("splitContainerDirectories.ShowHelp"))));
            this.splitContainerDirectories.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerDirectories_SplitterMoved);
            // 
            // listViewMonitored
            // 
            resources.ApplyResources(this.listViewMonitored, "listViewMonitored");
            this.listViewMonitored.AllowDrag = false;
            this.listViewMonitored.AllowReorderColumns = true;
            this.listViewMonitored.AllowResizeColumns = true;
            this.listViewMonitored.AllowResizeRows = false;
            this.listViewMonitored.AllowSort = true;
            this.listViewMonitored.AlphaBackColor = ((byte)(255));
            this.listViewMonitored.AlternatingRowColor = System.Drawing.Color.Empty;
            this.listViewMonitored.AutoSortWhenRowsAdded = false;
            this.listViewMonitored.BackColorContent = System.Drawing.Color.White;
            this.listViewMonitored.BusyWaitImage = ((System.Drawing.Image)(resources.GetObject("listViewMonitored.BusyWaitImage")));
            this.listViewMonitored.BusyWaitText = "Please wait...";
            this.listViewMonitored.ChildRowIndent = 18;
            this.listViewMonitored.ColumnAdjustMode = CG.Controls.Grid.Data.ColumnAdjustMode.ExistingColumnsEqualSizeSpaceFilled;
            this.listViewMonitored.ColumnHeadersHeight = 23;
            this.listViewMonitored.Columns.Add(this.monitoredListImageColumn);
            this.listViewMonitored.Columns.Add(this.monitoredListTextColumn1);
            this.listViewMonitored.Columns.Add(this.monitoredListTextColumn2);
            this.listViewMonitored.Columns.Add(this.monitoredListBoolImageColumn1);
            this.listViewMonitored.Columns.Add(this.monitoredListBoolImageColumn2);
            this.listViewMonitored.Columns.Add(this.monitoredListBoolImageColumn3);
            this.listViewMonitored.Columns.Add(this.monitoredListTextColumn3);
            this.listViewMonitored.Columns.Add(this.monitoredListTextColumn4);
            this.listViewMonitored.Columns.Add(this.monitoredListTextColumn5);
            this.listViewMonitored.Columns.Add(this.monitoredListTextColumn6);
            this.listViewMonitored.Cursor = System.Windows.Forms.Cursors.Default;
            this.listViewMonitored.FixedColumnCount = 0;
            this.listViewMonitored.FontColumnHeader = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.listViewMonitored.ForeColor = System.Drawing.Color.Black;
            this.listViewMonitored.GridLineColorHorizontal = System.Drawing.SystemColors.InactiveBorder;
            this.listViewMonitored.GridLineColorVertical = System.Drawing.SystemColors.InactiveBorder;
            this.listViewMonitored.GridLines = CG.Controls.Grid.Render.GridLines.InnerCellVertical;
            this.listViewMonitored.GroupBoxHeight = 35;
            this.listViewMonitored.GroupBoxText = "Group by these fields";
            this.listViewMonitored.GroupHeight = 23;
            this.helpProvider1.SetHelpKeyword(this.listViewMonitored, resources.GetString("listViewMonitored.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.listViewMonitored, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMonitored.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.listViewMonitored, resources.GetString("listViewMonitored.HelpString"));
            this.listViewMonitored.HotTracking = true;
            this.listViewMonitored.HoverBackColor = System.Drawing.SystemColors.HotTrack;
            this.listViewMonitored.MultiSelect = true;
            this.listViewMonitored.Name = "listViewMonitored";
            this.listViewMonitored.RangeSelect = false;
            vistaTreeListRenderer1.BackColorColumnDragFrom = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(228)))), ((int)(((byte)(249)))));
            vistaTreeListRenderer1.BackColorColumnDragTo = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            vistaTreeListRenderer1.BackColorColumnHeaderFrom = System.Drawing.Color.White;
            vistaTreeListRenderer1.BackColorColumnHeaderTo = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(244)))));
            vistaTreeListRenderer1.BackColorColumnHoverFrom = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            vistaTreeListRenderer1.BackColorColumnHoverTo = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            vistaTreeListRenderer1.BackColorColumnSortedFrom = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(249)))), ((int)(((byte)(252)))));
            vistaTreeListRenderer1.BackColorColumnSortedTo = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(238)))), ((int)(((byte)(247)))));
            vistaTreeListRenderer1.BackColorElementSelectedFrom = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(248)))), ((int)(((byte)(253)))));
            vistaTreeListRenderer1.BackColorElementSelectedTo = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            vistaTreeListRenderer1.BackColorGroupBox = System.Drawing.Color.LightGray;
            vistaTreeListRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            vistaTreeListRenderer1.BorderColorDragColumn = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            vistaTreeListRenderer1.BorderColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(217)))), ((int)(((byte)(249)))));
            vistaTreeListRenderer1.ColorMoveIndicator = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            vistaTreeListRenderer1.ColorResizeIndicator = System.Drawing.Color.Black;
            vistaTreeListRenderer1.UseSelectionBackColor = false;
            this.listViewMonitored.Renderer = vistaTreeListRenderer1;
            this.listViewMonitored.RenderType = ((CG.Controls.Common.EnRenderType)(999));
            this.listViewMonitored.RowContextMenu = this.contextMenuStripMonitored;
            this.listViewMonitored.RowHeadersWidth = 22;
            this.listViewMonitored.RowHeight = 22;
            this.listViewMonitored.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.listViewMonitored.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.listViewMonitored.SelectionType = CG.Controls.Grid.Data.SelectionType.Row;
            this.listViewMonitored.ShowBorder = true;
            this.listViewMonitored.ShowColumnHeaders = true;
            this.listViewMonitored.ShowFilterRow = false;
            this.listViewMonitored.ShowGroupBox = false;
            this.listViewMonitored.ShowHeaderSelection = true;
            this.helpProvider1.SetShowHelp(this.listViewMonitored, ((bool)(resources.GetObject("listViewMonitored.ShowHelp"))));
            this.listViewMonitored.ShowRowHeaders = false;
            this.listViewMonitored.ShowSelection = true;
            this.listViewMonitored.ShowSelectionBorder = true;
            this.listViewMonitored.ShowSummaryRow = false;
            this.listViewMonitored.SortColumn = this.monitoredListTextColumn1;
            this.listViewMonitored.SummaryRowHeight = 45;
            this.listViewMonitored.TreeColumn = this.monitoredListImageColumn;
            this.listViewMonitored.TreeMode = false;
            this.listViewMonitored.WheelDelta = 120;
            this.listViewMonitored.AfterSelectionChange += new CG.Controls.Grid.Events.AfterSelectionChangeEventHandler(this.listViewMonitored_AfterSelectionChange);
            this.listViewMonitored.DoubleClick += (object sender, EventArgs e) => {
                this.contextMenuStripItemEdit.PerformClick();
            };
            this.listViewMonitored.KeyUp += (object sender, KeyEventArgs e) => {
                if (e.Control && e.KeyCode == Keys.C)
                {
                    this.contextMenuStripItemClearAll.PerformClick();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    this.contextMenuStripItemCopyToClipboard.PerformClick();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    this.contextMenuStripItemEdit.PerformClick();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.F5)
                {
                    this.contextMenuStripItemRefresh.PerformClick();
                }
            };
            // 
            // monitoredListImageColumn
            // 
            this.monitoredListImageColumn.AlignCellHorizontal = System.Drawing.StringAlignment.Center;
            this.monitoredListImageColumn.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListImageColumn.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListImageColumn.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListImageColumn.AllowEdit = false;
            this.monitoredListImageColumn.AllowResize = false;
            this.monitoredListImageColumn.ColumnImage = null;
            this.monitoredListImageColumn.DataPropertyName = null;
            this.monitoredListImageColumn.Filter = null;
            this.monitoredListImageColumn.FormatString = string.Empty;
            this.monitoredListImageColumn.Grouped = false;
            this.monitoredListImageColumn.GroupLevel = -1;
            this.monitoredListImageColumn.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListImageColumn.MinWidth = 22;
            this.monitoredListImageColumn.Name = "tlicStatusImage";
            this.monitoredListImageColumn.ShowCellSelection = true;
            this.monitoredListImageColumn.SortDirection = System.Windows.Forms.SortOrder.None;
            this.monitoredListImageColumn.Text = null;
            this.monitoredListImageColumn.TextNonDisplay = null;
            this.monitoredListImageColumn.Visible = true;
            this.monitoredListImageColumn.Width = 22;
            this.monitoredListImageColumn.WordWrap = false;
            // 
            // monitoredListTextColumn1
            // 
            this.monitoredListTextColumn1.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn1.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListTextColumn1.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn1.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn1.AllowEdit = false;
            this.monitoredListTextColumn1.AllowResize = true;
            this.monitoredListTextColumn1.ColumnImage = null;
            this.monitoredListTextColumn1.DataPropertyName = null;
            this.monitoredListTextColumn1.Filter = null;
            this.monitoredListTextColumn1.FormatString = string.Empty;
            this.monitoredListTextColumn1.Grouped = false;
            this.monitoredListTextColumn1.GroupLevel = -1;
            this.monitoredListTextColumn1.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListTextColumn1.MinWidth = 80;
            this.monitoredListTextColumn1.Name = "tltcPath";
            this.monitoredListTextColumn1.ShowCellSelection = true;
            this.monitoredListTextColumn1.SortDirection = System.Windows.Forms.SortOrder.Ascending;
            this.monitoredListTextColumn1.Text = "Directory";
            this.monitoredListTextColumn1.TextNonDisplay = null;
            this.monitoredListTextColumn1.Visible = true;
            this.monitoredListTextColumn1.Width = 180;
            this.monitoredListTextColumn1.WordWrap = false;
            // 
            // monitoredListTextColumn2
            // 
            this.monitoredListTextColumn2.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn2.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListTextColumn2.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn2.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn2.AllowEdit = false;
            this.monitoredListTextColumn2.AllowResize = true;
            this.monitoredListTextColumn2.ColumnImage = null;
            this.monitoredListTextColumn2.DataPropertyName = null;
            this.monitoredListTextColumn2.Filter = null;
            this.monitoredListTextColumn2.FormatString = string.Empty;
            this.monitoredListTextColumn2.Grouped = false;
            this.monitoredListTextColumn2.GroupLevel = -1;
            this.monitoredListTextColumn2.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListTextColumn2.MinWidth = 60;
            this.monitoredListTextColumn2.Name = "tltcType";
            this.monitoredListTextColumn2.ShowCellSelection = true;
            this.monitoredListTextColumn2.SortDirection = System.Windows.Forms.SortOrder.None;
            this.monitoredListTextColumn2.Text = "Events";
            this.monitoredListTextColumn2.TextNonDisplay = null;
            this.monitoredListTextColumn2.Visible = true;
            this.monitoredListTextColumn2.Width = 120;
            this.monitoredListTextColumn2.WordWrap = false;
            // 
            // monitoredListBoolImageColumn1
            //
            this.monitoredListBoolImageColumn1.AlignCellHorizontal = System.Drawing.StringAlignment.Center;
            this.monitoredListBoolImageColumn1.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListBoolImageColumn1.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListBoolImageColumn1.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListBoolImageColumn1.AllowEdit = false;
            this.monitoredListBoolImageColumn1.AllowResize = true;
            this.monitoredListBoolImageColumn1.ColumnImage = null;
            this.monitoredListBoolImageColumn1.DataPropertyName = null;
            this.monitoredListBoolImageColumn1.Filter = null;
            this.monitoredListBoolImageColumn1.FormatString = string.Empty;
            this.monitoredListBoolImageColumn1.Grouped = false;
            this.monitoredListBoolImageColumn1.GroupLevel = -1;
            this.monitoredListBoolImageColumn1.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListBoolImageColumn1.MinWidth = 80;
            this.monitoredListBoolImageColumn1.Name = "tltcSubfolders";
            this.monitoredListBoolImageColumn1.ShowCellSelection = true;
            this.monitoredListBoolImageColumn1.SortDirection = System.Windows.Forms.SortOrder.None;
            this.monitoredListBoolImageColumn1.Text = "Subdirectories";
            this.monitoredListBoolImageColumn1.TextNonDisplay = null;
            this.monitoredListBoolImageColumn1.Visible = true;
            this.monitoredListBoolImageColumn1.Width = 80;
            this.monitoredListBoolImageColumn1.WordWrap = false;
            // 
            // monitoredListBoolImageColumn2
            // 
            this.monitoredListBoolImageColumn2.AlignCellHorizontal = System.Drawing.StringAlignment.Center;
            this.monitoredListBoolImageColumn2.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListBoolImageColumn2.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListBoolImageColumn2.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListBoolImageColumn2.AllowEdit = false;
            this.monitoredListBoolImageColumn2.AllowResize = true;
            this.monitoredListBoolImageColumn2.ColumnImage = null;
            this.monitoredListBoolImageColumn2.DataPropertyName = null;
            this.monitoredListBoolImageColumn2.Filter = null;
            this.monitoredListBoolImageColumn2.FormatString = string.Empty;
            this.monitoredListBoolImageColumn2.Grouped = false;
            this.monitoredListBoolImageColumn2.GroupLevel = -1;
            this.monitoredListBoolImageColumn2.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListBoolImageColumn2.MinWidth = 60;
            this.monitoredListBoolImageColumn2.Name = "tltcSync";
            this.monitoredListBoolImageColumn2.ShowCellSelection = true;
            this.monitoredListBoolImageColumn2.SortDirection = System.Windows.Forms.SortOrder.None;
            this.monitoredListBoolImageColumn2.Text = "Properties";
            this.monitoredListBoolImageColumn2.TextNonDisplay = null;
            this.monitoredListBoolImageColumn2.Visible = true;
            this.monitoredListBoolImageColumn2.Width = 60;
            this.monitoredListBoolImageColumn2.WordWrap = false;
            // 
            // monitoredListBoolImageColumn3
            // 
            this.monitoredListBoolImageColumn3.AlignCellHorizontal = System.Drawing.StringAlignment.Center;
            this.monitoredListBoolImageColumn3.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListBoolImageColumn3.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListBoolImageColumn3.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListBoolImageColumn3.AllowEdit = false;
            this.monitoredListBoolImageColumn3.AllowResize = true;
            this.monitoredListBoolImageColumn3.ColumnImage = null;
            this.monitoredListBoolImageColumn3.DataPropertyName = null;
            this.monitoredListBoolImageColumn3.Filter = null;
            this.monitoredListBoolImageColumn3.FormatString = string.Empty;
            this.monitoredListBoolImageColumn3.Grouped = false;
            this.monitoredListBoolImageColumn3.GroupLevel = -1;
            this.monitoredListBoolImageColumn3.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListBoolImageColumn3.MinWidth = 74;
            this.monitoredListBoolImageColumn3.Name = "tltcCommand";
            this.monitoredListBoolImageColumn3.ShowCellSelection = true;
            this.monitoredListBoolImageColumn3.SortDirection = System.Windows.Forms.SortOrder.None;
            this.monitoredListBoolImageColumn3.Text = "User";
            this.monitoredListBoolImageColumn3.TextNonDisplay = null;
            this.monitoredListBoolImageColumn3.Visible = true;
            this.monitoredListBoolImageColumn3.Width = 74;
            this.monitoredListBoolImageColumn3.WordWrap = false;
            // 
            // monitoredListTextColumn3
            // 
            this.monitoredListTextColumn3.AlignCellHorizontal = System.Drawing.StringAlignment.Center;
            this.monitoredListTextColumn3.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListTextColumn3.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn3.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn3.AllowEdit = false;
            this.monitoredListTextColumn3.AllowResize = true;
            this.monitoredListTextColumn3.ColumnImage = null;
            this.monitoredListTextColumn3.DataPropertyName = null;
            this.monitoredListTextColumn3.Filter = null;
            this.monitoredListTextColumn3.FormatString = string.Empty;
            this.monitoredListTextColumn3.Grouped = false;
            this.monitoredListTextColumn3.GroupLevel = -1;
            this.monitoredListTextColumn3.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListTextColumn3.MinWidth = 60;
            this.monitoredListTextColumn3.Name = "tltcStatus";
            this.monitoredListTextColumn3.ShowCellSelection = true;
            this.monitoredListTextColumn3.SortDirection = System.Windows.Forms.SortOrder.None;
            this.monitoredListTextColumn3.Text = "Snapshots";
            this.monitoredListTextColumn3.TextNonDisplay = null;
            this.monitoredListTextColumn3.Visible = true;
            this.monitoredListTextColumn3.Width = 60;
            this.monitoredListTextColumn3.WordWrap = false;
            // 
            // monitoredListTextColumn4
            // 
            this.monitoredListTextColumn4.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn4.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListTextColumn4.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn4.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn4.AllowEdit = false;
            this.monitoredListTextColumn4.AllowResize = true;
            this.monitoredListTextColumn4.ColumnImage = null;
            this.monitoredListTextColumn4.DataPropertyName = null;
            this.monitoredListTextColumn4.Filter = null;
            this.monitoredListTextColumn4.FormatString = string.Empty;
            this.monitoredListTextColumn4.Grouped = false;
            this.monitoredListTextColumn4.GroupLevel = -1;
            this.monitoredListTextColumn4.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListTextColumn4.MinWidth = 95;
            this.monitoredListTextColumn4.Name = "tltcLastRun";
            this.monitoredListTextColumn4.ShowCellSelection = true;
            this.monitoredListTextColumn4.SortDirection = System.Windows.Forms.SortOrder.None;
            this.monitoredListTextColumn4.Text = "Include";
            this.monitoredListTextColumn4.TextNonDisplay = null;
            this.monitoredListTextColumn4.Visible = true;
            this.monitoredListTextColumn4.Width = 100;
            this.monitoredListTextColumn4.WordWrap = false;
            // 
            // monitoredListTextColumn5
            // 
            this.monitoredListTextColumn5.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn5.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListTextColumn5.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn5.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn5.AllowEdit = false;
            this.monitoredListTextColumn5.AllowResize = true;
            this.monitoredListTextColumn5.ColumnImage = null;
            this.monitoredListTextColumn5.DataPropertyName = null;
            this.monitoredListTextColumn5.Filter = null;
            this.monitoredListTextColumn5.FormatString = string.Empty;
            this.monitoredListTextColumn5.Grouped = false;
            this.monitoredListTextColumn5.GroupLevel = -1;
            this.monitoredListTextColumn5.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListTextColumn5.MinWidth = 95;
            this.monitoredListTextColumn5.Name = "tltcNextRun";
            this.monitoredListTextColumn5.ShowCellSelection = true;
            this.monitoredListTextColumn5.SortDirection = System.Windows.Forms.SortOrder.None;
            this.monitoredListTextColumn5.Text = "Exclude";
            this.monitoredListTextColumn5.TextNonDisplay = null;
            this.monitoredListTextColumn5.Visible = true;
            this.monitoredListTextColumn5.Width = 100;
            this.monitoredListTextColumn5.WordWrap = false;
            // 
            // monitoredListTextColumn6
            // 
            this.monitoredListTextColumn6.AlignCellHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn6.AlignCellVertical = System.Drawing.StringAlignment.Center;
            this.monitoredListTextColumn6.AlignHeaderHorizontal = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn6.AlignHeaderVertical = System.Drawing.StringAlignment.Near;
            this.monitoredListTextColumn6.AllowEdit = false;
            this.monitoredListTextColumn6.AllowResize = true;
            this.monitoredListTextColumn6.ColumnImage = null;
            this.monitoredListTextColumn6.DataPropertyName = null;
            this.monitoredListTextColumn6.Filter = null;
            this.monitoredListTextColumn6.FormatString = string.Empty;
            this.monitoredListTextColumn6.Grouped = false;
            this.monitoredListTextColumn6.GroupLevel = -1;
            this.monitoredListTextColumn6.HeaderFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            this.monitoredListTextColumn6.MinWidth = 0;
            this.monitoredListTextColumn6.Name = "tltcMessage";
            this.monitoredListTextColumn6.ShowCellSelection = true;
            this.monitoredListTextColumn6.SortDirection = System.Windows.Forms.SortOrder.None;
            this.monitoredListTextColumn6.Text = "Types";
            this.monitoredListTextColumn6.TextNonDisplay = null;
            this.monitoredListTextColumn6.Visible = true;
            this.monitoredListTextColumn6.Width = 130;
            this.monitoredListTextColumn6.WordWrap = false;
            // 
            // contextMenuStripMonitored
            // 
            resources.ApplyResources(this.contextMenuStripMonitored, "contextMenuStripMonitored");
            this.helpProvider1.SetHelpKeyword(this.contextMenuStripMonitored, resources.GetString("contextMenuStripMonitored.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.contextMenuStripMonitored, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("contextMenuStripMonitored.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.contextMenuStripMonitored, resources.GetString("contextMenuStripMonitored.HelpString"));
            this.contextMenuStripMonitored.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripItemStart,
            this.contextMenuStripItemStop,
            this.contextMenuStripSeparatorRunProgram,
            this.contextMenuStripItemRunProgram,
            this.contextMenuStripItemOpenFolder,
            this.contextMenuStripItemCopyToClipboard,
            this.contextMenuStripItemDelete,
            this.contextMenuStripItemEdit,
            this.contextMenuStripItemClearAll,
            this.contextMenuStripSeparatorExitContextMenu,
            this.contextMenuStripItemRefresh,
            this.contextMenuStripItemGoToExcludedInMonitored,
            this.contextMenuStripItemRemove});
            this.contextMenuStripMonitored.Name = "contextMenuStripMonitored";
            this.contextMenuStripMonitored.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.helpProvider1.SetShowHelp(this.contextMenuStripMonitored, ((bool)(resources.GetObject("contextMenuStripMonitored.ShowHelp"))));
            // 
            // contextMenuStripItemStart
            // 
            resources.ApplyResources(this.contextMenuStripItemStart, "contextMenuStripItemStart");
            this.contextMenuStripItemStart.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgStart;
            this.contextMenuStripItemStart.Name = "contextMenuStripItemStart";
            this.contextMenuStripItemStart.Click += new System.EventHandler(this.contextMenuStripItemStart_Click);
            // 
            // contextMenuStripItemStop
            // 
            resources.ApplyResources(this.contextMenuStripItemStop, "contextMenuStripItemStop");
            this.contextMenuStripItemStop.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgStop;
            this.contextMenuStripItemStop.Name = "contextMenuStripItemStop";
            this.contextMenuStripItemStop.Click += new System.EventHandler(this.contextMenuStripItemStop_Click);
            // 
            // contextMenuStripSeparatorRunProgram
            // 
            resources.ApplyResources(this.contextMenuStripSeparatorRunProgram, "contextMenuStripSeparatorRunProgram");
            this.contextMenuStripSeparatorRunProgram.Name = "contextMenuStripSeparatorRunProgram";
            // 
            // contextMenuStripItemRunProgram
            // 
            resources.ApplyResources(this.contextMenuStripItemRunProgram, "contextMenuStripItemRunProgram");
            this.contextMenuStripItemRunProgram.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgGear;
            this.contextMenuStripItemRunProgram.Name = "contextMenuStripItemRunProgram";
            this.contextMenuStripItemRunProgram.Click += new System.EventHandler(this.contextMenuStripItemRunProgram_Click);
            // 
            // contextMenuStripItemOpenFolder
            // 
            resources.ApplyResources(this.contextMenuStripItemOpenFolder, "contextMenuStripItemOpenFolder");
            this.contextMenuStripItemOpenFolder.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgOpen;
            this.contextMenuStripItemOpenFolder.Name = "contextMenuStripItemOpenFolder";
            this.contextMenuStripItemOpenFolder.Click += new System.EventHandler(this.contextMenuStripItemOpenFolder_Click);
            // 
            // contextMenuStripItemCopyToClipboard
            // 
            resources.ApplyResources(this.contextMenuStripItemCopyToClipboard, "contextMenuStripItemCopyToClipboard");
            this.contextMenuStripItemCopyToClipboard.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgCopy;
            this.contextMenuStripItemCopyToClipboard.Name = "contextMenuStripItemCopyToClipboard";
            this.contextMenuStripItemCopyToClipboard.Click += new System.EventHandler(this.contextMenuStripItemCopyToClipboard_Click);
            // 
            // contextMenuStripItemDelete
            // 
            resources.ApplyResources(this.contextMenuStripItemDelete, "contextMenuStripItemDelete");
            this.contextMenuStripItemDelete.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgDelete;
            this.contextMenuStripItemDelete.Name = "contextMenuStripItemDelete";
            this.contextMenuStripItemDelete.Click += new System.EventHandler(this.contextMenuStripItemDelete_Click);
            // 
            // contextMenuStripItemEdit
            // 
            resources.ApplyResources(this.contextMenuStripItemEdit, "contextMenuStripItemEdit");
            this.contextMenuStripItemEdit.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgEdit;
            this.contextMenuStripItemEdit.Name = "contextMenuStripItemEdit";
            this.contextMenuStripItemEdit.Click += new System.EventHandler(this.contextMenuStripItemEdit_Click);
            // 
            // contextMenuStripItemClearAll
            // 
            resources.ApplyResources(this.contextMenuStripItemClearAll, "contextMenuStripItemClearAll");
            this.contextMenuStripItemClearAll.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgTable;
            this.contextMenuStripItemClearAll.Name = "contextMenuStripItemClearAll";
            this.contextMenuStripItemClearAll.Click += new System.EventHandler(this.contextMenuStripItemClearAll_Click);
            // 
            // contextMenuStripSeparatorExitContextMenu
            // 
            resources.ApplyResources(this.contextMenuStripSeparatorExitContextMenu, "contextMenuStripSeparatorExitContextMenu");
            this.contextMenuStripSeparatorExitContextMenu.Name = "contextMenuStripSeparatorExitContextMenu";
            // 
            // contextMenuStripItemRefresh
            // 
            resources.ApplyResources(this.contextMenuStripItemRefresh, "contextMenuStripItemRefresh");
            this.contextMenuStripItemRefresh.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgRefresh;
            this.contextMenuStripItemRefresh.Name = "contextMenuStripItemRefresh";
            this.contextMenuStripItemRefresh.Click += new System.EventHandler(this.contextMenuStripItemRefresh_Click);
            // 
            // contextMenuStripItemGoToExcludedInMonitored
            // 
            resources.ApplyResources(this.contextMenuStripItemGoToExcludedInMonitored, "contextMenuStripItemGoToExcludedInMonitored");
            this.contextMenuStripItemGoToExcludedInMonitored.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgVariablesMultiselect;
            this.contextMenuStripItemGoToExcludedInMonitored.Name = "contextMenuStripItemGoToExcludedInMonitored";
            this.contextMenuStripItemGoToExcludedInMonitored.Click += new System.EventHandler(this.contextMenuStripItemGoToExcludedInMonitored_Click);
            // 
            // contextMenuStripItemRemove
            // 
            resources.ApplyResources(this.contextMenuStripItemRemove, "contextMenuStripItemRemove");
            this.contextMenuStripItemRemove.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgRemove;
            this.contextMenuStripItemRemove.Name = "contextMenuStripItemRemove";
            this.contextMenuStripItemRemove.Click += new System.EventHandler(this.contextMenuStripItemRemove_Click);
            // 
            // tabControlData
            // 
            resources.ApplyResources(this.tabControlData, "tabControlData");
            this.tabControlData.Controls.Add(this.tabPageMessages);
            this.helpProvider1.SetHelpKeyword(this.tabControlData, resources.GetString("tabControlData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tabControlData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabControlData.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tabControlData, resources.GetString("tabControlData.HelpString"));
            this.tabControlData.Name = "tabControlData";
            this.tabControlData.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabControlData, ((bool)(resources.GetObject("tabControlData.ShowHelp"))));
            this.tabControlData.Selected += (object s, TabControlEventArgs e) =>
            {
                if (tabControlData.SelectedTab == tabPageMessages)
                {
                    try
                    {
                        richTextBoxStatusLog.ScrollToCaret();
                    }
                    catch (COMException)
                    {
                    }
                }
            };
            // 
            // tabPageMessages
            // 
            resources.ApplyResources(this.tabPageMessages, "tabPageMessages");
            this.tabPageMessages.Controls.Add(this.richTextBoxStatusLog);
            this.helpProvider1.SetHelpKeyword(this.tabPageMessages, resources.GetString("tabPageMessages.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tabPageMessages, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPageMessages.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tabPageMessages, resources.GetString("tabPageMessages.HelpString"));
            this.tabPageMessages.Name = "tabPageMessages";
            this.helpProvider1.SetShowHelp(this.tabPageMessages, ((bool)(resources.GetObject("tabPageMessages.ShowHelp"))));
            this.tabPageMessages.UseVisualStyleBackColor = true;
            // 
            // richTextBoxStatusLog
            // 
            resources.ApplyResources(this.richTextBoxStatusLog, "richTextBoxStatusLog");
            this.richTextBoxStatusLog.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxStatusLog.ContextMenuStrip = this.contextMenuStripStatusLog;
            this.richTextBoxStatusLog.DetectUrls = false;
            this.helpProvider1.SetHelpKeyword(this.richTextBoxStatusLog, resources.GetString("richTextBoxStatusLog.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.richTextBoxStatusLog, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richTextBoxStatusLog.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.richTextBoxStatusLog, resources.GetString("richTextBoxStatusLog.HelpString"));
            this.richTextBoxStatusLog.Name = "richTextBoxStatusLog";
            this.richTextBoxStatusLog.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.richTextBoxStatusLog, ((bool)(resources.GetObject("richTextBoxStatusLog.ShowHelp"))));
            // 
            // contextMenuStripStatusLog
            // 
            resources.ApplyResources(this.contextMenuStripStatusLog, "contextMenuStripStatusLog");
            this.helpProvider1.SetHelpKeyword(this.contextMenuStripStatusLog, resources.GetString("contextMenuStripStatusLog.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.contextMenuStripStatusLog, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("contextMenuStripStatusLog.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.contextMenuStripStatusLog, resources.GetString("contextMenuStripStatusLog.HelpString"));
            this.contextMenuStripStatusLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClearContents});
            this.contextMenuStripStatusLog.Name = "contextMenuStripStatusLog";
            this.helpProvider1.SetShowHelp(this.contextMenuStripStatusLog, ((bool)(resources.GetObject("contextMenuStripStatusLog.ShowHelp"))));
            // 
            // toolStripMenuItemClearContents
            // 
            resources.ApplyResources(this.toolStripMenuItemClearContents, "toolStripMenuItemClearContents");
            this.toolStripMenuItemClearContents.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgInfo;
            this.toolStripMenuItemClearContents.Name = "toolStripMenuItemClearContents";
            this.toolStripMenuItemClearContents.Click += (object s, EventArgs e) =>
            {
                this.messageCount = 0L;
                this.errorCount = 0L;
                this.warningCount = 0L;
                this.toolStripStatusLabelWarnings.Visible = false;
                this.toolStripStatusLabelErrors.Visible = false;
                this.toolStripStatusLabelMessages.Visible = false;
                this.richTextBoxStatusLog.Clear();
            };
            // 
            // txtFile
            // 
            resources.ApplyResources(this.txtFile, "txtFile");
            this.txtFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.helpProvider1.SetHelpKeyword(this.txtFile, resources.GetString("txtFile.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtFile, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtFile.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtFile, resources.GetString("txtFile.HelpString"));
            this.txtFile.Name = "txtFile";
            this.helpProvider1.SetShowHelp(this.txtFile, ((bool)(resources.GetObject("txtFile.ShowHelp"))));
            this.txtFile.KeyPress += (object s, KeyPressEventArgs e) =>
            {
                //Suppress these special characters in the filename/folder name text field
                e.Handled = (e.KeyChar == Convert.ToChar("*"))
                                || (e.KeyChar == Convert.ToChar("?"))
                                || (e.KeyChar == Convert.ToChar("<"))
                                || (e.KeyChar == Convert.ToChar(">"))
                                || (e.KeyChar == Convert.ToChar("|"));
            };
            // 
            // labelFolder
            // 
            resources.ApplyResources(this.labelFolder, "labelFolder");
            this.helpProvider1.SetHelpKeyword(this.labelFolder, resources.GetString("labelFolder.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelFolder, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelFolder.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelFolder, resources.GetString("labelFolder.HelpString"));
            this.labelFolder.Name = "labelFolder";
            this.helpProvider1.SetShowHelp(this.labelFolder, ((bool)(resources.GetObject("labelFolder.ShowHelp"))));
            // 
            // buttonFolderBrowser
            // 
            resources.ApplyResources(this.buttonFolderBrowser, "buttonFolderBrowser");
            this.helpProvider1.SetHelpKeyword(this.buttonFolderBrowser, resources.GetString("buttonFolderBrowser.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.buttonFolderBrowser, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonFolderBrowser.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.buttonFolderBrowser, resources.GetString("buttonFolderBrowser.HelpString"));
            this.buttonFolderBrowser.Name = "buttonFolderBrowser";
            this.helpProvider1.SetShowHelp(this.buttonFolderBrowser, ((bool)(resources.GetObject("buttonFolderBrowser.ShowHelp"))));
            this.buttonFolderBrowser.UseVisualStyleBackColor = true;
            this.buttonFolderBrowser.Click += (object s, EventArgs e) =>
            {
                if (CommonFileDialog.IsPlatformSupported)
                {
                    using var dialog = new CommonOpenFileDialog();

                    dialog.EnsurePathExists = true;
                    dialog.EnsureValidNames = true;

                    dialog.IsFolderPicker = true;
                    dialog.Multiselect = false;

                    //Needed else dialog will appear behind parent
                    this.TopMost = false;

                    if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        string final_test_path = dialog.FileName;
                        //This loop is needed for paths that are not yet created, the dialog will happily tell you it exists even if it doesn't
                        while (!Directory.Exists(final_test_path))
                        {
                            var test_up = Directory.GetParent(final_test_path);
                            if (test_up != null)
                            {
                                final_test_path = test_up.FullName;
                            }
                            else
                            {
                                break;
                            }
                        }
                        this.SelectFolder(final_test_path, true);
                    }
                    //Restore TopMost functionality
                    this.TopMost = Config.AlwaysOnTop;
                }
                else
                {
                    using var folder_browser = new FolderBrowserDialog();
                    //Needed else dialog will appear behind parent
                    this.TopMost = false;
                    if (folder_browser.ShowDialog() == DialogResult.OK)
                    {
                        this.SelectFolder(folder_browser.SelectedPath, true);
                    }
                    //Restore TopMost functionality
                    this.TopMost = Config.AlwaysOnTop;
                }
            };
            // 
            // notifyIcon1
            // 
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStripMain;
            this.notifyIcon1.BalloonTipClicked += (object s, EventArgs e) =>
            {
                this.ShowFromTray();
            };
            this.notifyIcon1.DoubleClick += (object s, EventArgs e) =>
            {
                this.ShowFromTray();
            };
            // 
            // contextMenuStripMain
            // 
            resources.ApplyResources(this.contextMenuStripMain, "contextMenuStripMain");
            this.helpProvider1.SetHelpKeyword(this.contextMenuStripMain, resources.GetString("contextMenuStripMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.contextMenuStripMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("contextMenuStripMain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.contextMenuStripMain, resources.GetString("contextMenuStripMain.HelpString"));
            this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStripItemMainStart,
            this.contextMenuStripItemMainStop,
            this.contextMenuStripSeparatorStartup,
            this.contextMenuStripItemMainStartUpWindows,
            this.toolStripSeparator5,
            this.contextMenuStripItemMainExit});
            this.contextMenuStripMain.Name = "contextMenuStripYardMain";
            this.contextMenuStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.helpProvider1.SetShowHelp(this.contextMenuStripMain, ((bool)(resources.GetObject("contextMenuStripMain.ShowHelp"))));
            // 
            // contextMenuStripItemMainStart
            // 
            resources.ApplyResources(this.contextMenuStripItemMainStart, "contextMenuStripItemMainStart");
            this.contextMenuStripItemMainStart.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgTrayStart;
            this.contextMenuStripItemMainStart.Name = "contextMenuStripItemMainStart";
            this.contextMenuStripItemMainStart.Click += new System.EventHandler(this.contextMenuStripItemMainStart_Click);
            // 
            // contextMenuStripItemMainStop
            // 
            resources.ApplyResources(this.contextMenuStripItemMainStop, "contextMenuStripItemMainStop");
            this.contextMenuStripItemMainStop.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgTrayStop;
            this.contextMenuStripItemMainStop.Name = "contextMenuStripItemMainStop";
            this.contextMenuStripItemMainStop.Click += new System.EventHandler(this.contextMenuStripItemMainStop_Click);
            // 
            // contextMenuStripSeparatorStartup
            // 
            resources.ApplyResources(this.contextMenuStripSeparatorStartup, "contextMenuStripSeparatorStartup");
            this.contextMenuStripSeparatorStartup.Name = "contextMenuStripSeparatorStartup";
            // 
            // contextMenuStripItemMainStartUpWindows
            // 
            resources.ApplyResources(this.contextMenuStripItemMainStartUpWindows, "contextMenuStripItemMainStartUpWindows");
            this.contextMenuStripItemMainStartUpWindows.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgStartup;
            this.contextMenuStripItemMainStartUpWindows.Name = "contextMenuStripItemMainStartUpWindows";
            this.contextMenuStripItemMainStartUpWindows.Click += new System.EventHandler(this.contextMenuStripItemMainStartUpWindows_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // contextMenuStripItemMainExit
            // 
            resources.ApplyResources(this.contextMenuStripItemMainExit, "contextMenuStripItemMainExit");
            this.contextMenuStripItemMainExit.Name = "contextMenuStripItemMainExit";
            this.contextMenuStripItemMainExit.Click += new System.EventHandler(this.contextMenuStripItemMainExit_Click);
            // 
            // toolStripMenuItemExit
            // 
            resources.ApplyResources(this.toolStripSeparatorExit, "toolStripMenuItemExit");
            this.toolStripSeparatorExit.Name = "toolStripMenuItemExit";
            // 
            // toolStripMenuItemMainExit
            // 
            resources.ApplyResources(this.toolStripMenuItemMainExit, "toolStripMenuItemMainExit");
            this.toolStripMenuItemMainExit.Name = "toolStripMenuItemMainExit";
            this.toolStripMenuItemMainExit.Click += new System.EventHandler(this.contextMenuStripItemMainExit_Click);
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "imgRunning");
            this.imageListStatus.Images.SetKeyName(1, "imgReady");
            this.imageListStatus.Images.SetKeyName(2, "imgStop");
            this.imageListStatus.Images.SetKeyName(3, "imgError");
            this.imageListStatus.Images.SetKeyName(4, "imgStart");
            this.imageListStatus.Images.SetKeyName(5, "imgVariablesMultiselect");
            this.imageListStatus.Images.SetKeyName(6, "imgNew1");
            // 
            // timerFireTask
            // 
            this.timerFireTask.Interval = 30000;
            this.timerFireTask.Tick += new System.EventHandler(this.timerFireTask_Tick);
            // 
            // openFileDialogFilter
            // 
            this.openFileDialogFilter.DefaultExt = "xml";
            resources.ApplyResources(this.openFileDialogFilter, "openFileDialogFilter");
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.helpProvider1.SetHelpKeyword(this.statusStrip1, resources.GetString("statusStrip1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.statusStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statusStrip1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.statusStrip1, resources.GetString("statusStrip1.HelpString"));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCounts,
            this.toolStripStatusLabelStatus,
            this.toolStripStatusLabelMessages,
            this.toolStripStatusLabelErrors,
            this.toolStripStatusLabelWarnings});
            this.statusStrip1.Name = "statusStrip1";
            this.helpProvider1.SetShowHelp(this.statusStrip1, ((bool)(resources.GetObject("statusStrip1.ShowHelp"))));
            // 
            // toolStripStatusLabelCounts
            // 
            resources.ApplyResources(this.toolStripStatusLabelCounts, "toolStripStatusLabelCounts");
            this.toolStripStatusLabelCounts.Name = "toolStripStatusLabelCounts";
            this.toolStripStatusLabelCounts.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // toolStripStatusLabelStatus
            // 
            resources.ApplyResources(this.toolStripStatusLabelStatus, "toolStripStatusLabelStatus");
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Spring = true;
            // 
            // toolStripStatusLabelMessages
            // 
            resources.ApplyResources(this.toolStripStatusLabelMessages, "toolStripStatusLabelMessages");
            this.toolStripStatusLabelMessages.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgErrorFolders;
            this.toolStripStatusLabelMessages.Name = "toolStripStatusLabelMessages";
            this.toolStripStatusLabelMessages.Click += new System.EventHandler(this.toolStripStatusLabelMessages_Click);
            // 
            // toolStripStatusLabelErrors
            // 
            resources.ApplyResources(this.toolStripStatusLabelErrors, "toolStripStatusLabelErrors");
            this.toolStripStatusLabelErrors.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgErrorFolder;
            this.toolStripStatusLabelErrors.Name = "toolStripStatusLabelErrors";
            this.toolStripStatusLabelErrors.Click += new System.EventHandler(this.toolStripStatusLabelMessages_Click);
            // 
            // toolStripStatusLabelWarnings
            // 
            resources.ApplyResources(this.toolStripStatusLabelWarnings, "toolStripStatusLabelWarnings");
            this.toolStripStatusLabelWarnings.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgWarningTableLarge;
            this.toolStripStatusLabelWarnings.Name = "toolStripStatusLabelWarnings";
            this.toolStripStatusLabelWarnings.Click += new System.EventHandler(this.toolStripStatusLabelMessages_Click);
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.helpProvider1.SetHelpKeyword(this.buttonRefresh, resources.GetString("buttonRefresh.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.buttonRefresh, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonRefresh.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.buttonRefresh, resources.GetString("buttonRefresh.HelpString"));
            this.buttonRefresh.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgGear;
            this.buttonRefresh.Name = "buttonRefresh";
            this.helpProvider1.SetShowHelp(this.buttonRefresh, ((bool)(resources.GetObject("buttonRefresh.ShowHelp"))));
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // toolStripMenuItemFile
            // 
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRun,
            this.toolStripSeparator6,
            this.toolStripMenuItemMainExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            // 
            // toolStripMenuItemRun
            // 
            resources.ApplyResources(this.toolStripMenuItemRun, "toolStripMenuItemRun");
            this.toolStripMenuItemRun.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgRun;
            this.toolStripMenuItemRun.Name = "toolStripMenuItemRun";
            this.toolStripMenuItemRun.Click += new System.EventHandler(this.toolStripMenuItemRun_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripMenuItemActions
            // 
            resources.ApplyResources(this.toolStripMenuItemActions, "toolStripMenuItemActions");
            this.toolStripMenuItemActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemStart,
            this.toolStripMenuItemStop,
            this.toolStripSeparatorRunProgram,
            this.toolStripMenuItemRunProgram,
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemCopyToClipboard,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemClearAll,
            this.toolStripSeparator4,
            this.toolStripMenuItemRefresh,
            this.toolStripMenuItemGoToExcludedInMonitored,
            this.toolStripMenuItemRemove});
            this.toolStripMenuItemActions.Name = "toolStripMenuItemActions";
            // 
            // toolStripMenuItemStart
            // 
            resources.ApplyResources(this.toolStripMenuItemStart, "toolStripMenuItemStart");
            this.toolStripMenuItemStart.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgStart;
            this.toolStripMenuItemStart.Name = "toolStripMenuItemStart";
            this.toolStripMenuItemStart.Click += new System.EventHandler(this.contextMenuStripItemStart_Click);
            // 
            // toolStripMenuItemStop
            // 
            resources.ApplyResources(this.toolStripMenuItemStop, "toolStripMenuItemStop");
            this.toolStripMenuItemStop.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgStop;
            this.toolStripMenuItemStop.Name = "toolStripMenuItemStop";
            this.toolStripMenuItemStop.Click += new System.EventHandler(this.contextMenuStripItemStop_Click);
            // 
            // toolStripSeparatorRunProgram
            // 
            resources.ApplyResources(this.toolStripSeparatorRunProgram, "toolStripSeparatorRunProgram");
            this.toolStripSeparatorRunProgram.Name = "toolStripSeparatorRunProgram";
            // 
            // toolStripMenuItemRunProgram
            // 
            resources.ApplyResources(this.toolStripMenuItemRunProgram, "toolStripMenuItemRunProgram");
            this.toolStripMenuItemRunProgram.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgGear;
            this.toolStripMenuItemRunProgram.Name = "toolStripMenuItemRunProgram";
            this.toolStripMenuItemRunProgram.Click += new System.EventHandler(this.contextMenuStripItemRunProgram_Click);
            // 
            // toolStripMenuItemOpen
            // 
            resources.ApplyResources(this.toolStripMenuItemOpen, "toolStripMenuItemOpen");
            this.toolStripMenuItemOpen.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgOpen;
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.contextMenuStripItemOpenFolder_Click);
            // 
            // toolStripMenuItemCopyToClipboard
            // 
            resources.ApplyResources(this.toolStripMenuItemCopyToClipboard, "toolStripMenuItemCopyToClipboard");
            this.toolStripMenuItemCopyToClipboard.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgCopy;
            this.toolStripMenuItemCopyToClipboard.Name = "toolStripMenuItemCopyToClipboard";
            this.toolStripMenuItemCopyToClipboard.Click += new System.EventHandler(this.contextMenuStripItemCopyToClipboard_Click);
            // 
            // toolStripMenuItemDelete
            // 
            resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
            this.toolStripMenuItemDelete.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgDelete;
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.contextMenuStripItemDelete_Click);
            // 
            // toolStripMenuItemEdit
            // 
            resources.ApplyResources(this.toolStripMenuItemEdit, "toolStripMenuItemEdit");
            this.toolStripMenuItemEdit.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgEdit;
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Click += new System.EventHandler(this.contextMenuStripItemEdit_Click);
            // 
            // toolStripMenuItemClearAll
            // 
            resources.ApplyResources(this.toolStripMenuItemClearAll, "toolStripMenuItemClearAll");
            this.toolStripMenuItemClearAll.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgTable;
            this.toolStripMenuItemClearAll.Name = "toolStripMenuItemClearAll";
            this.toolStripMenuItemClearAll.Click += new System.EventHandler(this.contextMenuStripItemClearAll_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripMenuItemRefresh
            // 
            resources.ApplyResources(this.toolStripMenuItemRefresh, "toolStripMenuItemRefresh");
            this.toolStripMenuItemRefresh.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgRefresh;
            this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            this.toolStripMenuItemRefresh.Click += new System.EventHandler(this.contextMenuStripItemRefresh_Click);
            // 
            // toolStripMenuItemGoToExcludedInMonitored
            // 
            resources.ApplyResources(this.toolStripMenuItemGoToExcludedInMonitored, "toolStripMenuItemGoToExcludedInMonitored");
            this.toolStripMenuItemGoToExcludedInMonitored.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgVariablesMultiselect;
            this.toolStripMenuItemGoToExcludedInMonitored.Name = "toolStripMenuItemGoToExcludedInMonitored";
            this.toolStripMenuItemGoToExcludedInMonitored.Click += new System.EventHandler(this.contextMenuStripItemGoToExcludedInMonitored_Click);
            // 
            // toolStripMenuItemRemove
            // 
            resources.ApplyResources(this.toolStripMenuItemRemove, "toolStripMenuItemRemove");
            this.toolStripMenuItemRemove.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgRemove;
            this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
            this.toolStripMenuItemRemove.Click += new System.EventHandler(this.contextMenuStripItemRemove_Click);
            // 
            // toolStripMenuItemTools
            // 
            resources.ApplyResources(this.toolStripMenuItemTools, "toolStripMenuItemTools");
            this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemStartUpWindows,
            this.toolStripSeparatorExit,
            this.toolStripMenuItemOptions,
            this.toolStripSeparatorTools2,
            this.toolStripMenuItemImport,
            this.toolStripMenuItemExport,
            this.toolStripMenuItemStartup,
            this.toolStripSeparatorTools3,
            this.toolStripMenuItemUpgrade,
            this.toolStripMenuItemReset});
            this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
            // 
            // toolStripMenuItemStartUpWindows
            // 
            resources.ApplyResources(this.toolStripMenuItemStartUpWindows, "toolStripMenuItemStartUpWindows");
            this.toolStripMenuItemStartUpWindows.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgStartup;
            this.toolStripMenuItemStartUpWindows.Name = "toolStripMenuItemStartUpWindows";
            this.toolStripMenuItemStartUpWindows.Click += new System.EventHandler(this.contextMenuStripItemMainStartUpWindows_Click);
            // 
            // toolStripMenuItemOptions
            // 
            resources.ApplyResources(this.toolStripMenuItemOptions, "toolStripMenuItemOptions");
            this.toolStripMenuItemOptions.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgOptions;
            this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
            this.toolStripMenuItemOptions.Click += new System.EventHandler(this.toolStripMenuItemOptions_Click);
            // 
            // toolStripSeparatorTools2
            // 
            resources.ApplyResources(this.toolStripSeparatorTools2, "toolStripSeparatorTools2");
            this.toolStripSeparatorTools2.Name = "toolStripSeparatorTools2";
            // 
            // toolStripMenuItemImport
            // 
            resources.ApplyResources(this.toolStripMenuItemImport, "toolStripMenuItemImport");
            this.toolStripMenuItemImport.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgImport;
            this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
            this.toolStripMenuItemImport.Click += new System.EventHandler(this.toolStripMenuItemImport_Click);
            // 
            // toolStripMenuItemExport
            // 
            resources.ApplyResources(this.toolStripMenuItemExport, "toolStripMenuItemExport");
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            this.toolStripMenuItemExport.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
            // 
            // toolStripMenuItemStartup
            // 
            resources.ApplyResources(this.toolStripMenuItemStartup, "toolStripMenuItemStartup");
            this.toolStripMenuItemStartup.CheckOnClick = true;
            this.toolStripMenuItemStartup.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgAutoStart;
            this.toolStripMenuItemStartup.Name = "toolStripMenuItemStartup";
            this.toolStripMenuItemStartup.Click += new System.EventHandler(this.toolStripMenuItemStartup_Click);
            // 
            // toolStripSeparatorTools3
            // 
            resources.ApplyResources(this.toolStripSeparatorTools3, "toolStripSeparatorTools3");
            this.toolStripSeparatorTools3.Name = "toolStripSeparatorTools3";
            // 
            // toolStripMenuItemUpgrade
            // 
            resources.ApplyResources(this.toolStripMenuItemUpgrade, "toolStripMenuItemUpgrade");
            this.toolStripMenuItemUpgrade.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgRocket;
            this.toolStripMenuItemUpgrade.Name = "toolStripMenuItemUpgrade";
            this.toolStripMenuItemUpgrade.Click += new System.EventHandler(this.toolStripMenuItemUpgrade_Click);
            // 
            // toolStripMenuItemReset
            // 
            resources.ApplyResources(this.toolStripMenuItemReset, "toolStripMenuItemReset");
            this.toolStripMenuItemReset.Name = "toolStripMenuItemReset";
            this.toolStripMenuItemReset.Click += new System.EventHandler(this.toolStripMenuItemReset_Click);
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Controls.Add(this.labelFolder);
            this.panelMain.Controls.Add(this.buttonFolderBrowser);
            this.panelMain.Controls.Add(this.buttonRefresh);
            this.panelMain.Controls.Add(this.txtFile);
            this.panelMain.Controls.Add(this.splitContainerDirectories);
            this.helpProvider1.SetHelpKeyword(this.panelMain, resources.GetString("panelMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.panelMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panelMain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.panelMain, resources.GetString("panelMain.HelpString"));
            this.panelMain.Name = "panelMain";
            this.helpProvider1.SetShowHelp(this.panelMain, ((bool)(resources.GetObject("panelMain.ShowHelp"))));
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 4000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // timerImageSwap
            // 
            this.timerImageSwap.Enabled = true;
            this.timerImageSwap.Interval = 200;
            this.timerImageSwap.Tick += (object s, EventArgs e) =>
            {
                this.notifyIcon1.Icon = notifyIcon1.Icon == trayIcon ? trayIconAlternate : trayIcon;
            };
            // 
            // saveFileDialogFilter
            // 
            this.saveFileDialogFilter.DefaultExt = "xml";
            resources.ApplyResources(this.saveFileDialogFilter, "saveFileDialogFilter");
            // 
            // menuStrip1
            //
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.helpProvider1.SetHelpKeyword(this.menuStrip1, resources.GetString("menuStrip1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.menuStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("menuStrip1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.menuStrip1, resources.GetString("menuStrip1.HelpString"));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemActions,
            this.toolStripMenuItemHelp,
            this.toolStripMenuItemTools});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.helpProvider1.SetShowHelp(this.menuStrip1, ((bool)(resources.GetObject("menuStrip1.ShowHelp"))));
            // 
            // toolStripMenuItemHelp
            // 
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAbout});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            // 
            // toolStripMenuItemAbout
            // 
            resources.ApplyResources(this.toolStripMenuItemAbout, "toolStripMenuItemAbout");
            this.toolStripMenuItemAbout.Image = global::SyroNor.DirectoryMonitor.UI.Resources.imgInfo;
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // timerShortStart
            // 
            this.timerShortStart.Interval = 3600000;
            this.timerShortStart.Tick += (object s, EventArgs e) =>
            {
                this.ShortStart(false);
            };
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStrip1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "MainForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += (object s, System.Windows.Forms.FormClosingEventArgs e) => {
                this.isClosing = true;
                if (e.CloseReason != CloseReason.WindowsShutDown
                    && e.CloseReason != CloseReason.TaskManagerClosing
                    && e.CloseReason != CloseReason.ApplicationExitCall
                    && !this.exitRequested
                    )
                {
                    e.Cancel = true;
                    this.MinimizeToTray();
                }
            };
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResizeEnd += (object s, EventArgs e) =>
            {
                this.SaveWindowLayout();
            };
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.splitContainerDirectories.Panel1.ResumeLayout(false);
            this.splitContainerDirectories.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDirectories)).EndInit();
            this.splitContainerDirectories.ResumeLayout(false);
            this.contextMenuStripMonitored.ResumeLayout(false);
            this.tabControlData.ResumeLayout(false);
            this.tabPageMessages.ResumeLayout(false);
            this.contextMenuStripStatusLog.ResumeLayout(false);
            this.contextMenuStripMain.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
