namespace MultiReaderSystem
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("デバイス情報", System.Windows.Forms.HorizontalAlignment.Center);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("ステータス", System.Windows.Forms.HorizontalAlignment.Center);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("デバッグ", System.Windows.Forms.HorizontalAlignment.Center);
            this.cmuSus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmuSusParameterSet = new System.Windows.Forms.ToolStripMenuItem();
            this.cmuSusRemoveDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.cmuSusReset = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSusRemoveDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSusParameterSet = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBack = new System.Windows.Forms.TableLayoutPanel();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeviceSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeviceMapSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSystemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMuParameterSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMuReset = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMuStatusGet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMuStatusClear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMuMessageGet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSusReset = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSusStatusGet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSusStatusClear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDeviceMap = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeviceMap = new System.Windows.Forms.Label();
            this.pnlDeviceMapInfo = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDeviceMapMap = new System.Windows.Forms.TableLayoutPanel();
            this.lvwSUs = new System.Windows.Forms.ListView();
            this.lvwMU = new System.Windows.Forms.ListView();
            this.cmuMu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmuMuParameterSet = new System.Windows.Forms.ToolStripMenuItem();
            this.cmuReset = new System.Windows.Forms.ToolStripMenuItem();
            this.lvwStatus = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblCom = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbarStatus = new MultiReaderSystem.TextProgressBar();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.cmuSus.SuspendLayout();
            this.pnlBack.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.pnlDeviceMap.SuspendLayout();
            this.pnlDeviceMapInfo.SuspendLayout();
            this.pnlDeviceMapMap.SuspendLayout();
            this.cmuMu.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmuSus
            // 
            this.cmuSus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmuSusParameterSet,
            this.cmuSusRemoveDevice,
            this.cmuSusReset});
            this.cmuSus.Name = "mnuDevice";
            this.cmuSus.Size = new System.Drawing.Size(160, 70);
            this.cmuSus.Opening += new System.ComponentModel.CancelEventHandler(this.cmuSu_Opening);
            // 
            // cmuSusParameterSet
            // 
            this.cmuSusParameterSet.Image = ((System.Drawing.Image)(resources.GetObject("cmuSusParameterSet.Image")));
            this.cmuSusParameterSet.Name = "cmuSusParameterSet";
            this.cmuSusParameterSet.Size = new System.Drawing.Size(159, 22);
            this.cmuSusParameterSet.Text = "パラメータ設定...";
            this.cmuSusParameterSet.Click += new System.EventHandler(this.mnuSusParameterWrite_Click);
            // 
            // cmuSusRemoveDevice
            // 
            this.cmuSusRemoveDevice.Image = ((System.Drawing.Image)(resources.GetObject("cmuSusRemoveDevice.Image")));
            this.cmuSusRemoveDevice.Name = "cmuSusRemoveDevice";
            this.cmuSusRemoveDevice.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.cmuSusRemoveDevice.Size = new System.Drawing.Size(159, 22);
            this.cmuSusRemoveDevice.Text = "デバイス削除";
            this.cmuSusRemoveDevice.Click += new System.EventHandler(this.mnuSusRemoveDevices_Click);
            // 
            // cmuSusReset
            // 
            this.cmuSusReset.Image = ((System.Drawing.Image)(resources.GetObject("cmuSusReset.Image")));
            this.cmuSusReset.Name = "cmuSusReset";
            this.cmuSusReset.Size = new System.Drawing.Size(159, 22);
            this.cmuSusReset.Text = "再起動";
            this.cmuSusReset.Click += new System.EventHandler(this.mnuSusReset_Click);
            // 
            // mnuSusRemoveDevice
            // 
            this.mnuSusRemoveDevice.Image = ((System.Drawing.Image)(resources.GetObject("mnuSusRemoveDevice.Image")));
            this.mnuSusRemoveDevice.Name = "mnuSusRemoveDevice";
            this.mnuSusRemoveDevice.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuSusRemoveDevice.Size = new System.Drawing.Size(159, 22);
            this.mnuSusRemoveDevice.Text = "デバイス削除";
            this.mnuSusRemoveDevice.Click += new System.EventHandler(this.mnuSusRemoveDevices_Click);
            // 
            // mnuSusParameterSet
            // 
            this.mnuSusParameterSet.Image = ((System.Drawing.Image)(resources.GetObject("mnuSusParameterSet.Image")));
            this.mnuSusParameterSet.Name = "mnuSusParameterSet";
            this.mnuSusParameterSet.Size = new System.Drawing.Size(159, 22);
            this.mnuSusParameterSet.Text = "パラメータ設定...";
            this.mnuSusParameterSet.Click += new System.EventHandler(this.mnuSusParameterWrite_Click);
            // 
            // pnlBack
            // 
            this.pnlBack.ColumnCount = 1;
            this.pnlBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBack.Controls.Add(this.mnuMain, 0, 0);
            this.pnlBack.Controls.Add(this.pnlDeviceMap, 0, 1);
            this.pnlBack.Controls.Add(this.pnlStatus, 0, 2);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.RowCount = 3;
            this.pnlBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlBack.Size = new System.Drawing.Size(684, 761);
            this.pnlBack.TabIndex = 1;
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuMu,
            this.mnuSus,
            this.mnuHelp});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(684, 24);
            this.mnuMain.TabIndex = 3;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeviceSearch,
            this.mnuDeviceMapSet,
            this.mnuSep1,
            this.mnuSystemSetting,
            this.mnuSep2,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(67, 20);
            this.mnuFile.Text = "ファイル(&F)";
            // 
            // mnuDeviceSearch
            // 
            this.mnuDeviceSearch.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeviceSearch.Image")));
            this.mnuDeviceSearch.Name = "mnuDeviceSearch";
            this.mnuDeviceSearch.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuDeviceSearch.Size = new System.Drawing.Size(205, 22);
            this.mnuDeviceSearch.Text = "デバイス検索";
            this.mnuDeviceSearch.Click += new System.EventHandler(this.mnuDeviceSearch_Click);
            // 
            // mnuDeviceMapSet
            // 
            this.mnuDeviceMapSet.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeviceMapSet.Image")));
            this.mnuDeviceMapSet.Name = "mnuDeviceMapSet";
            this.mnuDeviceMapSet.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.mnuDeviceMapSet.Size = new System.Drawing.Size(205, 22);
            this.mnuDeviceMapSet.Text = "デバイスマップ登録";
            this.mnuDeviceMapSet.Click += new System.EventHandler(this.mnuDeviceMapSet_Click);
            // 
            // mnuSep1
            // 
            this.mnuSep1.Name = "mnuSep1";
            this.mnuSep1.Size = new System.Drawing.Size(202, 6);
            // 
            // mnuSystemSetting
            // 
            this.mnuSystemSetting.Image = ((System.Drawing.Image)(resources.GetObject("mnuSystemSetting.Image")));
            this.mnuSystemSetting.Name = "mnuSystemSetting";
            this.mnuSystemSetting.Size = new System.Drawing.Size(205, 22);
            this.mnuSystemSetting.Text = "システム設定...";
            this.mnuSystemSetting.Click += new System.EventHandler(this.mnuSystemSetting_Click);
            // 
            // mnuSep2
            // 
            this.mnuSep2.Name = "mnuSep2";
            this.mnuSep2.Size = new System.Drawing.Size(202, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(205, 22);
            this.mnuExit.Text = "終了(&X)";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuMu
            // 
            this.mnuMu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMuParameterSet,
            this.mnuMuReset,
            this.mnuMuStatusGet,
            this.mnuMuStatusClear,
            this.mnuMuMessageGet});
            this.mnuMu.Name = "mnuMu";
            this.mnuMu.Size = new System.Drawing.Size(57, 20);
            this.mnuMu.Text = "MU(&M)";
            // 
            // mnuMuParameterSet
            // 
            this.mnuMuParameterSet.Image = ((System.Drawing.Image)(resources.GetObject("mnuMuParameterSet.Image")));
            this.mnuMuParameterSet.Name = "mnuMuParameterSet";
            this.mnuMuParameterSet.Size = new System.Drawing.Size(150, 22);
            this.mnuMuParameterSet.Text = "パラメータ設定...";
            this.mnuMuParameterSet.Click += new System.EventHandler(this.mnuMuParameterWrite_Click);
            // 
            // mnuMuReset
            // 
            this.mnuMuReset.Image = ((System.Drawing.Image)(resources.GetObject("mnuMuReset.Image")));
            this.mnuMuReset.Name = "mnuMuReset";
            this.mnuMuReset.Size = new System.Drawing.Size(150, 22);
            this.mnuMuReset.Text = "再起動";
            this.mnuMuReset.Click += new System.EventHandler(this.mnuMuReset_Click);
            // 
            // mnuMuStatusGet
            // 
            this.mnuMuStatusGet.Image = ((System.Drawing.Image)(resources.GetObject("mnuMuStatusGet.Image")));
            this.mnuMuStatusGet.Name = "mnuMuStatusGet";
            this.mnuMuStatusGet.Size = new System.Drawing.Size(150, 22);
            this.mnuMuStatusGet.Text = "ステータス取得";
            this.mnuMuStatusGet.Click += new System.EventHandler(this.mnuMuStatusGet_Click);
            // 
            // mnuMuStatusClear
            // 
            this.mnuMuStatusClear.Image = ((System.Drawing.Image)(resources.GetObject("mnuMuStatusClear.Image")));
            this.mnuMuStatusClear.Name = "mnuMuStatusClear";
            this.mnuMuStatusClear.Size = new System.Drawing.Size(150, 22);
            this.mnuMuStatusClear.Text = "ステータスクリア";
            this.mnuMuStatusClear.Click += new System.EventHandler(this.mnuMuStatusClear_Click);
            // 
            // mnuMuMessageGet
            // 
            this.mnuMuMessageGet.Name = "mnuMuMessageGet";
            this.mnuMuMessageGet.Size = new System.Drawing.Size(150, 22);
            this.mnuMuMessageGet.Text = "メッセージ取得";
            this.mnuMuMessageGet.Click += new System.EventHandler(this.mnuMuMessageGet_Click);
            // 
            // mnuSus
            // 
            this.mnuSus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSusParameterSet,
            this.mnuSusRemoveDevice,
            this.mnuSusReset,
            this.mnuSusStatusGet,
            this.mnuSusStatusClear});
            this.mnuSus.Name = "mnuSus";
            this.mnuSus.Size = new System.Drawing.Size(53, 20);
            this.mnuSus.Text = "SUs(&B)";
            // 
            // mnuSusReset
            // 
            this.mnuSusReset.Image = ((System.Drawing.Image)(resources.GetObject("mnuSusReset.Image")));
            this.mnuSusReset.Name = "mnuSusReset";
            this.mnuSusReset.Size = new System.Drawing.Size(159, 22);
            this.mnuSusReset.Text = "再起動";
            this.mnuSusReset.Click += new System.EventHandler(this.mnuSusReset_Click);
            // 
            // mnuSusStatusGet
            // 
            this.mnuSusStatusGet.Image = ((System.Drawing.Image)(resources.GetObject("mnuSusStatusGet.Image")));
            this.mnuSusStatusGet.Name = "mnuSusStatusGet";
            this.mnuSusStatusGet.Size = new System.Drawing.Size(159, 22);
            this.mnuSusStatusGet.Text = "ステータス取得";
            this.mnuSusStatusGet.Click += new System.EventHandler(this.mnuSusStatusGet_Click);
            // 
            // mnuSusStatusClear
            // 
            this.mnuSusStatusClear.Image = ((System.Drawing.Image)(resources.GetObject("mnuSusStatusClear.Image")));
            this.mnuSusStatusClear.Name = "mnuSusStatusClear";
            this.mnuSusStatusClear.Size = new System.Drawing.Size(159, 22);
            this.mnuSusStatusClear.Text = "ステータスクリア";
            this.mnuSusStatusClear.Click += new System.EventHandler(this.mnuSusStatusClear_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(65, 20);
            this.mnuHelp.Text = "ヘルプ(&H)";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Image = ((System.Drawing.Image)(resources.GetObject("mnuAbout.Image")));
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(151, 22);
            this.mnuAbout.Text = "バージョン情報...";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // pnlDeviceMap
            // 
            this.pnlDeviceMap.ColumnCount = 1;
            this.pnlDeviceMap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlDeviceMap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlDeviceMap.Controls.Add(this.lblDeviceMap, 0, 0);
            this.pnlDeviceMap.Controls.Add(this.pnlDeviceMapInfo, 0, 1);
            this.pnlDeviceMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeviceMap.Location = new System.Drawing.Point(3, 27);
            this.pnlDeviceMap.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlDeviceMap.Name = "pnlDeviceMap";
            this.pnlDeviceMap.RowCount = 2;
            this.pnlDeviceMap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlDeviceMap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlDeviceMap.Size = new System.Drawing.Size(678, 710);
            this.pnlDeviceMap.TabIndex = 4;
            // 
            // lblDeviceMap
            // 
            this.lblDeviceMap.AutoSize = true;
            this.lblDeviceMap.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblDeviceMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeviceMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviceMap.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblDeviceMap.Location = new System.Drawing.Point(0, 0);
            this.lblDeviceMap.Margin = new System.Windows.Forms.Padding(0);
            this.lblDeviceMap.Name = "lblDeviceMap";
            this.lblDeviceMap.Size = new System.Drawing.Size(678, 20);
            this.lblDeviceMap.TabIndex = 2;
            this.lblDeviceMap.Text = "デバイスマップ";
            // 
            // pnlDeviceMapInfo
            // 
            this.pnlDeviceMapInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pnlDeviceMapInfo.ColumnCount = 2;
            this.pnlDeviceMapInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlDeviceMapInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 294F));
            this.pnlDeviceMapInfo.Controls.Add(this.pnlDeviceMapMap, 0, 0);
            this.pnlDeviceMapInfo.Controls.Add(this.lvwStatus, 1, 0);
            this.pnlDeviceMapInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeviceMapInfo.Location = new System.Drawing.Point(0, 20);
            this.pnlDeviceMapInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDeviceMapInfo.Name = "pnlDeviceMapInfo";
            this.pnlDeviceMapInfo.RowCount = 1;
            this.pnlDeviceMapInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlDeviceMapInfo.Size = new System.Drawing.Size(678, 690);
            this.pnlDeviceMapInfo.TabIndex = 3;
            // 
            // pnlDeviceMapMap
            // 
            this.pnlDeviceMapMap.ColumnCount = 1;
            this.pnlDeviceMapMap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlDeviceMapMap.Controls.Add(this.lvwSUs, 0, 1);
            this.pnlDeviceMapMap.Controls.Add(this.lvwMU, 0, 0);
            this.pnlDeviceMapMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeviceMapMap.Location = new System.Drawing.Point(1, 1);
            this.pnlDeviceMapMap.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDeviceMapMap.Name = "pnlDeviceMapMap";
            this.pnlDeviceMapMap.RowCount = 2;
            this.pnlDeviceMapMap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.pnlDeviceMapMap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlDeviceMapMap.Size = new System.Drawing.Size(381, 688);
            this.pnlDeviceMapMap.TabIndex = 0;
            // 
            // lvwSUs
            // 
            this.lvwSUs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwSUs.ContextMenuStrip = this.cmuSus;
            this.lvwSUs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwSUs.Location = new System.Drawing.Point(0, 75);
            this.lvwSUs.Margin = new System.Windows.Forms.Padding(0);
            this.lvwSUs.Name = "lvwSUs";
            this.lvwSUs.Size = new System.Drawing.Size(381, 613);
            this.lvwSUs.TabIndex = 3;
            this.lvwSUs.UseCompatibleStateImageBehavior = false;
            this.lvwSUs.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwSUs_ItemSelectionChanged);
            this.lvwSUs.DoubleClick += new System.EventHandler(this.lvwSUs_DoubleClick);
            this.lvwSUs.Enter += new System.EventHandler(this.lvwSUs_Enter);
            this.lvwSUs.Leave += new System.EventHandler(this.lvwSUs_Leave);
            // 
            // lvwMU
            // 
            this.lvwMU.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwMU.ContextMenuStrip = this.cmuMu;
            this.lvwMU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwMU.Location = new System.Drawing.Point(0, 0);
            this.lvwMU.Margin = new System.Windows.Forms.Padding(0);
            this.lvwMU.Name = "lvwMU";
            this.lvwMU.Size = new System.Drawing.Size(381, 75);
            this.lvwMU.TabIndex = 2;
            this.lvwMU.UseCompatibleStateImageBehavior = false;
            this.lvwMU.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwMU_ItemSelectionChanged);
            this.lvwMU.DoubleClick += new System.EventHandler(this.lvwMU_DoubleClick);
            this.lvwMU.Enter += new System.EventHandler(this.lvwMU_Enter);
            this.lvwMU.Leave += new System.EventHandler(this.lvwMU_Leave);
            // 
            // cmuMu
            // 
            this.cmuMu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmuMuParameterSet,
            this.cmuReset});
            this.cmuMu.Name = "mnuDevice";
            this.cmuMu.Size = new System.Drawing.Size(151, 48);
            this.cmuMu.Opening += new System.ComponentModel.CancelEventHandler(this.cmuMu_Opening);
            // 
            // cmuMuParameterSet
            // 
            this.cmuMuParameterSet.Image = ((System.Drawing.Image)(resources.GetObject("cmuMuParameterSet.Image")));
            this.cmuMuParameterSet.Name = "cmuMuParameterSet";
            this.cmuMuParameterSet.Size = new System.Drawing.Size(150, 22);
            this.cmuMuParameterSet.Text = "パラメータ設定...";
            this.cmuMuParameterSet.Click += new System.EventHandler(this.mnuMuParameterWrite_Click);
            // 
            // cmuReset
            // 
            this.cmuReset.Image = ((System.Drawing.Image)(resources.GetObject("cmuReset.Image")));
            this.cmuReset.Name = "cmuReset";
            this.cmuReset.Size = new System.Drawing.Size(150, 22);
            this.cmuReset.Text = "再起動";
            this.cmuReset.Click += new System.EventHandler(this.mnuMuReset_Click);
            // 
            // lvwStatus
            // 
            this.lvwStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvwStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroup1.Header = "デバイス情報";
            listViewGroup1.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup1.Name = "listViewGroupInfo";
            listViewGroup2.Header = "ステータス";
            listViewGroup2.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup2.Name = "listViewGroupStatus";
            listViewGroup3.Header = "デバッグ";
            listViewGroup3.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup3.Name = "listViewGroupDebug";
            this.lvwStatus.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
            this.lvwStatus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwStatus.Location = new System.Drawing.Point(383, 1);
            this.lvwStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lvwStatus.Name = "lvwStatus";
            this.lvwStatus.Size = new System.Drawing.Size(294, 688);
            this.lvwStatus.TabIndex = 1;
            this.lvwStatus.UseCompatibleStateImageBehavior = false;
            this.lvwStatus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名前";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "値";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 140;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblCom);
            this.pnlStatus.Controls.Add(this.btnCancel);
            this.pnlStatus.Controls.Add(this.pbarStatus);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStatus.Location = new System.Drawing.Point(0, 737);
            this.pnlStatus.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(684, 24);
            this.pnlStatus.TabIndex = 5;
            this.pnlStatus.Click += new System.EventHandler(this.btnCancel_ButtonClick);
            // 
            // lblCom
            // 
            this.lblCom.AutoSize = true;
            this.lblCom.Location = new System.Drawing.Point(3, 3);
            this.lblCom.Name = "lblCom";
            this.lblCom.Size = new System.Drawing.Size(0, 18);
            this.lblCom.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(613, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_ButtonClick);
            // 
            // pbarStatus
            // 
            this.pbarStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbarStatus.Location = new System.Drawing.Point(477, 1);
            this.pbarStatus.Name = "pbarStatus";
            this.pbarStatus.Size = new System.Drawing.Size(135, 22);
            this.pbarStatus.TabIndex = 1;
            this.pbarStatus.Visible = false;
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgList.ImageSize = new System.Drawing.Size(32, 32);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 761);
            this.Controls.Add(this.pnlBack);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MultiReaderSystem ユーティリティ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.cmuSus.ResumeLayout(false);
            this.pnlBack.ResumeLayout(false);
            this.pnlBack.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlDeviceMap.ResumeLayout(false);
            this.pnlDeviceMap.PerformLayout();
            this.pnlDeviceMapInfo.ResumeLayout(false);
            this.pnlDeviceMapMap.ResumeLayout(false);
            this.cmuMu.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel pnlBack;
        private System.Windows.Forms.Label lblDeviceMap;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuSystemSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuDeviceSearch;
        private System.Windows.Forms.ToolStripMenuItem mnuDeviceMapSet;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuMu;
        private System.Windows.Forms.ToolStripMenuItem mnuMuParameterSet;
        private System.Windows.Forms.ToolStripMenuItem cmuMuParameterSet;
        private System.Windows.Forms.ToolStripMenuItem mnuSus;
        private System.Windows.Forms.ToolStripMenuItem mnuSusParameterSet;
        private System.Windows.Forms.ToolStripMenuItem mnuSusRemoveDevice;
        private System.Windows.Forms.ToolStripMenuItem cmuSusParameterSet;
        private System.Windows.Forms.ToolStripMenuItem cmuSusRemoveDevice;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripSeparator mnuSep1;
        private System.Windows.Forms.ToolStripSeparator mnuSep2;
        private System.Windows.Forms.ContextMenuStrip cmuMu;
        private System.Windows.Forms.ContextMenuStrip cmuSus;
        private System.Windows.Forms.TableLayoutPanel pnlDeviceMap;
        private System.Windows.Forms.TableLayoutPanel pnlDeviceMapInfo;
        private System.Windows.Forms.TableLayoutPanel pnlDeviceMapMap;
        private System.Windows.Forms.ListView lvwSUs;
        private System.Windows.Forms.ListView lvwMU;
        private System.Windows.Forms.ListView lvwStatus;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Button btnCancel;
        private MultiReaderSystem.TextProgressBar pbarStatus;
        private System.Windows.Forms.Label lblCom;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ToolStripMenuItem mnuSusReset;
        private System.Windows.Forms.ToolStripMenuItem cmuSusReset;
        private System.Windows.Forms.ToolStripMenuItem mnuMuReset;
        private System.Windows.Forms.ToolStripMenuItem cmuReset;
        private System.Windows.Forms.ToolStripMenuItem mnuMuStatusGet;
        private System.Windows.Forms.ToolStripMenuItem mnuMuStatusClear;
        private System.Windows.Forms.ToolStripMenuItem mnuMuMessageGet;
        private System.Windows.Forms.ToolStripMenuItem mnuSusStatusGet;
        private System.Windows.Forms.ToolStripMenuItem mnuSusStatusClear;
    }
}
