/*
 * Runs a single-window maintenance tool that can clear old events from a database, back it up,
 * restore it and show its statistics. Each action goes through the shared DBAccess instance.
 * Clicking a navigation item calls ChangeTask, which switches the options tab and the status text.
 * Each action button follows the same pattern: it validates input, sets the status to "in
 * progress" and the busy state, calls DBAccess with the spinner timeout multiplied by 60, writes
 * the result to the Windows event log and shows a message box, then sets the status back to ready.
 * A restore also stops the logic service, waits for its named mutex to be released, and restarts
 * the service afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using System.ServiceProcess;

namespace QuestDBUtility
{
	/// <summary>
	/// Описание сводки для QuestDBUtility
	/// </summary>
	public class QuestDBUtility : System.Windows.Forms.Form
	{
		/// <summary>
		/// T_None is only the initial value of currentTask; because it differs from every real
		/// task, the constructor's ChangeTask(T_ClearDB) is not skipped by the equality guard.
		/// </summary>
		public enum ETasks
		{
			T_ClearDB,
			T_BackupDB,
			T_RestoreDB,
			T_Information,
			T_None,
		}

		internal const int SW_SHOWNORMAL = 1;
		internal const int SW_NORMAL = 1;
		
		[ DllImport( "user32.dll" ) ]
		static extern bool ShowWindow( IntPtr hWnd, int nCmdShow );
		
		[ DllImport( "user32.dll" ) ]
		static extern bool SetForegroundWindow( IntPtr hWnd );

		/// <summary>
		/// These state suffixes are appended after the current task name by UpdateStatusBar.
		/// </summary>
		private const string c_strReadyStatus		= "готово";
		private const string c_strProcessStatus		= "в процессе...";

		private DevExpress.XtraNavBar.NavBarControl navBarTaskGroup;
		private DevExpress.XtraNavBar.NavBarGroup navBarTasks;
		private DevExpress.XtraNavBar.NavBarItem navBarItemInformation;
		private DevExpress.XtraNavBar.NavBarItem navBarItemRestoreDB;
		private DevExpress.XtraNavBar.NavBarItem navBarItemBackupDB;
		private DevExpress.XtraNavBar.NavBarItem navBarItemClearDB;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Panel panelTasks;
		private System.Windows.Forms.Panel panelTaskOptions;
		private System.Windows.Forms.TabControl tabTaskOptions;
		private System.Windows.Forms.TabPage tabPageClearDB;
		private System.Windows.Forms.TabPage tabPageBackupDB;
		private System.Windows.Forms.TabPage tabPageRestoreDB;
		private System.Windows.Forms.TabPage tabPageInformation;
		private System.Windows.Forms.Label labelClearDBDesc;
		private System.Windows.Forms.Label labelMoth;
		private System.Windows.Forms.Button buttonClearDB;
		private System.Windows.Forms.Label labelBackupDBDesc;
		private System.Windows.Forms.Label labelPathToBackup;
		private System.Windows.Forms.Button buttonBrowseBackup;
		private System.Windows.Forms.Button buttonBackup;
		private System.Windows.Forms.TextBox textBoxBackupPath;
		private System.Windows.Forms.SaveFileDialog saveBackupFileDlg;
		private System.Windows.Forms.Button buttonBrowseRestore;
		private System.Windows.Forms.Label labelRestorePath;
		private System.Windows.Forms.TextBox textBoxRestorePath;
		private System.Windows.Forms.Button buttonRestore;
		private System.Windows.Forms.Label labelRestoreDBDesc;
		private System.Windows.Forms.OpenFileDialog openBackupFileDlg;
		private System.Windows.Forms.GroupBox groupBoxInformation;
		private System.Windows.Forms.Label labelDBSize;
		private System.Windows.Forms.Label labelEventsCount;
		private System.Windows.Forms.Label labelEventsPerMonth;
		private System.Windows.Forms.TextBox textBoxDBSize;
		private System.Windows.Forms.TextBox textBoxEventsCount;
		private System.Windows.Forms.TextBox textBoxEventsPerMonth;
		private System.Windows.Forms.Button buttonRefresh;
		/// <summary>
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Task name used as the status bar prefix; it stays empty until the first ChangeTask call.
		/// </summary>
		private string			m_strCurrentTaskName	= "";
		private ETasks			currentTask				= ETasks.T_None;
		/// <summary>
		/// Set only by SetBusyState and only reflected in the cursor and the enabled panels; no
		/// handler checks it before starting work.
		/// </summary>
		private bool			m_bBusy					= false;
		/// <summary>
		/// A single DBAccess instance serves every operation and is also handed to the login dialog
		/// opened by button4.
		/// </summary>
		private DBAccess		DBProvider				= new DBAccess();
		private System.Windows.Forms.NumericUpDown numericMonth;
		private System.Windows.Forms.StatusBarPanel statusBarPanelTaskState;

		// Полное имя файла сервера системой логических объектов
		private string LogicServiceExeName = Application.StartupPath + @"\LogicService.exe";
		private System.Windows.Forms.NumericUpDown numQueryTimeout;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxDBSettings;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Timer timerRefresh;
		/// <summary>
		/// The service name is set to Quest2LogicService in InitializeComponent;
		/// FindQuest2LogicService, StartLogicService and StopLogicServer all use this controller.
		/// </summary>
		private System.ServiceProcess.ServiceController serviceControllerLogicService;

		public QuestDBUtility()
		{
			//
			// Необходимо для поддержки конструктора windows.forms
			//
			InitializeComponent();

			// Must run after InitializeComponent, which sets both spinners to 1; otherwise the
			// values set here would be overwritten.
			InitializeControls();
			// Selects the clear-database tab and sets the status text "<task>: ready", since
			// currentTask starts as T_None.
			ChangeTask( ETasks.T_ClearDB );
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором форм Windows
		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			components			= new System.ComponentModel.Container();
			System.Resources.ResourceManager resources				= new System.Resources.ResourceManager(typeof(QuestDBUtility));
			this.navBarTaskGroup	= new DevExpress.XtraNavBar.NavBarControl();
			this.navBarTasks		= new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarItemClearDB	= new DevExpress.XtraNavBar.NavBarItem();
			this.navBarItemBackupDB	= new DevExpress.XtraNavBar.NavBarItem();
			this.navBarItemRestoreDB	= new DevExpress.XtraNavBar.NavBarItem();
			this.navBarItemInformation	= new DevExpress.XtraNavBar.NavBarItem();
			this.statusBar			= new System.Windows.Forms.StatusBar();
			this.statusBarPanelTaskState	= new System.Windows.Forms.StatusBarPanel();
			this.panelTasks			= new System.Windows.Forms.Panel();
			this.panelTaskOptions	= new System.Windows.Forms.Panel();
			this.label1				= new System.Windows.Forms.Label();
			this.numQueryTimeout	= new System.Windows.Forms.NumericUpDown();
			this.tabTaskOptions		= new System.Windows.Forms.TabControl();
			this.tabPageClearDB		= new System.Windows.Forms.TabPage();
			this.buttonClearDB		= new System.Windows.Forms.Button();
			this.numericMonth		= new System.Windows.Forms.NumericUpDown();
			this.labelMoth			= new System.Windows.Forms.Label();
			this.labelClearDBDesc	= new System.Windows.Forms.Label();
			this.tabPageRestoreDB	= new System.Windows.Forms.TabPage();
			this.buttonBrowseRestore			= new System.Windows.Forms.Button();
			this.labelRestorePath			= new System.Windows.Forms.Label();
			this.textBoxRestorePath			= new System.Windows.Forms.TextBox();
			this.buttonRestore			= new System.Windows.Forms.Button();
			this.labelRestoreDBDesc			= new System.Windows.Forms.Label();
			this.tabPageInformation			= new System.Windows.Forms.TabPage();
			this.groupBoxInformation			= new System.Windows.Forms.GroupBox();
			this.textBoxEventsPerMonth			= new System.Windows.Forms.TextBox();
			this.textBoxEventsCount			= new System.Windows.Forms.TextBox();
			this.textBoxDBSize			= new System.Windows.Forms.TextBox();
			this.labelEventsPerMonth			= new System.Windows.Forms.Label();
			this.labelEventsCount			= new System.Windows.Forms.Label();
			this.labelDBSize			= new System.Windows.Forms.Label();
			this.buttonRefresh			= new System.Windows.Forms.Button();
			this.tabPageBackupDB	= new System.Windows.Forms.TabPage();
			this.buttonBrowseBackup			= new System.Windows.Forms.Button();
			this.labelPathToBackup			= new System.Windows.Forms.Label();
			this.textBoxBackupPath			= new System.Windows.Forms.TextBox();
			this.buttonBackup		= new System.Windows.Forms.Button();
			this.labelBackupDBDesc	= new System.Windows.Forms.Label();
			this.groupBoxDBSettings	= new System.Windows.Forms.GroupBox();
			this.button4			= new System.Windows.Forms.Button();
			this.saveBackupFileDlg	= new System.Windows.Forms.SaveFileDialog();
			this.openBackupFileDlg	= new System.Windows.Forms.OpenFileDialog();
			this.serviceControllerLogicService	= new System.ServiceProcess.ServiceController();
			this.timerRefresh		= new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.navBarTaskGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTaskState)).BeginInit();
			this.panelTasks.SuspendLayout();
			this.panelTaskOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numQueryTimeout)).BeginInit();
			this.tabTaskOptions.SuspendLayout();
			this.tabPageClearDB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericMonth)).BeginInit();
			this.tabPageRestoreDB.SuspendLayout();
			this.tabPageInformation.SuspendLayout();
			this.groupBoxInformation.SuspendLayout();
			this.tabPageBackupDB.SuspendLayout();
			this.groupBoxDBSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// navBarTaskGroup
			// 
			this.navBarTaskGroup.AccessibleDescription = ((string)(resources.GetObject("navBarTaskGroup.AccessibleDescription")));
			this.navBarTaskGroup.AccessibleName = ((string)(resources.GetObject("navBarTaskGroup.AccessibleName")));
			this.navBarTaskGroup.ActiveGroup = this.navBarTasks;
			this.navBarTaskGroup.AllowSelectedLink = true;
			this.navBarTaskGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("navBarTaskGroup.Anchor")));
			this.navBarTaskGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("navBarTaskGroup.BackgroundImage")));
			this.navBarTaskGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("navBarTaskGroup.Dock")));
			this.navBarTaskGroup.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
			this.navBarTaskGroup.Enabled = ((bool)(resources.GetObject("navBarTaskGroup.Enabled")));
			this.navBarTaskGroup.Font = ((System.Drawing.Font)(resources.GetObject("navBarTaskGroup.Font")));
			this.navBarTaskGroup.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
																							 this.navBarTasks});
			this.navBarTaskGroup.HotTrackedGroupCursor = System.Windows.Forms.Cursors.Hand;
			this.navBarTaskGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("navBarTaskGroup.ImeMode")));
			this.navBarTaskGroup.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
																						   this.navBarItemClearDB,
																						   this.navBarItemBackupDB,
																						   this.navBarItemRestoreDB,
																						   this.navBarItemInformation});
			this.navBarTaskGroup.Location = ((System.Drawing.Point)(resources.GetObject("navBarTaskGroup.Location")));
			this.navBarTaskGroup.Name = "navBarTaskGroup";
			this.navBarTaskGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("navBarTaskGroup.RightToLeft")));
			this.navBarTaskGroup.Size = ((System.Drawing.Size)(resources.GetObject("navBarTaskGroup.Size")));
			this.navBarTaskGroup.TabIndex = ((int)(resources.GetObject("navBarTaskGroup.TabIndex")));
			this.navBarTaskGroup.Text = resources.GetString("navBarTaskGroup.Text");
			this.navBarTaskGroup.View = new DevExpress.XtraNavBar.ViewInfo.ExplorerBarViewInfoRegistrator();
			this.navBarTaskGroup.Visible = ((bool)(resources.GetObject("navBarTaskGroup.Visible")));
			// 
			// navBarTasks
			// 
			this.navBarTasks.Caption = resources.GetString("navBarTasks.Caption");
			this.navBarTasks.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
			this.navBarTasks.Expanded = true;
			this.navBarTasks.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
			this.navBarTasks.Hint = resources.GetString("navBarTasks.Hint");
			this.navBarTasks.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
																							   new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemClearDB),
																							   new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemBackupDB),
																							   new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemRestoreDB),
																							   new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemInformation)});
			this.navBarTasks.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarTasks.LargeImage")));
			this.navBarTasks.LargeImageIndex = ((int)(resources.GetObject("navBarTasks.LargeImageIndex")));
			this.navBarTasks.Name = "navBarTasks";
			this.navBarTasks.NavigationPaneVisible = false;
			this.navBarTasks.SelectedLinkIndex = 0;
			this.navBarTasks.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarTasks.SmallImage")));
			this.navBarTasks.SmallImageIndex = ((int)(resources.GetObject("navBarTasks.SmallImageIndex")));
			// 
			// navBarItemClearDB
			// 
			this.navBarItemClearDB.CanDrag = false;
			this.navBarItemClearDB.Caption = resources.GetString("navBarItemClearDB.Caption");
			this.navBarItemClearDB.Hint = resources.GetString("navBarItemClearDB.Hint");
			this.navBarItemClearDB.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItemClearDB.LargeImage")));
			this.navBarItemClearDB.LargeImageIndex = ((int)(resources.GetObject("navBarItemClearDB.LargeImageIndex")));
			this.navBarItemClearDB.Name = "navBarItemClearDB";
			this.navBarItemClearDB.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemClearDB.SmallImage")));
			this.navBarItemClearDB.SmallImageIndex = ((int)(resources.GetObject("navBarItemClearDB.SmallImageIndex")));
			this.navBarItemClearDB.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnTaskClearDB);
			// 
			// navBarItemBackupDB
			// 
			this.navBarItemBackupDB.CanDrag = false;
			this.navBarItemBackupDB.Caption = resources.GetString("navBarItemBackupDB.Caption");
			this.navBarItemBackupDB.Hint = resources.GetString("navBarItemBackupDB.Hint");
			this.navBarItemBackupDB.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItemBackupDB.LargeImage")));
			this.navBarItemBackupDB.LargeImageIndex = ((int)(resources.GetObject("navBarItemBackupDB.LargeImageIndex")));
			this.navBarItemBackupDB.Name = "navBarItemBackupDB";
			this.navBarItemBackupDB.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemBackupDB.SmallImage")));
			this.navBarItemBackupDB.SmallImageIndex = ((int)(resources.GetObject("navBarItemBackupDB.SmallImageIndex")));
			this.navBarItemBackupDB.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnTaskBackupDB);
			// 
			// navBarItemRestoreDB
			// 
			this.navBarItemRestoreDB.CanDrag = false;
			this.navBarItemRestoreDB.Caption = resources.GetString("navBarItemRestoreDB.Caption");
			this.navBarItemRestoreDB.Hint = resources.GetString("navBarItemRestoreDB.Hint");
			this.navBarItemRestoreDB.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItemRestoreDB.LargeImage")));
			this.navBarItemRestoreDB.LargeImageIndex = ((int)(resources.GetObject("navBarItemRestoreDB.LargeImageIndex")));
			this.navBarItemRestoreDB.Name = "navBarItemRestoreDB";
			this.navBarItemRestoreDB.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemRestoreDB.SmallImage")));
			this.navBarItemRestoreDB.SmallImageIndex = ((int)(resources.GetObject("navBarItemRestoreDB.SmallImageIndex")));
			this.navBarItemRestoreDB.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnTaskRestoreDB);
			// 
			// navBarItemInformation
			// 
			this.navBarItemInformation.CanDrag = false;
			this.navBarItemInformation.Caption = resources.GetString("navBarItemInformation.Caption");
			this.navBarItemInformation.Hint = resources.GetString("navBarItemInformation.Hint");
			this.navBarItemInformation.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItemInformation.LargeImage")));
			this.navBarItemInformation.LargeImageIndex = ((int)(resources.GetObject("navBarItemInformation.LargeImageIndex")));
			this.navBarItemInformation.Name = "navBarItemInformation";
			this.navBarItemInformation.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemInformation.SmallImage")));
			this.navBarItemInformation.SmallImageIndex = ((int)(resources.GetObject("navBarItemInformation.SmallImageIndex")));
			this.navBarItemInformation.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnTaskInformation);
			// 
			// statusBar
			// 
			this.statusBar.AccessibleDescription = ((string)(resources.GetObject("statusBar.AccessibleDescription")));
			this.statusBar.AccessibleName = ((string)(resources.GetObject("statusBar.AccessibleName")));
			this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar.Anchor")));
			this.statusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar.BackgroundImage")));
			this.statusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar.Dock")));
			this.statusBar.Enabled = ((bool)(resources.GetObject("statusBar.Enabled")));
			this.statusBar.Font = ((System.Drawing.Font)(resources.GetObject("statusBar.Font")));
			this.statusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar.ImeMode")));
			this.statusBar.Location = ((System.Drawing.Point)(resources.GetObject("statusBar.Location")));
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanelTaskState});
			this.statusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar.RightToLeft")));
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = ((System.Drawing.Size)(resources.GetObject("statusBar.Size")));
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = ((int)(resources.GetObject("statusBar.TabIndex")));
			this.statusBar.Text = resources.GetString("statusBar.Text");
			this.statusBar.Visible = ((bool)(resources.GetObject("statusBar.Visible")));
			// 
			// statusBarPanelTaskState
			// 
			this.statusBarPanelTaskState.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanelTaskState.Alignment")));
			this.statusBarPanelTaskState.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelTaskState.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelTaskState.Icon")));
			this.statusBarPanelTaskState.MinWidth = ((int)(resources.GetObject("statusBarPanelTaskState.MinWidth")));
			this.statusBarPanelTaskState.Text = resources.GetString("statusBarPanelTaskState.Text");
			this.statusBarPanelTaskState.ToolTipText = resources.GetString("statusBarPanelTaskState.ToolTipText");
			this.statusBarPanelTaskState.Width = ((int)(resources.GetObject("statusBarPanelTaskState.Width")));
			// 
			// panelTasks
			// 
			this.panelTasks.AccessibleDescription = ((string)(resources.GetObject("panelTasks.AccessibleDescription")));
			this.panelTasks.AccessibleName = ((string)(resources.GetObject("panelTasks.AccessibleName")));
			this.panelTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTasks.Anchor")));
			this.panelTasks.AutoScroll = ((bool)(resources.GetObject("panelTasks.AutoScroll")));
			this.panelTasks.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTasks.AutoScrollMargin")));
			this.panelTasks.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTasks.AutoScrollMinSize")));
			this.panelTasks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTasks.BackgroundImage")));
			this.panelTasks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTasks.Controls.Add(this.navBarTaskGroup);
			this.panelTasks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTasks.Dock")));
			this.panelTasks.Enabled = ((bool)(resources.GetObject("panelTasks.Enabled")));
			this.panelTasks.Font = ((System.Drawing.Font)(resources.GetObject("panelTasks.Font")));
			this.panelTasks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTasks.ImeMode")));
			this.panelTasks.Location = ((System.Drawing.Point)(resources.GetObject("panelTasks.Location")));
			this.panelTasks.Name = "panelTasks";
			this.panelTasks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTasks.RightToLeft")));
			this.panelTasks.Size = ((System.Drawing.Size)(resources.GetObject("panelTasks.Size")));
			this.panelTasks.TabIndex = ((int)(resources.GetObject("panelTasks.TabIndex")));
			this.panelTasks.Text = resources.GetString("panelTasks.Text");
			this.panelTasks.Visible = ((bool)(resources.GetObject("panelTasks.Visible")));
			// 
			// panelTaskOptions
			// 
			this.panelTaskOptions.AccessibleDescription = ((string)(resources.GetObject("panelTaskOptions.AccessibleDescription")));
			this.panelTaskOptions.AccessibleName = ((string)(resources.GetObject("panelTaskOptions.AccessibleName")));
			this.panelTaskOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTaskOptions.Anchor")));
			this.panelTaskOptions.AutoScroll = ((bool)(resources.GetObject("panelTaskOptions.AutoScroll")));
			this.panelTaskOptions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTaskOptions.AutoScrollMargin")));
			this.panelTaskOptions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTaskOptions.AutoScrollMinSize")));
			this.panelTaskOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTaskOptions.BackgroundImage")));
			this.panelTaskOptions.Controls.Add(this.label1);
			this.panelTaskOptions.Controls.Add(this.numQueryTimeout);
			this.panelTaskOptions.Controls.Add(this.tabTaskOptions);
			this.panelTaskOptions.Controls.Add(this.groupBoxDBSettings);
			this.panelTaskOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTaskOptions.Dock")));
			this.panelTaskOptions.Enabled = ((bool)(resources.GetObject("panelTaskOptions.Enabled")));
			this.panelTaskOptions.Font = ((System.Drawing.Font)(resources.GetObject("panelTaskOptions.Font")));
			this.panelTaskOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTaskOptions.ImeMode")));
			this.panelTaskOptions.Location = ((System.Drawing.Point)(resources.GetObject("panelTaskOptions.Location")));
			this.panelTaskOptions.Name = "panelTaskOptions";
			this.panelTaskOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTaskOptions.RightToLeft")));
			this.panelTaskOptions.Size = ((System.Drawing.Size)(resources.GetObject("panelTaskOptions.Size")));
			this.panelTaskOptions.TabIndex = ((int)(resources.GetObject("panelTaskOptions.TabIndex")));
			this.panelTaskOptions.Text = resources.GetString("panelTaskOptions.Text");
			this.panelTaskOptions.Visible = ((bool)(resources.GetObject("panelTaskOptions.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// numQueryTimeout
			// 
			this.numQueryTimeout.AccessibleDescription = ((string)(resources.GetObject("numQueryTimeout.AccessibleDescription")));
			this.numQueryTimeout.AccessibleName = ((string)(resources.GetObject("numQueryTimeout.AccessibleName")));
			this.numQueryTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numQueryTimeout.Anchor")));
			this.numQueryTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numQueryTimeout.Dock")));
			this.numQueryTimeout.Enabled = ((bool)(resources.GetObject("numQueryTimeout.Enabled")));
			this.numQueryTimeout.Font = ((System.Drawing.Font)(resources.GetObject("numQueryTimeout.Font")));
			this.numQueryTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numQueryTimeout.ImeMode")));
			this.numQueryTimeout.Location = ((System.Drawing.Point)(resources.GetObject("numQueryTimeout.Location")));
			this.numQueryTimeout.Maximum = new System.Decimal(new int[] {
																			3000,
																			0,
																			0,
																			0});
			this.numQueryTimeout.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.numQueryTimeout.Name = "numQueryTimeout";
			this.numQueryTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numQueryTimeout.RightToLeft")));
			this.numQueryTimeout.Size = ((System.Drawing.Size)(resources.GetObject("numQueryTimeout.Size")));
			this.numQueryTimeout.TabIndex = ((int)(resources.GetObject("numQueryTimeout.TabIndex")));
			this.numQueryTimeout.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numQueryTimeout.TextAlign")));
			this.numQueryTimeout.ThousandsSeparator = ((bool)(resources.GetObject("numQueryTimeout.ThousandsSeparator")));
			this.numQueryTimeout.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numQueryTimeout.UpDownAlign")));
			this.numQueryTimeout.Value = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.numQueryTimeout.Visible = ((bool)(resources.GetObject("numQueryTimeout.Visible")));
			// 
			// tabTaskOptions
			// 
			this.tabTaskOptions.AccessibleDescription = ((string)(resources.GetObject("tabTaskOptions.AccessibleDescription")));
			this.tabTaskOptions.AccessibleName = ((string)(resources.GetObject("tabTaskOptions.AccessibleName")));
			this.tabTaskOptions.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabTaskOptions.Alignment")));
			this.tabTaskOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabTaskOptions.Anchor")));
			this.tabTaskOptions.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabTaskOptions.Appearance")));
			this.tabTaskOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabTaskOptions.BackgroundImage")));
			this.tabTaskOptions.Controls.Add(this.tabPageClearDB);
			this.tabTaskOptions.Controls.Add(this.tabPageRestoreDB);
			this.tabTaskOptions.Controls.Add(this.tabPageInformation);
			this.tabTaskOptions.Controls.Add(this.tabPageBackupDB);
			this.tabTaskOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabTaskOptions.Dock")));
			this.tabTaskOptions.Enabled = ((bool)(resources.GetObject("tabTaskOptions.Enabled")));
			this.tabTaskOptions.Font = ((System.Drawing.Font)(resources.GetObject("tabTaskOptions.Font")));
			this.tabTaskOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabTaskOptions.ImeMode")));
			this.tabTaskOptions.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabTaskOptions.ItemSize")));
			this.tabTaskOptions.Location = ((System.Drawing.Point)(resources.GetObject("tabTaskOptions.Location")));
			this.tabTaskOptions.Name = "tabTaskOptions";
			this.tabTaskOptions.Padding = ((System.Drawing.Point)(resources.GetObject("tabTaskOptions.Padding")));
			this.tabTaskOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabTaskOptions.RightToLeft")));
			this.tabTaskOptions.SelectedIndex = 0;
			this.tabTaskOptions.ShowToolTips = ((bool)(resources.GetObject("tabTaskOptions.ShowToolTips")));
			this.tabTaskOptions.Size = ((System.Drawing.Size)(resources.GetObject("tabTaskOptions.Size")));
			this.tabTaskOptions.TabIndex = ((int)(resources.GetObject("tabTaskOptions.TabIndex")));
			this.tabTaskOptions.Text = resources.GetString("tabTaskOptions.Text");
			this.tabTaskOptions.Visible = ((bool)(resources.GetObject("tabTaskOptions.Visible")));
			// 
			// tabPageClearDB
			// 
			this.tabPageClearDB.AccessibleDescription = ((string)(resources.GetObject("tabPageClearDB.AccessibleDescription")));
			this.tabPageClearDB.AccessibleName = ((string)(resources.GetObject("tabPageClearDB.AccessibleName")));
			this.tabPageClearDB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageClearDB.Anchor")));
			this.tabPageClearDB.AutoScroll = ((bool)(resources.GetObject("tabPageClearDB.AutoScroll")));
			this.tabPageClearDB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageClearDB.AutoScrollMargin")));
			this.tabPageClearDB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageClearDB.AutoScrollMinSize")));
			this.tabPageClearDB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageClearDB.BackgroundImage")));
			this.tabPageClearDB.Controls.Add(this.buttonClearDB);
			this.tabPageClearDB.Controls.Add(this.numericMonth);
			this.tabPageClearDB.Controls.Add(this.labelMoth);
			this.tabPageClearDB.Controls.Add(this.labelClearDBDesc);
			this.tabPageClearDB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageClearDB.Dock")));
			this.tabPageClearDB.Enabled = ((bool)(resources.GetObject("tabPageClearDB.Enabled")));
			this.tabPageClearDB.Font = ((System.Drawing.Font)(resources.GetObject("tabPageClearDB.Font")));
			this.tabPageClearDB.ImageIndex = ((int)(resources.GetObject("tabPageClearDB.ImageIndex")));
			this.tabPageClearDB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageClearDB.ImeMode")));
			this.tabPageClearDB.Location = ((System.Drawing.Point)(resources.GetObject("tabPageClearDB.Location")));
			this.tabPageClearDB.Name = "tabPageClearDB";
			this.tabPageClearDB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageClearDB.RightToLeft")));
			this.tabPageClearDB.Size = ((System.Drawing.Size)(resources.GetObject("tabPageClearDB.Size")));
			this.tabPageClearDB.TabIndex = ((int)(resources.GetObject("tabPageClearDB.TabIndex")));
			this.tabPageClearDB.Text = resources.GetString("tabPageClearDB.Text");
			this.tabPageClearDB.ToolTipText = resources.GetString("tabPageClearDB.ToolTipText");
			this.tabPageClearDB.Visible = ((bool)(resources.GetObject("tabPageClearDB.Visible")));
			// 
			// buttonClearDB
			// 
			this.buttonClearDB.AccessibleDescription = ((string)(resources.GetObject("buttonClearDB.AccessibleDescription")));
			this.buttonClearDB.AccessibleName = ((string)(resources.GetObject("buttonClearDB.AccessibleName")));
			this.buttonClearDB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonClearDB.Anchor")));
			this.buttonClearDB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClearDB.BackgroundImage")));
			this.buttonClearDB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonClearDB.Dock")));
			this.buttonClearDB.Enabled = ((bool)(resources.GetObject("buttonClearDB.Enabled")));
			this.buttonClearDB.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonClearDB.FlatStyle")));
			this.buttonClearDB.Font = ((System.Drawing.Font)(resources.GetObject("buttonClearDB.Font")));
			this.buttonClearDB.Image = ((System.Drawing.Image)(resources.GetObject("buttonClearDB.Image")));
			this.buttonClearDB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearDB.ImageAlign")));
			this.buttonClearDB.ImageIndex = ((int)(resources.GetObject("buttonClearDB.ImageIndex")));
			this.buttonClearDB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonClearDB.ImeMode")));
			this.buttonClearDB.Location = ((System.Drawing.Point)(resources.GetObject("buttonClearDB.Location")));
			this.buttonClearDB.Name = "buttonClearDB";
			this.buttonClearDB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonClearDB.RightToLeft")));
			this.buttonClearDB.Size = ((System.Drawing.Size)(resources.GetObject("buttonClearDB.Size")));
			this.buttonClearDB.TabIndex = ((int)(resources.GetObject("buttonClearDB.TabIndex")));
			this.buttonClearDB.Text = resources.GetString("buttonClearDB.Text");
			this.buttonClearDB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearDB.TextAlign")));
			this.buttonClearDB.Visible = ((bool)(resources.GetObject("buttonClearDB.Visible")));
			this.buttonClearDB.Click += new System.EventHandler(this.buttonClearDB_Click);
			// 
			// numericMonth
			// 
			this.numericMonth.AccessibleDescription = ((string)(resources.GetObject("numericMonth.AccessibleDescription")));
			this.numericMonth.AccessibleName = ((string)(resources.GetObject("numericMonth.AccessibleName")));
			this.numericMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericMonth.Anchor")));
			this.numericMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericMonth.Dock")));
			this.numericMonth.Enabled = ((bool)(resources.GetObject("numericMonth.Enabled")));
			this.numericMonth.Font = ((System.Drawing.Font)(resources.GetObject("numericMonth.Font")));
			this.numericMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericMonth.ImeMode")));
			this.numericMonth.Location = ((System.Drawing.Point)(resources.GetObject("numericMonth.Location")));
			this.numericMonth.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.numericMonth.Name = "numericMonth";
			this.numericMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericMonth.RightToLeft")));
			this.numericMonth.Size = ((System.Drawing.Size)(resources.GetObject("numericMonth.Size")));
			this.numericMonth.TabIndex = ((int)(resources.GetObject("numericMonth.TabIndex")));
			this.numericMonth.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericMonth.TextAlign")));
			this.numericMonth.ThousandsSeparator = ((bool)(resources.GetObject("numericMonth.ThousandsSeparator")));
			this.numericMonth.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericMonth.UpDownAlign")));
			this.numericMonth.Value = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.numericMonth.Visible = ((bool)(resources.GetObject("numericMonth.Visible")));
			// 
			// labelMoth
			// 
			this.labelMoth.AccessibleDescription = ((string)(resources.GetObject("labelMoth.AccessibleDescription")));
			this.labelMoth.AccessibleName = ((string)(resources.GetObject("labelMoth.AccessibleName")));
			this.labelMoth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelMoth.Anchor")));
			this.labelMoth.AutoSize = ((bool)(resources.GetObject("labelMoth.AutoSize")));
			this.labelMoth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelMoth.Dock")));
			this.labelMoth.Enabled = ((bool)(resources.GetObject("labelMoth.Enabled")));
			this.labelMoth.Font = ((System.Drawing.Font)(resources.GetObject("labelMoth.Font")));
			this.labelMoth.Image = ((System.Drawing.Image)(resources.GetObject("labelMoth.Image")));
			this.labelMoth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelMoth.ImageAlign")));
			this.labelMoth.ImageIndex = ((int)(resources.GetObject("labelMoth.ImageIndex")));
			this.labelMoth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelMoth.ImeMode")));
			this.labelMoth.Location = ((System.Drawing.Point)(resources.GetObject("labelMoth.Location")));
			this.labelMoth.Name = "labelMoth";
			this.labelMoth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelMoth.RightToLeft")));
			this.labelMoth.Size = ((System.Drawing.Size)(resources.GetObject("labelMoth.Size")));
			this.labelMoth.TabIndex = ((int)(resources.GetObject("labelMoth.TabIndex")));
			this.labelMoth.Text = resources.GetString("labelMoth.Text");
			this.labelMoth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelMoth.TextAlign")));
			this.labelMoth.Visible = ((bool)(resources.GetObject("labelMoth.Visible")));
			// 
			// labelClearDBDesc
			// 
			this.labelClearDBDesc.AccessibleDescription = ((string)(resources.GetObject("labelClearDBDesc.AccessibleDescription")));
			this.labelClearDBDesc.AccessibleName = ((string)(resources.GetObject("labelClearDBDesc.AccessibleName")));
			this.labelClearDBDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelClearDBDesc.Anchor")));
			this.labelClearDBDesc.AutoSize = ((bool)(resources.GetObject("labelClearDBDesc.AutoSize")));
			this.labelClearDBDesc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelClearDBDesc.Dock")));
			this.labelClearDBDesc.Enabled = ((bool)(resources.GetObject("labelClearDBDesc.Enabled")));
			this.labelClearDBDesc.Font = ((System.Drawing.Font)(resources.GetObject("labelClearDBDesc.Font")));
			this.labelClearDBDesc.Image = ((System.Drawing.Image)(resources.GetObject("labelClearDBDesc.Image")));
			this.labelClearDBDesc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelClearDBDesc.ImageAlign")));
			this.labelClearDBDesc.ImageIndex = ((int)(resources.GetObject("labelClearDBDesc.ImageIndex")));
			this.labelClearDBDesc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelClearDBDesc.ImeMode")));
			this.labelClearDBDesc.Location = ((System.Drawing.Point)(resources.GetObject("labelClearDBDesc.Location")));
			this.labelClearDBDesc.Name = "labelClearDBDesc";
			this.labelClearDBDesc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelClearDBDesc.RightToLeft")));
			this.labelClearDBDesc.Size = ((System.Drawing.Size)(resources.GetObject("labelClearDBDesc.Size")));
			this.labelClearDBDesc.TabIndex = ((int)(resources.GetObject("labelClearDBDesc.TabIndex")));
			this.labelClearDBDesc.Text = resources.GetString("labelClearDBDesc.Text");
			this.labelClearDBDesc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelClearDBDesc.TextAlign")));
			this.labelClearDBDesc.Visible = ((bool)(resources.GetObject("labelClearDBDesc.Visible")));
			// 
			// tabPageRestoreDB
			// 
			this.tabPageRestoreDB.AccessibleDescription = ((string)(resources.GetObject("tabPageRestoreDB.AccessibleDescription")));
			this.tabPageRestoreDB.AccessibleName = ((string)(resources.GetObject("tabPageRestoreDB.AccessibleName")));
			this.tabPageRestoreDB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageRestoreDB.Anchor")));
			this.tabPageRestoreDB.AutoScroll = ((bool)(resources.GetObject("tabPageRestoreDB.AutoScroll")));
			this.tabPageRestoreDB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageRestoreDB.AutoScrollMargin")));
			this.tabPageRestoreDB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageRestoreDB.AutoScrollMinSize")));
			this.tabPageRestoreDB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageRestoreDB.BackgroundImage")));
			this.tabPageRestoreDB.Controls.Add(this.buttonBrowseRestore);
			this.tabPageRestoreDB.Controls.Add(this.labelRestorePath);
			this.tabPageRestoreDB.Controls.Add(this.textBoxRestorePath);
			this.tabPageRestoreDB.Controls.Add(this.buttonRestore);
			this.tabPageRestoreDB.Controls.Add(this.labelRestoreDBDesc);
			this.tabPageRestoreDB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageRestoreDB.Dock")));
			this.tabPageRestoreDB.Enabled = ((bool)(resources.GetObject("tabPageRestoreDB.Enabled")));
			this.tabPageRestoreDB.Font = ((System.Drawing.Font)(resources.GetObject("tabPageRestoreDB.Font")));
			this.tabPageRestoreDB.ImageIndex = ((int)(resources.GetObject("tabPageRestoreDB.ImageIndex")));
			this.tabPageRestoreDB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageRestoreDB.ImeMode")));
			this.tabPageRestoreDB.Location = ((System.Drawing.Point)(resources.GetObject("tabPageRestoreDB.Location")));
			this.tabPageRestoreDB.Name = "tabPageRestoreDB";
			this.tabPageRestoreDB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageRestoreDB.RightToLeft")));
			this.tabPageRestoreDB.Size = ((System.Drawing.Size)(resources.GetObject("tabPageRestoreDB.Size")));
			this.tabPageRestoreDB.TabIndex = ((int)(resources.GetObject("tabPageRestoreDB.TabIndex")));
			this.tabPageRestoreDB.Text = resources.GetString("tabPageRestoreDB.Text");
			this.tabPageRestoreDB.ToolTipText = resources.GetString("tabPageRestoreDB.ToolTipText");
			this.tabPageRestoreDB.Visible = ((bool)(resources.GetObject("tabPageRestoreDB.Visible")));
			// 
			// buttonBrowseRestore
			// 
			this.buttonBrowseRestore.AccessibleDescription = ((string)(resources.GetObject("buttonBrowseRestore.AccessibleDescription")));
			this.buttonBrowseRestore.AccessibleName = ((string)(resources.GetObject("buttonBrowseRestore.AccessibleName")));
			this.buttonBrowseRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBrowseRestore.Anchor")));
			this.buttonBrowseRestore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBrowseRestore.BackgroundImage")));
			this.buttonBrowseRestore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBrowseRestore.Dock")));
			this.buttonBrowseRestore.Enabled = ((bool)(resources.GetObject("buttonBrowseRestore.Enabled")));
			this.buttonBrowseRestore.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBrowseRestore.FlatStyle")));
			this.buttonBrowseRestore.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseRestore.Font")));
			this.buttonBrowseRestore.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseRestore.Image")));
			this.buttonBrowseRestore.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseRestore.ImageAlign")));
			this.buttonBrowseRestore.ImageIndex = ((int)(resources.GetObject("buttonBrowseRestore.ImageIndex")));
			this.buttonBrowseRestore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBrowseRestore.ImeMode")));
			this.buttonBrowseRestore.Location = ((System.Drawing.Point)(resources.GetObject("buttonBrowseRestore.Location")));
			this.buttonBrowseRestore.Name = "buttonBrowseRestore";
			this.buttonBrowseRestore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBrowseRestore.RightToLeft")));
			this.buttonBrowseRestore.Size = ((System.Drawing.Size)(resources.GetObject("buttonBrowseRestore.Size")));
			this.buttonBrowseRestore.TabIndex = ((int)(resources.GetObject("buttonBrowseRestore.TabIndex")));
			this.buttonBrowseRestore.Text = resources.GetString("buttonBrowseRestore.Text");
			this.buttonBrowseRestore.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseRestore.TextAlign")));
			this.buttonBrowseRestore.Visible = ((bool)(resources.GetObject("buttonBrowseRestore.Visible")));
			this.buttonBrowseRestore.Click += new System.EventHandler(this.buttonBrowseRestore_Click);
			// 
			// labelRestorePath
			// 
			this.labelRestorePath.AccessibleDescription = ((string)(resources.GetObject("labelRestorePath.AccessibleDescription")));
			this.labelRestorePath.AccessibleName = ((string)(resources.GetObject("labelRestorePath.AccessibleName")));
			this.labelRestorePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelRestorePath.Anchor")));
			this.labelRestorePath.AutoSize = ((bool)(resources.GetObject("labelRestorePath.AutoSize")));
			this.labelRestorePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelRestorePath.Dock")));
			this.labelRestorePath.Enabled = ((bool)(resources.GetObject("labelRestorePath.Enabled")));
			this.labelRestorePath.Font = ((System.Drawing.Font)(resources.GetObject("labelRestorePath.Font")));
			this.labelRestorePath.Image = ((System.Drawing.Image)(resources.GetObject("labelRestorePath.Image")));
			this.labelRestorePath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelRestorePath.ImageAlign")));
			this.labelRestorePath.ImageIndex = ((int)(resources.GetObject("labelRestorePath.ImageIndex")));
			this.labelRestorePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelRestorePath.ImeMode")));
			this.labelRestorePath.Location = ((System.Drawing.Point)(resources.GetObject("labelRestorePath.Location")));
			this.labelRestorePath.Name = "labelRestorePath";
			this.labelRestorePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelRestorePath.RightToLeft")));
			this.labelRestorePath.Size = ((System.Drawing.Size)(resources.GetObject("labelRestorePath.Size")));
			this.labelRestorePath.TabIndex = ((int)(resources.GetObject("labelRestorePath.TabIndex")));
			this.labelRestorePath.Text = resources.GetString("labelRestorePath.Text");
			this.labelRestorePath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelRestorePath.TextAlign")));
			this.labelRestorePath.Visible = ((bool)(resources.GetObject("labelRestorePath.Visible")));
			// 
			// textBoxRestorePath
			// 
			this.textBoxRestorePath.AccessibleDescription = ((string)(resources.GetObject("textBoxRestorePath.AccessibleDescription")));
			this.textBoxRestorePath.AccessibleName = ((string)(resources.GetObject("textBoxRestorePath.AccessibleName")));
			this.textBoxRestorePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxRestorePath.Anchor")));
			this.textBoxRestorePath.AutoSize = ((bool)(resources.GetObject("textBoxRestorePath.AutoSize")));
			this.textBoxRestorePath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxRestorePath.BackgroundImage")));
			this.textBoxRestorePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxRestorePath.Dock")));
			this.textBoxRestorePath.Enabled = ((bool)(resources.GetObject("textBoxRestorePath.Enabled")));
			this.textBoxRestorePath.Font = ((System.Drawing.Font)(resources.GetObject("textBoxRestorePath.Font")));
			this.textBoxRestorePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxRestorePath.ImeMode")));
			this.textBoxRestorePath.Location = ((System.Drawing.Point)(resources.GetObject("textBoxRestorePath.Location")));
			this.textBoxRestorePath.MaxLength = ((int)(resources.GetObject("textBoxRestorePath.MaxLength")));
			this.textBoxRestorePath.Multiline = ((bool)(resources.GetObject("textBoxRestorePath.Multiline")));
			this.textBoxRestorePath.Name = "textBoxRestorePath";
			this.textBoxRestorePath.PasswordChar = ((char)(resources.GetObject("textBoxRestorePath.PasswordChar")));
			this.textBoxRestorePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxRestorePath.RightToLeft")));
			this.textBoxRestorePath.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxRestorePath.ScrollBars")));
			this.textBoxRestorePath.Size = ((System.Drawing.Size)(resources.GetObject("textBoxRestorePath.Size")));
			this.textBoxRestorePath.TabIndex = ((int)(resources.GetObject("textBoxRestorePath.TabIndex")));
			this.textBoxRestorePath.Text = resources.GetString("textBoxRestorePath.Text");
			this.textBoxRestorePath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxRestorePath.TextAlign")));
			this.textBoxRestorePath.Visible = ((bool)(resources.GetObject("textBoxRestorePath.Visible")));
			this.textBoxRestorePath.WordWrap = ((bool)(resources.GetObject("textBoxRestorePath.WordWrap")));
			// 
			// buttonRestore
			// 
			this.buttonRestore.AccessibleDescription = ((string)(resources.GetObject("buttonRestore.AccessibleDescription")));
			this.buttonRestore.AccessibleName = ((string)(resources.GetObject("buttonRestore.AccessibleName")));
			this.buttonRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonRestore.Anchor")));
			this.buttonRestore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRestore.BackgroundImage")));
			this.buttonRestore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonRestore.Dock")));
			this.buttonRestore.Enabled = ((bool)(resources.GetObject("buttonRestore.Enabled")));
			this.buttonRestore.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonRestore.FlatStyle")));
			this.buttonRestore.Font = ((System.Drawing.Font)(resources.GetObject("buttonRestore.Font")));
			this.buttonRestore.Image = ((System.Drawing.Image)(resources.GetObject("buttonRestore.Image")));
			this.buttonRestore.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRestore.ImageAlign")));
			this.buttonRestore.ImageIndex = ((int)(resources.GetObject("buttonRestore.ImageIndex")));
			this.buttonRestore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonRestore.ImeMode")));
			this.buttonRestore.Location = ((System.Drawing.Point)(resources.GetObject("buttonRestore.Location")));
			this.buttonRestore.Name = "buttonRestore";
			this.buttonRestore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonRestore.RightToLeft")));
			this.buttonRestore.Size = ((System.Drawing.Size)(resources.GetObject("buttonRestore.Size")));
			this.buttonRestore.TabIndex = ((int)(resources.GetObject("buttonRestore.TabIndex")));
			this.buttonRestore.Text = resources.GetString("buttonRestore.Text");
			this.buttonRestore.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRestore.TextAlign")));
			this.buttonRestore.Visible = ((bool)(resources.GetObject("buttonRestore.Visible")));
			this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
			// 
			// labelRestoreDBDesc
			// 
			this.labelRestoreDBDesc.AccessibleDescription = ((string)(resources.GetObject("labelRestoreDBDesc.AccessibleDescription")));
			this.labelRestoreDBDesc.AccessibleName = ((string)(resources.GetObject("labelRestoreDBDesc.AccessibleName")));
			this.labelRestoreDBDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelRestoreDBDesc.Anchor")));
			this.labelRestoreDBDesc.AutoSize = ((bool)(resources.GetObject("labelRestoreDBDesc.AutoSize")));
			this.labelRestoreDBDesc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelRestoreDBDesc.Dock")));
			this.labelRestoreDBDesc.Enabled = ((bool)(resources.GetObject("labelRestoreDBDesc.Enabled")));
			this.labelRestoreDBDesc.Font = ((System.Drawing.Font)(resources.GetObject("labelRestoreDBDesc.Font")));
			this.labelRestoreDBDesc.Image = ((System.Drawing.Image)(resources.GetObject("labelRestoreDBDesc.Image")));
			this.labelRestoreDBDesc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelRestoreDBDesc.ImageAlign")));
			this.labelRestoreDBDesc.ImageIndex = ((int)(resources.GetObject("labelRestoreDBDesc.ImageIndex")));
			this.labelRestoreDBDesc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelRestoreDBDesc.ImeMode")));
			this.labelRestoreDBDesc.Location = ((System.Drawing.Point)(resources.GetObject("labelRestoreDBDesc.Location")));
			this.labelRestoreDBDesc.Name = "labelRestoreDBDesc";
			this.labelRestoreDBDesc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelRestoreDBDesc.RightToLeft")));
			this.labelRestoreDBDesc.Size = ((System.Drawing.Size)(resources.GetObject("labelRestoreDBDesc.Size")));
			this.labelRestoreDBDesc.TabIndex = ((int)(resources.GetObject("labelRestoreDBDesc.TabIndex")));
			this.labelRestoreDBDesc.Text = resources.GetString("labelRestoreDBDesc.Text");
			this.labelRestoreDBDesc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelRestoreDBDesc.TextAlign")));
			this.labelRestoreDBDesc.Visible = ((bool)(resources.GetObject("labelRestoreDBDesc.Visible")));
			// 
			// tabPageInformation
			// 
			this.tabPageInformation.AccessibleDescription = ((string)(resources.GetObject("tabPageInformation.AccessibleDescription")));
			this.tabPageInformation.AccessibleName = ((string)(resources.GetObject("tabPageInformation.AccessibleName")));
			this.tabPageInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageInformation.Anchor")));
			this.tabPageInformation.AutoScroll = ((bool)(resources.GetObject("tabPageInformation.AutoScroll")));
			this.tabPageInformation.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageInformation.AutoScrollMargin")));
			this.tabPageInformation.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageInformation.AutoScrollMinSize")));
			this.tabPageInformation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageInformation.BackgroundImage")));
			this.tabPageInformation.Controls.Add(this.groupBoxInformation);
			this.tabPageInformation.Controls.Add(this.buttonRefresh);
			this.tabPageInformation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageInformation.Dock")));
			this.tabPageInformation.Enabled = ((bool)(resources.GetObject("tabPageInformation.Enabled")));
			this.tabPageInformation.Font = ((System.Drawing.Font)(resources.GetObject("tabPageInformation.Font")));
			this.tabPageInformation.ImageIndex = ((int)(resources.GetObject("tabPageInformation.ImageIndex")));
			this.tabPageInformation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageInformation.ImeMode")));
			this.tabPageInformation.Location = ((System.Drawing.Point)(resources.GetObject("tabPageInformation.Location")));
			this.tabPageInformation.Name = "tabPageInformation";
			this.tabPageInformation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageInformation.RightToLeft")));
			this.tabPageInformation.Size = ((System.Drawing.Size)(resources.GetObject("tabPageInformation.Size")));
			this.tabPageInformation.TabIndex = ((int)(resources.GetObject("tabPageInformation.TabIndex")));
			this.tabPageInformation.Text = resources.GetString("tabPageInformation.Text");
			this.tabPageInformation.ToolTipText = resources.GetString("tabPageInformation.ToolTipText");
			this.tabPageInformation.Visible = ((bool)(resources.GetObject("tabPageInformation.Visible")));
			// 
			// groupBoxInformation
			// 
			this.groupBoxInformation.AccessibleDescription = ((string)(resources.GetObject("groupBoxInformation.AccessibleDescription")));
			this.groupBoxInformation.AccessibleName = ((string)(resources.GetObject("groupBoxInformation.AccessibleName")));
			this.groupBoxInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxInformation.Anchor")));
			this.groupBoxInformation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxInformation.BackgroundImage")));
			this.groupBoxInformation.Controls.Add(this.textBoxEventsPerMonth);
			this.groupBoxInformation.Controls.Add(this.textBoxEventsCount);
			this.groupBoxInformation.Controls.Add(this.textBoxDBSize);
			this.groupBoxInformation.Controls.Add(this.labelEventsPerMonth);
			this.groupBoxInformation.Controls.Add(this.labelEventsCount);
			this.groupBoxInformation.Controls.Add(this.labelDBSize);
			this.groupBoxInformation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxInformation.Dock")));
			this.groupBoxInformation.Enabled = ((bool)(resources.GetObject("groupBoxInformation.Enabled")));
			this.groupBoxInformation.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxInformation.Font")));
			this.groupBoxInformation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxInformation.ImeMode")));
			this.groupBoxInformation.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxInformation.Location")));
			this.groupBoxInformation.Name = "groupBoxInformation";
			this.groupBoxInformation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxInformation.RightToLeft")));
			this.groupBoxInformation.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxInformation.Size")));
			this.groupBoxInformation.TabIndex = ((int)(resources.GetObject("groupBoxInformation.TabIndex")));
			this.groupBoxInformation.TabStop = false;
			this.groupBoxInformation.Text = resources.GetString("groupBoxInformation.Text");
			this.groupBoxInformation.Visible = ((bool)(resources.GetObject("groupBoxInformation.Visible")));
			// 
			// textBoxEventsPerMonth
			// 
			this.textBoxEventsPerMonth.AccessibleDescription = ((string)(resources.GetObject("textBoxEventsPerMonth.AccessibleDescription")));
			this.textBoxEventsPerMonth.AccessibleName = ((string)(resources.GetObject("textBoxEventsPerMonth.AccessibleName")));
			this.textBoxEventsPerMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxEventsPerMonth.Anchor")));
			this.textBoxEventsPerMonth.AutoSize = ((bool)(resources.GetObject("textBoxEventsPerMonth.AutoSize")));
			this.textBoxEventsPerMonth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxEventsPerMonth.BackgroundImage")));
			this.textBoxEventsPerMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxEventsPerMonth.Dock")));
			this.textBoxEventsPerMonth.Enabled = ((bool)(resources.GetObject("textBoxEventsPerMonth.Enabled")));
			this.textBoxEventsPerMonth.Font = ((System.Drawing.Font)(resources.GetObject("textBoxEventsPerMonth.Font")));
			this.textBoxEventsPerMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxEventsPerMonth.ImeMode")));
			this.textBoxEventsPerMonth.Location = ((System.Drawing.Point)(resources.GetObject("textBoxEventsPerMonth.Location")));
			this.textBoxEventsPerMonth.MaxLength = ((int)(resources.GetObject("textBoxEventsPerMonth.MaxLength")));
			this.textBoxEventsPerMonth.Multiline = ((bool)(resources.GetObject("textBoxEventsPerMonth.Multiline")));
			this.textBoxEventsPerMonth.Name = "textBoxEventsPerMonth";
			this.textBoxEventsPerMonth.PasswordChar = ((char)(resources.GetObject("textBoxEventsPerMonth.PasswordChar")));
			this.textBoxEventsPerMonth.ReadOnly = true;
			this.textBoxEventsPerMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxEventsPerMonth.RightToLeft")));
			this.textBoxEventsPerMonth.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxEventsPerMonth.ScrollBars")));
			this.textBoxEventsPerMonth.Size = ((System.Drawing.Size)(resources.GetObject("textBoxEventsPerMonth.Size")));
			this.textBoxEventsPerMonth.TabIndex = ((int)(resources.GetObject("textBoxEventsPerMonth.TabIndex")));
			this.textBoxEventsPerMonth.Text = resources.GetString("textBoxEventsPerMonth.Text");
			this.textBoxEventsPerMonth.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxEventsPerMonth.TextAlign")));
			this.textBoxEventsPerMonth.Visible = ((bool)(resources.GetObject("textBoxEventsPerMonth.Visible")));
			this.textBoxEventsPerMonth.WordWrap = ((bool)(resources.GetObject("textBoxEventsPerMonth.WordWrap")));
			// 
			// textBoxEventsCount
			// 
			this.textBoxEventsCount.AccessibleDescription = ((string)(resources.GetObject("textBoxEventsCount.AccessibleDescription")));
			this.textBoxEventsCount.AccessibleName = ((string)(resources.GetObject("textBoxEventsCount.AccessibleName")));
			this.textBoxEventsCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxEventsCount.Anchor")));
			this.textBoxEventsCount.AutoSize = ((bool)(resources.GetObject("textBoxEventsCount.AutoSize")));
			this.textBoxEventsCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxEventsCount.BackgroundImage")));
			this.textBoxEventsCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxEventsCount.Dock")));
			this.textBoxEventsCount.Enabled = ((bool)(resources.GetObject("textBoxEventsCount.Enabled")));
			this.textBoxEventsCount.Font = ((System.Drawing.Font)(resources.GetObject("textBoxEventsCount.Font")));
			this.textBoxEventsCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxEventsCount.ImeMode")));
			this.textBoxEventsCount.Location = ((System.Drawing.Point)(resources.GetObject("textBoxEventsCount.Location")));
			this.textBoxEventsCount.MaxLength = ((int)(resources.GetObject("textBoxEventsCount.MaxLength")));
			this.textBoxEventsCount.Multiline = ((bool)(resources.GetObject("textBoxEventsCount.Multiline")));
			this.textBoxEventsCount.Name = "textBoxEventsCount";
			this.textBoxEventsCount.PasswordChar = ((char)(resources.GetObject("textBoxEventsCount.PasswordChar")));
			this.textBoxEventsCount.ReadOnly = true;
			this.textBoxEventsCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxEventsCount.RightToLeft")));
			this.textBoxEventsCount.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxEventsCount.ScrollBars")));
			this.textBoxEventsCount.Size = ((System.Drawing.Size)(resources.GetObject("textBoxEventsCount.Size")));
			this.textBoxEventsCount.TabIndex = ((int)(resources.GetObject("textBoxEventsCount.TabIndex")));
			this.textBoxEventsCount.Text = resources.GetString("textBoxEventsCount.Text");
			this.textBoxEventsCount.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxEventsCount.TextAlign")));
			this.textBoxEventsCount.Visible = ((bool)(resources.GetObject("textBoxEventsCount.Visible")));
			this.textBoxEventsCount.WordWrap = ((bool)(resources.GetObject("textBoxEventsCount.WordWrap")));
			// 
			// textBoxDBSize
			// 
			this.textBoxDBSize.AccessibleDescription = ((string)(resources.GetObject("textBoxDBSize.AccessibleDescription")));
			this.textBoxDBSize.AccessibleName = ((string)(resources.GetObject("textBoxDBSize.AccessibleName")));
			this.textBoxDBSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxDBSize.Anchor")));
			this.textBoxDBSize.AutoSize = ((bool)(resources.GetObject("textBoxDBSize.AutoSize")));
			this.textBoxDBSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxDBSize.BackgroundImage")));
			this.textBoxDBSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxDBSize.Dock")));
			this.textBoxDBSize.Enabled = ((bool)(resources.GetObject("textBoxDBSize.Enabled")));
			this.textBoxDBSize.Font = ((System.Drawing.Font)(resources.GetObject("textBoxDBSize.Font")));
			this.textBoxDBSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxDBSize.ImeMode")));
			this.textBoxDBSize.Location = ((System.Drawing.Point)(resources.GetObject("textBoxDBSize.Location")));
			this.textBoxDBSize.MaxLength = ((int)(resources.GetObject("textBoxDBSize.MaxLength")));
			this.textBoxDBSize.Multiline = ((bool)(resources.GetObject("textBoxDBSize.Multiline")));
			this.textBoxDBSize.Name = "textBoxDBSize";
			this.textBoxDBSize.PasswordChar = ((char)(resources.GetObject("textBoxDBSize.PasswordChar")));
			this.textBoxDBSize.ReadOnly = true;
			this.textBoxDBSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxDBSize.RightToLeft")));
			this.textBoxDBSize.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxDBSize.ScrollBars")));
			this.textBoxDBSize.Size = ((System.Drawing.Size)(resources.GetObject("textBoxDBSize.Size")));
			this.textBoxDBSize.TabIndex = ((int)(resources.GetObject("textBoxDBSize.TabIndex")));
			this.textBoxDBSize.Text = resources.GetString("textBoxDBSize.Text");
			this.textBoxDBSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxDBSize.TextAlign")));
			this.textBoxDBSize.Visible = ((bool)(resources.GetObject("textBoxDBSize.Visible")));
			this.textBoxDBSize.WordWrap = ((bool)(resources.GetObject("textBoxDBSize.WordWrap")));
			// 
			// labelEventsPerMonth
			// 
			this.labelEventsPerMonth.AccessibleDescription = ((string)(resources.GetObject("labelEventsPerMonth.AccessibleDescription")));
			this.labelEventsPerMonth.AccessibleName = ((string)(resources.GetObject("labelEventsPerMonth.AccessibleName")));
			this.labelEventsPerMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelEventsPerMonth.Anchor")));
			this.labelEventsPerMonth.AutoSize = ((bool)(resources.GetObject("labelEventsPerMonth.AutoSize")));
			this.labelEventsPerMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelEventsPerMonth.Dock")));
			this.labelEventsPerMonth.Enabled = ((bool)(resources.GetObject("labelEventsPerMonth.Enabled")));
			this.labelEventsPerMonth.Font = ((System.Drawing.Font)(resources.GetObject("labelEventsPerMonth.Font")));
			this.labelEventsPerMonth.Image = ((System.Drawing.Image)(resources.GetObject("labelEventsPerMonth.Image")));
			this.labelEventsPerMonth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEventsPerMonth.ImageAlign")));
			this.labelEventsPerMonth.ImageIndex = ((int)(resources.GetObject("labelEventsPerMonth.ImageIndex")));
			this.labelEventsPerMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelEventsPerMonth.ImeMode")));
			this.labelEventsPerMonth.Location = ((System.Drawing.Point)(resources.GetObject("labelEventsPerMonth.Location")));
			this.labelEventsPerMonth.Name = "labelEventsPerMonth";
			this.labelEventsPerMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelEventsPerMonth.RightToLeft")));
			this.labelEventsPerMonth.Size = ((System.Drawing.Size)(resources.GetObject("labelEventsPerMonth.Size")));
			this.labelEventsPerMonth.TabIndex = ((int)(resources.GetObject("labelEventsPerMonth.TabIndex")));
			this.labelEventsPerMonth.Text = resources.GetString("labelEventsPerMonth.Text");
			this.labelEventsPerMonth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEventsPerMonth.TextAlign")));
			this.labelEventsPerMonth.Visible = ((bool)(resources.GetObject("labelEventsPerMonth.Visible")));
			// 
			// labelEventsCount
			// 
			this.labelEventsCount.AccessibleDescription = ((string)(resources.GetObject("labelEventsCount.AccessibleDescription")));
			this.labelEventsCount.AccessibleName = ((string)(resources.GetObject("labelEventsCount.AccessibleName")));
			this.labelEventsCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelEventsCount.Anchor")));
			this.labelEventsCount.AutoSize = ((bool)(resources.GetObject("labelEventsCount.AutoSize")));
			this.labelEventsCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelEventsCount.Dock")));
			this.labelEventsCount.Enabled = ((bool)(resources.GetObject("labelEventsCount.Enabled")));
			this.labelEventsCount.Font = ((System.Drawing.Font)(resources.GetObject("labelEventsCount.Font")));
			this.labelEventsCount.Image = ((System.Drawing.Image)(resources.GetObject("labelEventsCount.Image")));
			this.labelEventsCount.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEventsCount.ImageAlign")));
			this.labelEventsCount.ImageIndex = ((int)(resources.GetObject("labelEventsCount.ImageIndex")));
			this.labelEventsCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelEventsCount.ImeMode")));
			this.labelEventsCount.Location = ((System.Drawing.Point)(resources.GetObject("labelEventsCount.Location")));
			this.labelEventsCount.Name = "labelEventsCount";
			this.labelEventsCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelEventsCount.RightToLeft")));
			this.labelEventsCount.Size = ((System.Drawing.Size)(resources.GetObject("labelEventsCount.Size")));
			this.labelEventsCount.TabIndex = ((int)(resources.GetObject("labelEventsCount.TabIndex")));
			this.labelEventsCount.Text = resources.GetString("labelEventsCount.Text");
			this.labelEventsCount.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEventsCount.TextAlign")));
			this.labelEventsCount.Visible = ((bool)(resources.GetObject("labelEventsCount.Visible")));
			// 
			// labelDBSize
			// 
			this.labelDBSize.AccessibleDescription = ((string)(resources.GetObject("labelDBSize.AccessibleDescription")));
			this.labelDBSize.AccessibleName = ((string)(resources.GetObject("labelDBSize.AccessibleName")));
			this.labelDBSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDBSize.Anchor")));
			this.labelDBSize.AutoSize = ((bool)(resources.GetObject("labelDBSize.AutoSize")));
			this.labelDBSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDBSize.Dock")));
			this.labelDBSize.Enabled = ((bool)(resources.GetObject("labelDBSize.Enabled")));
			this.labelDBSize.Font = ((System.Drawing.Font)(resources.GetObject("labelDBSize.Font")));
			this.labelDBSize.Image = ((System.Drawing.Image)(resources.GetObject("labelDBSize.Image")));
			this.labelDBSize.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDBSize.ImageAlign")));
			this.labelDBSize.ImageIndex = ((int)(resources.GetObject("labelDBSize.ImageIndex")));
			this.labelDBSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDBSize.ImeMode")));
			this.labelDBSize.Location = ((System.Drawing.Point)(resources.GetObject("labelDBSize.Location")));
			this.labelDBSize.Name = "labelDBSize";
			this.labelDBSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDBSize.RightToLeft")));
			this.labelDBSize.Size = ((System.Drawing.Size)(resources.GetObject("labelDBSize.Size")));
			this.labelDBSize.TabIndex = ((int)(resources.GetObject("labelDBSize.TabIndex")));
			this.labelDBSize.Text = resources.GetString("labelDBSize.Text");
			this.labelDBSize.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDBSize.TextAlign")));
			this.labelDBSize.Visible = ((bool)(resources.GetObject("labelDBSize.Visible")));
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.AccessibleDescription = ((string)(resources.GetObject("buttonRefresh.AccessibleDescription")));
			this.buttonRefresh.AccessibleName = ((string)(resources.GetObject("buttonRefresh.AccessibleName")));
			this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonRefresh.Anchor")));
			this.buttonRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.BackgroundImage")));
			this.buttonRefresh.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonRefresh.Dock")));
			this.buttonRefresh.Enabled = ((bool)(resources.GetObject("buttonRefresh.Enabled")));
			this.buttonRefresh.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonRefresh.FlatStyle")));
			this.buttonRefresh.Font = ((System.Drawing.Font)(resources.GetObject("buttonRefresh.Font")));
			this.buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
			this.buttonRefresh.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRefresh.ImageAlign")));
			this.buttonRefresh.ImageIndex = ((int)(resources.GetObject("buttonRefresh.ImageIndex")));
			this.buttonRefresh.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonRefresh.ImeMode")));
			this.buttonRefresh.Location = ((System.Drawing.Point)(resources.GetObject("buttonRefresh.Location")));
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonRefresh.RightToLeft")));
			this.buttonRefresh.Size = ((System.Drawing.Size)(resources.GetObject("buttonRefresh.Size")));
			this.buttonRefresh.TabIndex = ((int)(resources.GetObject("buttonRefresh.TabIndex")));
			this.buttonRefresh.Text = resources.GetString("buttonRefresh.Text");
			this.buttonRefresh.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRefresh.TextAlign")));
			this.buttonRefresh.Visible = ((bool)(resources.GetObject("buttonRefresh.Visible")));
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// tabPageBackupDB
			// 
			this.tabPageBackupDB.AccessibleDescription = ((string)(resources.GetObject("tabPageBackupDB.AccessibleDescription")));
			this.tabPageBackupDB.AccessibleName = ((string)(resources.GetObject("tabPageBackupDB.AccessibleName")));
			this.tabPageBackupDB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageBackupDB.Anchor")));
			this.tabPageBackupDB.AutoScroll = ((bool)(resources.GetObject("tabPageBackupDB.AutoScroll")));
			this.tabPageBackupDB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageBackupDB.AutoScrollMargin")));
			this.tabPageBackupDB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageBackupDB.AutoScrollMinSize")));
			this.tabPageBackupDB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageBackupDB.BackgroundImage")));
			this.tabPageBackupDB.Controls.Add(this.buttonBrowseBackup);
			this.tabPageBackupDB.Controls.Add(this.labelPathToBackup);
			this.tabPageBackupDB.Controls.Add(this.textBoxBackupPath);
			this.tabPageBackupDB.Controls.Add(this.buttonBackup);
			this.tabPageBackupDB.Controls.Add(this.labelBackupDBDesc);
			this.tabPageBackupDB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageBackupDB.Dock")));
			this.tabPageBackupDB.Enabled = ((bool)(resources.GetObject("tabPageBackupDB.Enabled")));
			this.tabPageBackupDB.Font = ((System.Drawing.Font)(resources.GetObject("tabPageBackupDB.Font")));
			this.tabPageBackupDB.ImageIndex = ((int)(resources.GetObject("tabPageBackupDB.ImageIndex")));
			this.tabPageBackupDB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageBackupDB.ImeMode")));
			this.tabPageBackupDB.Location = ((System.Drawing.Point)(resources.GetObject("tabPageBackupDB.Location")));
			this.tabPageBackupDB.Name = "tabPageBackupDB";
			this.tabPageBackupDB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageBackupDB.RightToLeft")));
			this.tabPageBackupDB.Size = ((System.Drawing.Size)(resources.GetObject("tabPageBackupDB.Size")));
			this.tabPageBackupDB.TabIndex = ((int)(resources.GetObject("tabPageBackupDB.TabIndex")));
			this.tabPageBackupDB.Text = resources.GetString("tabPageBackupDB.Text");
			this.tabPageBackupDB.ToolTipText = resources.GetString("tabPageBackupDB.ToolTipText");
			this.tabPageBackupDB.Visible = ((bool)(resources.GetObject("tabPageBackupDB.Visible")));
			// 
			// buttonBrowseBackup
			// 
			this.buttonBrowseBackup.AccessibleDescription = ((string)(resources.GetObject("buttonBrowseBackup.AccessibleDescription")));
			this.buttonBrowseBackup.AccessibleName = ((string)(resources.GetObject("buttonBrowseBackup.AccessibleName")));
			this.buttonBrowseBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBrowseBackup.Anchor")));
			this.buttonBrowseBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBrowseBackup.BackgroundImage")));
			this.buttonBrowseBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBrowseBackup.Dock")));
			this.buttonBrowseBackup.Enabled = ((bool)(resources.GetObject("buttonBrowseBackup.Enabled")));
			this.buttonBrowseBackup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBrowseBackup.FlatStyle")));
			this.buttonBrowseBackup.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseBackup.Font")));
			this.buttonBrowseBackup.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseBackup.Image")));
			this.buttonBrowseBackup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseBackup.ImageAlign")));
			this.buttonBrowseBackup.ImageIndex = ((int)(resources.GetObject("buttonBrowseBackup.ImageIndex")));
			this.buttonBrowseBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBrowseBackup.ImeMode")));
			this.buttonBrowseBackup.Location = ((System.Drawing.Point)(resources.GetObject("buttonBrowseBackup.Location")));
			this.buttonBrowseBackup.Name = "buttonBrowseBackup";
			this.buttonBrowseBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBrowseBackup.RightToLeft")));
			this.buttonBrowseBackup.Size = ((System.Drawing.Size)(resources.GetObject("buttonBrowseBackup.Size")));
			this.buttonBrowseBackup.TabIndex = ((int)(resources.GetObject("buttonBrowseBackup.TabIndex")));
			this.buttonBrowseBackup.Text = resources.GetString("buttonBrowseBackup.Text");
			this.buttonBrowseBackup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseBackup.TextAlign")));
			this.buttonBrowseBackup.Visible = ((bool)(resources.GetObject("buttonBrowseBackup.Visible")));
			this.buttonBrowseBackup.Click += new System.EventHandler(this.buttonBrowseBackup_Click);
			// 
			// labelPathToBackup
			// 
			this.labelPathToBackup.AccessibleDescription = ((string)(resources.GetObject("labelPathToBackup.AccessibleDescription")));
			this.labelPathToBackup.AccessibleName = ((string)(resources.GetObject("labelPathToBackup.AccessibleName")));
			this.labelPathToBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelPathToBackup.Anchor")));
			this.labelPathToBackup.AutoSize = ((bool)(resources.GetObject("labelPathToBackup.AutoSize")));
			this.labelPathToBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelPathToBackup.Dock")));
			this.labelPathToBackup.Enabled = ((bool)(resources.GetObject("labelPathToBackup.Enabled")));
			this.labelPathToBackup.Font = ((System.Drawing.Font)(resources.GetObject("labelPathToBackup.Font")));
			this.labelPathToBackup.Image = ((System.Drawing.Image)(resources.GetObject("labelPathToBackup.Image")));
			this.labelPathToBackup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPathToBackup.ImageAlign")));
			this.labelPathToBackup.ImageIndex = ((int)(resources.GetObject("labelPathToBackup.ImageIndex")));
			this.labelPathToBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelPathToBackup.ImeMode")));
			this.labelPathToBackup.Location = ((System.Drawing.Point)(resources.GetObject("labelPathToBackup.Location")));
			this.labelPathToBackup.Name = "labelPathToBackup";
			this.labelPathToBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelPathToBackup.RightToLeft")));
			this.labelPathToBackup.Size = ((System.Drawing.Size)(resources.GetObject("labelPathToBackup.Size")));
			this.labelPathToBackup.TabIndex = ((int)(resources.GetObject("labelPathToBackup.TabIndex")));
			this.labelPathToBackup.Text = resources.GetString("labelPathToBackup.Text");
			this.labelPathToBackup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPathToBackup.TextAlign")));
			this.labelPathToBackup.Visible = ((bool)(resources.GetObject("labelPathToBackup.Visible")));
			// 
			// textBoxBackupPath
			// 
			this.textBoxBackupPath.AccessibleDescription = ((string)(resources.GetObject("textBoxBackupPath.AccessibleDescription")));
			this.textBoxBackupPath.AccessibleName = ((string)(resources.GetObject("textBoxBackupPath.AccessibleName")));
			this.textBoxBackupPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxBackupPath.Anchor")));
			this.textBoxBackupPath.AutoSize = ((bool)(resources.GetObject("textBoxBackupPath.AutoSize")));
			this.textBoxBackupPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxBackupPath.BackgroundImage")));
			this.textBoxBackupPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxBackupPath.Dock")));
			this.textBoxBackupPath.Enabled = ((bool)(resources.GetObject("textBoxBackupPath.Enabled")));
			this.textBoxBackupPath.Font = ((System.Drawing.Font)(resources.GetObject("textBoxBackupPath.Font")));
			this.textBoxBackupPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxBackupPath.ImeMode")));
			this.textBoxBackupPath.Location = ((System.Drawing.Point)(resources.GetObject("textBoxBackupPath.Location")));
			this.textBoxBackupPath.MaxLength = ((int)(resources.GetObject("textBoxBackupPath.MaxLength")));
			this.textBoxBackupPath.Multiline = ((bool)(resources.GetObject("textBoxBackupPath.Multiline")));
			this.textBoxBackupPath.Name = "textBoxBackupPath";
			this.textBoxBackupPath.PasswordChar = ((char)(resources.GetObject("textBoxBackupPath.PasswordChar")));
			this.textBoxBackupPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxBackupPath.RightToLeft")));
			this.textBoxBackupPath.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxBackupPath.ScrollBars")));
			this.textBoxBackupPath.Size = ((System.Drawing.Size)(resources.GetObject("textBoxBackupPath.Size")));
			this.textBoxBackupPath.TabIndex = ((int)(resources.GetObject("textBoxBackupPath.TabIndex")));
			this.textBoxBackupPath.Text = resources.GetString("textBoxBackupPath.Text");
			this.textBoxBackupPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxBackupPath.TextAlign")));
			this.textBoxBackupPath.Visible = ((bool)(resources.GetObject("textBoxBackupPath.Visible")));
			this.textBoxBackupPath.WordWrap = ((bool)(resources.GetObject("textBoxBackupPath.WordWrap")));
			// 
			// buttonBackup
			// 
			this.buttonBackup.AccessibleDescription = ((string)(resources.GetObject("buttonBackup.AccessibleDescription")));
			this.buttonBackup.AccessibleName = ((string)(resources.GetObject("buttonBackup.AccessibleName")));
			this.buttonBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBackup.Anchor")));
			this.buttonBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBackup.BackgroundImage")));
			this.buttonBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBackup.Dock")));
			this.buttonBackup.Enabled = ((bool)(resources.GetObject("buttonBackup.Enabled")));
			this.buttonBackup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBackup.FlatStyle")));
			this.buttonBackup.Font = ((System.Drawing.Font)(resources.GetObject("buttonBackup.Font")));
			this.buttonBackup.Image = ((System.Drawing.Image)(resources.GetObject("buttonBackup.Image")));
			this.buttonBackup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBackup.ImageAlign")));
			this.buttonBackup.ImageIndex = ((int)(resources.GetObject("buttonBackup.ImageIndex")));
			this.buttonBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBackup.ImeMode")));
			this.buttonBackup.Location = ((System.Drawing.Point)(resources.GetObject("buttonBackup.Location")));
			this.buttonBackup.Name = "buttonBackup";
			this.buttonBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBackup.RightToLeft")));
			this.buttonBackup.Size = ((System.Drawing.Size)(resources.GetObject("buttonBackup.Size")));
			this.buttonBackup.TabIndex = ((int)(resources.GetObject("buttonBackup.TabIndex")));
			this.buttonBackup.Text = resources.GetString("buttonBackup.Text");
			this.buttonBackup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBackup.TextAlign")));
			this.buttonBackup.Visible = ((bool)(resources.GetObject("buttonBackup.Visible")));
			this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);
			// 
			// labelBackupDBDesc
			// 
			this.labelBackupDBDesc.AccessibleDescription = ((string)(resources.GetObject("labelBackupDBDesc.AccessibleDescription")));
			this.labelBackupDBDesc.AccessibleName = ((string)(resources.GetObject("labelBackupDBDesc.AccessibleName")));
			this.labelBackupDBDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelBackupDBDesc.Anchor")));
			this.labelBackupDBDesc.AutoSize = ((bool)(resources.GetObject("labelBackupDBDesc.AutoSize")));
			this.labelBackupDBDesc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelBackupDBDesc.Dock")));
			this.labelBackupDBDesc.Enabled = ((bool)(resources.GetObject("labelBackupDBDesc.Enabled")));
			this.labelBackupDBDesc.Font = ((System.Drawing.Font)(resources.GetObject("labelBackupDBDesc.Font")));
			this.labelBackupDBDesc.Image = ((System.Drawing.Image)(resources.GetObject("labelBackupDBDesc.Image")));
			this.labelBackupDBDesc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelBackupDBDesc.ImageAlign")));
			this.labelBackupDBDesc.ImageIndex = ((int)(resources.GetObject("labelBackupDBDesc.ImageIndex")));
			this.labelBackupDBDesc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelBackupDBDesc.ImeMode")));
			this.labelBackupDBDesc.Location = ((System.Drawing.Point)(resources.GetObject("labelBackupDBDesc.Location")));
			this.labelBackupDBDesc.Name = "labelBackupDBDesc";
			this.labelBackupDBDesc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelBackupDBDesc.RightToLeft")));
			this.labelBackupDBDesc.Size = ((System.Drawing.Size)(resources.GetObject("labelBackupDBDesc.Size")));
			this.labelBackupDBDesc.TabIndex = ((int)(resources.GetObject("labelBackupDBDesc.TabIndex")));
			this.labelBackupDBDesc.Text = resources.GetString("labelBackupDBDesc.Text");
			this.labelBackupDBDesc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelBackupDBDesc.TextAlign")));
			this.labelBackupDBDesc.Visible = ((bool)(resources.GetObject("labelBackupDBDesc.Visible")));
			// 
			// groupBoxDBSettings
			// 
			this.groupBoxDBSettings.AccessibleDescription = ((string)(resources.GetObject("groupBoxDBSettings.AccessibleDescription")));
			this.groupBoxDBSettings.AccessibleName = ((string)(resources.GetObject("groupBoxDBSettings.AccessibleName")));
			this.groupBoxDBSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxDBSettings.Anchor")));
			this.groupBoxDBSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxDBSettings.BackgroundImage")));
			this.groupBoxDBSettings.Controls.Add(this.button4);
			this.groupBoxDBSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxDBSettings.Dock")));
			this.groupBoxDBSettings.Enabled = ((bool)(resources.GetObject("groupBoxDBSettings.Enabled")));
			this.groupBoxDBSettings.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxDBSettings.Font")));
			this.groupBoxDBSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxDBSettings.ImeMode")));
			this.groupBoxDBSettings.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxDBSettings.Location")));
			this.groupBoxDBSettings.Name = "groupBoxDBSettings";
			this.groupBoxDBSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxDBSettings.RightToLeft")));
			this.groupBoxDBSettings.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxDBSettings.Size")));
			this.groupBoxDBSettings.TabIndex = ((int)(resources.GetObject("groupBoxDBSettings.TabIndex")));
			this.groupBoxDBSettings.TabStop = false;
			this.groupBoxDBSettings.Text = resources.GetString("groupBoxDBSettings.Text");
			this.groupBoxDBSettings.Visible = ((bool)(resources.GetObject("groupBoxDBSettings.Visible")));
			// 
			// button4
			// 
			this.button4.AccessibleDescription = ((string)(resources.GetObject("button4.AccessibleDescription")));
			this.button4.AccessibleName = ((string)(resources.GetObject("button4.AccessibleName")));
			this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button4.Anchor")));
			this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
			this.button4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button4.Dock")));
			this.button4.Enabled = ((bool)(resources.GetObject("button4.Enabled")));
			this.button4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button4.FlatStyle")));
			this.button4.Font = ((System.Drawing.Font)(resources.GetObject("button4.Font")));
			this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
			this.button4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button4.ImageAlign")));
			this.button4.ImageIndex = ((int)(resources.GetObject("button4.ImageIndex")));
			this.button4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button4.ImeMode")));
			this.button4.Location = ((System.Drawing.Point)(resources.GetObject("button4.Location")));
			this.button4.Name = "button4";
			this.button4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button4.RightToLeft")));
			this.button4.Size = ((System.Drawing.Size)(resources.GetObject("button4.Size")));
			this.button4.TabIndex = ((int)(resources.GetObject("button4.TabIndex")));
			this.button4.Text = resources.GetString("button4.Text");
			this.button4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button4.TextAlign")));
			this.button4.Visible = ((bool)(resources.GetObject("button4.Visible")));
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// saveBackupFileDlg
			// 
			this.saveBackupFileDlg.DefaultExt = "bak";
			this.saveBackupFileDlg.Filter = resources.GetString("saveBackupFileDlg.Filter");
			this.saveBackupFileDlg.OverwritePrompt = false;
			this.saveBackupFileDlg.RestoreDirectory = true;
			this.saveBackupFileDlg.Title = resources.GetString("saveBackupFileDlg.Title");
			// 
			// openBackupFileDlg
			// 
			this.openBackupFileDlg.DefaultExt = "bak";
			this.openBackupFileDlg.Filter = resources.GetString("openBackupFileDlg.Filter");
			this.openBackupFileDlg.Title = resources.GetString("openBackupFileDlg.Title");
			// 
			// serviceControllerLogicService
			// 
			this.serviceControllerLogicService.ServiceName = "Quest2LogicService";
			// 
			// timerRefresh
			// 
			this.timerRefresh.Interval = 500;
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
			// 
			// QuestDBUtility
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.panelTaskOptions);
			this.Controls.Add(this.panelTasks);
			this.Controls.Add(this.statusBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "QuestDBUtility";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			((System.ComponentModel.ISupportInitialize)(this.navBarTaskGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTaskState)).EndInit();
			this.panelTasks.ResumeLayout(false);
			this.panelTaskOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numQueryTimeout)).EndInit();
			this.tabTaskOptions.ResumeLayout(false);
			this.tabPageClearDB.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericMonth)).EndInit();
			this.tabPageRestoreDB.ResumeLayout(false);
			this.tabPageInformation.ResumeLayout(false);
			this.groupBoxInformation.ResumeLayout(false);
			this.tabPageBackupDB.ResumeLayout(false);
			this.groupBoxDBSettings.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Главная точка входа для приложения.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The form is only created when no other process with the same name is running;
			// otherwise the existing window is brought forward and the program exits.
			if ( AvoidRepeatedStart() )
				Application.Run( new QuestDBUtility() );
		}
		
		private void OnTaskClearDB(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			ChangeTask( ETasks.T_ClearDB );
		}

		private void OnTaskBackupDB(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			ChangeTask( ETasks.T_BackupDB );
		}

		private void OnTaskRestoreDB(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			ChangeTask( ETasks.T_RestoreDB );
		}

		private void OnTaskInformation(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			ChangeTask( ETasks.T_Information );
		}
		
		private void ChangeTask( ETasks task )
		{
			// Clicking the task that is already selected does nothing, so re-clicking Information
			// does not reload statistics; the Refresh button does that.
			if ( currentTask != task )
			{
				currentTask = task;
				switch ( task )
				{
				case ETasks.T_ClearDB:
					m_strCurrentTaskName = "Очистка БД";
					tabTaskOptions.SelectedTab = tabPageClearDB;
					break;
				case ETasks.T_BackupDB:
					m_strCurrentTaskName = "Сохранение БД";
					tabTaskOptions.SelectedTab = tabPageBackupDB;
					break;
				case ETasks.T_RestoreDB:
					m_strCurrentTaskName = "Восстановление БД";
					tabTaskOptions.SelectedTab = tabPageRestoreDB;
					break;
				case ETasks.T_Information:
					m_strCurrentTaskName = "Информация";
					tabTaskOptions.SelectedTab = tabPageInformation;
					// Opening the Information tab immediately queries the database, blocking the
					// UI until the query returns or fails.
					GetDBInformation();
					break;
				}

				UpdateStatusBar( c_strReadyStatus );
			}
		}
		
		/// <summary>
		/// Switches between wait and normal cursor and disables both panels and the timeout spinner
		/// while busy; Invalidate forces a repaint so the change shows before a long synchronous
		/// call.
		/// </summary>
		private void SetBusyState( bool bBusy )
		{
			m_bBusy = bBusy;
			if ( m_bBusy )
				this.Cursor = Cursors.WaitCursor;
			else
				this.Cursor = Cursors.Default;
			panelTasks.Enabled = !m_bBusy;
			panelTaskOptions.Enabled = !m_bBusy;
			numQueryTimeout.Enabled = !m_bBusy;
			Invalidate();
		}

		private void UpdateStatusBar( string strStateMsg )
		{
			// Produces text of the form "<task name>: <state>".
			statusBarPanelTaskState.Text = m_strCurrentTaskName + ": " + strStateMsg;
		}
		
		private void InitializeControls()
		{
			// The designer sets a minimum of 1 for the month spinner but no maximum, so the
			// NumericUpDown default maximum of 100 applies; the timeout spinner allows 1 to 3000.
			numericMonth.Value		= 12;
			numQueryTimeout.Value	= 5;
		}

		private void buttonClearDB_Click(object sender, System.EventArgs e)
		{
			int nMonth			= Decimal.ToInt32( numericMonth.Value );
			string strCaption	= Form.ActiveForm.Text;
			string strPrompt	= string.Format( "Будут удалены события старше чем {0} месяцев. Продолжить?", nMonth );
			// The spinner value is multiplied by 60 before it is passed on; the default 5 gives
			// 300.
			int nQueryTimeout	= Decimal.ToInt32( numQueryTimeout.Value ) * 60;

			DialogResult res  = CodeProject.Dialog.MsgBox.Show(this, strPrompt, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
			// The status and busy state are set before the answer is checked, so choosing Cancel
			// still goes through the reset at the end of the method.
			UpdateStatusBar( c_strProcessStatus );
			SetBusyState( true );
			if ( res == DialogResult.OK )
			{
				try
				{
					DBProvider.ClearDatabase(nMonth, nQueryTimeout);
					// Busy state is cleared before the success box appears so the user gets a
					// normal cursor and enabled controls while reading it.
					SetBusyState( false );
					
					string strMessage = "Удаление выполнено успешно.";
					LogToEventLog( strMessage, EventLogEntryType.Information );
					CodeProject.Dialog.MsgBox.Show(this, strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch ( Exception exception )
				{
					// The short text goes into the dialog; the full text, including the exception
					// message, is logged and offered as a second dialog by ShowErrorMessage.
					string strShortMessage	= string.Format( "Не удалось удалить события из Базы Данных." );
					string strFullMessage	= strShortMessage + "\n" + exception.Message;
					LogToEventLog( strFullMessage, EventLogEntryType.Error );
					ShowErrorMessage( strShortMessage, strFullMessage, strCaption );
				}
			}
			// возвращаем состояние программы к готовности
			UpdateStatusBar( c_strReadyStatus );
			SetBusyState( false );
		}

		private void buttonBrowseBackup_Click(object sender, System.EventArgs e)
		{
			// Only an OK result copies the chosen path; cancelling leaves the text box unchanged.
			if ( saveBackupFileDlg.ShowDialog() == DialogResult.OK )
			{
				textBoxBackupPath.Text = saveBackupFileDlg.FileName;
			}
		}

		private void buttonBackup_Click(object sender, System.EventArgs e)
		{
			string strCaption	= Form.ActiveForm.Text;
			string strPath		= textBoxBackupPath.Text;

			int nQueryTimeout	= Decimal.ToInt32( numQueryTimeout.Value ) * 60;

			// выполняем проверки 
			if ( strPath == "" )
			{
				CodeProject.Dialog.MsgBox.Show(this, "Не задан путь к файлу резервной копии базы данных!", strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// запомним имя файла, по которому он был открыт
			saveBackupFileDlg.FileName = strPath;

			// saveBackupFileDlg has OverwritePrompt disabled, so overwrite confirmation happens
			// here instead, and it also covers paths typed by hand.
			if ( File.Exists( strPath ) )
			{
				if ( CodeProject.Dialog.MsgBox.Show(this, "Заменить существующий файл резервной копии?", strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK )
				{
					return;
				}
			}

			UpdateStatusBar( c_strProcessStatus );
			SetBusyState( true );
			try
			{
				// Any exception from the backup call is caught below, so the status and busy reset
				// at the end always runs.
				DBProvider.BackupDatabase(strPath, nQueryTimeout);
				SetBusyState( false );
				
				string strMessage = "Создание резервной копии выполнено успешно.";
				LogToEventLog( strMessage, EventLogEntryType.Information );
				CodeProject.Dialog.MsgBox.Show(this, strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch ( Exception exception )
			{
				string strShortMessage	= string.Format( "Не удалось создать резервную копию Базы Данных." );
				string strFullMessage	= strShortMessage + "\n" + exception.Message;
				LogToEventLog( strFullMessage, EventLogEntryType.Error );
				ShowErrorMessage( strShortMessage, strFullMessage, strCaption );
			}
			// возвращаем состояние программы к готовности
			UpdateStatusBar( c_strReadyStatus );
			SetBusyState( false );
		}

		private void buttonBrowseRestore_Click(object sender, System.EventArgs e)
		{
			if ( openBackupFileDlg.ShowDialog() == DialogResult.OK )
			{
				textBoxRestorePath.Text = openBackupFileDlg.FileName;
			}
		}

		private void buttonRestore_Click(object sender, System.EventArgs e)
		{
			string strCaption	= Form.ActiveForm.Text;
			string strPath		= textBoxRestorePath.Text;

			int nQueryTimeout	= Decimal.ToInt32( numQueryTimeout.Value ) * 60;

			// выполняем проверки 
			if ( strPath == "" )
			{
				CodeProject.Dialog.MsgBox.Show(this, "Не задан путь к файлу резервной копии базы данных!", strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// A restore needs an existing file, unlike a backup, which only confirms an overwrite.
			if ( !File.Exists( strPath ) )
			{
				CodeProject.Dialog.MsgBox.Show(this, "Путь к файлу резервной копии базы данных задан неверно!", strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// запомним имя файла, по которому он был открыт
			openBackupFileDlg.FileName = strPath;

			// Only an explicit Cancel aborts; OK or closing the box any other way continues to the
			// restore.
			if ( CodeProject.Dialog.MsgBox.Show(this, "Закройте все соединения, подключенные к восстанавливаемой базе данных.", strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel )
				return;

			UpdateStatusBar( c_strProcessStatus );
			SetBusyState( true );
			// Records whether this call itself stopped the service, so the finally block restarts
			// it only in that case and leaves an already stopped or absent service alone.
			bool isStopLogicService = false;
			try
			{
				// закрываем соединения с БД
				isStopLogicService = StopLogicServer();
				// Repaints the form between the blocking steps, because the UI thread is occupied
				// for the whole restore.
				Refresh();
				DBProvider.KillQuestConnections();
				Refresh();

				// восстанавливаем базу
				DBProvider.RestoreDatabase(strPath, nQueryTimeout);

				Refresh();

				SetBusyState( false );
				
				string strMessage = "Восстановление выполнено успешно.";
				LogToEventLog( strMessage, EventLogEntryType.Information );
				CodeProject.Dialog.MsgBox.Show(this, strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch ( Exception exception )
			{
				string strShortMessage	= string.Format( "Не удалось восстановить Базу Данных." );
				string strFullMessage	= strShortMessage + "\n" + exception.Message;
				LogToEventLog( strFullMessage, EventLogEntryType.Error );
				ShowErrorMessage( strShortMessage, strFullMessage, strCaption );
			}
			finally
			{
				// Runs after success or failure alike, so a service stopped for the restore is
				// restarted even when the restore throws.
				if (isStopLogicService)
					StartLogicService();
			}
			// возвращаем состояние программы к готовности
			UpdateStatusBar( c_strReadyStatus );
			SetBusyState( false );
		}

		private void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			GetDBInformation();
		}

		/// <summary>
		/// Uses the same busy and status pattern as the action buttons, and is also called from
		/// ChangeTask when the Information tab is opened.
		/// </summary>
		private void GetDBInformation()
		{
			string strCaption = Form.ActiveForm.Text;
			DBAccess.SDBInformation DBInfo = new DBAccess.SDBInformation();
			int nQueryTimeout = Decimal.ToInt32( numQueryTimeout.Value )*60;

			UpdateStatusBar( c_strProcessStatus );
			SetBusyState( true );
			

			try
			{
				DBProvider.GetDBInformation(ref DBInfo, nQueryTimeout);
				// m_bIsPrognose selects between a label for an estimated per-month count and one
				// for an actual count.
				if ( DBInfo.m_bIsPrognose )
					labelEventsPerMonth.Text = "Cобытий в месяц (прогноз):";
				else
					labelEventsPerMonth.Text = "Событий в месяц:";
				// "#,##0.00" keeps two decimals with group separators, so 1234.5 becomes
				// "1,234.50"; "#,0" below rounds to a whole number, so 1234.6 becomes "1,235"
				// (separators follow the current culture).
				textBoxDBSize.Text = DBInfo.m_dSize.ToString("#,##0.00");
				textBoxEventsCount.Text = DBInfo.m_nEventsCount.ToString();
				textBoxEventsPerMonth.Text = DBInfo.m_dEventPerMonth.ToString("#,0");
			}
			catch ( Exception exception )
			{
				string strShortMessage	= string.Format( "Не удалось получить информацию о базе данных." );
				string strFullMessage	= strShortMessage + "\n" + exception.Message;
				LogToEventLog( strFullMessage, EventLogEntryType.Error );
				ShowErrorMessage( strShortMessage, strFullMessage, strCaption );
			}

			UpdateStatusBar( c_strReadyStatus );
			SetBusyState( false );
		}

		/// <summary>
		/// Запускаем Quest2LogicService
		/// </summary>
		/// <returns></returns>
		private bool StartLogicService()
		{
			// Returns true only when the service exists, was stopped and has been started;
			// WaitForStatus blocks until it reports Running.
			if ((FindQuest2LogicService() == true) && (serviceControllerLogicService.Status == ServiceControllerStatus.Stopped))
			{
				serviceControllerLogicService.Start();
				serviceControllerLogicService.WaitForStatus(ServiceControllerStatus.Running);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Остонавливаем Quest2LogicService
		/// </summary>
		/// <returns></returns>
		private bool StopLogicServer()
		{
			// Returns false when the service is not installed or not running, so
			// buttonRestore_Click will not try to restart it afterwards.
			if (FindQuest2LogicService() == false)
				return false;
			
			if (serviceControllerLogicService.Status != ServiceControllerStatus.Running)
				return false;
			serviceControllerLogicService.Stop();
			serviceControllerLogicService.WaitForStatus(ServiceControllerStatus.Stopped);
			
			//Wait for mutex free.
			Mutex mutex = null;
			bool createNew = false;
			do
			{
					try
					{
							// Creating the mutex with initial ownership reports createNew true
							// only when no other handle to that name exists; until then the handle
							// is closed and the loop retries without delay, and exceptions also
							// lead to a retry.
							mutex = new Mutex(true, "Pribeza.Quest2.LogicServer", out createNew);
							// a handle to the mutex that is still held is closed, or it keeps the mutex alive
							if (!createNew)
								mutex.Close();
					}
					catch (Exception)
					{
							createNew = false;
					}
			} while (!createNew);
			// The loop exits owning the mutex, so it is released and closed here; the 500 ms sleep
			// follows before the caller continues.
			mutex.ReleaseMutex();
			mutex.Close();
			Thread.Sleep(500);
	
			return true;
		}

		private bool FindQuest2LogicService()
		{
			// Refresh updates the cached Status that the callers read right after this check; the
			// name comparison below is an exact, case-sensitive string match.
			serviceControllerLogicService.Refresh();
			ServiceController[] services = ServiceController.GetServices();
			foreach (ServiceController controller in services)
            {
                if (controller.ServiceName == serviceControllerLogicService.ServiceName)
                {
                    return true;
                }
			}
			return false;
		}

		
		/// <summary>
		/// Returns false as soon as another process with the current process name exists, after
		/// restoring and focusing its main window if it has one; returns true otherwise.
		/// </summary>
		public static bool AvoidRepeatedStart()
		{
			// Статический метод ShowWindow устанавливает окно в нормальное состояние
			const int SW_NORMAL	= 1;

			// Получите текущий истанс и его имя
			Process currentProcess	= Process.GetCurrentProcess();

			// Получите все запущенные процессы с тем же именем
			Process[] allProcesses	= Process.GetProcessesByName( currentProcess.ProcessName );
			
			// сравним имена процессов
			foreach( Process procInList in allProcesses )
			{
				// The Id test excludes the current process, which is always in the list.
				if( currentProcess.ProcessName == procInList.ProcessName
					&& currentProcess.Id != procInList.Id )
				{
					// Получите дескриптор решения окна
					IntPtr hWnd	= procInList.MainWindowHandle;
						
					// Если окно свернуто восстановим состояние окна
					if( hWnd != IntPtr.Zero )
					{
						// Skipped when the other process has no main window handle yet, but
						// startup is refused either way.
						ShowWindow( hWnd, SW_NORMAL );
						SetForegroundWindow( hWnd );
					}

					// противоположная программа. Игнорируем
					return false;
				}
			}
			// в других программах не найдено
			return true;
		}

		/// <summary>
		/// Every failure, such as a missing event source or insufficient rights, is swallowed so
		/// that logging cannot interrupt the error handling that calls it.
		/// </summary>
		public void LogToEventLog( string strMessage, EventLogEntryType EventType )
		{
			try
			{
				using ( EventLog log = new EventLog() )
				{
					log.Source = "QUEST II Database utility";
					log.WriteEntry( strMessage, EventType );
				}
			}
			catch ( Exception )
			{
				// в случае когда невозможно вывести сообщение об ошибке
				// в системный журнал - накой хрен заморачиваться и 
				// терпеть неудачу еще раз...
			}
		}
		
		/// <summary>
		/// The first dialog shows only the short text with a Yes/No question; the full text appears
		/// only on Yes.
		/// </summary>
		public void ShowErrorMessage( string strShortMsg, string strFullMsg, string strCaption )
		{
			string strAsk = "Показать полный текст ошибки?";
			DialogResult res = CodeProject.Dialog.MsgBox.Show(this, strShortMsg + "\n" + strAsk, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
			if ( res == DialogResult.Yes )
				CodeProject.Dialog.MsgBox.Show(this, strFullMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			// The dialog gets the shared DBProvider and is shown modally, blocking this form until
			// it closes.
			Form_SALogin f = new Form_SALogin( DBProvider );
			f.ShowDialog();
		}

		private void timerRefresh_Tick(object sender, System.EventArgs e)
		{
			// Each tick, at the 500 ms interval set in the designer, repaints the form.
			Invalidate();
		}
	}
}
