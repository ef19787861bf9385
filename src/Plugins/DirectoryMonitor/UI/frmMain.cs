/*
 * Builds the monitoring window: a tree list with a filter box, a log tab, menus, tray icon, status
 * strip and timers, each wired to form handlers.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyroNor.Core.Plugin.Contracts;

#endregion //Using Directives

namespace MonitorForms
{
    #region Class Definition

    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        
        #region Function InitializeComponent

        /// <summary>
        /// Layout is suspended on every container first and resumed only after all properties,
        /// children and handlers are set, so controls are laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(System.Type.GetTypeFromHandle(QuaternaryTypeHandleProvider.GetQuaternaryTypeHandle()));
            CG.Controls.Grid.Render.VistaTreeListRenderer vistaTreeListRenderer1 = new CG.Controls.Grid.Render.VistaTreeListRenderer();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.globalFilterControl = new CG.Controls.Grid.Filter.GlobalTextFilterControl();
            this.monitorTree = new CG.Controls.Grid.TreeListView();
            this.iconColumn = new CG.Controls.Grid.Columns.TreeListImageColumn();
            this.nameColumn = new CG.Controls.Grid.Data.TreeListColumn();
            this.pathColumn = new CG.Controls.Grid.Data.TreeListColumn();
            this.enabledColumn = new CG.Controls.Grid.Columns.BoolImageColumn();
            this.activeColumn2 = new CG.Controls.Grid.Columns.BoolImageColumn();
            this.activeColumn = new CG.Controls.Grid.Columns.BoolImageColumn();
            this.dateColumn = new CG.Controls.Grid.Data.TreeListColumn();
            this.PathsColumn = new CG.Controls.Grid.Data.TreeListColumn();
            this.FiltersColumn = new CG.Controls.Grid.Data.TreeListColumn();
            this.sourceColumn = new CG.Controls.Grid.Data.TreeListColumn();
            this.detailsColumn = new CG.Controls.Grid.Data.TreeListColumn();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.listFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayShowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.logTab = new System.Windows.Forms.TabPage();
            this.LogBox = new LogTextBox();
            this.listContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.listRefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchBox = new System.Windows.Forms.TextBox();
            this.statusLabel2 = new System.Windows.Forms.Label();
            this.hideButton = new System.Windows.Forms.Button();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pluginsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recentFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.importDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.imageStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.stateStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.InfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.WarningLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ErrorLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.browseButton = new System.Windows.Forms.Button();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterClearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayExitSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.filterOnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pauseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listSelectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitSeparatorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.addFolderItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayHideMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resumeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.checkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.autoSaveTimer = new System.Windows.Forms.Timer(this.components);
            this.alertTimer = new System.Windows.Forms.Timer(this.components);
            this.exportDialog = new System.Windows.Forms.SaveFileDialog();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.logClearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.columnSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.logExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnOrderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterLoadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnShowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHideMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnResetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.notifyTimer = new System.Windows.Forms.Timer(this.components);
            this.expiryTimer = new System.Windows.Forms.Timer(this.components);
            this.iconList2 = new System.Windows.Forms.ImageList(this.components);
            this.heartbeatTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.treeContextMenu.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.logTab.SuspendLayout();
            this.listContextMenu.SuspendLayout();
            this.trayMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, StringTable.GetString(39435));
            this.splitContainer.FixedPanel = (System.Windows.Forms.FixedPanel)IntTable.GetValue(6552);
            this.helpProvider.SetHelpKeyword(this.splitContainer, resources.GetString(StringTable.GetString(39464)));
            this.helpProvider.SetHelpNavigator(this.splitContainer, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(39517))));
            this.helpProvider.SetHelpString(this.splitContainer, resources.GetString(StringTable.GetString(39574)));
            this.splitContainer.Name = StringTable.GetString(39435);
            // 
            // splitContainer.Panel1
            // 
            resources.ApplyResources(this.splitContainer.Panel1, StringTable.GetString(39625));
            this.splitContainer.Panel1.Controls.Add(this.globalFilterControl);
            this.splitContainer.Panel1.Controls.Add(this.monitorTree);
            this.helpProvider.SetHelpKeyword(this.splitContainer.Panel1, resources.GetString(StringTable.GetString(39668)));
            this.helpProvider.SetHelpNavigator(this.splitContainer.Panel1, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(39735))));
            this.helpProvider.SetHelpString(this.splitContainer.Panel1, resources.GetString(StringTable.GetString(39806)));
            this.helpProvider.SetShowHelp(this.splitContainer.Panel1, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(39871))));
            // 
            // splitContainer.Panel2
            // 
            resources.ApplyResources(this.splitContainer.Panel2, StringTable.GetString(39932));
            this.splitContainer.Panel2.Controls.Add(this.tabControl);
            this.helpProvider.SetHelpKeyword(this.splitContainer.Panel2, resources.GetString(StringTable.GetString(39975)));
            this.helpProvider.SetHelpNavigator(this.splitContainer.Panel2, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(40042))));
            this.helpProvider.SetHelpString(this.splitContainer.Panel2, resources.GetString(StringTable.GetString(40113)));
            this.helpProvider.SetShowHelp(this.splitContainer.Panel2, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(40178))));
            this.helpProvider.SetShowHelp(this.splitContainer, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(40239))));
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.OnSplitterMoved);
            // 
            // globalFilterControl
            // 
            resources.ApplyResources(this.globalFilterControl, StringTable.GetString(40286));
            ((CG.Controls.Grid.Filter.BorderControlBase)this.globalFilterControl).BorderColorBottom = System.Drawing.Color.FromArgb(IntTable.GetValue(6556), IntTable.GetValue(6560), IntTable.GetValue(6564));
            ((CG.Controls.Grid.Filter.BorderControlBase)this.globalFilterControl).BorderColorLeft = System.Drawing.Color.FromArgb(IntTable.GetValue(6568), IntTable.GetValue(6572), IntTable.GetValue(6576));
            ((CG.Controls.Grid.Filter.BorderControlBase)this.globalFilterControl).BorderColorRight = System.Drawing.Color.FromArgb(IntTable.GetValue(6580), IntTable.GetValue(6584), IntTable.GetValue(6588));
            ((CG.Controls.Grid.Filter.BorderControlBase)this.globalFilterControl).BorderColorTop = System.Drawing.Color.FromArgb(IntTable.GetValue(6592), IntTable.GetValue(6596), IntTable.GetValue(6600));
            this.globalFilterControl.FocusBackColor = System.Drawing.Color.FromArgb(IntTable.GetValue(6604), IntTable.GetValue(6608), IntTable.GetValue(6612));
            this.helpProvider.SetHelpKeyword(this.globalFilterControl, resources.GetString(StringTable.GetString(40333)));
            this.helpProvider.SetHelpNavigator(this.globalFilterControl, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(40404))));
            this.helpProvider.SetHelpString(this.globalFilterControl, resources.GetString(StringTable.GetString(40479)));
            ((System.Windows.Forms.Control)this.globalFilterControl).Name = StringTable.GetString(40286);
            this.globalFilterControl.TreeList = TreeListSlot.TreeList;
            // 
            // monitorTree
            // 
            resources.ApplyResources(this.monitorTree, StringTable.GetString(40548));
            this.monitorTree.AllowDrag = IntTable.GetValue(6616) != 0;
            this.monitorTree.AllowReorderColumns = IntTable.GetValue(6620) != 0;
            this.monitorTree.AllowResizeColumns = IntTable.GetValue(6624) != 0;
            this.monitorTree.AllowResizeRows = IntTable.GetValue(6628) != 0;
            this.monitorTree.AllowSort = IntTable.GetValue(6632) != 0;
            this.monitorTree.AlphaBackColor = IntTable.GetValue(6636);
            this.monitorTree.AlternatingRowColor = System.Drawing.Color.Empty;
            this.monitorTree.AutoSortWhenRowsAdded = IntTable.GetValue(6640) != 0;
            this.monitorTree.BackColorContent = System.Drawing.Color.White;
            this.monitorTree.BusyWaitImage = ImageCaster.CastToImage(resources.GetObject(StringTable.GetString(40579)));
            this.monitorTree.BusyWaitText = StringTable.GetString(40638);
            this.monitorTree.ChildRowIndent = IntTable.GetValue(6644);
            this.monitorTree.ColumnAdjustMode = (CG.Controls.Grid.Data.ColumnAdjustMode)IntTable.GetValue(6648);
            this.monitorTree.ColumnHeadersHeight = IntTable.GetValue(6652);
            this.monitorTree.Columns.Add(this.iconColumn);
            this.monitorTree.Columns.Add(this.nameColumn);
            this.monitorTree.Columns.Add(this.pathColumn);
            this.monitorTree.Columns.Add(this.enabledColumn);
            this.monitorTree.Columns.Add(this.activeColumn2);
            this.monitorTree.Columns.Add(this.activeColumn);
            this.monitorTree.Columns.Add(this.dateColumn);
            this.monitorTree.Columns.Add(this.PathsColumn);
            this.monitorTree.Columns.Add(this.FiltersColumn);
            this.monitorTree.Columns.Add(this.sourceColumn);
            this.monitorTree.Columns.Add(this.detailsColumn);
            ((System.Windows.Forms.Control)this.monitorTree).Cursor = System.Windows.Forms.Cursors.Default;
            this.monitorTree.FixedColumnCount = IntTable.GetValue(6656);
            this.monitorTree.FontColumnHeader = new System.Drawing.Font(StringTable.GetString(40659), IntTable.GetSingle(6660));
            ((System.Windows.Forms.Control)this.monitorTree).ForeColor = System.Drawing.Color.Black;
            this.monitorTree.GridLineColorHorizontal = System.Drawing.SystemColors.InactiveBorder;
            this.monitorTree.GridLineColorVertical = System.Drawing.SystemColors.InactiveBorder;
            this.monitorTree.GridLines = (CG.Controls.Grid.Render.GridLines)IntTable.GetValue(6664);
            this.monitorTree.GroupBoxHeight = IntTable.GetValue(6668);
            this.monitorTree.GroupBoxText = StringTable.GetString(40700);
            this.monitorTree.GroupHeight = IntTable.GetValue(6672);
            this.helpProvider.SetHelpKeyword(this.monitorTree, resources.GetString(StringTable.GetString(40799)));
            this.helpProvider.SetHelpNavigator(this.monitorTree, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(40854))));
            this.helpProvider.SetHelpString(this.monitorTree, resources.GetString(StringTable.GetString(40913)));
            this.monitorTree.HotTracking = IntTable.GetValue(6676) != 0;
            this.monitorTree.HoverBackColor = System.Drawing.SystemColors.HotTrack;
            this.monitorTree.MultiSelect = IntTable.GetValue(6680) != 0;
            ((System.Windows.Forms.Control)this.monitorTree).Name = StringTable.GetString(40548);
            this.monitorTree.ParentForm = MainFormHolder.MainForm;
            this.monitorTree.RangeSelect = IntTable.GetValue(6684) != 0;
            vistaTreeListRenderer1.BackColorColumnDragFrom = System.Drawing.Color.FromArgb(IntTable.GetValue(6688), IntTable.GetValue(6692), IntTable.GetValue(6696));
            vistaTreeListRenderer1.BackColorColumnDragTo = System.Drawing.Color.FromArgb(IntTable.GetValue(6700), IntTable.GetValue(6704), IntTable.GetValue(6708));
            vistaTreeListRenderer1.BackColorColumnHeaderFrom = System.Drawing.Color.White;
            vistaTreeListRenderer1.BackColorColumnHeaderTo = System.Drawing.Color.FromArgb(IntTable.GetValue(6712), IntTable.GetValue(6716), IntTable.GetValue(6720));
            vistaTreeListRenderer1.BackColorColumnHoverFrom = System.Drawing.Color.FromArgb(IntTable.GetValue(6724), IntTable.GetValue(6728), IntTable.GetValue(6732));
            vistaTreeListRenderer1.BackColorColumnHoverTo = System.Drawing.Color.FromArgb(IntTable.GetValue(6736), IntTable.GetValue(6740), IntTable.GetValue(6744));
            vistaTreeListRenderer1.BackColorColumnSortedFrom = System.Drawing.Color.FromArgb(IntTable.GetValue(6748), IntTable.GetValue(6752), IntTable.GetValue(6756));
            vistaTreeListRenderer1.BackColorColumnSortedTo = System.Drawing.Color.FromArgb(IntTable.GetValue(6760), IntTable.GetValue(6764), IntTable.GetValue(6768));
            vistaTreeListRenderer1.BackColorElementSelectedFrom = System.Drawing.Color.FromArgb(IntTable.GetValue(6772), IntTable.GetValue(6776), IntTable.GetValue(6780));
            vistaTreeListRenderer1.BackColorElementSelectedTo = System.Drawing.Color.FromArgb(IntTable.GetValue(6784), IntTable.GetValue(6788), IntTable.GetValue(6792));
            vistaTreeListRenderer1.BackColorGroupBox = System.Drawing.Color.LightGray;
            vistaTreeListRenderer1.BorderColor = System.Drawing.Color.FromArgb(IntTable.GetValue(6796), IntTable.GetValue(6800), IntTable.GetValue(6804));
            vistaTreeListRenderer1.BorderColorDragColumn = System.Drawing.Color.FromArgb(IntTable.GetValue(6808), IntTable.GetValue(6812), IntTable.GetValue(6816));
            vistaTreeListRenderer1.BorderColorHover = System.Drawing.Color.FromArgb(IntTable.GetValue(6820), IntTable.GetValue(6824), IntTable.GetValue(6828));
            vistaTreeListRenderer1.ColorMoveIndicator = System.Drawing.Color.FromArgb(IntTable.GetValue(6832), IntTable.GetValue(6836), IntTable.GetValue(6840));
            vistaTreeListRenderer1.ColorResizeIndicator = System.Drawing.Color.Black;
            vistaTreeListRenderer1.UseSelectionBackColor = IntTable.GetValue(6844) != 0;
            this.monitorTree.Renderer = vistaTreeListRenderer1;
            this.monitorTree.RenderType = (CG.Controls.Common.EnRenderType)IntTable.GetValue(6848);
            this.monitorTree.RowContextMenu = this.treeContextMenu;
            this.monitorTree.RowHeadersWidth = IntTable.GetValue(6852);
            this.monitorTree.RowHeight = IntTable.GetValue(6856);
            this.monitorTree.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.monitorTree.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.monitorTree.SelectionType = (CG.Controls.Grid.Data.SelectionType)IntTable.GetValue(6860);
            this.monitorTree.ShowBorder = IntTable.GetValue(6864) != 0;
            this.monitorTree.ShowColumnHeaders = IntTable.GetValue(6868) != 0;
            this.monitorTree.ShowFilterRow = IntTable.GetValue(6872) != 0;
            this.monitorTree.ShowGroupBox = IntTable.GetValue(6876) != 0;
            this.monitorTree.ShowHeaderSelection = IntTable.GetValue(6880) != 0;
            this.helpProvider.SetShowHelp(this.monitorTree, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(40966))));
            this.monitorTree.ShowRowHeaders = IntTable.GetValue(6884) != 0;
            this.monitorTree.ShowSelection = IntTable.GetValue(6888) != 0;
            this.monitorTree.ShowSelectionBorder = IntTable.GetValue(6892) != 0;
            this.monitorTree.ShowSummaryRow = IntTable.GetValue(6896) != 0;
            this.monitorTree.SortColumn = this.nameColumn;
            this.monitorTree.SummaryRowHeight = IntTable.GetValue(6900);
            this.monitorTree.TreeColumn = this.iconColumn;
            this.monitorTree.TreeMode = IntTable.GetValue(6904) != 0;
            this.monitorTree.WheelDelta = IntTable.GetValue(6908);
            this.monitorTree.AfterSelectionChange += new CG.Controls.Grid.Events.AfterSelectionChangeEventHandler(this.OnMonitorSelectionChanged);
            ((System.Windows.Forms.Control)this.monitorTree).DoubleClick += new System.EventHandler(this.OnRefreshMenuClick);
            ((System.Windows.Forms.Control)this.monitorTree).KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnMainKeyDown);
            // 
            // iconColumn
            // 
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(6912);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(6916);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(6920);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(6924);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).AllowEdit = IntTable.GetValue(6928) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).AllowResize = IntTable.GetValue(6932) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).ColumnImage = ImageSlot.Image;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).DataPropertyName = LabelHolder.Label;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).Filter = FilterHolder2.Filter;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).FormatString = "";
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).Grouped = IntTable.GetValue(6936) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).GroupLevel = IntTable.GetValue(6940);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(6944);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).MinWidth = IntTable.GetValue(6948);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).Name = StringTable.GetString(41015);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).ShowCellSelection = IntTable.GetValue(6952) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(6956);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).Text = LabelHolder.Label;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).TextNonDisplay = LabelHolder.Label;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).Visible = IntTable.GetValue(6960) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).Width = IntTable.GetValue(6964);
            ((CG.Controls.Grid.Data.TreeListColumn)this.iconColumn).WordWrap = IntTable.GetValue(6968) != 0;
            // 
            // nameColumn
            // 
            this.nameColumn.AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(6972);
            this.nameColumn.AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(6976);
            this.nameColumn.AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(6980);
            this.nameColumn.AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(6984);
            this.nameColumn.AllowEdit = IntTable.GetValue(6988) != 0;
            this.nameColumn.AllowResize = IntTable.GetValue(6992) != 0;
            this.nameColumn.ColumnImage = ImageSlot.Image;
            this.nameColumn.DataPropertyName = LabelHolder.Label;
            this.nameColumn.Filter = FilterHolder2.Filter;
            this.nameColumn.FormatString = "";
            this.nameColumn.Grouped = IntTable.GetValue(6996) != 0;
            this.nameColumn.GroupLevel = IntTable.GetValue(7000);
            this.nameColumn.HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7004);
            this.nameColumn.MinWidth = IntTable.GetValue(7008);
            this.nameColumn.Name = StringTable.GetString(41060);
            this.nameColumn.ShowCellSelection = IntTable.GetValue(7012) != 0;
            this.nameColumn.SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7016);
            this.nameColumn.Text = StringTable.GetString(41099);
            this.nameColumn.TextNonDisplay = LabelHolder.Label;
            this.nameColumn.Visible = IntTable.GetValue(7020) != 0;
            this.nameColumn.Width = IntTable.GetValue(7024);
            this.nameColumn.WordWrap = IntTable.GetValue(7028) != 0;
            // 
            // pathColumn
            // 
            this.pathColumn.AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7032);
            this.pathColumn.AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7036);
            this.pathColumn.AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7040);
            this.pathColumn.AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7044);
            this.pathColumn.AllowEdit = IntTable.GetValue(7048) != 0;
            this.pathColumn.AllowResize = IntTable.GetValue(7052) != 0;
            this.pathColumn.ColumnImage = ImageSlot.Image;
            this.pathColumn.DataPropertyName = LabelHolder.Label;
            this.pathColumn.Filter = FilterHolder2.Filter;
            this.pathColumn.FormatString = "";
            this.pathColumn.Grouped = IntTable.GetValue(7056) != 0;
            this.pathColumn.GroupLevel = IntTable.GetValue(7060);
            this.pathColumn.HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7064);
            this.pathColumn.MinWidth = IntTable.GetValue(7068);
            this.pathColumn.Name = StringTable.GetString(41118);
            this.pathColumn.ShowCellSelection = IntTable.GetValue(7072) != 0;
            this.pathColumn.SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7076);
            this.pathColumn.Text = StringTable.GetString(41151);
            this.pathColumn.TextNonDisplay = LabelHolder.Label;
            this.pathColumn.Visible = IntTable.GetValue(7080) != 0;
            this.pathColumn.Width = IntTable.GetValue(7084);
            this.pathColumn.WordWrap = IntTable.GetValue(7088) != 0;
            // 
            // enabledColumn
            // 
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7092);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7096);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7100);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7104);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).AllowEdit = IntTable.GetValue(7108) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).AllowResize = IntTable.GetValue(7112) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).ColumnImage = ImageSlot.Image;
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).DataPropertyName = LabelHolder.Label;
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).Filter = FilterHolder2.Filter;
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).FormatString = "";
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).Grouped = IntTable.GetValue(7116) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).GroupLevel = IntTable.GetValue(7120);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7124);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).MinWidth = IntTable.GetValue(7128);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).Name = StringTable.GetString(41164);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).ShowCellSelection = IntTable.GetValue(7132) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7136);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).Text = StringTable.GetString(41231);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).TextNonDisplay = LabelHolder.Label;
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).Visible = IntTable.GetValue(7140) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).Width = IntTable.GetValue(7144);
            ((CG.Controls.Grid.Data.TreeListColumn)this.enabledColumn).WordWrap = IntTable.GetValue(7148) != 0;
            // 
            // activeColumn2
            // 
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7152);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7156);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7160);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7164);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).AllowEdit = IntTable.GetValue(7168) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).AllowResize = IntTable.GetValue(7172) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).ColumnImage = ImageSlot.Image;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).DataPropertyName = LabelHolder.Label;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).Filter = FilterHolder2.Filter;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).FormatString = "";
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).Grouped = IntTable.GetValue(7176) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).GroupLevel = IntTable.GetValue(7180);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7184);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).MinWidth = IntTable.GetValue(7188);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).Name = StringTable.GetString(41260);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).ShowCellSelection = IntTable.GetValue(7192) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7196);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).Text = StringTable.GetString(41319);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).TextNonDisplay = LabelHolder.Label;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).Visible = IntTable.GetValue(7200) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).Width = IntTable.GetValue(7204);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn2).WordWrap = IntTable.GetValue(7208) != 0;
            // 
            // activeColumn
            // 
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7212);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7216);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7220);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7224);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).AllowEdit = IntTable.GetValue(7228) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).AllowResize = IntTable.GetValue(7232) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).ColumnImage = ImageSlot.Image;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).DataPropertyName = LabelHolder.Label;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).Filter = FilterHolder2.Filter;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).FormatString = "";
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).Grouped = IntTable.GetValue(7236) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).GroupLevel = IntTable.GetValue(7240);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7244);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).MinWidth = IntTable.GetValue(7248);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).Name = StringTable.GetString(41340);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).ShowCellSelection = IntTable.GetValue(7252) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7256);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).Text = StringTable.GetString(41389);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).TextNonDisplay = LabelHolder.Label;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).Visible = IntTable.GetValue(7260) != 0;
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).Width = IntTable.GetValue(7264);
            ((CG.Controls.Grid.Data.TreeListColumn)this.activeColumn).WordWrap = IntTable.GetValue(7268) != 0;
            // 
            // dateColumn
            // 
            this.dateColumn.AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7272);
            this.dateColumn.AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7276);
            this.dateColumn.AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7280);
            this.dateColumn.AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7284);
            this.dateColumn.AllowEdit = IntTable.GetValue(7288) != 0;
            this.dateColumn.AllowResize = IntTable.GetValue(7292) != 0;
            this.dateColumn.ColumnImage = ImageSlot.Image;
            this.dateColumn.DataPropertyName = LabelHolder.Label;
            this.dateColumn.Filter = FilterHolder2.Filter;
            this.dateColumn.FormatString = "";
            this.dateColumn.Grouped = IntTable.GetValue(7296) != 0;
            this.dateColumn.GroupLevel = IntTable.GetValue(7300);
            this.dateColumn.HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7304);
            this.dateColumn.MinWidth = IntTable.GetValue(7308);
            this.dateColumn.Name = StringTable.GetString(41414);
            this.dateColumn.ShowCellSelection = IntTable.GetValue(7312) != 0;
            this.dateColumn.SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7316);
            this.dateColumn.Text = StringTable.GetString(41453);
            this.dateColumn.TextNonDisplay = LabelHolder.Label;
            this.dateColumn.Visible = IntTable.GetValue(7320) != 0;
            this.dateColumn.Width = IntTable.GetValue(7324);
            this.dateColumn.WordWrap = IntTable.GetValue(7328) != 0;
            // 
            // PathsColumn
            // 
            this.PathsColumn.AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7332);
            this.PathsColumn.AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7336);
            this.PathsColumn.AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7340);
            this.PathsColumn.AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7344);
            this.PathsColumn.AllowEdit = IntTable.GetValue(7348) != 0;
            this.PathsColumn.AllowResize = IntTable.GetValue(7352) != 0;
            this.PathsColumn.ColumnImage = ImageSlot.Image;
            this.PathsColumn.DataPropertyName = LabelHolder.Label;
            this.PathsColumn.Filter = FilterHolder2.Filter;
            this.PathsColumn.FormatString = "";
            this.PathsColumn.Grouped = IntTable.GetValue(7356) != 0;
            this.PathsColumn.GroupLevel = IntTable.GetValue(7360);
            this.PathsColumn.HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7364);
            this.PathsColumn.MinWidth = IntTable.GetValue(7368);
            this.PathsColumn.Name = StringTable.GetString(41472);
            this.PathsColumn.ShowCellSelection = IntTable.GetValue(7372) != 0;
            this.PathsColumn.SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7376);
            this.PathsColumn.Text = StringTable.GetString(41523);
            this.PathsColumn.TextNonDisplay = LabelHolder.Label;
            this.PathsColumn.Visible = IntTable.GetValue(7380) != 0;
            this.PathsColumn.Width = IntTable.GetValue(7384);
            this.PathsColumn.WordWrap = IntTable.GetValue(7388) != 0;
            // 
            // FiltersColumn
            // 
            this.FiltersColumn.AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7392);
            this.FiltersColumn.AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7396);
            this.FiltersColumn.AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7400);
            this.FiltersColumn.AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7404);
            this.FiltersColumn.AllowEdit = IntTable.GetValue(7408) != 0;
            this.FiltersColumn.AllowResize = IntTable.GetValue(7412) != 0;
            this.FiltersColumn.ColumnImage = ImageSlot.Image;
            this.FiltersColumn.DataPropertyName = LabelHolder.Label;
            this.FiltersColumn.Filter = FilterHolder2.Filter;
            this.FiltersColumn.FormatString = "";
            this.FiltersColumn.Grouped = IntTable.GetValue(7416) != 0;
            this.FiltersColumn.GroupLevel = IntTable.GetValue(7420);
            this.FiltersColumn.HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7424);
            this.FiltersColumn.MinWidth = IntTable.GetValue(7428);
            this.FiltersColumn.Name = StringTable.GetString(41556);
            this.FiltersColumn.ShowCellSelection = IntTable.GetValue(7432) != 0;
            this.FiltersColumn.SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7436);
            this.FiltersColumn.Text = StringTable.GetString(41607);
            this.FiltersColumn.TextNonDisplay = LabelHolder.Label;
            this.FiltersColumn.Visible = IntTable.GetValue(7440) != 0;
            this.FiltersColumn.Width = IntTable.GetValue(7444);
            this.FiltersColumn.WordWrap = IntTable.GetValue(7448) != 0;
            // 
            // sourceColumn
            // 
            this.sourceColumn.AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7452);
            this.sourceColumn.AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7456);
            this.sourceColumn.AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7460);
            this.sourceColumn.AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7464);
            this.sourceColumn.AllowEdit = IntTable.GetValue(7468) != 0;
            this.sourceColumn.AllowResize = IntTable.GetValue(7472) != 0;
            this.sourceColumn.ColumnImage = ImageSlot.Image;
            this.sourceColumn.DataPropertyName = LabelHolder.Label;
            this.sourceColumn.Filter = FilterHolder2.Filter;
            this.sourceColumn.FormatString = "";
            this.sourceColumn.Grouped = IntTable.GetValue(7476) != 0;
            this.sourceColumn.GroupLevel = IntTable.GetValue(7480);
            this.sourceColumn.HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7484);
            this.sourceColumn.MinWidth = IntTable.GetValue(7488);
            this.sourceColumn.Name = StringTable.GetString(41640);
            this.sourceColumn.ShowCellSelection = IntTable.GetValue(7492) != 0;
            this.sourceColumn.SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7496);
            this.sourceColumn.Text = StringTable.GetString(41671);
            this.sourceColumn.TextNonDisplay = LabelHolder.Label;
            this.sourceColumn.Visible = IntTable.GetValue(7500) != 0;
            this.sourceColumn.Width = IntTable.GetValue(7504);
            this.sourceColumn.WordWrap = IntTable.GetValue(7508) != 0;
            // 
            // detailsColumn
            // 
            this.detailsColumn.AlignCellHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7512);
            this.detailsColumn.AlignCellVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7516);
            this.detailsColumn.AlignHeaderHorizontal = (System.Drawing.StringAlignment)IntTable.GetValue(7520);
            this.detailsColumn.AlignHeaderVertical = (System.Drawing.StringAlignment)IntTable.GetValue(7524);
            this.detailsColumn.AllowEdit = IntTable.GetValue(7528) != 0;
            this.detailsColumn.AllowResize = IntTable.GetValue(7532) != 0;
            this.detailsColumn.ColumnImage = ImageSlot.Image;
            this.detailsColumn.DataPropertyName = LabelHolder.Label;
            this.detailsColumn.Filter = FilterHolder2.Filter;
            this.detailsColumn.FormatString = "";
            this.detailsColumn.Grouped = IntTable.GetValue(7536) != 0;
            this.detailsColumn.GroupLevel = IntTable.GetValue(7540);
            this.detailsColumn.HeaderFormatFlags = (System.Drawing.StringFormatFlags)IntTable.GetValue(7544);
            this.detailsColumn.MinWidth = IntTable.GetValue(7548);
            this.detailsColumn.Name = StringTable.GetString(41682);
            this.detailsColumn.ShowCellSelection = IntTable.GetValue(7552) != 0;
            this.detailsColumn.SortDirection = (System.Windows.Forms.SortOrder)IntTable.GetValue(7556);
            this.detailsColumn.Text = StringTable.GetString(41725);
            this.detailsColumn.TextNonDisplay = LabelHolder.Label;
            this.detailsColumn.Visible = IntTable.GetValue(7560) != 0;
            this.detailsColumn.Width = IntTable.GetValue(7564);
            this.detailsColumn.WordWrap = IntTable.GetValue(7568) != 0;
            // 
            // treeContextMenu
            // 
            resources.ApplyResources(this.treeContextMenu, StringTable.GetString(41748));
            this.helpProvider.SetHelpKeyword(this.treeContextMenu, resources.GetString(StringTable.GetString(41789)));
            this.helpProvider.SetHelpNavigator(this.treeContextMenu, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(41854))));
            this.helpProvider.SetHelpString(this.treeContextMenu, resources.GetString(StringTable.GetString(41923)));
            System.Windows.Forms.ToolStripItem[] treeMenuItems = ToolStripItemArrays.Create(IntTable.GetValue(7572));
            treeMenuItems[IntTable.GetValue(7576)] = this.listFilterMenuItem;
            treeMenuItems[IntTable.GetValue(7580)] = this.toolbarMenuItem;
            treeMenuItems[IntTable.GetValue(7584)] = this.windowMenuItem;
            treeMenuItems[IntTable.GetValue(7588)] = this.windowSeparator;
            treeMenuItems[IntTable.GetValue(7592)] = this.openMenuItem;
            treeMenuItems[IntTable.GetValue(7596)] = this.exitMenuItem;
            treeMenuItems[IntTable.GetValue(7600)] = this.addItem;
            treeMenuItems[IntTable.GetValue(7604)] = this.trayShowMenuItem;
            treeMenuItems[IntTable.GetValue(7608)] = this.editMenuItem;
            treeMenuItems[IntTable.GetValue(7612)] = this.clearItem;
            treeMenuItems[IntTable.GetValue(7616)] = this.helpSeparator;
            treeMenuItems[IntTable.GetValue(7620)] = this.aboutMenuItem;
            treeMenuItems[IntTable.GetValue(7624)] = this.exportMenuItem;
            treeMenuItems[IntTable.GetValue(7628)] = this.saveMenuItem;
            this.treeContextMenu.Items.AddRange(treeMenuItems);
            this.treeContextMenu.Name = StringTable.GetString(41748);
            this.treeContextMenu.RenderMode = (System.Windows.Forms.ToolStripRenderMode)IntTable.GetValue(7632);
            this.helpProvider.SetShowHelp(this.treeContextMenu, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(41986))));
            // 
            // listFilterMenuItem
            // 
            resources.ApplyResources(this.listFilterMenuItem, StringTable.GetString(42045));
            this.listFilterMenuItem.Image = (System.Drawing.Image)Quorum.GetImage();
            this.listFilterMenuItem.Name = StringTable.GetString(42045);
            this.listFilterMenuItem.Click += new System.EventHandler(this.AddSelectedMonitors);
            // 
            // toolbarMenuItem
            // 
            resources.ApplyResources(this.toolbarMenuItem, StringTable.GetString(42094));
            this.toolbarMenuItem.Image = (System.Drawing.Image)Aggregator.GetImage();
            this.toolbarMenuItem.Name = StringTable.GetString(42094);
            this.toolbarMenuItem.Click += new System.EventHandler(this.StartSelectedMonitors);
            // 
            // windowMenuItem
            // 
            resources.ApplyResources(this.windowMenuItem, StringTable.GetString(42139));
            this.windowMenuItem.Image = (System.Drawing.Image)Stamper.GetImage();
            this.windowMenuItem.Name = StringTable.GetString(42139);
            this.windowMenuItem.Click += new System.EventHandler(this.RestartSelectedMonitors);
            // 
            // windowSeparator
            // 
            resources.ApplyResources(this.windowSeparator, StringTable.GetString(42186));
            this.windowSeparator.Name = StringTable.GetString(42186);
            // 
            // openMenuItem
            // 
            resources.ApplyResources(this.openMenuItem, StringTable.GetString(42225));
            this.openMenuItem.Image = (System.Drawing.Image)Logger.GetImage();
            this.openMenuItem.Name = StringTable.GetString(42225);
            this.openMenuItem.Click += new System.EventHandler(this.ClearMonitorSelection);
            // 
            // exitMenuItem
            // 
            resources.ApplyResources(this.exitMenuItem, StringTable.GetString(42266));
            this.exitMenuItem.Image = (System.Drawing.Image)SchemaHolder.GetImage();
            this.exitMenuItem.Name = StringTable.GetString(42266);
            this.exitMenuItem.Click += new System.EventHandler(this.OpenSelectedMonitor);
            // 
            // addItem
            // 
            resources.ApplyResources(this.addItem, StringTable.GetString(42309));
            this.addItem.Image = (System.Drawing.Image)InstanceSlot54.GetImage();
            this.addItem.Name = StringTable.GetString(42309);
            this.addItem.Click += new System.EventHandler(this.DeleteSelectedMonitors);
            // 
            // trayShowMenuItem
            // 
            resources.ApplyResources(this.trayShowMenuItem, StringTable.GetString(42356));
            this.trayShowMenuItem.Image = (System.Drawing.Image)InstanceSlot11.GetImage();
            this.trayShowMenuItem.Name = StringTable.GetString(42356);
            this.trayShowMenuItem.Click += new System.EventHandler(this.CloneSelectedMonitor);
            // 
            // editMenuItem
            // 
            resources.ApplyResources(this.editMenuItem, StringTable.GetString(42409));
            this.editMenuItem.Image = (System.Drawing.Image)InstanceSlot66.GetImage();
            this.editMenuItem.Name = StringTable.GetString(42409);
            this.editMenuItem.Click += new System.EventHandler(this.OpenMonitorFolder);
            // 
            // clearItem
            // 
            resources.ApplyResources(this.clearItem, StringTable.GetString(42452));
            this.clearItem.Image = (System.Drawing.Image)Committer.GetImage();
            this.clearItem.Name = StringTable.GetString(42452);
            this.clearItem.Click += new System.EventHandler(this.CopySelectedMonitor);
            // 
            // helpSeparator
            // 
            resources.ApplyResources(this.helpSeparator, StringTable.GetString(42495));
            this.helpSeparator.Name = StringTable.GetString(42495);
            // 
            // aboutMenuItem
            // 
            resources.ApplyResources(this.aboutMenuItem, StringTable.GetString(42534));
            this.aboutMenuItem.Image = (System.Drawing.Image)InstanceSlot55.GetImage();
            this.aboutMenuItem.Name = StringTable.GetString(42534);
            this.aboutMenuItem.Click += new System.EventHandler(this.ForwardMenuClick);
            // 
            // exportMenuItem
            // 
            resources.ApplyResources(this.exportMenuItem, StringTable.GetString(42601));
            this.exportMenuItem.Image = (System.Drawing.Image)VisualTree.GetImage();
            this.exportMenuItem.Name = StringTable.GetString(42601);
            this.exportMenuItem.Click += new System.EventHandler(this.ImportMonitors);
            // 
            // saveMenuItem
            // 
            resources.ApplyResources(this.saveMenuItem, StringTable.GetString(42648));
            this.saveMenuItem.Image = (System.Drawing.Image)SearchHolder.GetImage();
            this.saveMenuItem.Name = StringTable.GetString(42648);
            this.saveMenuItem.Click += new System.EventHandler(this.ExportMonitors);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, StringTable.GetString(42695));
            this.tabControl.Controls.Add(this.logTab);
            this.helpProvider.SetHelpKeyword(this.tabControl, resources.GetString(StringTable.GetString(42726)));
            this.helpProvider.SetHelpNavigator(this.tabControl, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(42781))));
            this.helpProvider.SetHelpString(this.tabControl, resources.GetString(StringTable.GetString(42840)));
            this.tabControl.Name = StringTable.GetString(42695);
            this.tabControl.SelectedIndex = IntTable.GetValue(7636);
            this.helpProvider.SetShowHelp(this.tabControl, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(42893))));
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnTabSelected);
            // 
            // logTab
            // 
            resources.ApplyResources(this.logTab, StringTable.GetString(42942));
            this.logTab.Controls.Add(this.LogBox);
            this.helpProvider.SetHelpKeyword(this.logTab, resources.GetString(StringTable.GetString(42979)));
            this.helpProvider.SetHelpNavigator(this.logTab, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(43040))));
            this.helpProvider.SetHelpString(this.logTab, resources.GetString(StringTable.GetString(43105)));
            this.logTab.Name = StringTable.GetString(42942);
            this.helpProvider.SetShowHelp(this.logTab, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(43164))));
            this.logTab.UseVisualStyleBackColor = IntTable.GetValue(7640) != 0;
            // 
            // LogBox
            // 
            resources.ApplyResources(this.LogBox, StringTable.GetString(43219));
            this.LogBox.BackColor = System.Drawing.SystemColors.Window;
            this.LogBox.ContextMenuStrip = this.listContextMenu;
            this.helpProvider.SetHelpKeyword(this.LogBox, resources.GetString(StringTable.GetString(43264)));
            this.helpProvider.SetHelpNavigator(this.LogBox, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(43333))));
            this.helpProvider.SetHelpString(this.LogBox, resources.GetString(StringTable.GetString(43406)));
            this.LogBox.Name = StringTable.GetString(43219);
            this.LogBox.ReadOnly = IntTable.GetValue(7644) != 0;
            this.helpProvider.SetShowHelp(this.LogBox, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(43473))));
            this.LogBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OnLinkClicked);
            this.LogBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnLogKeyDown);
            // 
            // listContextMenu
            // 
            resources.ApplyResources(this.listContextMenu, StringTable.GetString(43536));
            this.helpProvider.SetHelpKeyword(this.listContextMenu, resources.GetString(StringTable.GetString(43591)));
            this.helpProvider.SetHelpNavigator(this.listContextMenu, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(43670))));
            this.helpProvider.SetHelpString(this.listContextMenu, resources.GetString(StringTable.GetString(43753)));
            System.Windows.Forms.ToolStripItem[] listMenuItems = ToolStripItemArrays.Create(IntTable.GetValue(7648));
            listMenuItems[IntTable.GetValue(7652)] = this.listRefreshMenuItem;
            listMenuItems[IntTable.GetValue(7656)] = this.clearMenuItem;
            this.listContextMenu.Items.AddRange(listMenuItems);
            this.listContextMenu.Name = StringTable.GetString(43536);
            this.helpProvider.SetShowHelp(this.listContextMenu, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(43830))));
            // 
            // listRefreshMenuItem
            // 
            resources.ApplyResources(this.listRefreshMenuItem, StringTable.GetString(43903));
            this.listRefreshMenuItem.Image = (System.Drawing.Image)InstanceSlot66.GetImage();
            this.listRefreshMenuItem.Name = StringTable.GetString(43903);
            this.listRefreshMenuItem.Click += new System.EventHandler(this.OpenInstallFolder);
            // 
            // clearMenuItem
            // 
            resources.ApplyResources(this.clearMenuItem, StringTable.GetString(43962));
            this.clearMenuItem.Image = (System.Drawing.Image)NotifierHolder.GetImage();
            this.clearMenuItem.Name = StringTable.GetString(43962);
            this.clearMenuItem.Click += new System.EventHandler(this.ResetStatusBar);
            // 
            // searchBox
            // 
            resources.ApplyResources(this.searchBox, StringTable.GetString(20698));
            this.searchBox.AutoCompleteMode = (System.Windows.Forms.AutoCompleteMode)IntTable.GetValue(7660);
            this.searchBox.AutoCompleteSource = (System.Windows.Forms.AutoCompleteSource)IntTable.GetValue(7664);
            this.helpProvider.SetHelpKeyword(this.searchBox, resources.GetString(StringTable.GetString(44029)));
            this.helpProvider.SetHelpNavigator(this.searchBox, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(44076))));
            this.helpProvider.SetHelpString(this.searchBox, resources.GetString(StringTable.GetString(44127)));
            this.searchBox.Name = StringTable.GetString(20698);
            this.helpProvider.SetShowHelp(this.searchBox, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(44172))));
            this.searchBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterKeyPress);
            // 
            // statusLabel2
            // 
            resources.ApplyResources(this.statusLabel2, StringTable.GetString(20644));
            this.helpProvider.SetHelpKeyword(this.statusLabel2, resources.GetString(StringTable.GetString(44213)));
            this.helpProvider.SetHelpNavigator(this.statusLabel2, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(44266))));
            this.helpProvider.SetHelpString(this.statusLabel2, resources.GetString(StringTable.GetString(44323)));
            this.statusLabel2.Name = StringTable.GetString(20644);
            this.helpProvider.SetShowHelp(this.statusLabel2, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(44374))));
            // 
            // hideButton
            // 
            resources.ApplyResources(this.hideButton, StringTable.GetString(20673));
            this.helpProvider.SetHelpKeyword(this.hideButton, resources.GetString(StringTable.GetString(44421)));
            this.helpProvider.SetHelpNavigator(this.hideButton, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(44470))));
            this.helpProvider.SetHelpString(this.hideButton, resources.GetString(StringTable.GetString(44523)));
            this.hideButton.Name = StringTable.GetString(20673);
            this.helpProvider.SetShowHelp(this.hideButton, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(44570))));
            this.hideButton.UseVisualStyleBackColor = IntTable.GetValue(7668) != 0;
            this.hideButton.Click += new System.EventHandler(this.BrowseForFolder);
            // 
            // trayIcon
            // 
            resources.ApplyResources(this.trayIcon, StringTable.GetString(44613));
            this.trayIcon.ContextMenuStrip = this.trayMenu;
            this.trayIcon.BalloonTipClicked += new System.EventHandler(this.OnResetClick);
            this.trayIcon.Click += new System.EventHandler(this.OnDisableLoggingClick);
            this.trayIcon.DoubleClick += new System.EventHandler(this.OnReloadClick);
            // 
            // trayMenu
            // 
            resources.ApplyResources(this.trayMenu, StringTable.GetString(44634));
            this.helpProvider.SetHelpKeyword(this.trayMenu, resources.GetString(StringTable.GetString(44675)));
            this.helpProvider.SetHelpNavigator(this.trayMenu, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(44740))));
            this.helpProvider.SetHelpString(this.trayMenu, resources.GetString(StringTable.GetString(44809)));
            System.Windows.Forms.ToolStripItem[] trayMenuItems = ToolStripItemArrays.Create(IntTable.GetValue(7672));
            trayMenuItems[IntTable.GetValue(7676)] = this.pluginsMenuItem;
            trayMenuItems[IntTable.GetValue(7680)] = this.minimizeMenuItem2;
            trayMenuItems[IntTable.GetValue(7684)] = this.fileSeparator;
            trayMenuItems[IntTable.GetValue(7688)] = this.viewMenuItem;
            trayMenuItems[IntTable.GetValue(7692)] = this.editSeparator;
            trayMenuItems[IntTable.GetValue(7696)] = this.recentFilesMenuItem;
            this.trayMenu.Items.AddRange(trayMenuItems);
            this.trayMenu.Name = StringTable.GetString(44872);
            this.trayMenu.RenderMode = (System.Windows.Forms.ToolStripRenderMode)IntTable.GetValue(7700);
            this.helpProvider.SetShowHelp(this.trayMenu, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(44905))));
            this.trayMenu.Opened += new System.EventHandler(this.OnEnableLoggingClick);
            // 
            // pluginsMenuItem
            // 
            resources.ApplyResources(this.pluginsMenuItem, StringTable.GetString(44964));
            this.pluginsMenuItem.Image = (System.Drawing.Image)ThrottleHolder.GetImage();
            this.pluginsMenuItem.Name = StringTable.GetString(44964);
            this.pluginsMenuItem.Click += new System.EventHandler(this.StartMonitoring);
            // 
            // minimizeMenuItem2
            // 
            resources.ApplyResources(this.minimizeMenuItem2, StringTable.GetString(45015));
            this.minimizeMenuItem2.Image = (System.Drawing.Image)ModuleHolder.GetImage();
            this.minimizeMenuItem2.Name = StringTable.GetString(45015);
            this.minimizeMenuItem2.Click += new System.EventHandler(this.StopMonitoring);
            // 
            // fileSeparator
            // 
            resources.ApplyResources(this.fileSeparator, StringTable.GetString(45064));
            this.fileSeparator.Name = StringTable.GetString(45064);
            // 
            // viewMenuItem
            // 
            resources.ApplyResources(this.viewMenuItem, StringTable.GetString(45103));
            this.viewMenuItem.Image = (System.Drawing.Image)InstanceSlot74.GetImage();
            this.viewMenuItem.Name = StringTable.GetString(45103);
            this.viewMenuItem.Click += new System.EventHandler(this.ToggleAutoStart);
            // 
            // editSeparator
            // 
            resources.ApplyResources(this.editSeparator, StringTable.GetString(45150));
            this.editSeparator.Name = StringTable.GetString(45150);
            // 
            // recentFilesMenuItem
            // 
            resources.ApplyResources(this.recentFilesMenuItem, StringTable.GetString(45189));
            this.recentFilesMenuItem.Name = StringTable.GetString(45189);
            this.recentFilesMenuItem.Click += new System.EventHandler(this.ApplyViewOptions);
            // 
            // menuSeparator
            // 
            resources.ApplyResources(this.menuSeparator, StringTable.GetString(45232));
            this.menuSeparator.Name = StringTable.GetString(45232);
            // 
            // deleteMenuItem
            // 
            resources.ApplyResources(this.deleteMenuItem, StringTable.GetString(45271));
            this.deleteMenuItem.Name = StringTable.GetString(45271);
            this.deleteMenuItem.Click += new System.EventHandler(this.ApplyViewOptions);
            // 
            // iconList
            // 
            this.iconList.ImageStream = ImageStreamLoader.ToImageListStreamer(resources.GetObject(StringTable.GetString(45314)));
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconList.Images.SetKeyName(IntTable.GetValue(7704), StringTable.GetString(45375));
            this.iconList.Images.SetKeyName(IntTable.GetValue(7708), StringTable.GetString(45394));
            this.iconList.Images.SetKeyName(IntTable.GetValue(7712), StringTable.GetString(45421));
            this.iconList.Images.SetKeyName(IntTable.GetValue(7716), StringTable.GetString(45444));
            this.iconList.Images.SetKeyName(IntTable.GetValue(7720), StringTable.GetString(45467));
            this.iconList.Images.SetKeyName(IntTable.GetValue(7724), StringTable.GetString(45498));
            this.iconList.Images.SetKeyName(IntTable.GetValue(7728), StringTable.GetString(45515));
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = IntTable.GetValue(7732);
            this.refreshTimer.Tick += new System.EventHandler(this.RefreshMonitors);
            // 
            // importDialog
            // 
            this.importDialog.DefaultExt = StringTable.GetString(45534);
            resources.ApplyResources(this.importDialog, StringTable.GetString(45541));
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, StringTable.GetString(45570));
            this.helpProvider.SetHelpKeyword(this.statusStrip, resources.GetString(StringTable.GetString(45593)));
            this.helpProvider.SetHelpNavigator(this.statusStrip, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(45640))));
            this.helpProvider.SetHelpString(this.statusStrip, resources.GetString(StringTable.GetString(45691)));
            System.Windows.Forms.ToolStripItem[] statusItems = ToolStripItemArrays.Create(IntTable.GetValue(7736));
            statusItems[IntTable.GetValue(7740)] = this.imageStatusLabel;
            statusItems[IntTable.GetValue(7744)] = this.statusLabel;
            statusItems[IntTable.GetValue(7748)] = this.stateStatusLabel;
            statusItems[IntTable.GetValue(7752)] = this.InfoLabel;
            statusItems[IntTable.GetValue(7756)] = this.WarningLabel;
            statusItems[IntTable.GetValue(7760)] = this.ErrorLabel;
            this.statusStrip.Items.AddRange(statusItems);
            this.statusStrip.Name = StringTable.GetString(45570);
            this.helpProvider.SetShowHelp(this.statusStrip, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(45736))));
            // 
            // imageStatusLabel
            // 
            resources.ApplyResources(this.imageStatusLabel, StringTable.GetString(45777));
            this.imageStatusLabel.Image = (System.Drawing.Image)ExporterHolder.GetImage();
            this.imageStatusLabel.Name = StringTable.GetString(45777);
            this.imageStatusLabel.Padding = new System.Windows.Forms.Padding(IntTable.GetValue(7764), IntTable.GetValue(7768), IntTable.GetValue(7772), IntTable.GetValue(7776));
            this.imageStatusLabel.Click += new System.EventHandler(this.OnAboutMenuClick);
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, StringTable.GetString(45832));
            this.statusLabel.Image = (System.Drawing.Image)InstanceSlot11.GetImage();
            this.statusLabel.Name = StringTable.GetString(45832);
            this.statusLabel.Padding = new System.Windows.Forms.Padding(IntTable.GetValue(7780), IntTable.GetValue(7784), IntTable.GetValue(7788), IntTable.GetValue(7792));
            // 
            // stateStatusLabel
            // 
            resources.ApplyResources(this.stateStatusLabel, StringTable.GetString(45887));
            this.stateStatusLabel.Name = StringTable.GetString(45887);
            this.stateStatusLabel.Spring = IntTable.GetValue(7796) != 0;
            // 
            // InfoLabel
            // 
            resources.ApplyResources(this.InfoLabel, StringTable.GetString(45940));
            this.InfoLabel.Image = (System.Drawing.Image)Finalizer.GetImage();
            this.InfoLabel.Name = StringTable.GetString(45940);
            this.InfoLabel.Click += new System.EventHandler(this.OnShowLogTabClick);
            // 
            // WarningLabel
            // 
            resources.ApplyResources(this.WarningLabel, StringTable.GetString(45989));
            this.WarningLabel.Image = (System.Drawing.Image)PagerHolder.GetImage();
            this.WarningLabel.Name = StringTable.GetString(45989);
            this.WarningLabel.Click += new System.EventHandler(this.OnShowLogTabClick);
            // 
            // ErrorLabel
            // 
            resources.ApplyResources(this.ErrorLabel, StringTable.GetString(46044));
            this.ErrorLabel.Image = (System.Drawing.Image)Adapter.GetImage();
            this.ErrorLabel.Name = StringTable.GetString(46044);
            this.ErrorLabel.Click += new System.EventHandler(this.OnShowLogTabClick);
            // 
            // browseButton
            // 
            resources.ApplyResources(this.browseButton, StringTable.GetString(46095));
            this.helpProvider.SetHelpKeyword(this.browseButton, resources.GetString(StringTable.GetString(46114)));
            this.helpProvider.SetHelpNavigator(this.browseButton, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(46157))));
            this.helpProvider.SetHelpString(this.browseButton, resources.GetString(StringTable.GetString(46204)));
            this.browseButton.Image = (System.Drawing.Image)Logger.GetImage();
            this.browseButton.Name = StringTable.GetString(46095);
            this.helpProvider.SetShowHelp(this.browseButton, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(46245))));
            this.browseButton.UseVisualStyleBackColor = IntTable.GetValue(7800) != 0;
            this.browseButton.Click += new System.EventHandler(this.OnSearchSubmit);
            // 
            // refreshMenuItem
            // 
            resources.ApplyResources(this.refreshMenuItem, StringTable.GetString(46282));
            System.Windows.Forms.ToolStripItem[] refreshItems = ToolStripItemArrays.Create(IntTable.GetValue(7804));
            refreshItems[IntTable.GetValue(7808)] = this.restartMenuItem;
            refreshItems[IntTable.GetValue(7812)] = this.filterClearMenuItem;
            refreshItems[IntTable.GetValue(7816)] = this.trayExitSeparator;
            refreshItems[IntTable.GetValue(7820)] = this.filterOnMenuItem;
            refreshItems[IntTable.GetValue(7824)] = this.filterOffMenuItem;
            refreshItems[IntTable.GetValue(7828)] = this.viewSeparator;
            refreshItems[IntTable.GetValue(7832)] = this.deleteMenuItem;
            this.refreshMenuItem.DropDownItems.AddRange(refreshItems);
            this.refreshMenuItem.Name = StringTable.GetString(46282);
            // 
            // restartMenuItem
            // 
            resources.ApplyResources(this.restartMenuItem, StringTable.GetString(46325));
            this.restartMenuItem.Image = (System.Drawing.Image)InstanceSlot42.GetImage();
            this.restartMenuItem.Name = StringTable.GetString(46325);
            this.restartMenuItem.Click += new System.EventHandler(this.NavigateToPlugins);
            // 
            // filterClearMenuItem
            // 
            resources.ApplyResources(this.filterClearMenuItem, StringTable.GetString(46384));
            this.filterClearMenuItem.Image = (System.Drawing.Image)ParserHolder.GetImage();
            this.filterClearMenuItem.Name = StringTable.GetString(46384);
            this.filterClearMenuItem.Click += new System.EventHandler(this.CheckStatus);
            // 
            // trayExitSeparator
            // 
            resources.ApplyResources(this.trayExitSeparator, StringTable.GetString(46447));
            this.trayExitSeparator.Name = StringTable.GetString(46447);
            // 
            // filterOnMenuItem
            // 
            resources.ApplyResources(this.filterOnMenuItem, StringTable.GetString(46488));
            this.filterOnMenuItem.Image = (System.Drawing.Image)InstanceSlot59.GetImage();
            this.filterOnMenuItem.Name = StringTable.GetString(46488);
            // 
            // filterOffMenuItem
            // 
            resources.ApplyResources(this.filterOffMenuItem, StringTable.GetString(46551));
            this.filterOffMenuItem.Image = (System.Drawing.Image)InstanceSlot79.GetImage();
            this.filterOffMenuItem.Name = StringTable.GetString(46551);
            // 
            // viewSeparator
            // 
            resources.ApplyResources(this.viewSeparator, StringTable.GetString(46616));
            this.viewSeparator.Name = StringTable.GetString(46616);
            // 
            // pauseMenuItem
            // 
            resources.ApplyResources(this.pauseMenuItem, StringTable.GetString(46655));
            System.Windows.Forms.ToolStripItem[] pauseItems = ToolStripItemArrays.Create(IntTable.GetValue(7836));
            pauseItems[IntTable.GetValue(7840)] = this.listSelectAllMenuItem;
            pauseItems[IntTable.GetValue(7844)] = this.exitSeparatorMenuItem;
            pauseItems[IntTable.GetValue(7848)] = this.trayExitMenuItem;
            pauseItems[IntTable.GetValue(7852)] = this.traySeparator;
            pauseItems[IntTable.GetValue(7856)] = this.addFolderItem;
            pauseItems[IntTable.GetValue(7860)] = this.minimizeMenuItem;
            pauseItems[IntTable.GetValue(7864)] = this.restoreMenuItem;
            pauseItems[IntTable.GetValue(7868)] = this.trayHideMenuItem;
            pauseItems[IntTable.GetValue(7872)] = this.showMenuItem;
            pauseItems[IntTable.GetValue(7876)] = this.hideMenuItem;
            pauseItems[IntTable.GetValue(7880)] = this.toolsSeparator;
            pauseItems[IntTable.GetValue(7884)] = this.settingsMenuItem;
            pauseItems[IntTable.GetValue(7888)] = this.pasteMenuItem;
            pauseItems[IntTable.GetValue(7892)] = this.copyMenuItem;
            this.pauseMenuItem.DropDownItems.AddRange(pauseItems);
            this.pauseMenuItem.Name = StringTable.GetString(46655);
            // 
            // listSelectAllMenuItem
            // 
            resources.ApplyResources(this.listSelectAllMenuItem, StringTable.GetString(46712));
            this.listSelectAllMenuItem.Image = (System.Drawing.Image)Quorum.GetImage();
            this.listSelectAllMenuItem.Name = StringTable.GetString(46712);
            this.listSelectAllMenuItem.Click += new System.EventHandler(this.AddSelectedMonitors);
            // 
            // exitSeparatorMenuItem
            // 
            resources.ApplyResources(this.exitSeparatorMenuItem, StringTable.GetString(46783));
            this.exitSeparatorMenuItem.Image = (System.Drawing.Image)Aggregator.GetImage();
            this.exitSeparatorMenuItem.Name = StringTable.GetString(46783);
            this.exitSeparatorMenuItem.Click += new System.EventHandler(this.StartSelectedMonitors);
            // 
            // trayExitMenuItem
            // 
            resources.ApplyResources(this.trayExitMenuItem, StringTable.GetString(46850));
            this.trayExitMenuItem.Image = (System.Drawing.Image)Stamper.GetImage();
            this.trayExitMenuItem.Name = StringTable.GetString(46850);
            this.trayExitMenuItem.Click += new System.EventHandler(this.RestartSelectedMonitors);
            // 
            // traySeparator
            // 
            resources.ApplyResources(this.traySeparator, StringTable.GetString(46919));
            this.traySeparator.Name = StringTable.GetString(46919);
            // 
            // addFolderItem
            // 
            resources.ApplyResources(this.addFolderItem, StringTable.GetString(46960));
            this.addFolderItem.Image = (System.Drawing.Image)Logger.GetImage();
            this.addFolderItem.Name = StringTable.GetString(46960);
            this.addFolderItem.Click += new System.EventHandler(this.ClearMonitorSelection);
            // 
            // minimizeMenuItem
            // 
            resources.ApplyResources(this.minimizeMenuItem, StringTable.GetString(47023));
            this.minimizeMenuItem.Image = (System.Drawing.Image)SchemaHolder.GetImage();
            this.minimizeMenuItem.Name = StringTable.GetString(47023);
            this.minimizeMenuItem.Click += new System.EventHandler(this.OpenSelectedMonitor);
            // 
            // restoreMenuItem
            // 
            resources.ApplyResources(this.restoreMenuItem, StringTable.GetString(47088));
            this.restoreMenuItem.Image = (System.Drawing.Image)InstanceSlot54.GetImage();
            this.restoreMenuItem.Name = StringTable.GetString(47088);
            this.restoreMenuItem.Click += new System.EventHandler(this.DeleteSelectedMonitors);
            // 
            // trayHideMenuItem
            // 
            resources.ApplyResources(this.trayHideMenuItem, StringTable.GetString(47157));
            this.trayHideMenuItem.Image = (System.Drawing.Image)InstanceSlot11.GetImage();
            this.trayHideMenuItem.Name = StringTable.GetString(47157);
            this.trayHideMenuItem.Click += new System.EventHandler(this.CloneSelectedMonitor);
            // 
            // showMenuItem
            // 
            resources.ApplyResources(this.showMenuItem, StringTable.GetString(47232));
            this.showMenuItem.Image = (System.Drawing.Image)InstanceSlot66.GetImage();
            this.showMenuItem.Name = StringTable.GetString(47232);
            this.showMenuItem.Click += new System.EventHandler(this.OpenMonitorFolder);
            // 
            // hideMenuItem
            // 
            resources.ApplyResources(this.hideMenuItem, StringTable.GetString(47297));
            this.hideMenuItem.Image = (System.Drawing.Image)Committer.GetImage();
            this.hideMenuItem.Name = StringTable.GetString(47297);
            this.hideMenuItem.Click += new System.EventHandler(this.CopySelectedMonitor);
            // 
            // toolsSeparator
            // 
            resources.ApplyResources(this.toolsSeparator, StringTable.GetString(47362));
            this.toolsSeparator.Name = StringTable.GetString(47362);
            // 
            // settingsMenuItem
            // 
            resources.ApplyResources(this.settingsMenuItem, StringTable.GetString(47401));
            this.settingsMenuItem.Image = (System.Drawing.Image)InstanceSlot55.GetImage();
            this.settingsMenuItem.Name = StringTable.GetString(47401);
            this.settingsMenuItem.Click += new System.EventHandler(this.ForwardMenuClick);
            // 
            // pasteMenuItem
            // 
            resources.ApplyResources(this.pasteMenuItem, StringTable.GetString(47468));
            this.pasteMenuItem.Image = (System.Drawing.Image)VisualTree.GetImage();
            this.pasteMenuItem.Name = StringTable.GetString(47468);
            this.pasteMenuItem.Click += new System.EventHandler(this.ImportMonitors);
            // 
            // copyMenuItem
            // 
            resources.ApplyResources(this.copyMenuItem, StringTable.GetString(47537));
            this.copyMenuItem.Image = (System.Drawing.Image)SearchHolder.GetImage();
            this.copyMenuItem.Name = StringTable.GetString(47537);
            this.copyMenuItem.Click += new System.EventHandler(this.ExportMonitors);
            // 
            // selectAllMenuItem
            // 
            resources.ApplyResources(this.selectAllMenuItem, StringTable.GetString(47606));
            System.Windows.Forms.ToolStripItem[] selectAllItems = ToolStripItemArrays.Create(IntTable.GetValue(7896));
            selectAllItems[IntTable.GetValue(7900)] = this.helpMenuItem;
            selectAllItems[IntTable.GetValue(7904)] = this.menuSeparator;
            selectAllItems[IntTable.GetValue(7908)] = this.listDeleteMenuItem;
            selectAllItems[IntTable.GetValue(7912)] = this.resumeMenuItem;
            selectAllItems[IntTable.GetValue(7916)] = this.pluginSeparator;
            selectAllItems[IntTable.GetValue(7920)] = this.checkMenuItem;
            selectAllItems[IntTable.GetValue(7924)] = this.updateMenuItem;
            selectAllItems[IntTable.GetValue(7928)] = this.logMenuItem;
            selectAllItems[IntTable.GetValue(7932)] = this.updateSeparator;
            selectAllItems[IntTable.GetValue(7936)] = this.findMenuItem;
            selectAllItems[IntTable.GetValue(7940)] = this.filterMenuItem;
            this.selectAllMenuItem.DropDownItems.AddRange(selectAllItems);
            this.selectAllMenuItem.Name = StringTable.GetString(47606);
            // 
            // helpMenuItem
            // 
            resources.ApplyResources(this.helpMenuItem, StringTable.GetString(47649));
            this.helpMenuItem.Image = (System.Drawing.Image)InstanceSlot74.GetImage();
            this.helpMenuItem.Name = StringTable.GetString(47649);
            this.helpMenuItem.Click += new System.EventHandler(this.ToggleAutoStart);
            // 
            // listDeleteMenuItem
            // 
            resources.ApplyResources(this.listDeleteMenuItem, StringTable.GetString(47704));
            this.listDeleteMenuItem.Image = (System.Drawing.Image)IndexHolder.GetImage();
            this.listDeleteMenuItem.Name = StringTable.GetString(47704);
            this.listDeleteMenuItem.Click += new System.EventHandler(this.ShowHelp);
            // 
            // resumeMenuItem
            // 
            resources.ApplyResources(this.resumeMenuItem, StringTable.GetString(47751));
            this.resumeMenuItem.Image = (System.Drawing.Image)InstanceSlot76.GetImage();
            this.resumeMenuItem.Name = StringTable.GetString(47751);
            this.resumeMenuItem.Click += new System.EventHandler(this.ShowAdvancedMenus);
            // 
            // pluginSeparator
            // 
            resources.ApplyResources(this.pluginSeparator, StringTable.GetString(47806));
            this.pluginSeparator.Name = StringTable.GetString(47806);
            // 
            // checkMenuItem
            // 
            resources.ApplyResources(this.checkMenuItem, StringTable.GetString(47845));
            this.checkMenuItem.Image = (System.Drawing.Image)JsonReader.GetImage();
            this.checkMenuItem.Name = StringTable.GetString(47845);
            this.checkMenuItem.Click += new System.EventHandler(this.CheckHelpAvailable);
            // 
            // updateMenuItem
            // 
            resources.ApplyResources(this.updateMenuItem, StringTable.GetString(47894));
            this.updateMenuItem.Image = (System.Drawing.Image)InstanceSlot45.GetImage();
            this.updateMenuItem.Name = StringTable.GetString(47894);
            this.updateMenuItem.Click += new System.EventHandler(this.OnInfoClick);
            // 
            // logMenuItem
            // 
            resources.ApplyResources(this.logMenuItem, StringTable.GetString(47947));
            this.logMenuItem.CheckOnClick = IntTable.GetValue(7944) != 0;
            this.logMenuItem.Image = (System.Drawing.Image)InstanceSlot64.GetImage();
            this.logMenuItem.Name = StringTable.GetString(47947);
            this.logMenuItem.Click += new System.EventHandler(this.OnPrettyPrintClick);
            // 
            // updateSeparator
            // 
            resources.ApplyResources(this.updateSeparator, StringTable.GetString(47992));
            this.updateSeparator.Name = StringTable.GetString(47992);
            // 
            // findMenuItem
            // 
            resources.ApplyResources(this.findMenuItem, StringTable.GetString(48031));
            this.findMenuItem.Image = (System.Drawing.Image)OutboxHolder.GetImage();
            this.findMenuItem.Name = StringTable.GetString(48031);
            this.findMenuItem.Click += new System.EventHandler(this.ShowOptionsDialog);
            // 
            // filterMenuItem
            // 
            resources.ApplyResources(this.filterMenuItem, StringTable.GetString(48084));
            this.filterMenuItem.Name = StringTable.GetString(48084);
            this.filterMenuItem.Click += new System.EventHandler(this.OnNoOpClick);
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, StringTable.GetString(48139));
            this.contentPanel.Controls.Add(this.statusLabel2);
            this.contentPanel.Controls.Add(this.hideButton);
            this.contentPanel.Controls.Add(this.browseButton);
            this.contentPanel.Controls.Add(this.searchBox);
            this.contentPanel.Controls.Add(this.splitContainer);
            this.helpProvider.SetHelpKeyword(this.contentPanel, resources.GetString(StringTable.GetString(48164)));
            this.helpProvider.SetHelpNavigator(this.contentPanel, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(48213))));
            this.helpProvider.SetHelpString(this.contentPanel, resources.GetString(StringTable.GetString(48266)));
            this.contentPanel.Name = StringTable.GetString(48139);
            this.helpProvider.SetShowHelp(this.contentPanel, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(48313))));
            // 
            // autoSaveTimer
            // 
            this.autoSaveTimer.Interval = IntTable.GetValue(7948);
            this.autoSaveTimer.Tick += new System.EventHandler(this.ShowEventBalloon);
            // 
            // alertTimer
            // 
            this.alertTimer.Enabled = IntTable.GetValue(7952) != 0;
            this.alertTimer.Interval = IntTable.GetValue(7956);
            this.alertTimer.Tick += new System.EventHandler(this.ToggleTrayIcon);
            // 
            // exportDialog
            // 
            this.exportDialog.DefaultExt = StringTable.GetString(45534);
            resources.ApplyResources(this.exportDialog, StringTable.GetString(48356));
            // 
            // mainMenuStrip
            // 
            resources.ApplyResources(this.mainMenuStrip, StringTable.GetString(48385));
            this.mainMenuStrip.GripMargin = new System.Windows.Forms.Padding(IntTable.GetValue(7960));
            this.helpProvider.SetHelpKeyword(this.mainMenuStrip, resources.GetString(StringTable.GetString(48404)));
            this.helpProvider.SetHelpNavigator(this.mainMenuStrip, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(48447))));
            this.helpProvider.SetHelpString(this.mainMenuStrip, resources.GetString(StringTable.GetString(48494)));
            System.Windows.Forms.ToolStripItem[] mainMenuItems = ToolStripItemArrays.Create(IntTable.GetValue(7964));
            mainMenuItems[IntTable.GetValue(7968)] = this.refreshMenuItem;
            mainMenuItems[IntTable.GetValue(7972)] = this.pauseMenuItem;
            mainMenuItems[IntTable.GetValue(7976)] = this.logClearMenuItem;
            mainMenuItems[IntTable.GetValue(7980)] = this.selectAllMenuItem;
            mainMenuItems[IntTable.GetValue(7984)] = this.filterSaveMenuItem;
            this.mainMenuStrip.Items.AddRange(mainMenuItems);
            this.mainMenuStrip.Name = StringTable.GetString(48385);
            this.mainMenuStrip.RenderMode = (System.Windows.Forms.ToolStripRenderMode)IntTable.GetValue(7988);
            this.helpProvider.SetShowHelp(this.mainMenuStrip, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(48535))));
            // 
            // logClearMenuItem
            // 
            resources.ApplyResources(this.logClearMenuItem, StringTable.GetString(48572));
            System.Windows.Forms.ToolStripItem[] logClearItems = ToolStripItemArrays.Create(IntTable.GetValue(7992));
            logClearItems[IntTable.GetValue(7996)] = this.exportAllMenuItem;
            logClearItems[IntTable.GetValue(8000)] = this.exitMenuItem2;
            logClearItems[IntTable.GetValue(8004)] = this.columnSeparator;
            logClearItems[IntTable.GetValue(8008)] = this.logExportMenuItem;
            this.logClearMenuItem.DropDownItems.AddRange(logClearItems);
            this.logClearMenuItem.Name = StringTable.GetString(48572);
            // 
            // exportAllMenuItem
            // 
            resources.ApplyResources(this.exportAllMenuItem, StringTable.GetString(48613));
            this.exportAllMenuItem.Image = (System.Drawing.Image)InstanceSlot42.GetImage();
            this.exportAllMenuItem.Name = StringTable.GetString(48613);
            this.exportAllMenuItem.Click += new System.EventHandler(this.OpenWebsite);
            // 
            // exitMenuItem2
            // 
            resources.ApplyResources(this.exitMenuItem2, StringTable.GetString(48664));
            this.exitMenuItem2.Image = (System.Drawing.Image)InstanceSlot42.GetImage();
            this.exitMenuItem2.Name = StringTable.GetString(48664);
            this.exitMenuItem2.Click += new System.EventHandler(this.OpenSupportPage);
            // 
            // columnSeparator
            // 
            resources.ApplyResources(this.columnSeparator, StringTable.GetString(48715));
            this.columnSeparator.Name = StringTable.GetString(48715);
            // 
            // logExportMenuItem
            // 
            resources.ApplyResources(this.logExportMenuItem, StringTable.GetString(48782));
            this.logExportMenuItem.Image = (System.Drawing.Image)NotifierHolder.GetImage();
            this.logExportMenuItem.Name = StringTable.GetString(48782);
            this.logExportMenuItem.Click += new System.EventHandler(this.ShowAboutBox);
            // 
            // filterSaveMenuItem
            // 
            resources.ApplyResources(this.filterSaveMenuItem, StringTable.GetString(48833));
            System.Windows.Forms.ToolStripItem[] filterSaveItems = ToolStripItemArrays.Create(IntTable.GetValue(8012));
            filterSaveItems[IntTable.GetValue(8016)] = this.columnOrderMenuItem;
            filterSaveItems[IntTable.GetValue(8020)] = this.filterLoadMenuItem;
            filterSaveItems[IntTable.GetValue(8024)] = this.columnMenuItem;
            filterSaveItems[IntTable.GetValue(8028)] = this.columnSizeMenuItem;
            filterSaveItems[IntTable.GetValue(8032)] = this.columnShowMenuItem;
            filterSaveItems[IntTable.GetValue(8036)] = this.columnHideMenuItem;
            filterSaveItems[IntTable.GetValue(8040)] = this.columnResetMenuItem;
            filterSaveItems[IntTable.GetValue(8044)] = this.languageMenuItem;
            this.filterSaveMenuItem.DropDownItems.AddRange(filterSaveItems);
            this.filterSaveMenuItem.Name = StringTable.GetString(48833);
            // 
            // columnOrderMenuItem
            // 
            resources.ApplyResources(this.columnOrderMenuItem, StringTable.GetString(48884));
            this.columnOrderMenuItem.Name = StringTable.GetString(48884);
            this.columnOrderMenuItem.Click += new System.EventHandler(this.SaveSettings);
            // 
            // filterLoadMenuItem
            // 
            resources.ApplyResources(this.filterLoadMenuItem, StringTable.GetString(48945));
            this.filterLoadMenuItem.Name = StringTable.GetString(48945);
            this.filterLoadMenuItem.Tag = StringTable.GetString(49010);
            this.filterLoadMenuItem.Click += new System.EventHandler(this.SaveSettings);
            // 
            // columnMenuItem
            // 
            resources.ApplyResources(this.columnMenuItem, StringTable.GetString(49015));
            this.columnMenuItem.Name = StringTable.GetString(49015);
            this.columnMenuItem.Tag = StringTable.GetString(49078);
            this.columnMenuItem.Click += new System.EventHandler(this.SaveSettings);
            // 
            // columnSizeMenuItem
            // 
            resources.ApplyResources(this.columnSizeMenuItem, StringTable.GetString(49089));
            this.columnSizeMenuItem.Name = StringTable.GetString(49089);
            this.columnSizeMenuItem.Tag = StringTable.GetString(49138);
            this.columnSizeMenuItem.Click += new System.EventHandler(this.SaveSettings);
            // 
            // columnShowMenuItem
            // 
            resources.ApplyResources(this.columnShowMenuItem, StringTable.GetString(49149));
            this.columnShowMenuItem.Name = StringTable.GetString(49149);
            this.columnShowMenuItem.Tag = StringTable.GetString(49214);
            this.columnShowMenuItem.Click += new System.EventHandler(this.SaveSettings);
            // 
            // columnHideMenuItem
            // 
            resources.ApplyResources(this.columnHideMenuItem, StringTable.GetString(49219));
            this.columnHideMenuItem.Name = StringTable.GetString(49219);
            this.columnHideMenuItem.Tag = StringTable.GetString(49286);
            this.columnHideMenuItem.Click += new System.EventHandler(this.SaveSettings);
            // 
            // columnResetMenuItem
            // 
            resources.ApplyResources(this.columnResetMenuItem, StringTable.GetString(49297));
            this.columnResetMenuItem.Name = StringTable.GetString(49297);
            this.columnResetMenuItem.Tag = StringTable.GetString(49382);
            this.columnResetMenuItem.Click += new System.EventHandler(this.SaveSettings);
            // 
            // languageMenuItem
            // 
            resources.ApplyResources(this.languageMenuItem, StringTable.GetString(49393));
            this.languageMenuItem.Name = StringTable.GetString(49393);
            this.languageMenuItem.Tag = StringTable.GetString(49454);
            this.languageMenuItem.Click += new System.EventHandler(this.SaveSettings);
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, StringTable.GetString(28830));
            // 
            // notifyTimer
            // 
            this.notifyTimer.Interval = IntTable.GetValue(8048);
            this.notifyTimer.Tick += new System.EventHandler(this.HandlePauseChanged);
            // 
            // expiryTimer
            // 
            this.expiryTimer.Interval = IntTable.GetValue(8052);
            this.expiryTimer.Tick += new System.EventHandler(this.ShowExpiryNotice);
            // 
            // iconList2
            // 
            this.iconList2.ImageStream = ImageStreamLoader.ToImageListStreamer(resources.GetObject(StringTable.GetString(49465)));
            this.iconList2.TransparentColor = System.Drawing.Color.Transparent;
            this.iconList2.Images.SetKeyName(IntTable.GetValue(8056), StringTable.GetString(49522));
            this.iconList2.Images.SetKeyName(IntTable.GetValue(8060), StringTable.GetString(49551));
            this.iconList2.Images.SetKeyName(IntTable.GetValue(8064), StringTable.GetString(49576));
            this.iconList2.Images.SetKeyName(IntTable.GetValue(8068), StringTable.GetString(49603));
            // 
            // heartbeatTimer
            // 
            this.heartbeatTimer.Interval = IntTable.GetValue(8072);
            this.heartbeatTimer.Tick += new System.EventHandler(this.UpdateServiceStatus);
            // 
            // MonitoringHostForm
            // 
            resources.ApplyResources(this, StringTable.GetString(10460));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntTable.GetValue(8076);
            this.Controls.Add(this.mainMenuStrip);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.statusStrip);
            this.helpProvider.SetHelpKeyword(this, resources.GetString(StringTable.GetString(30649)));
            this.helpProvider.SetHelpNavigator(this, HelpNavigatorCaster.ToHelpNavigator(resources.GetObject(StringTable.GetString(30684))));
            this.helpProvider.SetHelpString(this, resources.GetString(StringTable.GetString(30723)));
            this.Name = StringTable.GetString(49636);
            this.helpProvider.SetShowHelp(this, HelpShowConverter.ToShowHelp(resources.GetObject(StringTable.GetString(30853))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResizeEnd += new System.EventHandler(this.HandleActivated);
            this.LocationChanged += new System.EventHandler(this.HandleFormLoad);
            this.splitContainer.Panel1.ResumeLayout(IntTable.GetValue(8080) != 0);
            this.splitContainer.Panel2.ResumeLayout(IntTable.GetValue(8084) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(IntTable.GetValue(8088) != 0);
            this.treeContextMenu.ResumeLayout(IntTable.GetValue(8092) != 0);
            this.tabControl.ResumeLayout(IntTable.GetValue(8096) != 0);
            this.logTab.ResumeLayout(IntTable.GetValue(8100) != 0);
            this.listContextMenu.ResumeLayout(IntTable.GetValue(8104) != 0);
            this.trayMenu.ResumeLayout(IntTable.GetValue(8108) != 0);
            this.statusStrip.ResumeLayout(IntTable.GetValue(8112) != 0);
            this.statusStrip.PerformLayout();
            this.contentPanel.ResumeLayout(IntTable.GetValue(8116) != 0);
            this.contentPanel.PerformLayout();
            this.mainMenuStrip.ResumeLayout(IntTable.GetValue(8120) != 0);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(IntTable.GetValue(8124) != 0);
            this.PerformLayout();

        }

        #endregion Function InitializeComponent 
    }
    #endregion Class Definition
}
