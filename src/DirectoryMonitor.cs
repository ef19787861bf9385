/*
 * Builds the whole MenuContext window in one method: a split container with a folder grid on one
 * side and an output tab on the other, a search row, a status strip, a main menu, a tray icon with
 * its own menu, and five timers. JoinProcess first constructs every component, then suspends
 * layout on each container, configures each control and wires its events to handler methods of
 * this form, and finally resumes layout from the innermost containers outward. Most settings are
 * not literals: integers, flags, enum values and colors come from CommandInfo.DeployForm, names
 * and resource keys come from SelectionStream.DeployForm, and the rest comes from the form's
 * ComponentResourceManager. Many folder-row, main-menu and tray items share a Click handler with
 * another item, so one command can often be reached from two places.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyroNor.Core.Plugin.Contracts;

namespace DirectoryMonitor {

	/// <summary>
	/// This class represents the main user interface for the Watcher Monitor application.
	/// </summary>
	/// <remarks>
	/// This class implements the IMonitoringPluginHost interface, which enables it to act as 
	/// the host for the plugins.
	/// </remarks>
	public sealed partial class MenuContext : Form, IMonitoringPluginHost {

		/// <summary>
		/// Creates and configures every control of the form and attaches the top-level ones to this
		/// form's Controls collection. It takes no arguments and returns nothing, and its whole
		/// result lives in fields and in control trees. Those fields stay null until it runs. A
		/// second call would build a second set of controls, add them to the form again and
		/// subscribe every handler again.
		/// </summary>
		private void JoinProcess()
		{
			// components is created first because the three ContextMenuStrips, the NotifyIcon, the
			// ImageList and all five Timers are constructed with it as their container. Disposing
			// it therefore disposes each of those together. The dialogs, the HelpProvider and the
			// plain controls are created without it.
			components = new Container();
			// Every ApplyResources and GetObject call below goes through this manager, which reads
			// the resources belonging to the MenuContext type. A key with no matching entry makes
			// ApplyResources set nothing and GetObject return null.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MenuContext));
			// The renderer is a local variable rather than a field. It receives its colors further
			// down and is then assigned to folderTreeList.Renderer, which is the only place this
			// method keeps it.
			CG.Controls.Grid.Render.VistaTreeListRenderer renderer = new CG.Controls.Grid.Render.VistaTreeListRenderer();
			// All components are constructed before any of them is configured. Later lines can
			// therefore refer to objects that are not set up yet, for example a context menu
			// handed to a control before the menu's own items are added.
			mainSplitContainer = new SplitContainer();
			folderTreeList = new CG.Controls.Grid.TreeListView();
			treeColumn = new CG.Controls.Grid.Columns.TreeListImageColumn();
			column1 = new CG.Controls.Grid.Data.TreeListColumn();
			column2 = new CG.Controls.Grid.Data.TreeListColumn();
			boolColumn1 = new CG.Controls.Grid.Columns.BoolImageColumn();
			boolColumn2 = new CG.Controls.Grid.Columns.BoolImageColumn();
			boolColumn3 = new CG.Controls.Grid.Columns.BoolImageColumn();
			column3 = new CG.Controls.Grid.Data.TreeListColumn();
			column4 = new CG.Controls.Grid.Data.TreeListColumn();
			column5 = new CG.Controls.Grid.Data.TreeListColumn();
			column6 = new CG.Controls.Grid.Data.TreeListColumn();
			// The three context menus are built from separate item objects, even where an item
			// elsewhere runs the same command. A ToolStripItem belongs to one owner at a time, so
			// the folder-row menu and the outputToken drop-down each need their own instances.
			rowContextMenu = new ContextMenuStrip(components);
			containerAvailable = new ToolStripMenuItem();
			currentNames = new ToolStripMenuItem();
			rowMenuSeparator1 = new ToolStripSeparator();
			rowAddFolderItem = new ToolStripMenuItem();
			firstUserData = new ToolStripMenuItem();
			rowDeleteFolderItem = new ToolStripMenuItem();
			nextWindow = new ToolStripMenuItem();
			rowFolderItem = new ToolStripMenuItem();
			nameHandle = new ToolStripMenuItem();
			rowMenuSeparator2 = new ToolStripSeparator();
			nodeDisposed = new ToolStripMenuItem();
			rowImportItem = new ToolStripMenuItem();
			rowExportItem = new ToolStripMenuItem();
			outputTabControl = new TabControl();
			outputTabPage = new TabPage();
			outputTextBox = new RichTextBox();
			outputContextMenu = new ContextMenuStrip(components);
			activeManager = new ToolStripMenuItem();
			searchTextBox = new TextBox();
			searchLabel = new Label();
			searchButton = new Button();
			// The tray icon's image and text are not set in code. They arrive through
			// ApplyResources further down, under the key used for trayIcon.
			trayIcon = new NotifyIcon(components);
			trayContextMenu = new ContextMenuStrip(components);
			cancelList = new ToolStripMenuItem();
			currentName = new ToolStripMenuItem();
			traySeparator1 = new ToolStripSeparator();
			userDataInitialized = new ToolStripMenuItem();
			traySeparator2 = new ToolStripSeparator();
			idCache = new ToolStripMenuItem();
			helpMenuSeparator1 = new ToolStripSeparator();
			lockCount = new ToolStripMenuItem();
			stateImageList = new ImageList(components);
			// These are Windows Forms timers, which raise Tick on the UI thread. Each one is
			// created stopped, and timer3 is the only one whose Enabled value is set in this
			// method.
			timer1 = new Timer(components);
			openFileDialog = new OpenFileDialog();
			mainStatusStrip = new StatusStrip();
			statusLabel = new ToolStripStatusLabel();
			springLabel = new ToolStripStatusLabel();
			informationLabel = new ToolStripStatusLabel();
			warningLabel = new ToolStripStatusLabel();
			errorLabel = new ToolStripStatusLabel();
			addFolderButton = new Button();
			variableInstance = new ToolStripMenuItem();
			sessionSet = new ToolStripMenuItem();
			fileMenuSeparator = new ToolStripSeparator();
			outputToken = new ToolStripMenuItem();
			rootSyncObject = new ToolStripMenuItem();
			lastLine = new ToolStripMenuItem();
			currentLock = new ToolStripMenuItem();
			editMenuSeparator1 = new ToolStripSeparator();
			logAvailable = new ToolStripMenuItem();
			optionsInstance = new ToolStripMenuItem();
			idInstance = new ToolStripMenuItem();
			urlCount = new ToolStripMenuItem();
			currentValues = new ToolStripMenuItem();
			rootVersion = new ToolStripMenuItem();
			editMenuSeparator2 = new ToolStripSeparator();
			containerHeader = new ToolStripMenuItem();
			addressToken = new ToolStripMenuItem();
			managerDisposed = new ToolStripMenuItem();
			currentNode = new ToolStripMenuItem();
			containerHandle = new ToolStripMenuItem();
			parentAddress = new ToolStripMenuItem();
			urlCache = new ToolStripMenuItem();
			helpMenuSeparator2 = new ToolStripSeparator();
			fontEnabled = new ToolStripMenuItem();
			previousLog = new ToolStripMenuItem();
			filter = new ToolStripMenuItem();
			helpMenuSeparator3 = new ToolStripSeparator();
			versionPosition = new ToolStripMenuItem();
			valuesMap = new ToolStripMenuItem();
			mainPanel = new Panel();
			timer2 = new Timer(components);
			timer3 = new Timer(components);
			saveFileDialog = new SaveFileDialog();
			mainMenuStrip = new MenuStrip();
			optionsCount = new ToolStripMenuItem();
			lineList = new ToolStripMenuItem();
			// The SetShowHelp calls below register controls with this HelpProvider one at a time.
			// Each call reads its on or off flag from a resource entry rather than from code.
			helpProvider = new HelpProvider();
			timer4 = new Timer(components);
			timer5 = new Timer(components);
			firstReason = new ToolStripMenuItem();
			((ISupportInitialize)mainSplitContainer).BeginInit();
			// The preceding BeginInit and these SuspendLayout calls keep layout from running while
			// many properties change. At the end of the method each suspended object is resumed:
			// Panel1 and Panel2 before the split container's EndInit, and the split container
			// after it.
			mainSplitContainer.Panel1.SuspendLayout();
			mainSplitContainer.Panel2.SuspendLayout();
			mainSplitContainer.SuspendLayout();
			rowContextMenu.SuspendLayout();
			outputTabControl.SuspendLayout();
			outputTabPage.SuspendLayout();
			outputContextMenu.SuspendLayout();
			trayContextMenu.SuspendLayout();
			mainStatusStrip.SuspendLayout();
			mainPanel.SuspendLayout();
			mainMenuStrip.SuspendLayout();
			// The form itself is suspended last, so no form layout pass runs until the final
			// ResumeLayout. This holds even while the menu strip, main panel and status strip are
			// added near the end.
			SuspendLayout();
			// 
			// mainSplitContainer
			// 
			resources.ApplyResources(mainSplitContainer, SelectionStream.DeployForm(17284));
			// A C# cast from int to an enum does no range check. Any validation of the value is
			// left to the FixedPanel setter.
			mainSplitContainer.FixedPanel = (FixedPanel)CommandInfo.DeployForm(4420);
			mainSplitContainer.Name = SelectionStream.DeployForm(17284);
			// Panel1 holds the folder grid and Panel2 holds the output tab control. The FixedPanel
			// value above decides which of the two keeps its size when the container is resized.
			mainSplitContainer.Panel1.Controls.Add(folderTreeList);
			// The (bool) cast unboxes whatever GetObject returns, so the resource must exist and
			// must hold a bool. A missing entry yields null and the unboxing throws
			// NullReferenceException, and a value of another type throws InvalidCastException. The
			// same applies to every SetShowHelp call in this method.
			helpProvider.SetShowHelp(mainSplitContainer.Panel1, (bool)resources.GetObject(SelectionStream.DeployForm(17313)));
			mainSplitContainer.Panel2.Controls.Add(outputTabControl);
			helpProvider.SetShowHelp(mainSplitContainer.Panel2, (bool)resources.GetObject(SelectionStream.DeployForm(17374)));
			helpProvider.SetShowHelp(mainSplitContainer, (bool)resources.GetObject(SelectionStream.DeployForm(17435)));
			// Several different DeployForm handlers are wired in this method. The compiler picks
			// each one from the delegate type named at the subscription; here it is the overload
			// that takes SplitterEventArgs.
			mainSplitContainer.SplitterMoved += new SplitterEventHandler(DeployForm);
			// 
			// folderTreeList
			// 
			folderTreeList.AllowDrag = CommandInfo.DeployForm(4424) != 0;
			folderTreeList.AllowReorderColumns = CommandInfo.DeployForm(4428) != 0;
			folderTreeList.AllowResizeColumns = CommandInfo.DeployForm(4432) != 0;
			folderTreeList.AllowResizeRows = CommandInfo.DeployForm(4436) != 0;
			folderTreeList.AllowSort = CommandInfo.DeployForm(4440) != 0;
			// AlphaBackColor takes the returned int directly, with no != 0 test, so it is used as
			// a number rather than as a flag.
			folderTreeList.AlphaBackColor = CommandInfo.DeployForm(4444);
			folderTreeList.AlternatingRowColor = Color.Empty;
			folderTreeList.AutoSortWhenRowsAdded = CommandInfo.DeployForm(4448) != 0;
			folderTreeList.BackColorContent = Color.White;
			// The (Image) cast yields null when the resource is missing and throws
			// InvalidCastException when the stored object is not an Image.
			folderTreeList.BusyWaitImage = (Image)resources.GetObject(SelectionStream.DeployForm(17482));
			folderTreeList.BusyWaitText = SelectionStream.DeployForm(17541);
			folderTreeList.ChildRowIndent = CommandInfo.DeployForm(4452);
			folderTreeList.ColumnAdjustMode = (CG.Controls.Grid.Data.ColumnAdjustMode)CommandInfo.DeployForm(4456);
			folderTreeList.ColumnHeadersHeight = CommandInfo.DeployForm(4460);
			// The grid holds the columns in the order they are added here: the tree image column,
			// column1, column2, the three bool image columns, then column3 to column6. SortColumn
			// and TreeColumn further down refer to members of this list, so they are set only
			// after these Adds.
			folderTreeList.Columns.Add(treeColumn);
			folderTreeList.Columns.Add(column1);
			folderTreeList.Columns.Add(column2);
			folderTreeList.Columns.Add(boolColumn1);
			folderTreeList.Columns.Add(boolColumn2);
			folderTreeList.Columns.Add(boolColumn3);
			folderTreeList.Columns.Add(column3);
			folderTreeList.Columns.Add(column4);
			folderTreeList.Columns.Add(column5);
			folderTreeList.Columns.Add(column6);
			((Control)folderTreeList).Cursor = Cursors.Default;
			// Cursor just above, and ForeColor, Name, DoubleClick and KeyUp below, are reached
			// through a cast to Control. The cast binds them to the Control members even if
			// TreeListView declares members with the same names.
			resources.ApplyResources(folderTreeList, SelectionStream.DeployForm(17562));
			folderTreeList.FixedColumnCount = CommandInfo.DeployForm(4464);
			// The header font takes its family name from SelectionStream.DeployForm(17593) and its
			// size from the second argument. The Font constructor throws ArgumentException if the
			// size is zero or less, infinite or NaN.
			folderTreeList.FontColumnHeader = new Font(SelectionStream.DeployForm(17593), CommandInfo.jj(4468));
			((Control)folderTreeList).ForeColor = Color.Black;
			folderTreeList.GridLineColorHorizontal = SystemColors.InactiveBorder;
			folderTreeList.GridLineColorVertical = SystemColors.InactiveBorder;
			folderTreeList.GridLines = (CG.Controls.Grid.Render.GridLines)CommandInfo.DeployForm(4472);
			folderTreeList.GroupBoxHeight = CommandInfo.DeployForm(4476);
			folderTreeList.GroupBoxText = SelectionStream.DeployForm(17634);
			folderTreeList.GroupHeight = CommandInfo.DeployForm(4480);
			folderTreeList.HotTracking = CommandInfo.DeployForm(4484) != 0;
			folderTreeList.HoverBackColor = SystemColors.HotTrack;
			folderTreeList.MultiSelect = CommandInfo.DeployForm(4488) != 0;
			((Control)folderTreeList).Name = SelectionStream.DeployForm(17562);
			folderTreeList.RangeSelect = CommandInfo.DeployForm(4492) != 0;
			// Color.FromArgb(r, g, b) needs each of the three ints in the range 0 to 255 and
			// throws ArgumentException otherwise. Alpha is fixed at 255, so every renderer color
			// built this way is opaque. For example, (255, 255, 255) gives opaque white.
			renderer.BackColorColumnDragFrom = Color.FromArgb(CommandInfo.DeployForm(4496), CommandInfo.DeployForm(4500), CommandInfo.DeployForm(4504));
			renderer.BackColorColumnDragTo = Color.FromArgb(CommandInfo.DeployForm(4508), CommandInfo.DeployForm(4512), CommandInfo.DeployForm(4516));
			renderer.BackColorColumnHeaderFrom = Color.White;
			renderer.BackColorColumnHeaderTo = Color.FromArgb(CommandInfo.DeployForm(4520), CommandInfo.DeployForm(4524), CommandInfo.DeployForm(4528));
			renderer.BackColorColumnHoverFrom = Color.FromArgb(CommandInfo.DeployForm(4532), CommandInfo.DeployForm(4536), CommandInfo.DeployForm(4540));
			renderer.BackColorColumnHoverTo = Color.FromArgb(CommandInfo.DeployForm(4544), CommandInfo.DeployForm(4548), CommandInfo.DeployForm(4552));
			renderer.BackColorColumnSortedFrom = Color.FromArgb(CommandInfo.DeployForm(4556), CommandInfo.DeployForm(4560), CommandInfo.DeployForm(4564));
			renderer.BackColorColumnSortedTo = Color.FromArgb(CommandInfo.DeployForm(4568), CommandInfo.DeployForm(4572), CommandInfo.DeployForm(4576));
			renderer.BackColorElementSelectedFrom = Color.FromArgb(CommandInfo.DeployForm(4580), CommandInfo.DeployForm(4584), CommandInfo.DeployForm(4588));
			renderer.BackColorElementSelectedTo = Color.FromArgb(CommandInfo.DeployForm(4592), CommandInfo.DeployForm(4596), CommandInfo.DeployForm(4600));
			renderer.BackColorGroupBox = Color.LightGray;
			renderer.BorderColor = Color.FromArgb(CommandInfo.DeployForm(4604), CommandInfo.DeployForm(4608), CommandInfo.DeployForm(4612));
			renderer.BorderColorDragColumn = Color.FromArgb(CommandInfo.DeployForm(4616), CommandInfo.DeployForm(4620), CommandInfo.DeployForm(4624));
			renderer.BorderColorHover = Color.FromArgb(CommandInfo.DeployForm(4628), CommandInfo.DeployForm(4632), CommandInfo.DeployForm(4636));
			renderer.ColorMoveIndicator = Color.FromArgb(CommandInfo.DeployForm(4640), CommandInfo.DeployForm(4644), CommandInfo.DeployForm(4648));
			renderer.ColorResizeIndicator = Color.Black;
			renderer.UseSelectionBackColor = CommandInfo.DeployForm(4652) != 0;
			// The renderer is a reference type, so the grid holds the same object whose colors
			// were set above. Any later change to it through the grid's Renderer property affects
			// what the grid draws.
			folderTreeList.Renderer = renderer;
			folderTreeList.RenderType = (CG.Controls.Common.EnRenderType)CommandInfo.DeployForm(4656);
			// rowContextMenu is still empty when it is assigned here. Its fourteen items are added
			// to the same object further down.
			folderTreeList.RowContextMenu = rowContextMenu;
			folderTreeList.RowHeadersWidth = CommandInfo.DeployForm(4660);
			folderTreeList.RowHeight = CommandInfo.DeployForm(4664);
			folderTreeList.SelectionBackColor = SystemColors.Highlight;
			folderTreeList.SelectionForeColor = SystemColors.ControlText;
			folderTreeList.SelectionType = (CG.Controls.Grid.Data.SelectionType)CommandInfo.DeployForm(4668);
			folderTreeList.ShowBorder = CommandInfo.DeployForm(4672) != 0;
			folderTreeList.ShowColumnHeaders = CommandInfo.DeployForm(4676) != 0;
			folderTreeList.ShowFilterRow = CommandInfo.DeployForm(4680) != 0;
			folderTreeList.ShowGroupBox = CommandInfo.DeployForm(4684) != 0;
			folderTreeList.ShowHeaderSelection = CommandInfo.DeployForm(4688) != 0;
			helpProvider.SetShowHelp(folderTreeList, (bool)resources.GetObject(SelectionStream.DeployForm(17733)));
			folderTreeList.ShowRowHeaders = CommandInfo.DeployForm(4692) != 0;
			folderTreeList.ShowSelection = CommandInfo.DeployForm(4696) != 0;
			folderTreeList.ShowSelectionBorder = CommandInfo.DeployForm(4700) != 0;
			folderTreeList.ShowSummaryRow = CommandInfo.DeployForm(4704) != 0;
			// column1 was added above, so SortColumn points at a column the grid already holds.
			// TreeColumn, set two lines below, is treeColumn, the first column in the list.
			folderTreeList.SortColumn = column1;
			folderTreeList.SummaryRowHeight = CommandInfo.DeployForm(4708);
			folderTreeList.TreeColumn = treeColumn;
			folderTreeList.TreeMode = CommandInfo.DeployForm(4712) != 0;
			folderTreeList.WheelDelta = CommandInfo.DeployForm(4716);
			// The grid has three handlers. DoubleClick goes to ReduceTextFile, while
			// AfterSelectionChange and KeyUp each go to the DeployForm overload whose parameters
			// match that event's delegate.
			folderTreeList.AfterSelectionChange += new CG.Controls.Grid.Events.AfterSelectionChangeEventHandler(DeployForm);
			((Control)folderTreeList).DoubleClick += new EventHandler(ReduceTextFile);
			((Control)folderTreeList).KeyUp += new KeyEventHandler(DeployForm);
			// 
			// treeColumn
			// 
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(4720);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(4724);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(4728);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(4732);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).AllowEdit = CommandInfo.DeployForm(4736) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).AllowResize = CommandInfo.DeployForm(4740) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).ColumnImage = FormLayout.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).DataPropertyName = NetworkType.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).Filter = NodeResolver.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).FormatString = "";
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).Grouped = CommandInfo.DeployForm(4744) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).GroupLevel = CommandInfo.DeployForm(4748);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(4752);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).MinWidth = CommandInfo.DeployForm(4756);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).Name = SelectionStream.DeployForm(17782);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).ShowCellSelection = CommandInfo.DeployForm(4760) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(4764);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).Text = NetworkType.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).TextNonDisplay = NetworkType.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).Visible = CommandInfo.DeployForm(4768) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).Width = CommandInfo.DeployForm(4772);
			((CG.Controls.Grid.Data.TreeListColumn)treeColumn).WordWrap = CommandInfo.DeployForm(4776) != 0;
			// 
			// column1
			// 
			column1.AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(4780);
			// Each column block sets the same twenty-two properties in the same order. Fifteen of
			// them read CommandInfo.DeployForm with an argument 4 higher than the one before
			// (4780, 4784 and so on up to 4836 here). The next block continues from there, which
			// makes a skipped or extra line easy to spot.
			column1.AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(4784);
			column1.AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(4788);
			column1.AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(4792);
			column1.AllowEdit = CommandInfo.DeployForm(4796) != 0;
			column1.AllowResize = CommandInfo.DeployForm(4800) != 0;
			// ColumnImage, DataPropertyName and Filter, and TextNonDisplay further down, take the
			// shared static values FormLayout.fontList, NetworkType.fontList and
			// NodeResolver.fontList. All ten columns therefore start with the same values for
			// these four properties.
			column1.ColumnImage = FormLayout.fontList;
			column1.DataPropertyName = NetworkType.fontList;
			column1.Filter = NodeResolver.fontList;
			column1.FormatString = "";
			column1.Grouped = CommandInfo.DeployForm(4804) != 0;
			column1.GroupLevel = CommandInfo.DeployForm(4808);
			column1.HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(4812);
			column1.MinWidth = CommandInfo.DeployForm(4816);
			// Name and Text come from two different keys here (17827 and 17866). The tree image
			// column instead gets its Text from NetworkType.fontList.
			column1.Name = SelectionStream.DeployForm(17827);
			column1.ShowCellSelection = CommandInfo.DeployForm(4820) != 0;
			column1.SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(4824);
			column1.Text = SelectionStream.DeployForm(17866);
			column1.TextNonDisplay = NetworkType.fontList;
			column1.Visible = CommandInfo.DeployForm(4828) != 0;
			column1.Width = CommandInfo.DeployForm(4832);
			column1.WordWrap = CommandInfo.DeployForm(4836) != 0;
			// 
			// column2
			// 
			column2.AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(4840);
			// column2 continues the sequence at 4840, right after column1's last argument, 4836.
			column2.AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(4844);
			column2.AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(4848);
			column2.AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(4852);
			column2.AllowEdit = CommandInfo.DeployForm(4856) != 0;
			column2.AllowResize = CommandInfo.DeployForm(4860) != 0;
			column2.ColumnImage = FormLayout.fontList;
			column2.DataPropertyName = NetworkType.fontList;
			column2.Filter = NodeResolver.fontList;
			column2.FormatString = "";
			column2.Grouped = CommandInfo.DeployForm(4864) != 0;
			column2.GroupLevel = CommandInfo.DeployForm(4868);
			column2.HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(4872);
			column2.MinWidth = CommandInfo.DeployForm(4876);
			column2.Name = SelectionStream.DeployForm(17885);
			column2.ShowCellSelection = CommandInfo.DeployForm(4880) != 0;
			column2.SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(4884);
			column2.Text = SelectionStream.DeployForm(17918);
			column2.TextNonDisplay = NetworkType.fontList;
			column2.Visible = CommandInfo.DeployForm(4888) != 0;
			column2.Width = CommandInfo.DeployForm(4892);
			column2.WordWrap = CommandInfo.DeployForm(4896) != 0;
			// 
			// boolColumn1
			// 
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(4900);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(4904);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(4908);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(4912);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).AllowEdit = CommandInfo.DeployForm(4916) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).AllowResize = CommandInfo.DeployForm(4920) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).ColumnImage = FormLayout.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).DataPropertyName = NetworkType.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).Filter = NodeResolver.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).FormatString = "";
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).Grouped = CommandInfo.DeployForm(4924) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).GroupLevel = CommandInfo.DeployForm(4928);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(4932);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).MinWidth = CommandInfo.DeployForm(4936);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).Name = SelectionStream.DeployForm(17931);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).ShowCellSelection = CommandInfo.DeployForm(4940) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(4944);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).Text = SelectionStream.DeployForm(17998);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).TextNonDisplay = NetworkType.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).Visible = CommandInfo.DeployForm(4948) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).Width = CommandInfo.DeployForm(4952);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn1).WordWrap = CommandInfo.DeployForm(4956) != 0;
			// 
			// boolColumn2
			// 
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(4960);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(4964);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(4968);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(4972);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).AllowEdit = CommandInfo.DeployForm(4976) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).AllowResize = CommandInfo.DeployForm(4980) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).ColumnImage = FormLayout.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).DataPropertyName = NetworkType.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).Filter = NodeResolver.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).FormatString = "";
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).Grouped = CommandInfo.DeployForm(4984) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).GroupLevel = CommandInfo.DeployForm(4988);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(4992);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).MinWidth = CommandInfo.DeployForm(4996);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).Name = SelectionStream.DeployForm(18027);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).ShowCellSelection = CommandInfo.DeployForm(5000) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(5004);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).Text = SelectionStream.DeployForm(18086);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).TextNonDisplay = NetworkType.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).Visible = CommandInfo.DeployForm(5008) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).Width = CommandInfo.DeployForm(5012);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn2).WordWrap = CommandInfo.DeployForm(5016) != 0;
			// 
			// boolColumn3
			// 
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(5020);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(5024);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(5028);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(5032);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).AllowEdit = CommandInfo.DeployForm(5036) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).AllowResize = CommandInfo.DeployForm(5040) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).ColumnImage = FormLayout.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).DataPropertyName = NetworkType.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).Filter = NodeResolver.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).FormatString = "";
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).Grouped = CommandInfo.DeployForm(5044) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).GroupLevel = CommandInfo.DeployForm(5048);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(5052);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).MinWidth = CommandInfo.DeployForm(5056);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).Name = SelectionStream.DeployForm(18107);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).ShowCellSelection = CommandInfo.DeployForm(5060) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(5064);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).Text = SelectionStream.DeployForm(18156);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).TextNonDisplay = NetworkType.fontList;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).Visible = CommandInfo.DeployForm(5068) != 0;
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).Width = CommandInfo.DeployForm(5072);
			((CG.Controls.Grid.Data.TreeListColumn)boolColumn3).WordWrap = CommandInfo.DeployForm(5076) != 0;
			// 
			// column3
			// 
			column3.AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(5080);
			// column3 resumes the plain-column pattern at 5080, right after boolColumn3's last
			// argument, 5076.
			column3.AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(5084);
			column3.AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(5088);
			column3.AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(5092);
			column3.AllowEdit = CommandInfo.DeployForm(5096) != 0;
			column3.AllowResize = CommandInfo.DeployForm(5100) != 0;
			column3.ColumnImage = FormLayout.fontList;
			column3.DataPropertyName = NetworkType.fontList;
			column3.Filter = NodeResolver.fontList;
			column3.FormatString = "";
			column3.Grouped = CommandInfo.DeployForm(5104) != 0;
			column3.GroupLevel = CommandInfo.DeployForm(5108);
			column3.HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(5112);
			column3.MinWidth = CommandInfo.DeployForm(5116);
			column3.Name = SelectionStream.DeployForm(18181);
			column3.ShowCellSelection = CommandInfo.DeployForm(5120) != 0;
			column3.SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(5124);
			column3.Text = SelectionStream.DeployForm(18220);
			column3.TextNonDisplay = NetworkType.fontList;
			column3.Visible = CommandInfo.DeployForm(5128) != 0;
			column3.Width = CommandInfo.DeployForm(5132);
			column3.WordWrap = CommandInfo.DeployForm(5136) != 0;
			// 
			// column4
			// 
			column4.AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(5140);
			// column4's arguments run from 5140 to 5196, and its Name and Text keys are 18239 and
			// 18290.
			column4.AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(5144);
			column4.AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(5148);
			column4.AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(5152);
			column4.AllowEdit = CommandInfo.DeployForm(5156) != 0;
			column4.AllowResize = CommandInfo.DeployForm(5160) != 0;
			column4.ColumnImage = FormLayout.fontList;
			column4.DataPropertyName = NetworkType.fontList;
			column4.Filter = NodeResolver.fontList;
			column4.FormatString = "";
			column4.Grouped = CommandInfo.DeployForm(5164) != 0;
			column4.GroupLevel = CommandInfo.DeployForm(5168);
			column4.HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(5172);
			column4.MinWidth = CommandInfo.DeployForm(5176);
			column4.Name = SelectionStream.DeployForm(18239);
			column4.ShowCellSelection = CommandInfo.DeployForm(5180) != 0;
			column4.SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(5184);
			column4.Text = SelectionStream.DeployForm(18290);
			column4.TextNonDisplay = NetworkType.fontList;
			column4.Visible = CommandInfo.DeployForm(5188) != 0;
			column4.Width = CommandInfo.DeployForm(5192);
			column4.WordWrap = CommandInfo.DeployForm(5196) != 0;
			// 
			// column5
			// 
			column5.AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(5200);
			// column5 follows the same pattern. Its header text comes from
			// SelectionStream.DeployForm(18374).
			column5.AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(5204);
			column5.AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(5208);
			column5.AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(5212);
			column5.AllowEdit = CommandInfo.DeployForm(5216) != 0;
			column5.AllowResize = CommandInfo.DeployForm(5220) != 0;
			column5.ColumnImage = FormLayout.fontList;
			column5.DataPropertyName = NetworkType.fontList;
			column5.Filter = NodeResolver.fontList;
			column5.FormatString = "";
			column5.Grouped = CommandInfo.DeployForm(5224) != 0;
			column5.GroupLevel = CommandInfo.DeployForm(5228);
			column5.HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(5232);
			column5.MinWidth = CommandInfo.DeployForm(5236);
			column5.Name = SelectionStream.DeployForm(18323);
			column5.ShowCellSelection = CommandInfo.DeployForm(5240) != 0;
			column5.SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(5244);
			column5.Text = SelectionStream.DeployForm(18374);
			column5.TextNonDisplay = NetworkType.fontList;
			column5.Visible = CommandInfo.DeployForm(5248) != 0;
			column5.Width = CommandInfo.DeployForm(5252);
			column5.WordWrap = CommandInfo.DeployForm(5256) != 0;
			// 
			// column6
			// 
			column6.AlignCellHorizontal = (StringAlignment)CommandInfo.DeployForm(5260);
			// column6 is the last column added to the grid. Its block ends at 5316, and the next
			// integer argument in the method is 5380, for the row menu's RenderMode.
			column6.AlignCellVertical = (StringAlignment)CommandInfo.DeployForm(5264);
			column6.AlignHeaderHorizontal = (StringAlignment)CommandInfo.DeployForm(5268);
			column6.AlignHeaderVertical = (StringAlignment)CommandInfo.DeployForm(5272);
			column6.AllowEdit = CommandInfo.DeployForm(5276) != 0;
			column6.AllowResize = CommandInfo.DeployForm(5280) != 0;
			column6.ColumnImage = FormLayout.fontList;
			column6.DataPropertyName = NetworkType.fontList;
			column6.Filter = NodeResolver.fontList;
			column6.FormatString = "";
			column6.Grouped = CommandInfo.DeployForm(5284) != 0;
			column6.GroupLevel = CommandInfo.DeployForm(5288);
			column6.HeaderFormatFlags = (StringFormatFlags)CommandInfo.DeployForm(5292);
			column6.MinWidth = CommandInfo.DeployForm(5296);
			column6.Name = SelectionStream.DeployForm(18407);
			column6.ShowCellSelection = CommandInfo.DeployForm(5300) != 0;
			column6.SortDirection = (System.Windows.Forms.SortOrder)CommandInfo.DeployForm(5304);
			column6.Text = SelectionStream.DeployForm(18438);
			column6.TextNonDisplay = NetworkType.fontList;
			column6.Visible = CommandInfo.DeployForm(5308) != 0;
			column6.Width = CommandInfo.DeployForm(5312);
			column6.WordWrap = CommandInfo.DeployForm(5316) != 0;
			// 
			// rowContextMenu
			// 
			rowContextMenu.Items.AddRange(new ToolStripItem[] {
				firstReason,
				containerAvailable,
				currentNames,
				rowMenuSeparator1,
				rowAddFolderItem,
				firstUserData,
				rowDeleteFolderItem,
				nextWindow,
				rowFolderItem,
				nameHandle,
				rowMenuSeparator2,
				nodeDisposed,
				rowImportItem,
				rowExportItem});
			// The fourteen items above make up the folder-row menu. Each of its twelve commands
			// also appears in the outputToken drop-down, in the same order, with the same image
			// and the same Click handler (firstReason and rootSyncObject both call EnableMethod,
			// containerAvailable and lastLine both call SplitNetwork, and so on). Changing one of
			// these handlers changes both menus.
			rowContextMenu.Name = SelectionStream.DeployForm(18449);
			rowContextMenu.RenderMode = (ToolStripRenderMode)CommandInfo.DeployForm(5380);
			helpProvider.SetShowHelp(rowContextMenu, (bool)resources.GetObject(SelectionStream.DeployForm(18490)));
			resources.ApplyResources(rowContextMenu, SelectionStream.DeployForm(18449));
			// 
			// containerAvailable
			// 
			resources.ApplyResources(containerAvailable, SelectionStream.DeployForm(18549));
			// The Image is assigned after ApplyResources here, so an Image entry in the resources
			// for this key would be replaced. In blocks that set Image before ApplyResources, such
			// as rowAddFolderItem, a resource Image would win instead.
			containerAvailable.Image = Condition.media_pause;
			containerAvailable.Name = SelectionStream.DeployForm(18549);
			// SplitNetwork is also lastLine's handler, and both items show the pause image.
			containerAvailable.Click += new EventHandler(SplitNetwork);
			// 
			// currentNames
			// 
			resources.ApplyResources(currentNames, SelectionStream.DeployForm(18594));
			currentNames.Image = Condition.media_play_green;
			currentNames.Name = SelectionStream.DeployForm(18594);
			// UpdateActivator is shared with currentLock. Both show the green play image, next to
			// the pause image of the item above.
			currentNames.Click += new EventHandler(UpdateActivator);
			// 
			// rowMenuSeparator1
			// 
			rowMenuSeparator1.Name = SelectionStream.DeployForm(18641);
			resources.ApplyResources(rowMenuSeparator1, SelectionStream.DeployForm(18641));
			// 
			// rowAddFolderItem
			// 
			rowAddFolderItem.Image = Condition.folder_add;
			rowAddFolderItem.Name = SelectionStream.DeployForm(18680);
			resources.ApplyResources(rowAddFolderItem, SelectionStream.DeployForm(18680));
			// PublishView is shared with logAvailable. The separate addFolderButton on the main
			// panel is wired to a different handler.
			rowAddFolderItem.Click += new EventHandler(PublishView);
			// 
			// firstUserData
			// 
			resources.ApplyResources(firstUserData, SelectionStream.DeployForm(18721));
			firstUserData.Image = Condition.folder_edit;
			firstUserData.Name = SelectionStream.DeployForm(18721);
			// ResolvePage runs for both firstUserData and optionsInstance, which share the
			// folder_edit image.
			firstUserData.Click += new EventHandler(ResolvePage);
			// 
			// rowDeleteFolderItem
			// 
			resources.ApplyResources(rowDeleteFolderItem, SelectionStream.DeployForm(18764));
			rowDeleteFolderItem.Image = Condition.folder_delete;
			rowDeleteFolderItem.Name = SelectionStream.DeployForm(18764);
			// ListRegistry is the handler for this item and for idInstance, and both show
			// folder_delete.
			rowDeleteFolderItem.Click += new EventHandler(ListRegistry);
			// 
			// nextWindow
			// 
			resources.ApplyResources(nextWindow, SelectionStream.DeployForm(18811));
			nextWindow.Image = Condition.folders;
			nextWindow.Name = SelectionStream.DeployForm(18811);
			// InsertNode is shared with urlCount, and both show the folders image.
			nextWindow.Click += new EventHandler(InsertNode);
			// 
			// rowFolderItem
			// 
			resources.ApplyResources(rowFolderItem, SelectionStream.DeployForm(18864));
			rowFolderItem.Image = Condition.folder;
			rowFolderItem.Name = SelectionStream.DeployForm(18864);
			// ProcessFile is bound here and to currentValues.
			rowFolderItem.Click += new EventHandler(ProcessFile);
			// 
			// nameHandle
			// 
			resources.ApplyResources(nameHandle, SelectionStream.DeployForm(18907));
			nameHandle.Image = Condition.copy;
			nameHandle.Name = SelectionStream.DeployForm(18907);
			// GenerateProcess is shared with rootVersion, and both show the copy image.
			nameHandle.Click += new EventHandler(GenerateProcess);
			// 
			// rowMenuSeparator2
			// 
			rowMenuSeparator2.Name = SelectionStream.DeployForm(18950);
			resources.ApplyResources(rowMenuSeparator2, SelectionStream.DeployForm(18950));
			// 
			// nodeDisposed
			// 
			nodeDisposed.Image = Condition.folder_refresh;
			nodeDisposed.Name = SelectionStream.DeployForm(18989);
			resources.ApplyResources(nodeDisposed, SelectionStream.DeployForm(18989));
			// EditMethod is shared with containerHeader, and both show folder_refresh.
			nodeDisposed.Click += new EventHandler(EditMethod);
			// 
			// rowImportItem
			// 
			rowImportItem.Image = Condition.import;
			rowImportItem.Name = SelectionStream.DeployForm(19056);
			resources.ApplyResources(rowImportItem, SelectionStream.DeployForm(19056));
			// The import and export items call TestGroup and RebuildRegistry. The same two
			// handlers back addressToken and managerDisposed in the outputToken drop-down.
			rowImportItem.Click += new EventHandler(TestGroup);
			// 
			// rowExportItem
			// 
			rowExportItem.Image = Condition.export;
			rowExportItem.Name = SelectionStream.DeployForm(19103);
			resources.ApplyResources(rowExportItem, SelectionStream.DeployForm(19103));
			rowExportItem.Click += new EventHandler(RebuildRegistry);
			// 
			// outputTabControl
			// 
			outputTabControl.Controls.Add(outputTabPage);
			resources.ApplyResources(outputTabControl, SelectionStream.DeployForm(19150));
			outputTabControl.Name = SelectionStream.DeployForm(19150);
			// SelectedIndex is set after outputTabPage has been added, so the tab control already
			// holds the page the index can refer to.
			outputTabControl.SelectedIndex = CommandInfo.DeployForm(5384);
			helpProvider.SetShowHelp(outputTabControl, (bool)resources.GetObject(SelectionStream.DeployForm(19181)));
			// Selected is raised after a tab becomes the selected one, and it is handled by the
			// DeployForm overload that takes TabControlEventArgs.
			outputTabControl.Selected += new TabControlEventHandler(DeployForm);
			// 
			// outputTabPage
			// 
			outputTabPage.Controls.Add(outputTextBox);
			resources.ApplyResources(outputTabPage, SelectionStream.DeployForm(19230));
			outputTabPage.Name = SelectionStream.DeployForm(19230);
			helpProvider.SetShowHelp(outputTabPage, (bool)resources.GetObject(SelectionStream.DeployForm(19267)));
			outputTabPage.UseVisualStyleBackColor = CommandInfo.DeployForm(5388) != 0;
			// 
			// outputTextBox
			// 
			outputTextBox.BackColor = SystemColors.Window;
			// outputContextMenu is attached while still empty. Its single item, activeManager, is
			// added further down.
			outputTextBox.ContextMenuStrip = outputContextMenu;
			outputTextBox.DetectUrls = CommandInfo.DeployForm(5392) != 0;
			resources.ApplyResources(outputTextBox, SelectionStream.DeployForm(19322));
			outputTextBox.Name = SelectionStream.DeployForm(19322);
			// When ReadOnly is true the user cannot type in the box, but code can still change its
			// Text.
			outputTextBox.ReadOnly = CommandInfo.DeployForm(5396) != 0;
			helpProvider.SetShowHelp(outputTextBox, (bool)resources.GetObject(SelectionStream.DeployForm(19367)));
			// 
			// outputContextMenu
			// 
			outputContextMenu.Items.AddRange(new ToolStripItem[] {
				activeManager});
			outputContextMenu.Name = SelectionStream.DeployForm(19430);
			helpProvider.SetShowHelp(outputContextMenu, (bool)resources.GetObject(SelectionStream.DeployForm(19485)));
			resources.ApplyResources(outputContextMenu, SelectionStream.DeployForm(19430));
			// 
			// activeManager
			// 
			activeManager.Image = Condition.cut;
			activeManager.Name = SelectionStream.DeployForm(19558);
			resources.ApplyResources(activeManager, SelectionStream.DeployForm(19558));
			// SortWindow is the handler of the output box's only menu item. lineList uses the same
			// cut image but calls AddAspect.
			activeManager.Click += new EventHandler(SortWindow);
			// 
			// searchTextBox
			// 
			resources.ApplyResources(searchTextBox, SelectionStream.DeployForm(9503));
			// Both autocomplete settings are enum casts of values from CommandInfo.DeployForm, so
			// what the search box suggests is decided only by those values.
			searchTextBox.AutoCompleteMode = (AutoCompleteMode)CommandInfo.DeployForm(5408);
			searchTextBox.AutoCompleteSource = (AutoCompleteSource)CommandInfo.DeployForm(5412);
			searchTextBox.Name = SelectionStream.DeployForm(9503);
			helpProvider.SetShowHelp(searchTextBox, (bool)resources.GetObject(SelectionStream.DeployForm(19625)));
			// KeyPress reports characters rather than key codes, so this DeployForm overload sees
			// Enter as '\r'. The search button's Click goes to a separate handler,
			// DisableTemplate.
			searchTextBox.KeyPress += new KeyPressEventHandler(DeployForm);
			// 
			// searchLabel
			// 
			resources.ApplyResources(searchLabel, SelectionStream.DeployForm(9449));
			searchLabel.Name = SelectionStream.DeployForm(9449);
			helpProvider.SetShowHelp(searchLabel, (bool)resources.GetObject(SelectionStream.DeployForm(19666)));
			// 
			// searchButton
			// 
			resources.ApplyResources(searchButton, SelectionStream.DeployForm(9478));
			searchButton.Name = SelectionStream.DeployForm(9478);
			helpProvider.SetShowHelp(searchButton, (bool)resources.GetObject(SelectionStream.DeployForm(19713)));
			searchButton.UseVisualStyleBackColor = CommandInfo.DeployForm(5416) != 0;
			searchButton.Click += new EventHandler(DisableTemplate);
			// 
			// trayIcon
			// 
			trayIcon.ContextMenuStrip = trayContextMenu;
			resources.ApplyResources(trayIcon, SelectionStream.DeployForm(19756));
			// BalloonTipClicked is raised only when the user clicks a balloon that was shown
			// through ShowBalloonTip. A double-click on the icon goes to GenerateDevice instead.
			trayIcon.BalloonTipClicked += new EventHandler(DetachDeployment);
			trayIcon.DoubleClick += new EventHandler(GenerateDevice);
			// 
			// trayContextMenu
			// 
			trayContextMenu.Items.AddRange(new ToolStripItem[] {
				cancelList,
				currentName,
				traySeparator1,
				userDataInitialized,
				traySeparator2,
				idCache});
			trayContextMenu.Name = SelectionStream.DeployForm(19777);
			trayContextMenu.RenderMode = (ToolStripRenderMode)CommandInfo.DeployForm(5448);
			helpProvider.SetShowHelp(trayContextMenu, (bool)resources.GetObject(SelectionStream.DeployForm(19810)));
			resources.ApplyResources(trayContextMenu, SelectionStream.DeployForm(19869));
			// 
			// cancelList
			// 
			cancelList.Image = Condition.arrow_down_blue;
			cancelList.Name = SelectionStream.DeployForm(19910);
			resources.ApplyResources(cancelList, SelectionStream.DeployForm(19910));
			// cancelList and currentName appear only in the tray menu. Their handlers, CopyPane
			// and UpdateSymbol, are not bound to any other item in this method.
			cancelList.Click += new EventHandler(CopyPane);
			// 
			// currentName
			// 
			currentName.Image = Condition.arrow_up_green;
			currentName.Name = SelectionStream.DeployForm(19961);
			resources.ApplyResources(currentName, SelectionStream.DeployForm(19961));
			currentName.Click += new EventHandler(UpdateSymbol);
			// 
			// traySeparator1
			// 
			traySeparator1.Name = SelectionStream.DeployForm(20010);
			resources.ApplyResources(traySeparator1, SelectionStream.DeployForm(20010));
			// 
			// userDataInitialized
			// 
			userDataInitialized.Image = Condition.replace;
			userDataInitialized.Name = SelectionStream.DeployForm(20049);
			resources.ApplyResources(userDataInitialized, SelectionStream.DeployForm(20049));
			// QuoteTreeNode and the replace image are shared with containerHandle in currentNode's
			// drop-down.
			userDataInitialized.Click += new EventHandler(QuoteTreeNode);
			// 
			// traySeparator2
			// 
			traySeparator2.Name = SelectionStream.DeployForm(20096);
			resources.ApplyResources(traySeparator2, SelectionStream.DeployForm(20096));
			// 
			// idCache
			// 
			idCache.Name = SelectionStream.DeployForm(20135);
			resources.ApplyResources(idCache, SelectionStream.DeployForm(20135));
			// SortBookmark is also lockCount's handler in variableInstance's drop-down, so the two
			// entries run the same code.
			idCache.Click += new EventHandler(SortBookmark);
			// 
			// helpMenuSeparator1
			// 
			helpMenuSeparator1.Name = SelectionStream.DeployForm(20178);
			resources.ApplyResources(helpMenuSeparator1, SelectionStream.DeployForm(20178));
			// 
			// lockCount
			// 
			lockCount.Name = SelectionStream.DeployForm(20217);
			resources.ApplyResources(lockCount, SelectionStream.DeployForm(20217));
			lockCount.Click += new EventHandler(SortBookmark);
			// 
			// stateImageList
			// 
			stateImageList.ImageStream = (ImageListStreamer)resources.GetObject(SelectionStream.DeployForm(20260));
			stateImageList.TransparentColor = Color.Transparent;
			stateImageList.Images.SetKeyName(CommandInfo.DeployForm(5452), SelectionStream.DeployForm(20303));
			stateImageList.Images.SetKeyName(CommandInfo.DeployForm(5456), SelectionStream.DeployForm(20322));
			stateImageList.Images.SetKeyName(CommandInfo.DeployForm(5460), SelectionStream.DeployForm(20349));
			stateImageList.Images.SetKeyName(CommandInfo.DeployForm(5464), SelectionStream.DeployForm(20372));
			stateImageList.Images.SetKeyName(CommandInfo.DeployForm(5468), SelectionStream.DeployForm(20395));
			stateImageList.Images.SetKeyName(CommandInfo.DeployForm(5472), SelectionStream.DeployForm(20426));
			stateImageList.Images.SetKeyName(CommandInfo.DeployForm(5476), SelectionStream.DeployForm(20443));
			// 
			// timer1
			// 
			timer1.Interval = CommandInfo.DeployForm(5480);
			timer1.Tick += new EventHandler(CopyProject);
			// 
			// openFileDialog
			// 
			openFileDialog.DefaultExt = SelectionStream.DeployForm(20462);
			resources.ApplyResources(openFileDialog, SelectionStream.DeployForm(20469));
			// 
			// mainStatusStrip
			// 
			mainStatusStrip.Items.AddRange(new ToolStripItem[] {
				statusLabel,
				springLabel,
				informationLabel,
				warningLabel,
				errorLabel});
			// The status strip holds five labels in a fixed order: statusLabel, springLabel, and
			// then the information, warning and error icons.
			resources.ApplyResources(mainStatusStrip, SelectionStream.DeployForm(20498));
			mainStatusStrip.Name = SelectionStream.DeployForm(20498);
			helpProvider.SetShowHelp(mainStatusStrip, (bool)resources.GetObject(SelectionStream.DeployForm(20521)));
			// 
			// statusLabel
			// 
			statusLabel.Name = SelectionStream.DeployForm(20562);
			// Padding's four ints are left, top, right and bottom, in that order.
			statusLabel.Padding = new Padding(CommandInfo.DeployForm(5508), CommandInfo.DeployForm(5512), CommandInfo.DeployForm(5516), CommandInfo.DeployForm(5520));
			resources.ApplyResources(statusLabel, SelectionStream.DeployForm(20562));
			// 
			// springLabel
			// 
			springLabel.Name = SelectionStream.DeployForm(20617);
			resources.ApplyResources(springLabel, SelectionStream.DeployForm(20617));
			// When Spring is true the label takes up the strip's spare width, which pushes the
			// three icon labels after it to the far end.
			springLabel.Spring = CommandInfo.DeployForm(5524) != 0;
			// 
			// informationLabel
			// 
			informationLabel.Image = Condition.information_icon;
			informationLabel.Name = SelectionStream.DeployForm(20670);
			resources.ApplyResources(informationLabel, SelectionStream.DeployForm(20670));
			// The information, warning and error labels all call ToggleToolbar. The handler can
			// tell which label was clicked only through its sender argument.
			informationLabel.Click += new EventHandler(ToggleToolbar);
			// 
			// warningLabel
			// 
			warningLabel.Image = Condition.warning_icon;
			warningLabel.Name = SelectionStream.DeployForm(20719);
			resources.ApplyResources(warningLabel, SelectionStream.DeployForm(20719));
			warningLabel.Click += new EventHandler(ToggleToolbar);
			// 
			// errorLabel
			// 
			errorLabel.Image = Condition.error_icon;
			errorLabel.Name = SelectionStream.DeployForm(20774);
			resources.ApplyResources(errorLabel, SelectionStream.DeployForm(20774));
			errorLabel.Click += new EventHandler(ToggleToolbar);
			// 
			// addFolderButton
			// 
			resources.ApplyResources(addFolderButton, SelectionStream.DeployForm(20825));
			addFolderButton.Image = Condition.folder_add;
			addFolderButton.Name = SelectionStream.DeployForm(20825);
			helpProvider.SetShowHelp(addFolderButton, (bool)resources.GetObject(SelectionStream.DeployForm(20844)));
			addFolderButton.UseVisualStyleBackColor = CommandInfo.DeployForm(5528) != 0;
			// EventHandler needs an (object, EventArgs) signature, so this binds to the
			// JoinProcess overload that has one, not to the parameterless method that contains
			// this line.
			addFolderButton.Click += new EventHandler(JoinProcess);
			// 
			// variableInstance
			// 
			variableInstance.DropDownItems.AddRange(new ToolStripItem[] {
				sessionSet,
				fileMenuSeparator,
				lockCount});
			// variableInstance's drop-down holds sessionSet, a separator and lockCount.
			variableInstance.Name = SelectionStream.DeployForm(20881);
			resources.ApplyResources(variableInstance, SelectionStream.DeployForm(20881));
			// 
			// sessionSet
			// 
			sessionSet.Image = Condition.wrench;
			sessionSet.Name = SelectionStream.DeployForm(20924);
			resources.ApplyResources(sessionSet, SelectionStream.DeployForm(20924));
			// ShowForm is bound only to sessionSet in this method.
			sessionSet.Click += new EventHandler(ShowForm);
			// 
			// fileMenuSeparator
			// 
			fileMenuSeparator.Name = SelectionStream.DeployForm(20983);
			resources.ApplyResources(fileMenuSeparator, SelectionStream.DeployForm(20983));
			// 
			// outputToken
			// 
			outputToken.DropDownItems.AddRange(new ToolStripItem[] {
				rootSyncObject,
				lastLine,
				currentLock,
				editMenuSeparator1,
				logAvailable,
				optionsInstance,
				idInstance,
				urlCount,
				currentValues,
				rootVersion,
				editMenuSeparator2,
				containerHeader,
				addressToken,
				managerDisposed});
			// outputToken's fourteen entries match the folder-row menu one for one, with
			// separators in the same two places.
			outputToken.Name = SelectionStream.DeployForm(21022);
			resources.ApplyResources(outputToken, SelectionStream.DeployForm(21022));
			// 
			// rootSyncObject
			// 
			resources.ApplyResources(rootSyncObject, SelectionStream.DeployForm(21079));
			rootSyncObject.Image = Condition.stop;
			rootSyncObject.Name = SelectionStream.DeployForm(21079);
			// EnableMethod is shared with firstReason, the first item in the row menu, and both
			// show the stop image.
			rootSyncObject.Click += new EventHandler(EnableMethod);
			// 
			// lastLine
			// 
			resources.ApplyResources(lastLine, SelectionStream.DeployForm(21150));
			lastLine.Image = Condition.media_pause;
			lastLine.Name = SelectionStream.DeployForm(21150);
			// lastLine repeats containerAvailable's handler and image.
			lastLine.Click += new EventHandler(SplitNetwork);
			// 
			// currentLock
			// 
			resources.ApplyResources(currentLock, SelectionStream.DeployForm(21217));
			currentLock.Image = Condition.media_play_green;
			currentLock.Name = SelectionStream.DeployForm(21217);
			// currentLock repeats currentNames's handler and image.
			currentLock.Click += new EventHandler(UpdateActivator);
			// 
			// editMenuSeparator1
			// 
			editMenuSeparator1.Name = SelectionStream.DeployForm(21286);
			resources.ApplyResources(editMenuSeparator1, SelectionStream.DeployForm(21286));
			// 
			// logAvailable
			// 
			logAvailable.Image = Condition.folder_add;
			logAvailable.Name = SelectionStream.DeployForm(21327);
			resources.ApplyResources(logAvailable, SelectionStream.DeployForm(21327));
			// logAvailable mirrors rowAddFolderItem, and the following six items mirror the rest
			// of the row menu in order.
			logAvailable.Click += new EventHandler(PublishView);
			// 
			// optionsInstance
			// 
			resources.ApplyResources(optionsInstance, SelectionStream.DeployForm(21390));
			optionsInstance.Image = Condition.folder_edit;
			optionsInstance.Name = SelectionStream.DeployForm(21390);
			optionsInstance.Click += new EventHandler(ResolvePage);
			// 
			// idInstance
			// 
			resources.ApplyResources(idInstance, SelectionStream.DeployForm(21455));
			idInstance.Image = Condition.folder_delete;
			idInstance.Name = SelectionStream.DeployForm(21455);
			idInstance.Click += new EventHandler(ListRegistry);
			// 
			// urlCount
			// 
			resources.ApplyResources(urlCount, SelectionStream.DeployForm(21524));
			urlCount.Image = Condition.folders;
			urlCount.Name = SelectionStream.DeployForm(21524);
			urlCount.Click += new EventHandler(InsertNode);
			// 
			// currentValues
			// 
			resources.ApplyResources(currentValues, SelectionStream.DeployForm(21599));
			currentValues.Image = Condition.folder;
			currentValues.Name = SelectionStream.DeployForm(21599);
			currentValues.Click += new EventHandler(ProcessFile);
			// 
			// rootVersion
			// 
			resources.ApplyResources(rootVersion, SelectionStream.DeployForm(21664));
			rootVersion.Image = Condition.copy;
			rootVersion.Name = SelectionStream.DeployForm(21664);
			rootVersion.Click += new EventHandler(GenerateProcess);
			// 
			// editMenuSeparator2
			// 
			editMenuSeparator2.Name = SelectionStream.DeployForm(21729);
			resources.ApplyResources(editMenuSeparator2, SelectionStream.DeployForm(21729));
			// 
			// containerHeader
			// 
			containerHeader.Image = Condition.folder_refresh;
			containerHeader.Name = SelectionStream.DeployForm(21768);
			resources.ApplyResources(containerHeader, SelectionStream.DeployForm(21768));
			// containerHeader, addressToken and managerDisposed mirror the last three row-menu
			// commands.
			containerHeader.Click += new EventHandler(EditMethod);
			// 
			// addressToken
			// 
			addressToken.Image = Condition.import;
			addressToken.Name = SelectionStream.DeployForm(21835);
			resources.ApplyResources(addressToken, SelectionStream.DeployForm(21835));
			addressToken.Click += new EventHandler(TestGroup);
			// 
			// managerDisposed
			// 
			managerDisposed.Image = Condition.export;
			managerDisposed.Name = SelectionStream.DeployForm(21904);
			resources.ApplyResources(managerDisposed, SelectionStream.DeployForm(21904));
			managerDisposed.Click += new EventHandler(RebuildRegistry);
			// 
			// currentNode
			// 
			currentNode.DropDownItems.AddRange(new ToolStripItem[] {
				containerHandle,
				helpMenuSeparator1,
				parentAddress,
				urlCache,
				helpMenuSeparator2,
				fontEnabled,
				previousLog,
				filter,
				helpMenuSeparator3,
				versionPosition,
				valuesMap});
			// currentNode's eleven entries are containerHandle, three separators, and seven other
			// items, each with its own handler.
			currentNode.Name = SelectionStream.DeployForm(21973);
			resources.ApplyResources(currentNode, SelectionStream.DeployForm(21973));
			// 
			// containerHandle
			// 
			containerHandle.Image = Condition.replace;
			containerHandle.Name = SelectionStream.DeployForm(22016);
			resources.ApplyResources(containerHandle, SelectionStream.DeployForm(22016));
			// containerHandle shares QuoteTreeNode with the tray item userDataInitialized.
			containerHandle.Click += new EventHandler(QuoteTreeNode);
			// 
			// parentAddress
			// 
			parentAddress.Image = Condition.lock_open;
			parentAddress.Name = SelectionStream.DeployForm(22071);
			resources.ApplyResources(parentAddress, SelectionStream.DeployForm(22071));
			// TestOutline and RebuildTreeNode, bound here and just below, are each wired to one
			// item only.
			parentAddress.Click += new EventHandler(TestOutline);
			// 
			// urlCache
			// 
			urlCache.Image = Condition.lock_delete;
			urlCache.Name = SelectionStream.DeployForm(22118);
			resources.ApplyResources(urlCache, SelectionStream.DeployForm(22118));
			urlCache.Click += new EventHandler(RebuildTreeNode);
			// 
			// helpMenuSeparator2
			// 
			helpMenuSeparator2.Name = SelectionStream.DeployForm(22173);
			resources.ApplyResources(helpMenuSeparator2, SelectionStream.DeployForm(22173));
			// 
			// fontEnabled
			// 
			fontEnabled.Image = Condition.help2;
			fontEnabled.Name = SelectionStream.DeployForm(22212);
			resources.ApplyResources(fontEnabled, SelectionStream.DeployForm(22212));
			// DisableCommand is bound only to fontEnabled. previousLog, next, has no image set in
			// code and calls ResolveNode.
			fontEnabled.Click += new EventHandler(DisableCommand);
			// 
			// previousLog
			// 
			resources.ApplyResources(previousLog, SelectionStream.DeployForm(22261));
			previousLog.Name = SelectionStream.DeployForm(22261);
			previousLog.Click += new EventHandler(ResolveNode);
			// 
			// filter
			// 
			filter.CheckOnClick = CommandInfo.DeployForm(5656) != 0;
			filter.Image = Condition.debug;
			filter.Name = SelectionStream.DeployForm(22314);
			resources.ApplyResources(filter, SelectionStream.DeployForm(22314));
			filter.Click += new EventHandler(EnableGroup);
			// 
			// helpMenuSeparator3
			// 
			helpMenuSeparator3.Name = SelectionStream.DeployForm(22359);
			resources.ApplyResources(helpMenuSeparator3, SelectionStream.DeployForm(22359));
			// 
			// versionPosition
			// 
			versionPosition.Image = Condition.about;
			versionPosition.Name = SelectionStream.DeployForm(22398);
			resources.ApplyResources(versionPosition, SelectionStream.DeployForm(22398));
			// SelectDockingPane and NavigateDockingPane each have a single item, versionPosition
			// and valuesMap.
			versionPosition.Click += new EventHandler(SelectDockingPane);
			// 
			// valuesMap
			// 
			valuesMap.Name = SelectionStream.DeployForm(22451);
			resources.ApplyResources(valuesMap, SelectionStream.DeployForm(22451));
			valuesMap.Click += new EventHandler(NavigateDockingPane);
			// 
			// mainPanel
			// 
			resources.ApplyResources(mainPanel, SelectionStream.DeployForm(22506));
			// The search row, the add-folder button and the split container are placed in
			// mainPanel after each has been configured.
			mainPanel.Controls.Add(searchLabel);
			mainPanel.Controls.Add(searchButton);
			mainPanel.Controls.Add(addFolderButton);
			mainPanel.Controls.Add(searchTextBox);
			mainPanel.Controls.Add(mainSplitContainer);
			mainPanel.Name = SelectionStream.DeployForm(22506);
			helpProvider.SetShowHelp(mainPanel, (bool)resources.GetObject(SelectionStream.DeployForm(22531)));
			// 
			// timer2
			// 
			timer2.Interval = CommandInfo.DeployForm(5660);
			// timer2's Tick calls SaveSelection, but the timer stays stopped after this method.
			timer2.Tick += new EventHandler(SaveSelection);
			// 
			// timer3
			// 
			timer3.Enabled = CommandInfo.DeployForm(5664) != 0;
			timer3.Interval = CommandInfo.DeployForm(5668);
			timer3.Tick += new EventHandler(DeleteToolbar);
			// 
			// saveFileDialog
			// 
			saveFileDialog.DefaultExt = SelectionStream.DeployForm(20462);
			resources.ApplyResources(saveFileDialog, SelectionStream.DeployForm(22574));
			// 
			// mainMenuStrip
			// 
			mainMenuStrip.GripMargin = new Padding(CommandInfo.DeployForm(5672));
			// The main menu shows, from left to right, variableInstance, outputToken, optionsCount
			// and currentNode.
			mainMenuStrip.Items.AddRange(new ToolStripItem[] {
				variableInstance,
				outputToken,
				optionsCount,
				currentNode});
			resources.ApplyResources(mainMenuStrip, SelectionStream.DeployForm(22603));
			mainMenuStrip.Name = SelectionStream.DeployForm(22603);
			mainMenuStrip.RenderMode = (ToolStripRenderMode)CommandInfo.DeployForm(5696);
			helpProvider.SetShowHelp(mainMenuStrip, (bool)resources.GetObject(SelectionStream.DeployForm(22622)));
			// 
			// optionsCount
			// 
			optionsCount.DropDownItems.AddRange(new ToolStripItem[] {
				lineList});
			optionsCount.Name = SelectionStream.DeployForm(22659);
			resources.ApplyResources(optionsCount, SelectionStream.DeployForm(22659));
			// 
			// lineList
			// 
			lineList.Image = Condition.cut;
			lineList.Name = SelectionStream.DeployForm(22700);
			resources.ApplyResources(lineList, SelectionStream.DeployForm(22700));
			// AddAspect is bound only to lineList.
			lineList.Click += new EventHandler(AddAspect);
			// 
			// helpProvider
			// 
			resources.ApplyResources(helpProvider, SelectionStream.DeployForm(22751));
			// 
			// timer4
			// 
			timer4.Interval = CommandInfo.DeployForm(5708);
			// timer4 and timer5 tick into PrintPartition and SelectActivator. Like timer1 and
			// timer2, they stay stopped after this method.
			timer4.Tick += new EventHandler(PrintPartition);
			// 
			// timer5
			// 
			timer5.Interval = CommandInfo.DeployForm(5712);
			timer5.Tick += new EventHandler(SelectActivator);
			// 
			// firstReason
			// 
			resources.ApplyResources(firstReason, SelectionStream.DeployForm(22776));
			firstReason.Image = Condition.stop;
			firstReason.Name = SelectionStream.DeployForm(22776);
			// firstReason is configured last, even though it is the first entry of rowContextMenu.
			firstReason.Click += new EventHandler(EnableMethod);
			// 
			// MenuContext
			// 
			resources.ApplyResources(this, SelectionStream.DeployForm(1029));
			AutoScaleMode = (AutoScaleMode)CommandInfo.DeployForm(5716);
			// The menu strip, the main panel and the status strip are the form's only direct
			// children added in this method.
			Controls.Add(mainMenuStrip);
			Controls.Add(mainPanel);
			Controls.Add(mainStatusStrip);
			Name = SelectionStream.DeployForm(22825);
			helpProvider.SetShowHelp(this, (bool)resources.GetObject(SelectionStream.DeployForm(22842)));
			// FormClosing goes to the DeployForm overload that takes FormClosingEventArgs, whose
			// Cancel flag can keep the form open. ResizeEnd goes to another DeployForm overload
			// and is raised once a user move or resize ends, whereas LocationChanged, handled by
			// ExtractTemplate, is raised on each change of position.
			FormClosing += new FormClosingEventHandler(DeployForm);
			// Load is raised before the form is first shown, so by then ReduceOutline can reach
			// every control created in this method.
			Load += new EventHandler(ReduceOutline);
			ResizeEnd += new EventHandler(DeployForm);
			LocationChanged += new EventHandler(ExtractTemplate);
			// Layout resumes from the inside out: the two panels, then EndInit, then the split
			// container, the menus, the strips and main panel, and the form last. Each bool
			// argument decides whether pending layout runs at once.
			mainSplitContainer.Panel1.ResumeLayout(CommandInfo.DeployForm(5720) != 0);
			mainSplitContainer.Panel2.ResumeLayout(CommandInfo.DeployForm(5724) != 0);
			((ISupportInitialize)mainSplitContainer).EndInit();
			// EndInit runs before the split container resumes layout, so the settings held back
			// since BeginInit are applied before its first layout pass.
			mainSplitContainer.ResumeLayout(CommandInfo.DeployForm(5728) != 0);
			rowContextMenu.ResumeLayout(CommandInfo.DeployForm(5732) != 0);
			outputTabControl.ResumeLayout(CommandInfo.DeployForm(5736) != 0);
			outputTabPage.ResumeLayout(CommandInfo.DeployForm(5740) != 0);
			outputContextMenu.ResumeLayout(CommandInfo.DeployForm(5744) != 0);
			trayContextMenu.ResumeLayout(CommandInfo.DeployForm(5748) != 0);
			mainStatusStrip.ResumeLayout(CommandInfo.DeployForm(5752) != 0);
			// The explicit PerformLayout calls force a layout pass for the status strip, main
			// panel and menu strip, whatever ResumeLayout's argument was.
			mainStatusStrip.PerformLayout();
			mainPanel.ResumeLayout(CommandInfo.DeployForm(5756) != 0);
			mainPanel.PerformLayout();
			mainMenuStrip.ResumeLayout(CommandInfo.DeployForm(5760) != 0);
			mainMenuStrip.PerformLayout();
			// The form is resumed last, after all of its children. The final PerformLayout then
			// lays out the finished control tree.
			ResumeLayout(CommandInfo.DeployForm(5764) != 0);
			PerformLayout();
		}

		/// <summary>
		/// Holds the components created with it in JoinProcess, and disposing it disposes them.
		/// </summary>
		private IContainer components;
		private SplitContainer mainSplitContainer;
		private CG.Controls.Grid.TreeListView folderTreeList;
		/// <summary>
		/// Declared as TreeListImageColumn, but JoinProcess configures it through a cast to
		/// TreeListColumn. It is also the grid's TreeColumn.
		/// </summary>
		private CG.Controls.Grid.Columns.TreeListImageColumn treeColumn;
		private CG.Controls.Grid.Data.TreeListColumn column1;
		private CG.Controls.Grid.Data.TreeListColumn column2;
		/// <summary>
		/// The three bool image columns sit between column2 and column3 in the grid's column list.
		/// </summary>
		private CG.Controls.Grid.Columns.BoolImageColumn boolColumn1;
		private CG.Controls.Grid.Columns.BoolImageColumn boolColumn2;
		private CG.Controls.Grid.Columns.BoolImageColumn boolColumn3;
		private CG.Controls.Grid.Data.TreeListColumn column3;
		private CG.Controls.Grid.Data.TreeListColumn column4;
		private CG.Controls.Grid.Data.TreeListColumn column5;
		private CG.Controls.Grid.Data.TreeListColumn column6;
		private ContextMenuStrip rowContextMenu;
		private ToolStripSeparator rowMenuSeparator1;
		private ToolStripMenuItem rowAddFolderItem;
		private ToolStripMenuItem rowDeleteFolderItem;
		private ToolStripMenuItem rowFolderItem;
		private ToolStripSeparator rowMenuSeparator2;
		private ToolStripMenuItem rowImportItem;
		private ToolStripMenuItem rowExportItem;
		private TabControl outputTabControl;
		private TabPage outputTabPage;
		private RichTextBox outputTextBox;
		private ContextMenuStrip outputContextMenu;
		private TextBox searchTextBox;
		private Label searchLabel;
		private Button searchButton;
		private NotifyIcon trayIcon;
		private ContextMenuStrip trayContextMenu;
		private ToolStripSeparator traySeparator1;
		private ToolStripSeparator traySeparator2;
		private ToolStripSeparator helpMenuSeparator1;
		/// <summary>
		/// Filled from a resource image stream, with seven images named by key.
		/// </summary>
		private ImageList stateImageList;
		/// <summary>
		/// timer1 to timer5 differ only in Interval and Tick handler. timer3 is the only one whose
		/// Enabled state is set at construction.
		/// </summary>
		private Timer timer1;
		private OpenFileDialog openFileDialog;
		private StatusStrip mainStatusStrip;
		private ToolStripStatusLabel statusLabel;
		private ToolStripStatusLabel springLabel;
		private ToolStripStatusLabel informationLabel;
		private ToolStripStatusLabel warningLabel;
		private ToolStripStatusLabel errorLabel;
		private Button addFolderButton;
		private ToolStripSeparator fileMenuSeparator;
		private ToolStripSeparator editMenuSeparator1;
		private ToolStripSeparator editMenuSeparator2;
		private ToolStripSeparator helpMenuSeparator2;
		private ToolStripSeparator helpMenuSeparator3;
		private Panel mainPanel;
		private Timer timer2;
		private Timer timer3;
		private SaveFileDialog saveFileDialog;
		private MenuStrip mainMenuStrip;
		/// <summary>
		/// Not owned by components. It holds the per-control show-help flags registered in
		/// JoinProcess.
		/// </summary>
		private HelpProvider helpProvider;
		private Timer timer4;
		private Timer timer5;
	}
}
