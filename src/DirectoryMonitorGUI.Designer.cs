namespace DirectoryMonitor {
	public sealed partial class DirectoryMonitorGUI {


		#region Windows Form Designer generated code



		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectoryMonitorGUI));
			CG.Controls.Grid.Render.VistaTreeListRenderer VistaTreeListRenderer1 = new CG.Controls.Grid.Render.VistaTreeListRenderer();
			this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
			this.TreeListView1 = new CG.Controls.Grid.TreeListView();
			this.TreeListImageColumn1 = new CG.Controls.Grid.Columns.TreeListImageColumn();
			this.TreeListColumnPath = new CG.Controls.Grid.Data.TreeListColumn();
			this.TreeListColumnType = new CG.Controls.Grid.Data.TreeListColumn();
			this.BoolImageColumnKeepFile = new CG.Controls.Grid.Columns.BoolImageColumn();
			this.BoolImageColumnAtStart = new CG.Controls.Grid.Columns.BoolImageColumn();
			this.BoolImageColumnRunning = new CG.Controls.Grid.Columns.BoolImageColumn();
			this.TreeListColumnName = new CG.Controls.Grid.Data.TreeListColumn();
			this.TreeListColumnLastMod = new CG.Controls.Grid.Data.TreeListColumn();
			this.TreeListColumnAddInfo = new CG.Controls.Grid.Data.TreeListColumn();
			this.TreeListColumnLOG = new CG.Controls.Grid.Data.TreeListColumn();
			this.TreeListColumnAction = new CG.Controls.Grid.Data.TreeListColumn();
			this.ContextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItemContextMenuJobStop = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuJobPause = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuJobStart = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemContextMenuJobAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuJobEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuJobDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuJobMultiEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuJobMenuFolderAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuJobCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemContextMenuJobRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuJobImport = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuJobExport = new System.Windows.Forms.ToolStripMenuItem();
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabPageLogging = new System.Windows.Forms.TabPage();
			this.RichTextBoxLogging = new System.Windows.Forms.RichTextBox();
			this.ContextMenuStripLog = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItemContextMenuLogClearLog = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemContextMenuLogCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
			this.TextBox5 = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.Button2 = new System.Windows.Forms.Button();
			this.NotifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItemTrayShow = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemTrayStart = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemTrayExit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemTrayViewLog = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemMonitorServiceViewLog = new System.Windows.Forms.ToolStripMenuItem();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
			this.ToolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
			this.ButtonJobAdd = new System.Windows.Forms.Button();
			this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemJob = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobStop = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobPause = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobStart = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemJobAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobMultiEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobFolderAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemJobRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobImport = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemJobExport = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMonitorServiceStart = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemLicense = new System.Windows.Forms.ToolStripMenuItem();
			this.LicenseDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparatorTools = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemOnline = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemBugrep = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemDebug = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemToolsViewLog = new System.Windows.Forms.ToolStripMenuItem();
			this.PanelOptions = new System.Windows.Forms.Panel();
			this.Timer3 = new System.Windows.Forms.Timer(this.components);
			this.Timer4 = new System.Windows.Forms.Timer(this.components);
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ToolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemClearWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
			this.Timer2 = new System.Windows.Forms.Timer(this.components);
			this.Timer5 = new System.Windows.Forms.Timer(this.components);
			this.ImageList2 = new System.Windows.Forms.ImageList(this.components);
			this.TimerLog = new System.Windows.Forms.Timer(this.components);
			this.ToolStripMenuItemAdminMode = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			this.ContextMenuStripGrid.SuspendLayout();
			this.TabControl1.SuspendLayout();
			this.TabPageLogging.SuspendLayout();
			this.ContextMenuStripLog.SuspendLayout();
			this.ContextMenuStrip1.SuspendLayout();
			this.StatusStrip1.SuspendLayout();
			this.PanelOptions.SuspendLayout();
			this.MenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// SplitContainer1
			// 
			resources.ApplyResources(this.SplitContainer1, StringStore.Get(35336));
			this.SplitContainer1.FixedPanel = (System.Windows.Forms.FixedPanel)NumberStore.GetInt32(5776);
			this.SplitContainer1.Name = StringStore.Get(35336);
			// 
			// SplitContainer1.Panel1
			// 
			this.SplitContainer1.Panel1.Controls.Add(this.TreeListView1);
			this.HelpProvider1.SetShowHelp(this.SplitContainer1.Panel1, ((bool)(resources.GetObject(StringStore.Get(35365)))));
			// 
			// SplitContainer1.Panel2
			// 
			this.SplitContainer1.Panel2.Controls.Add(this.TabControl1);
			this.HelpProvider1.SetShowHelp(this.SplitContainer1.Panel2, ((bool)(resources.GetObject(StringStore.Get(35426)))));
			this.HelpProvider1.SetShowHelp(this.SplitContainer1, ((bool)(resources.GetObject(StringStore.Get(35487)))));
			this.SplitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer1_SplitterMoved);
			// 
			// TreeListView1
			// 
			this.TreeListView1.AllowDrag = NumberStore.GetInt32(5780) != 0;
			this.TreeListView1.AllowReorderColumns = NumberStore.GetInt32(5784) != 0;
			this.TreeListView1.AllowResizeColumns = NumberStore.GetInt32(5788) != 0;
			this.TreeListView1.AllowResizeRows = NumberStore.GetInt32(5792) != 0;
			this.TreeListView1.AllowSort = NumberStore.GetInt32(5796) != 0;
			this.TreeListView1.AlphaBackColor = NumberStore.GetInt32(5800);
			this.TreeListView1.AlternatingRowColor = System.Drawing.Color.Empty;
			this.TreeListView1.AutoSortWhenRowsAdded = NumberStore.GetInt32(5804) != 0;
			this.TreeListView1.BackColorContent = System.Drawing.Color.White;
			this.TreeListView1.BusyWaitImage = ((System.Drawing.Image)(resources.GetObject(StringStore.Get(35534))));
			this.TreeListView1.BusyWaitText = StringStore.Get(35593);
			this.TreeListView1.ChildRowIndent = NumberStore.GetInt32(5808);
			this.TreeListView1.ColumnAdjustMode = ((CG.Controls.Grid.Data.ColumnAdjustMode)(NumberStore.GetInt32(5812)));
			this.TreeListView1.ColumnHeadersHeight = NumberStore.GetInt32(5816);
			this.TreeListView1.Columns.Add(this.TreeListImageColumn1);
			this.TreeListView1.Columns.Add(this.TreeListColumnPath);
			this.TreeListView1.Columns.Add(this.TreeListColumnType);
			this.TreeListView1.Columns.Add(this.BoolImageColumnKeepFile);
			this.TreeListView1.Columns.Add(this.BoolImageColumnAtStart);
			this.TreeListView1.Columns.Add(this.BoolImageColumnRunning);
			this.TreeListView1.Columns.Add(this.TreeListColumnName);
			this.TreeListView1.Columns.Add(this.TreeListColumnLastMod);
			this.TreeListView1.Columns.Add(this.TreeListColumnAddInfo);
			this.TreeListView1.Columns.Add(this.TreeListColumnLOG);
			this.TreeListView1.Columns.Add(this.TreeListColumnAction);
			this.TreeListView1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.TreeListView1, StringStore.Get(35614));
			this.TreeListView1.FixedColumnCount = NumberStore.GetInt32(5820);
			this.TreeListView1.FontColumnHeader = new System.Drawing.Font(StringStore.Get(35645), NumberStore.GetSingle(5824));
			this.TreeListView1.ForeColor = System.Drawing.Color.Black;
			this.TreeListView1.GridLineColorHorizontal = System.Drawing.SystemColors.InactiveBorder;
			this.TreeListView1.GridLineColorVertical = System.Drawing.SystemColors.InactiveBorder;
			this.TreeListView1.GridLines = ((CG.Controls.Grid.Render.GridLines)(NumberStore.GetInt32(5828)));
			this.TreeListView1.GroupBoxHeight = NumberStore.GetInt32(5832);
			this.TreeListView1.GroupBoxText = StringStore.Get(35686);
			this.TreeListView1.GroupHeight = NumberStore.GetInt32(5836);
			this.TreeListView1.HotTracking = NumberStore.GetInt32(5840) != 0;
			this.TreeListView1.HoverBackColor = System.Drawing.SystemColors.HotTrack;
			this.TreeListView1.MultiSelect = NumberStore.GetInt32(5844) != 0;
			this.TreeListView1.Name = StringStore.Get(35614);
			this.TreeListView1.RangeSelect = NumberStore.GetInt32(5848) != 0;
			VistaTreeListRenderer1.BackColorColumnDragFrom = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5852), NumberStore.GetInt32(5856), NumberStore.GetInt32(5860));
			VistaTreeListRenderer1.BackColorColumnDragTo = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5864), NumberStore.GetInt32(5868), NumberStore.GetInt32(5872));
			VistaTreeListRenderer1.BackColorColumnHeaderFrom = System.Drawing.Color.White;
			VistaTreeListRenderer1.BackColorColumnHeaderTo = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5876), NumberStore.GetInt32(5880), NumberStore.GetInt32(5884));
			VistaTreeListRenderer1.BackColorColumnHoverFrom = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5888), NumberStore.GetInt32(5892), NumberStore.GetInt32(5896));
			VistaTreeListRenderer1.BackColorColumnHoverTo = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5900), NumberStore.GetInt32(5904), NumberStore.GetInt32(5908));
			VistaTreeListRenderer1.BackColorColumnSortedFrom = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5912), NumberStore.GetInt32(5916), NumberStore.GetInt32(5920));
			VistaTreeListRenderer1.BackColorColumnSortedTo = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5924), NumberStore.GetInt32(5928), NumberStore.GetInt32(5932));
			VistaTreeListRenderer1.BackColorElementSelectedFrom = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5936), NumberStore.GetInt32(5940), NumberStore.GetInt32(5944));
			VistaTreeListRenderer1.BackColorElementSelectedTo = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5948), NumberStore.GetInt32(5952), NumberStore.GetInt32(5956));
			VistaTreeListRenderer1.BackColorGroupBox = System.Drawing.Color.LightGray;
			VistaTreeListRenderer1.BorderColor = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5960), NumberStore.GetInt32(5964), NumberStore.GetInt32(5968));
			VistaTreeListRenderer1.BorderColorDragColumn = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5972), NumberStore.GetInt32(5976), NumberStore.GetInt32(5980));
			VistaTreeListRenderer1.BorderColorHover = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5984), NumberStore.GetInt32(5988), NumberStore.GetInt32(5992));
			VistaTreeListRenderer1.ColorMoveIndicator = System.Drawing.Color.FromArgb(NumberStore.GetInt32(5996), NumberStore.GetInt32(6000), NumberStore.GetInt32(6004));
			VistaTreeListRenderer1.ColorResizeIndicator = System.Drawing.Color.Black;
			VistaTreeListRenderer1.UseSelectionBackColor = NumberStore.GetInt32(6008) != 0;
			this.TreeListView1.Renderer = VistaTreeListRenderer1;
			this.TreeListView1.RenderType = ((CG.Controls.Common.EnRenderType)(NumberStore.GetInt32(6012)));
			this.TreeListView1.RowContextMenu = this.ContextMenuStripGrid;
			this.TreeListView1.RowHeadersWidth = NumberStore.GetInt32(6016);
			this.TreeListView1.RowHeight = NumberStore.GetInt32(6020);
			this.TreeListView1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.TreeListView1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			this.TreeListView1.SelectionType = ((CG.Controls.Grid.Data.SelectionType)(NumberStore.GetInt32(6024)));
			this.TreeListView1.ShowBorder = NumberStore.GetInt32(6028) != 0;
			this.TreeListView1.ShowColumnHeaders = NumberStore.GetInt32(6032) != 0;
			this.TreeListView1.ShowFilterRow = NumberStore.GetInt32(6036) != 0;
			this.TreeListView1.ShowGroupBox = NumberStore.GetInt32(6040) != 0;
			this.TreeListView1.ShowHeaderSelection = NumberStore.GetInt32(6044) != 0;
			this.HelpProvider1.SetShowHelp(this.TreeListView1, ((bool)(resources.GetObject(StringStore.Get(35785)))));
			this.TreeListView1.ShowRowHeaders = NumberStore.GetInt32(6048) != 0;
			this.TreeListView1.ShowSelection = NumberStore.GetInt32(6052) != 0;
			this.TreeListView1.ShowSelectionBorder = NumberStore.GetInt32(6056) != 0;
			this.TreeListView1.ShowSummaryRow = NumberStore.GetInt32(6060) != 0;
			this.TreeListView1.SortColumn = this.TreeListColumnPath;
			this.TreeListView1.SummaryRowHeight = NumberStore.GetInt32(6064);
			this.TreeListView1.TreeColumn = this.TreeListImageColumn1;
			this.TreeListView1.TreeMode = NumberStore.GetInt32(6068) != 0;
			this.TreeListView1.WheelDelta = NumberStore.GetInt32(6072);
			this.TreeListView1.AfterSelectionChange += new CG.Controls.Grid.Events.AfterSelectionChangeEventHandler(this.TreeListView1_AfterSelectionChange);
			this.TreeListView1.DoubleClick += new System.EventHandler(this.TreeListView1_DoubleClick);
			this.TreeListView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TreeListView1_KeyUp);
			// 
			// TreeListImageColumn1
			// 
			this.TreeListImageColumn1.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6076)));
			this.TreeListImageColumn1.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6080)));
			this.TreeListImageColumn1.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6084)));
			this.TreeListImageColumn1.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6088)));
			this.TreeListImageColumn1.AllowEdit = NumberStore.GetInt32(6092) != 0;
			this.TreeListImageColumn1.AllowResize = NumberStore.GetInt32(6096) != 0;
			this.TreeListImageColumn1.ColumnImage = null;
			this.TreeListImageColumn1.DataPropertyName = "";
			this.TreeListImageColumn1.Filter = null;
			this.TreeListImageColumn1.FormatString = "";
			this.TreeListImageColumn1.Grouped = NumberStore.GetInt32(6100) != 0;
			this.TreeListImageColumn1.GroupLevel = NumberStore.GetInt32(6104);
			this.TreeListImageColumn1.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6108)));
			this.TreeListImageColumn1.MinWidth = NumberStore.GetInt32(6112);
			this.TreeListImageColumn1.Name = StringStore.Get(35834);
			this.TreeListImageColumn1.ShowCellSelection = NumberStore.GetInt32(6116) != 0;
			this.TreeListImageColumn1.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6120)));
			this.TreeListImageColumn1.Text = "";
			this.TreeListImageColumn1.TextNonDisplay = "";
			this.TreeListImageColumn1.Visible = NumberStore.GetInt32(6124) != 0;
			this.TreeListImageColumn1.Width = NumberStore.GetInt32(6128);
			this.TreeListImageColumn1.WordWrap = NumberStore.GetInt32(6132) != 0;
			// 
			// TreeListColumnPath
			// 
			this.TreeListColumnPath.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6136)));
			this.TreeListColumnPath.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6140)));
			this.TreeListColumnPath.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6144)));
			this.TreeListColumnPath.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6148)));
			this.TreeListColumnPath.AllowEdit = NumberStore.GetInt32(6152) != 0;
			this.TreeListColumnPath.AllowResize = NumberStore.GetInt32(6156) != 0;
			this.TreeListColumnPath.ColumnImage = null;
			this.TreeListColumnPath.DataPropertyName = "";
			this.TreeListColumnPath.Filter = null;
			this.TreeListColumnPath.FormatString = "";
			this.TreeListColumnPath.Grouped = NumberStore.GetInt32(6160) != 0;
			this.TreeListColumnPath.GroupLevel = NumberStore.GetInt32(6164);
			this.TreeListColumnPath.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6168)));
			this.TreeListColumnPath.MinWidth = NumberStore.GetInt32(6172);
			this.TreeListColumnPath.Name = StringStore.Get(35879);
			this.TreeListColumnPath.ShowCellSelection = NumberStore.GetInt32(6176) != 0;
			this.TreeListColumnPath.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6180)));
			this.TreeListColumnPath.Text = StringStore.Get(35918);
			this.TreeListColumnPath.TextNonDisplay = "";
			this.TreeListColumnPath.Visible = NumberStore.GetInt32(6184) != 0;
			this.TreeListColumnPath.Width = NumberStore.GetInt32(6188);
			this.TreeListColumnPath.WordWrap = NumberStore.GetInt32(6192) != 0;
			// 
			// TreeListColumnType
			// 
			this.TreeListColumnType.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6196)));
			this.TreeListColumnType.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6200)));
			this.TreeListColumnType.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6204)));
			this.TreeListColumnType.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6208)));
			this.TreeListColumnType.AllowEdit = NumberStore.GetInt32(6212) != 0;
			this.TreeListColumnType.AllowResize = NumberStore.GetInt32(6216) != 0;
			this.TreeListColumnType.ColumnImage = null;
			this.TreeListColumnType.DataPropertyName = "";
			this.TreeListColumnType.Filter = null;
			this.TreeListColumnType.FormatString = "";
			this.TreeListColumnType.Grouped = NumberStore.GetInt32(6220) != 0;
			this.TreeListColumnType.GroupLevel = NumberStore.GetInt32(6224);
			this.TreeListColumnType.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6228)));
			this.TreeListColumnType.MinWidth = NumberStore.GetInt32(6232);
			this.TreeListColumnType.Name = StringStore.Get(35937);
			this.TreeListColumnType.ShowCellSelection = NumberStore.GetInt32(6236) != 0;
			this.TreeListColumnType.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6240)));
			this.TreeListColumnType.Text = StringStore.Get(35970);
			this.TreeListColumnType.TextNonDisplay = "";
			this.TreeListColumnType.Visible = NumberStore.GetInt32(6244) != 0;
			this.TreeListColumnType.Width = NumberStore.GetInt32(6248);
			this.TreeListColumnType.WordWrap = NumberStore.GetInt32(6252) != 0;
			// 
			// BoolImageColumnKeepFile
			// 
			this.BoolImageColumnKeepFile.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6256)));
			this.BoolImageColumnKeepFile.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6260)));
			this.BoolImageColumnKeepFile.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6264)));
			this.BoolImageColumnKeepFile.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6268)));
			this.BoolImageColumnKeepFile.AllowEdit = NumberStore.GetInt32(6272) != 0;
			this.BoolImageColumnKeepFile.AllowResize = NumberStore.GetInt32(6276) != 0;
			this.BoolImageColumnKeepFile.ColumnImage = null;
			this.BoolImageColumnKeepFile.DataPropertyName = "";
			this.BoolImageColumnKeepFile.Filter = null;
			this.BoolImageColumnKeepFile.FormatString = "";
			this.BoolImageColumnKeepFile.Grouped = NumberStore.GetInt32(6280) != 0;
			this.BoolImageColumnKeepFile.GroupLevel = NumberStore.GetInt32(6284);
			this.BoolImageColumnKeepFile.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6288)));
			this.BoolImageColumnKeepFile.MinWidth = NumberStore.GetInt32(6292);
			this.BoolImageColumnKeepFile.Name = StringStore.Get(35983);
			this.BoolImageColumnKeepFile.ShowCellSelection = NumberStore.GetInt32(6296) != 0;
			this.BoolImageColumnKeepFile.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6300)));
			this.BoolImageColumnKeepFile.Text = StringStore.Get(36050);
			this.BoolImageColumnKeepFile.TextNonDisplay = "";
			this.BoolImageColumnKeepFile.Visible = NumberStore.GetInt32(6304) != 0;
			this.BoolImageColumnKeepFile.Width = NumberStore.GetInt32(6308);
			this.BoolImageColumnKeepFile.WordWrap = NumberStore.GetInt32(6312) != 0;
			// 
			// BoolImageColumnAtStart
			// 
			this.BoolImageColumnAtStart.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6316)));
			this.BoolImageColumnAtStart.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6320)));
			this.BoolImageColumnAtStart.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6324)));
			this.BoolImageColumnAtStart.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6328)));
			this.BoolImageColumnAtStart.AllowEdit = NumberStore.GetInt32(6332) != 0;
			this.BoolImageColumnAtStart.AllowResize = NumberStore.GetInt32(6336) != 0;
			this.BoolImageColumnAtStart.ColumnImage = null;
			this.BoolImageColumnAtStart.DataPropertyName = "";
			this.BoolImageColumnAtStart.Filter = null;
			this.BoolImageColumnAtStart.FormatString = "";
			this.BoolImageColumnAtStart.Grouped = NumberStore.GetInt32(6340) != 0;
			this.BoolImageColumnAtStart.GroupLevel = NumberStore.GetInt32(6344);
			this.BoolImageColumnAtStart.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6348)));
			this.BoolImageColumnAtStart.MinWidth = NumberStore.GetInt32(6352);
			this.BoolImageColumnAtStart.Name = StringStore.Get(36079);
			this.BoolImageColumnAtStart.ShowCellSelection = NumberStore.GetInt32(6356) != 0;
			this.BoolImageColumnAtStart.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6360)));
			this.BoolImageColumnAtStart.Text = StringStore.Get(36138);
			this.BoolImageColumnAtStart.TextNonDisplay = "";
			this.BoolImageColumnAtStart.Visible = NumberStore.GetInt32(6364) != 0;
			this.BoolImageColumnAtStart.Width = NumberStore.GetInt32(6368);
			this.BoolImageColumnAtStart.WordWrap = NumberStore.GetInt32(6372) != 0;
			// 
			// BoolImageColumnRunning
			// 
			this.BoolImageColumnRunning.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6376)));
			this.BoolImageColumnRunning.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6380)));
			this.BoolImageColumnRunning.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6384)));
			this.BoolImageColumnRunning.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6388)));
			this.BoolImageColumnRunning.AllowEdit = NumberStore.GetInt32(6392) != 0;
			this.BoolImageColumnRunning.AllowResize = NumberStore.GetInt32(6396) != 0;
			this.BoolImageColumnRunning.ColumnImage = null;
			this.BoolImageColumnRunning.DataPropertyName = "";
			this.BoolImageColumnRunning.Filter = null;
			this.BoolImageColumnRunning.FormatString = "";
			this.BoolImageColumnRunning.Grouped = NumberStore.GetInt32(6400) != 0;
			this.BoolImageColumnRunning.GroupLevel = NumberStore.GetInt32(6404);
			this.BoolImageColumnRunning.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6408)));
			this.BoolImageColumnRunning.MinWidth = NumberStore.GetInt32(6412);
			this.BoolImageColumnRunning.Name = StringStore.Get(36159);
			this.BoolImageColumnRunning.ShowCellSelection = NumberStore.GetInt32(6416) != 0;
			this.BoolImageColumnRunning.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6420)));
			this.BoolImageColumnRunning.Text = StringStore.Get(36208);
			this.BoolImageColumnRunning.TextNonDisplay = "";
			this.BoolImageColumnRunning.Visible = NumberStore.GetInt32(6424) != 0;
			this.BoolImageColumnRunning.Width = NumberStore.GetInt32(6428);
			this.BoolImageColumnRunning.WordWrap = NumberStore.GetInt32(6432) != 0;
			// 
			// TreeListColumnName
			// 
			this.TreeListColumnName.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6436)));
			this.TreeListColumnName.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6440)));
			this.TreeListColumnName.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6444)));
			this.TreeListColumnName.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6448)));
			this.TreeListColumnName.AllowEdit = NumberStore.GetInt32(6452) != 0;
			this.TreeListColumnName.AllowResize = NumberStore.GetInt32(6456) != 0;
			this.TreeListColumnName.ColumnImage = null;
			this.TreeListColumnName.DataPropertyName = "";
			this.TreeListColumnName.Filter = null;
			this.TreeListColumnName.FormatString = "";
			this.TreeListColumnName.Grouped = NumberStore.GetInt32(6460) != 0;
			this.TreeListColumnName.GroupLevel = NumberStore.GetInt32(6464);
			this.TreeListColumnName.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6468)));
			this.TreeListColumnName.MinWidth = NumberStore.GetInt32(6472);
			this.TreeListColumnName.Name = StringStore.Get(36233);
			this.TreeListColumnName.ShowCellSelection = NumberStore.GetInt32(6476) != 0;
			this.TreeListColumnName.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6480)));
			this.TreeListColumnName.Text = StringStore.Get(36272);
			this.TreeListColumnName.TextNonDisplay = "";
			this.TreeListColumnName.Visible = NumberStore.GetInt32(6484) != 0;
			this.TreeListColumnName.Width = NumberStore.GetInt32(6488);
			this.TreeListColumnName.WordWrap = NumberStore.GetInt32(6492) != 0;
			// 
			// TreeListColumnLastMod
			// 
			this.TreeListColumnLastMod.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6496)));
			this.TreeListColumnLastMod.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6500)));
			this.TreeListColumnLastMod.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6504)));
			this.TreeListColumnLastMod.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6508)));
			this.TreeListColumnLastMod.AllowEdit = NumberStore.GetInt32(6512) != 0;
			this.TreeListColumnLastMod.AllowResize = NumberStore.GetInt32(6516) != 0;
			this.TreeListColumnLastMod.ColumnImage = null;
			this.TreeListColumnLastMod.DataPropertyName = "";
			this.TreeListColumnLastMod.Filter = null;
			this.TreeListColumnLastMod.FormatString = "";
			this.TreeListColumnLastMod.Grouped = NumberStore.GetInt32(6520) != 0;
			this.TreeListColumnLastMod.GroupLevel = NumberStore.GetInt32(6524);
			this.TreeListColumnLastMod.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6528)));
			this.TreeListColumnLastMod.MinWidth = NumberStore.GetInt32(6532);
			this.TreeListColumnLastMod.Name = StringStore.Get(36291);
			this.TreeListColumnLastMod.ShowCellSelection = NumberStore.GetInt32(6536) != 0;
			this.TreeListColumnLastMod.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6540)));
			this.TreeListColumnLastMod.Text = StringStore.Get(36342);
			this.TreeListColumnLastMod.TextNonDisplay = "";
			this.TreeListColumnLastMod.Visible = NumberStore.GetInt32(6544) != 0;
			this.TreeListColumnLastMod.Width = NumberStore.GetInt32(6548);
			this.TreeListColumnLastMod.WordWrap = NumberStore.GetInt32(6552) != 0;
			// 
			// TreeListColumnAddInfo
			// 
			this.TreeListColumnAddInfo.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6556)));
			this.TreeListColumnAddInfo.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6560)));
			this.TreeListColumnAddInfo.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6564)));
			this.TreeListColumnAddInfo.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6568)));
			this.TreeListColumnAddInfo.AllowEdit = NumberStore.GetInt32(6572) != 0;
			this.TreeListColumnAddInfo.AllowResize = NumberStore.GetInt32(6576) != 0;
			this.TreeListColumnAddInfo.ColumnImage = null;
			this.TreeListColumnAddInfo.DataPropertyName = "";
			this.TreeListColumnAddInfo.Filter = null;
			this.TreeListColumnAddInfo.FormatString = "";
			this.TreeListColumnAddInfo.Grouped = NumberStore.GetInt32(6580) != 0;
			this.TreeListColumnAddInfo.GroupLevel = NumberStore.GetInt32(6584);
			this.TreeListColumnAddInfo.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6588)));
			this.TreeListColumnAddInfo.MinWidth = NumberStore.GetInt32(6592);
			this.TreeListColumnAddInfo.Name = StringStore.Get(36375);
			this.TreeListColumnAddInfo.ShowCellSelection = NumberStore.GetInt32(6596) != 0;
			this.TreeListColumnAddInfo.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6600)));
			this.TreeListColumnAddInfo.Text = StringStore.Get(36426);
			this.TreeListColumnAddInfo.TextNonDisplay = "";
			this.TreeListColumnAddInfo.Visible = NumberStore.GetInt32(6604) != 0;
			this.TreeListColumnAddInfo.Width = NumberStore.GetInt32(6608);
			this.TreeListColumnAddInfo.WordWrap = NumberStore.GetInt32(6612) != 0;
			// 
			// TreeListColumnLOG
			// 
			this.TreeListColumnLOG.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6616)));
			this.TreeListColumnLOG.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6620)));
			this.TreeListColumnLOG.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6624)));
			this.TreeListColumnLOG.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6628)));
			this.TreeListColumnLOG.AllowEdit = NumberStore.GetInt32(6632) != 0;
			this.TreeListColumnLOG.AllowResize = NumberStore.GetInt32(6636) != 0;
			this.TreeListColumnLOG.ColumnImage = null;
			this.TreeListColumnLOG.DataPropertyName = "";
			this.TreeListColumnLOG.Filter = null;
			this.TreeListColumnLOG.FormatString = "";
			this.TreeListColumnLOG.Grouped = NumberStore.GetInt32(6640) != 0;
			this.TreeListColumnLOG.GroupLevel = NumberStore.GetInt32(6644);
			this.TreeListColumnLOG.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6648)));
			this.TreeListColumnLOG.MinWidth = NumberStore.GetInt32(6652);
			this.TreeListColumnLOG.Name = StringStore.Get(36459);
			this.TreeListColumnLOG.ShowCellSelection = NumberStore.GetInt32(6656) != 0;
			this.TreeListColumnLOG.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6660)));
			this.TreeListColumnLOG.Text = StringStore.Get(36490);
			this.TreeListColumnLOG.TextNonDisplay = "";
			this.TreeListColumnLOG.Visible = NumberStore.GetInt32(6664) != 0;
			this.TreeListColumnLOG.Width = NumberStore.GetInt32(6668);
			this.TreeListColumnLOG.WordWrap = NumberStore.GetInt32(6672) != 0;
			// 
			// TreeListColumnAction
			// 
			this.TreeListColumnAction.AlignCellHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6676)));
			this.TreeListColumnAction.AlignCellVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6680)));
			this.TreeListColumnAction.AlignHeaderHorizontal = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6684)));
			this.TreeListColumnAction.AlignHeaderVertical = ((System.Drawing.StringAlignment)(NumberStore.GetInt32(6688)));
			this.TreeListColumnAction.AllowEdit = NumberStore.GetInt32(6692) != 0;
			this.TreeListColumnAction.AllowResize = NumberStore.GetInt32(6696) != 0;
			this.TreeListColumnAction.ColumnImage = null;
			this.TreeListColumnAction.DataPropertyName = "";
			this.TreeListColumnAction.Filter = null;
			this.TreeListColumnAction.FormatString = "";
			this.TreeListColumnAction.Grouped = NumberStore.GetInt32(6700) != 0;
			this.TreeListColumnAction.GroupLevel = NumberStore.GetInt32(6704);
			this.TreeListColumnAction.HeaderFormatFlags = ((System.Drawing.StringFormatFlags)(NumberStore.GetInt32(6708)));
			this.TreeListColumnAction.MinWidth = NumberStore.GetInt32(6712);
			this.TreeListColumnAction.Name = StringStore.Get(36501);
			this.TreeListColumnAction.ShowCellSelection = NumberStore.GetInt32(6716) != 0;
			this.TreeListColumnAction.SortDirection = ((System.Windows.Forms.SortOrder)(NumberStore.GetInt32(6720)));
			this.TreeListColumnAction.Text = StringStore.Get(36544);
			this.TreeListColumnAction.TextNonDisplay = "";
			this.TreeListColumnAction.Visible = NumberStore.GetInt32(6724) != 0;
			this.TreeListColumnAction.Width = NumberStore.GetInt32(6728);
			this.TreeListColumnAction.WordWrap = NumberStore.GetInt32(6732) != 0;
			// 
			// ContextMenuStripGrid
			// 
			this.ContextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemContextMenuJobStop, this.ToolStripMenuItemContextMenuJobPause, this.ToolStripMenuItemContextMenuJobStart, this.ToolStripSeparator2, this.ToolStripMenuItemContextMenuJobAdd, this.ToolStripMenuItemContextMenuJobEdit, this.ToolStripMenuItemContextMenuJobDelete, this.ToolStripMenuItemContextMenuJobMultiEdit, this.ToolStripMenuItemContextMenuJobMenuFolderAdd, this.ToolStripMenuItemContextMenuJobCopy, this.ToolStripSeparator4, this.ToolStripMenuItemContextMenuJobRefresh, this.ToolStripMenuItemContextMenuJobImport, this.ToolStripMenuItemContextMenuJobExport });
			this.ContextMenuStripGrid.Name = StringStore.Get(36567);
			this.ContextMenuStripGrid.RenderMode = ((System.Windows.Forms.ToolStripRenderMode)(NumberStore.GetInt32(6796)));
			this.HelpProvider1.SetShowHelp(this.ContextMenuStripGrid, ((bool)(resources.GetObject(StringStore.Get(36608)))));
			resources.ApplyResources(this.ContextMenuStripGrid, StringStore.Get(36567));
			// 
			// ToolStripMenuItemContextMenuJobStop
			// 
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobStop, StringStore.Get(36667));
			this.ToolStripMenuItemContextMenuJobStop.Image = Resources.stop;
			this.ToolStripMenuItemContextMenuJobStop.Name = StringStore.Get(36667);
			this.ToolStripMenuItemContextMenuJobStop.Click += new System.EventHandler(this.ToolStripMenuItemStop_Click);
			// 
			// ToolStripMenuItemContextMenuJobPause
			// 
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobPause, StringStore.Get(36716));
			this.ToolStripMenuItemContextMenuJobPause.Image = Resources.media_pause;
			this.ToolStripMenuItemContextMenuJobPause.Name = StringStore.Get(36716);
			this.ToolStripMenuItemContextMenuJobPause.Click += new System.EventHandler(this.ToolStripMenuItemPause_Click);
			// 
			// ToolStripMenuItemContextMenuJobStart
			// 
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobStart, StringStore.Get(36761));
			this.ToolStripMenuItemContextMenuJobStart.Image = Resources.media_play_green;
			this.ToolStripMenuItemContextMenuJobStart.Name = StringStore.Get(36761);
			this.ToolStripMenuItemContextMenuJobStart.Click += new System.EventHandler(this.ToolStripMenuItemStart_Click);
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = StringStore.Get(36808);
			resources.ApplyResources(this.ToolStripSeparator2, StringStore.Get(36808));
			// 
			// ToolStripMenuItemContextMenuJobAdd
			// 
			this.ToolStripMenuItemContextMenuJobAdd.Image = Resources.folder_add;
			this.ToolStripMenuItemContextMenuJobAdd.Name = StringStore.Get(36847);
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobAdd, StringStore.Get(36847));
			this.ToolStripMenuItemContextMenuJobAdd.Click += new System.EventHandler(this.ToolStripMenuItemJobAdd_Click);
			// 
			// ToolStripMenuItemContextMenuJobEdit
			// 
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobEdit, StringStore.Get(36888));
			this.ToolStripMenuItemContextMenuJobEdit.Image = Resources.folder_edit;
			this.ToolStripMenuItemContextMenuJobEdit.Name = StringStore.Get(36888);
			this.ToolStripMenuItemContextMenuJobEdit.Click += new System.EventHandler(this.ToolStripMenuItemJobEdit_Click);
			// 
			// ToolStripMenuItemContextMenuJobDelete
			// 
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobDelete, StringStore.Get(36931));
			this.ToolStripMenuItemContextMenuJobDelete.Image = Resources.folder_delete;
			this.ToolStripMenuItemContextMenuJobDelete.Name = StringStore.Get(36931);
			this.ToolStripMenuItemContextMenuJobDelete.Click += new System.EventHandler(this.ToolStripMenuItemJobDelete_Click);
			// 
			// ToolStripMenuItemContextMenuJobMultiEdit
			// 
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobMultiEdit, StringStore.Get(36978));
			this.ToolStripMenuItemContextMenuJobMultiEdit.Image = Resources.folders;
			this.ToolStripMenuItemContextMenuJobMultiEdit.Name = StringStore.Get(36978);
			this.ToolStripMenuItemContextMenuJobMultiEdit.Click += new System.EventHandler(this.ToolStripMenuItemJobMultiEdit_Click);
			// 
			// ToolStripMenuItemContextMenuJobMenuFolderAdd
			// 
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobMenuFolderAdd, StringStore.Get(37031));
			this.ToolStripMenuItemContextMenuJobMenuFolderAdd.Image = Resources.folder;
			this.ToolStripMenuItemContextMenuJobMenuFolderAdd.Name = StringStore.Get(37031);
			this.ToolStripMenuItemContextMenuJobMenuFolderAdd.Click += new System.EventHandler(this.ToolStripMenuItemJobFolderAdd_Click);
			// 
			// ToolStripMenuItemContextMenuJobCopy
			// 
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobCopy, StringStore.Get(37074));
			this.ToolStripMenuItemContextMenuJobCopy.Image = Resources.copy;
			this.ToolStripMenuItemContextMenuJobCopy.Name = StringStore.Get(37074);
			this.ToolStripMenuItemContextMenuJobCopy.Click += new System.EventHandler(this.ToolStripMenuItemJobCopy_Click);
			// 
			// ToolStripSeparator4
			// 
			this.ToolStripSeparator4.Name = StringStore.Get(37117);
			resources.ApplyResources(this.ToolStripSeparator4, StringStore.Get(37117));
			// 
			// ToolStripMenuItemContextMenuJobRefresh
			// 
			this.ToolStripMenuItemContextMenuJobRefresh.Image = Resources.folder_refresh;
			this.ToolStripMenuItemContextMenuJobRefresh.Name = StringStore.Get(37156);
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobRefresh, StringStore.Get(37156));
			this.ToolStripMenuItemContextMenuJobRefresh.Click += new System.EventHandler(this.ToolStripMenuItemJobRefresh_Click);
			// 
			// ToolStripMenuItemContextMenuJobImport
			// 
			this.ToolStripMenuItemContextMenuJobImport.Image = Resources.import;
			this.ToolStripMenuItemContextMenuJobImport.Name = StringStore.Get(37223);
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobImport, StringStore.Get(37223));
			this.ToolStripMenuItemContextMenuJobImport.Click += new System.EventHandler(this.ToolStripMenuItemJobImport_Click);
			// 
			// ToolStripMenuItemContextMenuJobExport
			// 
			this.ToolStripMenuItemContextMenuJobExport.Image = Resources.export;
			this.ToolStripMenuItemContextMenuJobExport.Name = StringStore.Get(37270);
			resources.ApplyResources(this.ToolStripMenuItemContextMenuJobExport, StringStore.Get(37270));
			this.ToolStripMenuItemContextMenuJobExport.Click += new System.EventHandler(this.ToolStripMenuItemJobExport_Click);
			// 
			// TabControl1
			// 
			this.TabControl1.Controls.Add(this.TabPageLogging);
			resources.ApplyResources(this.TabControl1, StringStore.Get(37317));
			this.TabControl1.Name = StringStore.Get(37317);
			this.TabControl1.SelectedIndex = NumberStore.GetInt32(6800);
			this.HelpProvider1.SetShowHelp(this.TabControl1, ((bool)(resources.GetObject(StringStore.Get(37348)))));
			this.TabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl1_Selected);
			// 
			// TabPageLogging
			// 
			this.TabPageLogging.Controls.Add(this.RichTextBoxLogging);
			resources.ApplyResources(this.TabPageLogging, StringStore.Get(37397));
			this.TabPageLogging.Name = StringStore.Get(37397);
			this.HelpProvider1.SetShowHelp(this.TabPageLogging, ((bool)(resources.GetObject(StringStore.Get(37434)))));
			this.TabPageLogging.UseVisualStyleBackColor = NumberStore.GetInt32(6804) != 0;
			// 
			// RichTextBoxLogging
			// 
			this.RichTextBoxLogging.BackColor = System.Drawing.SystemColors.Window;
			this.RichTextBoxLogging.ContextMenuStrip = this.ContextMenuStripLog;
			resources.ApplyResources(this.RichTextBoxLogging, StringStore.Get(37489));
			this.RichTextBoxLogging.Name = StringStore.Get(37489);
			this.RichTextBoxLogging.ReadOnly = NumberStore.GetInt32(6808) != 0;
			this.HelpProvider1.SetShowHelp(this.RichTextBoxLogging, ((bool)(resources.GetObject(StringStore.Get(37534)))));
			this.RichTextBoxLogging.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RichTextBoxLogging_LinkClicked);
			// 
			// ContextMenuStripLog
			// 
			this.ContextMenuStripLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemContextMenuLogClearLog, this.ToolStripMenuItemContextMenuLogCopyToClipboard });
			this.ContextMenuStripLog.Name = StringStore.Get(37597);
			this.HelpProvider1.SetShowHelp(this.ContextMenuStripLog, ((bool)(resources.GetObject(StringStore.Get(37652)))));
			resources.ApplyResources(this.ContextMenuStripLog, StringStore.Get(37597));
			// 
			// ToolStripMenuItemContextMenuLogClearLog
			// 
			this.ToolStripMenuItemContextMenuLogClearLog.Image = Resources.folder;
			this.ToolStripMenuItemContextMenuLogClearLog.Name = StringStore.Get(37725);
			resources.ApplyResources(this.ToolStripMenuItemContextMenuLogClearLog, StringStore.Get(37725));
			this.ToolStripMenuItemContextMenuLogClearLog.Click += new System.EventHandler(this.ToolStripMenuItemContextMenuLogClearLog_Click);
			// 
			// ToolStripMenuItemContextMenuLogCopyToClipboard
			// 
			this.ToolStripMenuItemContextMenuLogCopyToClipboard.Image = Resources.cut;
			this.ToolStripMenuItemContextMenuLogCopyToClipboard.Name = StringStore.Get(37784);
			resources.ApplyResources(this.ToolStripMenuItemContextMenuLogCopyToClipboard, StringStore.Get(37784));
			this.ToolStripMenuItemContextMenuLogCopyToClipboard.Click += new System.EventHandler(this.ToolStripMenuItemContextMenuLogCopyToClipboard_Click);
			// 
			// TextBox5
			// 
			resources.ApplyResources(this.TextBox5, StringStore.Get(18781));
			this.TextBox5.AutoCompleteMode = ((System.Windows.Forms.AutoCompleteMode)(NumberStore.GetInt32(6824)));
			this.TextBox5.AutoCompleteSource = ((System.Windows.Forms.AutoCompleteSource)(NumberStore.GetInt32(6828)));
			this.TextBox5.Name = StringStore.Get(18781);
			this.HelpProvider1.SetShowHelp(this.TextBox5, ((bool)(resources.GetObject(StringStore.Get(37851)))));
			this.TextBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox5_KeyPress);
			// 
			// Label3
			// 
			resources.ApplyResources(this.Label3, StringStore.Get(18727));
			this.Label3.Name = StringStore.Get(18727);
			this.HelpProvider1.SetShowHelp(this.Label3, ((bool)(resources.GetObject(StringStore.Get(37892)))));
			// 
			// Button2
			// 
			resources.ApplyResources(this.Button2, StringStore.Get(18756));
			this.Button2.Name = StringStore.Get(18756);
			this.HelpProvider1.SetShowHelp(this.Button2, ((bool)(resources.GetObject(StringStore.Get(37939)))));
			this.Button2.UseVisualStyleBackColor = NumberStore.GetInt32(6832) != 0;
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			// 
			// NotifyIcon1
			// 
			this.NotifyIcon1.ContextMenuStrip = this.ContextMenuStrip1;
			resources.ApplyResources(this.NotifyIcon1, StringStore.Get(37982));
			this.NotifyIcon1.BalloonTipClicked += new System.EventHandler(this.NotifyIcon1_BalloonTipClicked);
			this.NotifyIcon1.DoubleClick += new System.EventHandler(this.NotifyIcon1_DoubleClick);
			// 
			// ContextMenuStrip1
			// 
			this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemTrayShow, this.ToolStripMenuItemTrayStart, this.ToolStripSeparator6, this.ToolStripMenuItemTrayExit, this.ToolStripSeparator7, this.ToolStripMenuItemTrayViewLog });
			this.ContextMenuStrip1.Name = StringStore.Get(38003);
			this.ContextMenuStrip1.RenderMode = ((System.Windows.Forms.ToolStripRenderMode)(NumberStore.GetInt32(6864)));
			this.HelpProvider1.SetShowHelp(this.ContextMenuStrip1, ((bool)(resources.GetObject(StringStore.Get(38036)))));
			resources.ApplyResources(this.ContextMenuStrip1, StringStore.Get(38095));
			// 
			// ToolStripMenuItemTrayShow
			// 
			this.ToolStripMenuItemTrayShow.Image = Resources.arrow_down_blue;
			this.ToolStripMenuItemTrayShow.Name = StringStore.Get(38136);
			resources.ApplyResources(this.ToolStripMenuItemTrayShow, StringStore.Get(38136));
			this.ToolStripMenuItemTrayShow.Click += new System.EventHandler(this.ToolStripMenuItemTrayShow_Click);
			// 
			// ToolStripMenuItemTrayStart
			// 
			this.ToolStripMenuItemTrayStart.Image = Resources.arrow_up_green;
			this.ToolStripMenuItemTrayStart.Name = StringStore.Get(38187);
			resources.ApplyResources(this.ToolStripMenuItemTrayStart, StringStore.Get(38187));
			this.ToolStripMenuItemTrayStart.Click += new System.EventHandler(this.ToolStripMenuItemTrayStart_Click);
			// 
			// ToolStripSeparator6
			// 
			this.ToolStripSeparator6.Name = StringStore.Get(38236);
			resources.ApplyResources(this.ToolStripSeparator6, StringStore.Get(38236));
			// 
			// ToolStripMenuItemTrayExit
			// 
			this.ToolStripMenuItemTrayExit.Image = Resources.replace;
			this.ToolStripMenuItemTrayExit.Name = StringStore.Get(38275);
			resources.ApplyResources(this.ToolStripMenuItemTrayExit, StringStore.Get(38275));
			this.ToolStripMenuItemTrayExit.Click += new System.EventHandler(this.ToolStripMenuItemMonitorServiceStart_Click);
			// 
			// ToolStripSeparator7
			// 
			this.ToolStripSeparator7.Name = StringStore.Get(38322);
			resources.ApplyResources(this.ToolStripSeparator7, StringStore.Get(38322));
			// 
			// ToolStripMenuItemTrayViewLog
			// 
			this.ToolStripMenuItemTrayViewLog.Name = StringStore.Get(38361);
			resources.ApplyResources(this.ToolStripMenuItemTrayViewLog, StringStore.Get(38361));
			this.ToolStripMenuItemTrayViewLog.Click += new System.EventHandler(this.ToolStripMenuItemMonitorServiceViewLog_Click);
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = StringStore.Get(38404);
			resources.ApplyResources(this.ToolStripSeparator1, StringStore.Get(38404));
			// 
			// ToolStripMenuItemMonitorServiceViewLog
			// 
			this.ToolStripMenuItemMonitorServiceViewLog.Name = StringStore.Get(38443);
			resources.ApplyResources(this.ToolStripMenuItemMonitorServiceViewLog, StringStore.Get(38443));
			this.ToolStripMenuItemMonitorServiceViewLog.Click += new System.EventHandler(this.ToolStripMenuItemMonitorServiceViewLog_Click);
			// 
			// ImageList1
			// 
			this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringStore.Get(38486))));
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList1.Images.SetKeyName(NumberStore.GetInt32(6868), StringStore.Get(38547));
			this.ImageList1.Images.SetKeyName(NumberStore.GetInt32(6872), StringStore.Get(38566));
			this.ImageList1.Images.SetKeyName(NumberStore.GetInt32(6876), StringStore.Get(38593));
			this.ImageList1.Images.SetKeyName(NumberStore.GetInt32(6880), StringStore.Get(38616));
			this.ImageList1.Images.SetKeyName(NumberStore.GetInt32(6884), StringStore.Get(38639));
			this.ImageList1.Images.SetKeyName(NumberStore.GetInt32(6888), StringStore.Get(38670));
			this.ImageList1.Images.SetKeyName(NumberStore.GetInt32(6892), StringStore.Get(38687));
			// 
			// Timer1
			// 
			this.Timer1.Interval = NumberStore.GetInt32(6896);
			this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
			// 
			// OpenFileDialog1
			// 
			this.OpenFileDialog1.DefaultExt = StringStore.Get(38706);
			resources.ApplyResources(this.OpenFileDialog1, StringStore.Get(38713));
			// 
			// StatusStrip1
			// 
			this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripStatusLabel5, this.ToolStripStatusLabel1, this.ToolStripStatusLabel2, this.ToolStripStatusLabel3, this.ToolStripStatusLabel4, this.ToolStripStatusLabel6 });
			resources.ApplyResources(this.StatusStrip1, StringStore.Get(38742));
			this.StatusStrip1.Name = StringStore.Get(38742);
			this.HelpProvider1.SetShowHelp(this.StatusStrip1, ((bool)(resources.GetObject(StringStore.Get(38765)))));
			// 
			// ToolStripStatusLabel5
			// 
			this.ToolStripStatusLabel5.Image = Resources.gear_run;
			resources.ApplyResources(this.ToolStripStatusLabel5, StringStore.Get(38806));
			this.ToolStripStatusLabel5.Name = StringStore.Get(38806);
			this.ToolStripStatusLabel5.Padding = new System.Windows.Forms.Padding(NumberStore.GetInt32(6928), NumberStore.GetInt32(6932), NumberStore.GetInt32(6936), NumberStore.GetInt32(6940));
			this.ToolStripStatusLabel5.Click += new System.EventHandler(this.ToolStripStatusLabel5_Click);
			// 
			// ToolStripStatusLabel1
			// 
			this.ToolStripStatusLabel1.Image = Resources.folders;
			resources.ApplyResources(this.ToolStripStatusLabel1, StringStore.Get(38861));
			this.ToolStripStatusLabel1.Name = StringStore.Get(38861);
			this.ToolStripStatusLabel1.Padding = new System.Windows.Forms.Padding(NumberStore.GetInt32(6944), NumberStore.GetInt32(6948), NumberStore.GetInt32(6952), NumberStore.GetInt32(6956));
			// 
			// ToolStripStatusLabel2
			// 
			resources.ApplyResources(this.ToolStripStatusLabel2, StringStore.Get(38916));
			this.ToolStripStatusLabel2.Name = StringStore.Get(38916);
			this.ToolStripStatusLabel2.Spring = NumberStore.GetInt32(6960) != 0;
			// 
			// ToolStripStatusLabel3
			// 
			this.ToolStripStatusLabel3.Image = Resources.information_icon;
			this.ToolStripStatusLabel3.Name = StringStore.Get(38969);
			resources.ApplyResources(this.ToolStripStatusLabel3, StringStore.Get(38969));
			this.ToolStripStatusLabel3.Click += new System.EventHandler(this.ToolStripStatusLabelMessages_Click);
			// 
			// ToolStripStatusLabel4
			// 
			this.ToolStripStatusLabel4.Image = Resources.warning_status;
			this.ToolStripStatusLabel4.Name = StringStore.Get(39018);
			resources.ApplyResources(this.ToolStripStatusLabel4, StringStore.Get(39018));
			this.ToolStripStatusLabel4.Click += new System.EventHandler(this.ToolStripStatusLabelMessages_Click);
			// 
			// ToolStripStatusLabel6
			// 
			this.ToolStripStatusLabel6.Image = Resources.error_status;
			this.ToolStripStatusLabel6.Name = StringStore.Get(39073);
			resources.ApplyResources(this.ToolStripStatusLabel6, StringStore.Get(39073));
			this.ToolStripStatusLabel6.Click += new System.EventHandler(this.ToolStripStatusLabelMessages_Click);
			// 
			// ButtonJobAdd
			// 
			resources.ApplyResources(this.ButtonJobAdd, StringStore.Get(39124));
			this.ButtonJobAdd.Image = Resources.folder_add;
			this.ButtonJobAdd.Name = StringStore.Get(39124);
			this.HelpProvider1.SetShowHelp(this.ButtonJobAdd, ((bool)(resources.GetObject(StringStore.Get(39143)))));
			this.ButtonJobAdd.UseVisualStyleBackColor = NumberStore.GetInt32(6964) != 0;
			this.ButtonJobAdd.Click += new System.EventHandler(this.ButtonJobAdd_Click);
			// 
			// ToolStripMenuItemHelp
			// 
			this.ToolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemAbout, this.ToolStripMenuItemAdminMode, this.ToolStripMenuItem6, this.ToolStripMenuItemBackup, this.ToolStripMenuItemRestore, this.ToolStripSeparator8, this.ToolStripMenuItemMonitorServiceViewLog });
			this.ToolStripMenuItemHelp.Name = StringStore.Get(39180);
			resources.ApplyResources(this.ToolStripMenuItemHelp, StringStore.Get(39180));
			// 
			// ToolStripMenuItemAbout
			// 
			this.ToolStripMenuItemAbout.Image = Resources.wrench;
			this.ToolStripMenuItemAbout.Name = StringStore.Get(39223);
			resources.ApplyResources(this.ToolStripMenuItemAbout, StringStore.Get(39223));
			this.ToolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripMenuItemAbout_Click);
			// 
			// ToolStripMenuItem6
			// 
			this.ToolStripMenuItem6.Name = StringStore.Get(39282);
			resources.ApplyResources(this.ToolStripMenuItem6, StringStore.Get(39282));
			// 
			// ToolStripMenuItemBackup
			// 
			this.ToolStripMenuItemBackup.Image = Resources.file_backup;
			this.ToolStripMenuItemBackup.Name = StringStore.Get(39323);
			resources.ApplyResources(this.ToolStripMenuItemBackup, StringStore.Get(39323));
			// 
			// ToolStripMenuItemRestore
			// 
			this.ToolStripMenuItemRestore.Image = Resources.file_restore;
			this.ToolStripMenuItemRestore.Name = StringStore.Get(39370);
			resources.ApplyResources(this.ToolStripMenuItemRestore, StringStore.Get(39370));
			// 
			// ToolStripSeparator8
			// 
			this.ToolStripSeparator8.Name = StringStore.Get(39407);
			resources.ApplyResources(this.ToolStripSeparator8, StringStore.Get(39407));
			// 
			// ToolStripMenuItemJob
			// 
			this.ToolStripMenuItemJob.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemJobStop, this.ToolStripMenuItemJobPause, this.ToolStripMenuItemJobStart, this.ToolStripSeparator3, this.ToolStripMenuItemJobAdd, this.ToolStripMenuItemJobEdit, this.ToolStripMenuItemJobDelete, this.ToolStripMenuItemJobMultiEdit, this.ToolStripMenuItemJobFolderAdd, this.ToolStripMenuItemJobCopy, this.ToolStripSeparator5, this.ToolStripMenuItemJobRefresh, this.ToolStripMenuItemJobImport, this.ToolStripMenuItemJobExport });
			this.ToolStripMenuItemJob.Name = StringStore.Get(39446);
			resources.ApplyResources(this.ToolStripMenuItemJob, StringStore.Get(39446));
			// 
			// ToolStripMenuItemJobStop
			// 
			resources.ApplyResources(this.ToolStripMenuItemJobStop, StringStore.Get(39503));
			this.ToolStripMenuItemJobStop.Image = Resources.stop;
			this.ToolStripMenuItemJobStop.Name = StringStore.Get(39503);
			this.ToolStripMenuItemJobStop.Click += new System.EventHandler(this.ToolStripMenuItemStop_Click);
			// 
			// ToolStripMenuItemJobPause
			// 
			resources.ApplyResources(this.ToolStripMenuItemJobPause, StringStore.Get(39574));
			this.ToolStripMenuItemJobPause.Image = Resources.media_pause;
			this.ToolStripMenuItemJobPause.Name = StringStore.Get(39574);
			this.ToolStripMenuItemJobPause.Click += new System.EventHandler(this.ToolStripMenuItemPause_Click);
			// 
			// ToolStripMenuItemJobStart
			// 
			resources.ApplyResources(this.ToolStripMenuItemJobStart, StringStore.Get(39641));
			this.ToolStripMenuItemJobStart.Image = Resources.media_play_green;
			this.ToolStripMenuItemJobStart.Name = StringStore.Get(39641);
			this.ToolStripMenuItemJobStart.Click += new System.EventHandler(this.ToolStripMenuItemStart_Click);
			// 
			// ToolStripSeparator3
			// 
			this.ToolStripSeparator3.Name = StringStore.Get(39710);
			resources.ApplyResources(this.ToolStripSeparator3, StringStore.Get(39710));
			// 
			// ToolStripMenuItemJobAdd
			// 
			this.ToolStripMenuItemJobAdd.Image = Resources.folder_add;
			this.ToolStripMenuItemJobAdd.Name = StringStore.Get(39751);
			resources.ApplyResources(this.ToolStripMenuItemJobAdd, StringStore.Get(39751));
			this.ToolStripMenuItemJobAdd.Click += new System.EventHandler(this.ToolStripMenuItemJobAdd_Click);
			// 
			// ToolStripMenuItemJobEdit
			// 
			resources.ApplyResources(this.ToolStripMenuItemJobEdit, StringStore.Get(39814));
			this.ToolStripMenuItemJobEdit.Image = Resources.folder_edit;
			this.ToolStripMenuItemJobEdit.Name = StringStore.Get(39814);
			this.ToolStripMenuItemJobEdit.Click += new System.EventHandler(this.ToolStripMenuItemJobEdit_Click);
			// 
			// ToolStripMenuItemJobDelete
			// 
			resources.ApplyResources(this.ToolStripMenuItemJobDelete, StringStore.Get(39879));
			this.ToolStripMenuItemJobDelete.Image = Resources.folder_delete;
			this.ToolStripMenuItemJobDelete.Name = StringStore.Get(39879);
			this.ToolStripMenuItemJobDelete.Click += new System.EventHandler(this.ToolStripMenuItemJobDelete_Click);
			// 
			// ToolStripMenuItemJobMultiEdit
			// 
			resources.ApplyResources(this.ToolStripMenuItemJobMultiEdit, StringStore.Get(39948));
			this.ToolStripMenuItemJobMultiEdit.Image = Resources.folders;
			this.ToolStripMenuItemJobMultiEdit.Name = StringStore.Get(39948);
			this.ToolStripMenuItemJobMultiEdit.Click += new System.EventHandler(this.ToolStripMenuItemJobMultiEdit_Click);
			// 
			// ToolStripMenuItemJobFolderAdd
			// 
			resources.ApplyResources(this.ToolStripMenuItemJobFolderAdd, StringStore.Get(40023));
			this.ToolStripMenuItemJobFolderAdd.Image = Resources.folder;
			this.ToolStripMenuItemJobFolderAdd.Name = StringStore.Get(40023);
			this.ToolStripMenuItemJobFolderAdd.Click += new System.EventHandler(this.ToolStripMenuItemJobFolderAdd_Click);
			// 
			// ToolStripMenuItemJobCopy
			// 
			resources.ApplyResources(this.ToolStripMenuItemJobCopy, StringStore.Get(40088));
			this.ToolStripMenuItemJobCopy.Image = Resources.copy;
			this.ToolStripMenuItemJobCopy.Name = StringStore.Get(40088);
			this.ToolStripMenuItemJobCopy.Click += new System.EventHandler(this.ToolStripMenuItemJobCopy_Click);
			// 
			// ToolStripSeparator5
			// 
			this.ToolStripSeparator5.Name = StringStore.Get(40153);
			resources.ApplyResources(this.ToolStripSeparator5, StringStore.Get(40153));
			// 
			// ToolStripMenuItemJobRefresh
			// 
			this.ToolStripMenuItemJobRefresh.Image = Resources.folder_refresh;
			this.ToolStripMenuItemJobRefresh.Name = StringStore.Get(40192);
			resources.ApplyResources(this.ToolStripMenuItemJobRefresh, StringStore.Get(40192));
			this.ToolStripMenuItemJobRefresh.Click += new System.EventHandler(this.ToolStripMenuItemJobRefresh_Click);
			// 
			// ToolStripMenuItemJobImport
			// 
			this.ToolStripMenuItemJobImport.Image = Resources.import;
			this.ToolStripMenuItemJobImport.Name = StringStore.Get(40259);
			resources.ApplyResources(this.ToolStripMenuItemJobImport, StringStore.Get(40259));
			this.ToolStripMenuItemJobImport.Click += new System.EventHandler(this.ToolStripMenuItemJobImport_Click);
			// 
			// ToolStripMenuItemJobExport
			// 
			this.ToolStripMenuItemJobExport.Image = Resources.export;
			this.ToolStripMenuItemJobExport.Name = StringStore.Get(40328);
			resources.ApplyResources(this.ToolStripMenuItemJobExport, StringStore.Get(40328));
			this.ToolStripMenuItemJobExport.Click += new System.EventHandler(this.ToolStripMenuItemJobExport_Click);
			// 
			// ToolStripMenuItemTools
			// 
			this.ToolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemMonitorServiceStart, this.ToolStripSeparator1, this.ToolStripMenuItemLicense, this.LicenseDelete, this.ToolStripSeparatorTools, this.ToolStripMenuItemOnline, this.ToolStripMenuItemBugrep, this.ToolStripMenuItemDebug, this.ToolStripSeparator9, this.ToolStripMenuItemHelpAbout, this.ToolStripMenuItemToolsViewLog });
			this.ToolStripMenuItemTools.Name = StringStore.Get(40397);
			resources.ApplyResources(this.ToolStripMenuItemTools, StringStore.Get(40397));
			// 
			// ToolStripMenuItemMonitorServiceStart
			// 
			this.ToolStripMenuItemMonitorServiceStart.Image = Resources.replace;
			this.ToolStripMenuItemMonitorServiceStart.Name = StringStore.Get(40440);
			resources.ApplyResources(this.ToolStripMenuItemMonitorServiceStart, StringStore.Get(40440));
			this.ToolStripMenuItemMonitorServiceStart.Click += new System.EventHandler(this.ToolStripMenuItemMonitorServiceStart_Click);
			// 
			// ToolStripMenuItemLicense
			// 
			this.ToolStripMenuItemLicense.Image = Resources.lock_open;
			this.ToolStripMenuItemLicense.Name = StringStore.Get(40495);
			resources.ApplyResources(this.ToolStripMenuItemLicense, StringStore.Get(40495));
			this.ToolStripMenuItemLicense.Click += new System.EventHandler(this.ToolStripMenuItemLicense_Click);
			// 
			// LicenseDelete
			// 
			this.LicenseDelete.Image = Resources.lock_delete;
			this.LicenseDelete.Name = StringStore.Get(40542);
			resources.ApplyResources(this.LicenseDelete, StringStore.Get(40542));
			this.LicenseDelete.Click += new System.EventHandler(this.LicenseDelete_Click);
			// 
			// ToolStripSeparatorTools
			// 
			this.ToolStripSeparatorTools.Name = StringStore.Get(40597);
			resources.ApplyResources(this.ToolStripSeparatorTools, StringStore.Get(40597));
			// 
			// ToolStripMenuItemOnline
			// 
			this.ToolStripMenuItemOnline.Image = Resources.help2;
			this.ToolStripMenuItemOnline.Name = StringStore.Get(40636);
			resources.ApplyResources(this.ToolStripMenuItemOnline, StringStore.Get(40636));
			this.ToolStripMenuItemOnline.Click += new System.EventHandler(this.ToolStripMenuItemOnline_Click);
			// 
			// ToolStripMenuItemBugrep
			// 
			this.ToolStripMenuItemBugrep.Image = Resources.bug_mail;
			this.ToolStripMenuItemBugrep.Name = StringStore.Get(40685);
			resources.ApplyResources(this.ToolStripMenuItemBugrep, StringStore.Get(40685));
			this.ToolStripMenuItemBugrep.Click += new System.EventHandler(this.ToolStripMenuItemBugrep_Click);
			// 
			// ToolStripMenuItemDebug
			// 
			this.ToolStripMenuItemDebug.CheckOnClick = NumberStore.GetInt32(7108) != 0;
			this.ToolStripMenuItemDebug.Image = Resources.debug;
			this.ToolStripMenuItemDebug.Name = StringStore.Get(40738);
			resources.ApplyResources(this.ToolStripMenuItemDebug, StringStore.Get(40738));
			this.ToolStripMenuItemDebug.Click += new System.EventHandler(this.ToolStripMenuItemDebug_Click);
			// 
			// ToolStripSeparator9
			// 
			this.ToolStripSeparator9.Name = StringStore.Get(40783);
			resources.ApplyResources(this.ToolStripSeparator9, StringStore.Get(40783));
			// 
			// ToolStripMenuItemHelpAbout
			// 
			this.ToolStripMenuItemHelpAbout.Image = Resources.about;
			this.ToolStripMenuItemHelpAbout.Name = StringStore.Get(40822);
			resources.ApplyResources(this.ToolStripMenuItemHelpAbout, StringStore.Get(40822));
			this.ToolStripMenuItemHelpAbout.Click += new System.EventHandler(this.ToolStripMenuItemHelpAbout_Click);
			// 
			// ToolStripMenuItemToolsViewLog
			// 
			this.ToolStripMenuItemToolsViewLog.Name = StringStore.Get(40875);
			resources.ApplyResources(this.ToolStripMenuItemToolsViewLog, StringStore.Get(40875));
			this.ToolStripMenuItemToolsViewLog.Click += new System.EventHandler(this.ToolStripMenuItemToolsViewLog_Click);
			// 
			// PanelOptions
			// 
			resources.ApplyResources(this.PanelOptions, StringStore.Get(40930));
			this.PanelOptions.Controls.Add(this.Label3);
			this.PanelOptions.Controls.Add(this.Button2);
			this.PanelOptions.Controls.Add(this.ButtonJobAdd);
			this.PanelOptions.Controls.Add(this.TextBox5);
			this.PanelOptions.Controls.Add(this.SplitContainer1);
			this.PanelOptions.Name = StringStore.Get(40930);
			this.HelpProvider1.SetShowHelp(this.PanelOptions, ((bool)(resources.GetObject(StringStore.Get(40955)))));
			// 
			// Timer3
			// 
			this.Timer3.Interval = NumberStore.GetInt32(7112);
			this.Timer3.Tick += new System.EventHandler(this.Timer3_Tick);
			// 
			// Timer4
			// 
			this.Timer4.Enabled = NumberStore.GetInt32(7116) != 0;
			this.Timer4.Interval = NumberStore.GetInt32(7120);
			this.Timer4.Tick += new System.EventHandler(this.Timer4_Tick);
			// 
			// SaveFileDialog1
			// 
			this.SaveFileDialog1.DefaultExt = StringStore.Get(38706);
			resources.ApplyResources(this.SaveFileDialog1, StringStore.Get(40998));
			// 
			// MenuStrip1
			// 
			this.MenuStrip1.GripMargin = new System.Windows.Forms.Padding(NumberStore.GetInt32(7124));
			this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemHelp, this.ToolStripMenuItemJob, this.ToolStripMenuItemView, this.ToolStripMenuItemTools });
			resources.ApplyResources(this.MenuStrip1, StringStore.Get(41027));
			this.MenuStrip1.Name = StringStore.Get(41027);
			this.MenuStrip1.RenderMode = ((System.Windows.Forms.ToolStripRenderMode)(NumberStore.GetInt32(7148)));
			this.HelpProvider1.SetShowHelp(this.MenuStrip1, ((bool)(resources.GetObject(StringStore.Get(41046)))));
			// 
			// ToolStripMenuItemView
			// 
			this.ToolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemClearWindow });
			this.ToolStripMenuItemView.Name = StringStore.Get(41083);
			resources.ApplyResources(this.ToolStripMenuItemView, StringStore.Get(41083));
			// 
			// ToolStripMenuItemClearWindow
			// 
			this.ToolStripMenuItemClearWindow.Image = Resources.cut;
			this.ToolStripMenuItemClearWindow.Name = StringStore.Get(41124);
			resources.ApplyResources(this.ToolStripMenuItemClearWindow, StringStore.Get(41124));
			this.ToolStripMenuItemClearWindow.Click += new System.EventHandler(this.ToolStripMenuItemClearWindow_Click);
			// 
			// HelpProvider1
			// 
			resources.ApplyResources(this.HelpProvider1, StringStore.Get(26420));
			// 
			// Timer2
			// 
			this.Timer2.Interval = NumberStore.GetInt32(7160);
			this.Timer2.Tick += new System.EventHandler(this.Timer2_Tick);
			// 
			// Timer5
			// 
			this.Timer5.Interval = NumberStore.GetInt32(7164);
			this.Timer5.Tick += new System.EventHandler(this.Timer5_Tick);
			// 
			// ImageList2
			// 
			this.ImageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringStore.Get(41175))));
			this.ImageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList2.Images.SetKeyName(NumberStore.GetInt32(7168), StringStore.Get(41232));
			this.ImageList2.Images.SetKeyName(NumberStore.GetInt32(7172), StringStore.Get(41261));
			this.ImageList2.Images.SetKeyName(NumberStore.GetInt32(7176), StringStore.Get(41286));
			this.ImageList2.Images.SetKeyName(NumberStore.GetInt32(7180), StringStore.Get(41313));
			// 
			// TimerLog
			// 
			this.TimerLog.Interval = NumberStore.GetInt32(7184);
			this.TimerLog.Tick += new System.EventHandler(this.TimerLog_Tick);
			// 
			// ToolStripMenuItemAdminMode
			// 
			this.ToolStripMenuItemAdminMode.Image = Resources.uac;
			this.ToolStripMenuItemAdminMode.Name = StringStore.Get(41346);
			resources.ApplyResources(this.ToolStripMenuItemAdminMode, StringStore.Get(41346));
			this.ToolStripMenuItemAdminMode.Click += new System.EventHandler(this.ToolStripMenuItemAdminMode_Click);
			// 
			// DirectoryMonitorGUI
			// 
			resources.ApplyResources(this, StringStore.Get(9383));
			this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(NumberStore.GetInt32(7188)));
			this.Controls.Add(this.MenuStrip1);
			this.Controls.Add(this.PanelOptions);
			this.Controls.Add(this.StatusStrip1);
			this.Name = StringStore.Get(41409);
			this.HelpProvider1.SetShowHelp(this, ((bool)(resources.GetObject(StringStore.Get(28443)))));
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DirectoryMonitorGUI_FormClosing);
			this.Load += new System.EventHandler(this.DirectoryMonitorGUI_Load);
			this.ResizeEnd += new System.EventHandler(this.DirectoryMonitorGUI_ResizeEnd);
			this.LocationChanged += new System.EventHandler(this.DirectoryMonitorGUI_LocationChanged);
			this.SplitContainer1.Panel1.ResumeLayout(NumberStore.GetInt32(7192) != 0);
			this.SplitContainer1.Panel2.ResumeLayout(NumberStore.GetInt32(7196) != 0);
			((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
			this.SplitContainer1.ResumeLayout(NumberStore.GetInt32(7200) != 0);
			this.ContextMenuStripGrid.ResumeLayout(NumberStore.GetInt32(7204) != 0);
			this.TabControl1.ResumeLayout(NumberStore.GetInt32(7208) != 0);
			this.TabPageLogging.ResumeLayout(NumberStore.GetInt32(7212) != 0);
			this.ContextMenuStripLog.ResumeLayout(NumberStore.GetInt32(7216) != 0);
			this.ContextMenuStrip1.ResumeLayout(NumberStore.GetInt32(7220) != 0);
			this.StatusStrip1.ResumeLayout(NumberStore.GetInt32(7224) != 0);
			this.StatusStrip1.PerformLayout();
			this.PanelOptions.ResumeLayout(NumberStore.GetInt32(7228) != 0);
			this.PanelOptions.PerformLayout();
			this.MenuStrip1.ResumeLayout(NumberStore.GetInt32(7232) != 0);
			this.MenuStrip1.PerformLayout();
			this.ResumeLayout(NumberStore.GetInt32(7236) != 0);
			this.PerformLayout();
		}

		#endregion

	}
}
