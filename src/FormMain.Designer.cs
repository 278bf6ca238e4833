namespace RealyBoard
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCompact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRelays = new System.Windows.Forms.TabPage();
            this.panelOutInControl1 = new RealyBoard.PanelOutInControl();
            this.tabPageTimers = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelTimers = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPageScheduler = new System.Windows.Forms.TabPage();
            this.listViewScheduler = new System.Windows.Forms.ListView();
            this.comboBoxSchedulerType = new System.Windows.Forms.ComboBox();
            this.dateTimePickerSchedulerDate = new System.Windows.Forms.DateTimePicker();
            this.comboBoxSchedulerCycle = new System.Windows.Forms.ComboBox();
            this.dateTimePickerSchedulerTime = new System.Windows.Forms.DateTimePicker();
            this.comboBoxSchedulerRelay = new System.Windows.Forms.ComboBox();
            this.comboBoxSchedulerAction = new System.Windows.Forms.ComboBox();
            this.buttonSchedulerAdd = new System.Windows.Forms.Button();
            this.buttonSchedulerRemove = new System.Windows.Forms.Button();
            this.checkBoxSchedulerEnabled = new System.Windows.Forms.CheckBox();
            this.tabPageServer = new System.Windows.Forms.TabPage();
            this.serverControl1 = new RealyBoard.ServerControl();
            this.checkBoxServerEnabled = new System.Windows.Forms.CheckBox();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelComPort = new System.Windows.Forms.Label();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.labelBoardStatus = new System.Windows.Forms.Label();
            this.labelServerPort = new System.Windows.Forms.Label();
            this.numericUpDownSettingsServerTcpPort = new System.Windows.Forms.NumericUpDown();
            this.labelServerPassword = new System.Windows.Forms.Label();
            this.textBoxSettingsServerPassword = new System.Windows.Forms.TextBox();
            this.dataGridViewRelays = new System.Windows.Forms.DataGridView();
            this.dataGridViewInputs = new System.Windows.Forms.DataGridView();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemTrayMain = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTrayCompact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTrayExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timerInputs = new System.Windows.Forms.Timer(this.components);
            this.timerScheduler = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageRelays.SuspendLayout();
            this.tabPageTimers.SuspendLayout();
            this.tabPageScheduler.SuspendLayout();
            this.tabPageServer.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSettingsServerTcpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRelays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).BeginInit();
            this.contextMenuStripTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(576, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCompact,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Text = "File";
            // 
            // toolStripMenuItemCompact
            // 
            this.toolStripMenuItemCompact.Name = "toolStripMenuItemCompact";
            this.toolStripMenuItemCompact.Text = "Compact window";
            this.toolStripMenuItemCompact.Click += new System.EventHandler(this.toolStripMenuItemCompact_Click);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Text = "Exit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCheckForUpdates});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Text = "Help";
            // 
            // toolStripMenuItemCheckForUpdates
            // 
            this.toolStripMenuItemCheckForUpdates.Name = "toolStripMenuItemCheckForUpdates";
            this.toolStripMenuItemCheckForUpdates.Text = "Check for updates";
            this.toolStripMenuItemCheckForUpdates.Click += new System.EventHandler(this.toolStripMenuItemCheckForUpdates_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRelays);
            this.tabControlMain.Controls.Add(this.tabPageTimers);
            this.tabControlMain.Controls.Add(this.tabPageScheduler);
            this.tabControlMain.Controls.Add(this.tabPageServer);
            this.tabControlMain.Controls.Add(this.tabPageSettings);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 24);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(576, 412);
            this.tabControlMain.TabIndex = 1;
            // 
            // tabPageRelays
            // 
            this.tabPageRelays.Controls.Add(this.panelOutInControl1);
            this.tabPageRelays.Name = "tabPageRelays";
            this.tabPageRelays.Text = "Relays";
            this.tabPageRelays.UseVisualStyleBackColor = true;
            // 
            // panelOutInControl1
            // 
            this.panelOutInControl1.Location = new System.Drawing.Point(3, 3);
            this.panelOutInControl1.Name = "panelOutInControl1";
            this.panelOutInControl1.TabIndex = 0;
            // 
            // tabPageTimers
            // 
            this.tabPageTimers.Controls.Add(this.flowLayoutPanelTimers);
            this.tabPageTimers.Name = "tabPageTimers";
            this.tabPageTimers.Text = "Timers";
            this.tabPageTimers.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelTimers
            // 
            this.flowLayoutPanelTimers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelTimers.Name = "flowLayoutPanelTimers";
            this.flowLayoutPanelTimers.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanelTimers.TabIndex = 0;
            // 
            // tabPageScheduler
            // 
            this.tabPageScheduler.Controls.Add(this.listViewScheduler);
            this.tabPageScheduler.Controls.Add(this.comboBoxSchedulerType);
            this.tabPageScheduler.Controls.Add(this.dateTimePickerSchedulerDate);
            this.tabPageScheduler.Controls.Add(this.comboBoxSchedulerCycle);
            this.tabPageScheduler.Controls.Add(this.dateTimePickerSchedulerTime);
            this.tabPageScheduler.Controls.Add(this.comboBoxSchedulerRelay);
            this.tabPageScheduler.Controls.Add(this.comboBoxSchedulerAction);
            this.tabPageScheduler.Controls.Add(this.buttonSchedulerAdd);
            this.tabPageScheduler.Controls.Add(this.buttonSchedulerRemove);
            this.tabPageScheduler.Controls.Add(this.checkBoxSchedulerEnabled);
            this.tabPageScheduler.Name = "tabPageScheduler";
            this.tabPageScheduler.Text = "Scheduler";
            this.tabPageScheduler.UseVisualStyleBackColor = true;
            // 
            // listViewScheduler
            // 
            this.listViewScheduler.CheckBoxes = true;
            this.listViewScheduler.FullRowSelect = true;
            this.listViewScheduler.GridLines = true;
            this.listViewScheduler.HideSelection = false;
            this.listViewScheduler.Location = new System.Drawing.Point(6, 6);
            this.listViewScheduler.MultiSelect = false;
            this.listViewScheduler.Name = "listViewScheduler";
            this.listViewScheduler.Size = new System.Drawing.Size(554, 270);
            this.listViewScheduler.TabIndex = 0;
            this.listViewScheduler.UseCompatibleStateImageBehavior = false;
            this.listViewScheduler.View = System.Windows.Forms.View.Details;
            this.listViewScheduler.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewScheduler_ItemChecked);
            // 
            // comboBoxSchedulerType
            // 
            this.comboBoxSchedulerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedulerType.Location = new System.Drawing.Point(6, 284);
            this.comboBoxSchedulerType.Name = "comboBoxSchedulerType";
            this.comboBoxSchedulerType.Size = new System.Drawing.Size(100, 21);
            this.comboBoxSchedulerType.TabIndex = 1;
            this.comboBoxSchedulerType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSchedulerType_SelectedIndexChanged);
            // 
            // dateTimePickerSchedulerDate
            // 
            this.dateTimePickerSchedulerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerSchedulerDate.Location = new System.Drawing.Point(112, 284);
            this.dateTimePickerSchedulerDate.Name = "dateTimePickerSchedulerDate";
            this.dateTimePickerSchedulerDate.Size = new System.Drawing.Size(110, 20);
            this.dateTimePickerSchedulerDate.TabIndex = 2;
            // 
            // comboBoxSchedulerCycle
            // 
            this.comboBoxSchedulerCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedulerCycle.Location = new System.Drawing.Point(228, 284);
            this.comboBoxSchedulerCycle.Name = "comboBoxSchedulerCycle";
            this.comboBoxSchedulerCycle.Size = new System.Drawing.Size(110, 21);
            this.comboBoxSchedulerCycle.TabIndex = 3;
            // 
            // dateTimePickerSchedulerTime
            // 
            this.dateTimePickerSchedulerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerSchedulerTime.Location = new System.Drawing.Point(344, 284);
            this.dateTimePickerSchedulerTime.Name = "dateTimePickerSchedulerTime";
            this.dateTimePickerSchedulerTime.ShowUpDown = true;
            this.dateTimePickerSchedulerTime.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerSchedulerTime.TabIndex = 4;
            // 
            // comboBoxSchedulerRelay
            // 
            this.comboBoxSchedulerRelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedulerRelay.Location = new System.Drawing.Point(6, 314);
            this.comboBoxSchedulerRelay.Name = "comboBoxSchedulerRelay";
            this.comboBoxSchedulerRelay.Size = new System.Drawing.Size(150, 21);
            this.comboBoxSchedulerRelay.TabIndex = 5;
            // 
            // comboBoxSchedulerAction
            // 
            this.comboBoxSchedulerAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedulerAction.Location = new System.Drawing.Point(162, 314);
            this.comboBoxSchedulerAction.Name = "comboBoxSchedulerAction";
            this.comboBoxSchedulerAction.Size = new System.Drawing.Size(110, 21);
            this.comboBoxSchedulerAction.TabIndex = 6;
            // 
            // buttonSchedulerAdd
            // 
            this.buttonSchedulerAdd.Location = new System.Drawing.Point(278, 312);
            this.buttonSchedulerAdd.Name = "buttonSchedulerAdd";
            this.buttonSchedulerAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonSchedulerAdd.TabIndex = 7;
            this.buttonSchedulerAdd.Text = "Add";
            this.buttonSchedulerAdd.UseVisualStyleBackColor = true;
            this.buttonSchedulerAdd.Click += new System.EventHandler(this.buttonSchedulerAdd_Click);
            // 
            // buttonSchedulerRemove
            // 
            this.buttonSchedulerRemove.Location = new System.Drawing.Point(359, 312);
            this.buttonSchedulerRemove.Name = "buttonSchedulerRemove";
            this.buttonSchedulerRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonSchedulerRemove.TabIndex = 8;
            this.buttonSchedulerRemove.Text = "Remove";
            this.buttonSchedulerRemove.UseVisualStyleBackColor = true;
            this.buttonSchedulerRemove.Click += new System.EventHandler(this.buttonSchedulerRemove_Click);
            // 
            // checkBoxSchedulerEnabled
            // 
            this.checkBoxSchedulerEnabled.AutoSize = true;
            this.checkBoxSchedulerEnabled.Location = new System.Drawing.Point(6, 346);
            this.checkBoxSchedulerEnabled.Name = "checkBoxSchedulerEnabled";
            this.checkBoxSchedulerEnabled.TabIndex = 9;
            this.checkBoxSchedulerEnabled.Text = "Scheduler running";
            this.checkBoxSchedulerEnabled.UseVisualStyleBackColor = true;
            this.checkBoxSchedulerEnabled.CheckedChanged += new System.EventHandler(this.checkBoxSchedulerEnabled_CheckedChanged);
            // 
            // tabPageServer
            // 
            this.tabPageServer.Controls.Add(this.serverControl1);
            this.tabPageServer.Controls.Add(this.checkBoxServerEnabled);
            this.tabPageServer.Name = "tabPageServer";
            this.tabPageServer.Text = "Server";
            this.tabPageServer.UseVisualStyleBackColor = true;
            // 
            // serverControl1
            // 
            this.serverControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverControl1.Name = "serverControl1";
            this.serverControl1.TabIndex = 1;
            // 
            // checkBoxServerEnabled
            // 
            this.checkBoxServerEnabled.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxServerEnabled.Name = "checkBoxServerEnabled";
            this.checkBoxServerEnabled.Size = new System.Drawing.Size(568, 24);
            this.checkBoxServerEnabled.TabIndex = 0;
            this.checkBoxServerEnabled.Text = "Server enabled";
            this.checkBoxServerEnabled.UseVisualStyleBackColor = true;
            this.checkBoxServerEnabled.CheckedChanged += new System.EventHandler(this.checkBoxServerEnabled_CheckedChanged);
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.AutoScroll = true;
            this.tabPageSettings.Controls.Add(this.flowLayoutPanelSettings);
            this.tabPageSettings.Controls.Add(this.labelLanguage);
            this.tabPageSettings.Controls.Add(this.comboBoxLanguage);
            this.tabPageSettings.Controls.Add(this.labelComPort);
            this.tabPageSettings.Controls.Add(this.comboBoxComPort);
            this.tabPageSettings.Controls.Add(this.buttonConnect);
            this.tabPageSettings.Controls.Add(this.labelBoardStatus);
            this.tabPageSettings.Controls.Add(this.labelServerPort);
            this.tabPageSettings.Controls.Add(this.numericUpDownSettingsServerTcpPort);
            this.tabPageSettings.Controls.Add(this.labelServerPassword);
            this.tabPageSettings.Controls.Add(this.textBoxSettingsServerPassword);
            this.tabPageSettings.Controls.Add(this.dataGridViewRelays);
            this.tabPageSettings.Controls.Add(this.dataGridViewInputs);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Text = "Settings";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelSettings
            // 
            this.flowLayoutPanelSettings.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelSettings.Name = "flowLayoutPanelSettings";
            this.flowLayoutPanelSettings.Size = new System.Drawing.Size(545, 100);
            this.flowLayoutPanelSettings.TabIndex = 0;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(6, 112);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Text = "Language:";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Location = new System.Drawing.Point(90, 109);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(110, 21);
            this.comboBoxLanguage.TabIndex = 1;
            // 
            // labelComPort
            // 
            this.labelComPort.AutoSize = true;
            this.labelComPort.Location = new System.Drawing.Point(220, 112);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.Text = "COM port:";
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.Location = new System.Drawing.Point(290, 109);
            this.comboBoxComPort.Name = "comboBoxComPort";
            this.comboBoxComPort.Size = new System.Drawing.Size(80, 21);
            this.comboBoxComPort.TabIndex = 2;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(376, 107);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(80, 23);
            this.buttonConnect.TabIndex = 3;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // labelBoardStatus
            // 
            this.labelBoardStatus.AutoSize = true;
            this.labelBoardStatus.Location = new System.Drawing.Point(462, 112);
            this.labelBoardStatus.Name = "labelBoardStatus";
            this.labelBoardStatus.Text = "Disconnected";
            // 
            // labelServerPort
            // 
            this.labelServerPort.AutoSize = true;
            this.labelServerPort.Location = new System.Drawing.Point(6, 141);
            this.labelServerPort.Name = "labelServerPort";
            this.labelServerPort.Text = "Server port:";
            // 
            // numericUpDownSettingsServerTcpPort
            // 
            this.numericUpDownSettingsServerTcpPort.Location = new System.Drawing.Point(90, 138);
            this.numericUpDownSettingsServerTcpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownSettingsServerTcpPort.Name = "numericUpDownSettingsServerTcpPort";
            this.numericUpDownSettingsServerTcpPort.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownSettingsServerTcpPort.TabIndex = 4;
            this.numericUpDownSettingsServerTcpPort.ValueChanged += new System.EventHandler(this.numericUpDownSettingsServerTcpPort_ValueChanged);
            // 
            // labelServerPassword
            // 
            this.labelServerPassword.AutoSize = true;
            this.labelServerPassword.Location = new System.Drawing.Point(220, 141);
            this.labelServerPassword.Name = "labelServerPassword";
            this.labelServerPassword.Text = "Password:";
            // 
            // textBoxSettingsServerPassword
            // 
            this.textBoxSettingsServerPassword.Location = new System.Drawing.Point(290, 138);
            this.textBoxSettingsServerPassword.Name = "textBoxSettingsServerPassword";
            this.textBoxSettingsServerPassword.Size = new System.Drawing.Size(186, 20);
            this.textBoxSettingsServerPassword.TabIndex = 5;
            this.textBoxSettingsServerPassword.UseSystemPasswordChar = true;
            this.textBoxSettingsServerPassword.TextChanged += new System.EventHandler(this.textBoxSettingsServerPassword_TextChanged);
            // 
            // dataGridViewRelays
            // 
            this.dataGridViewRelays.AllowUserToAddRows = false;
            this.dataGridViewRelays.AllowUserToDeleteRows = false;
            this.dataGridViewRelays.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewRelays.Location = new System.Drawing.Point(6, 168);
            this.dataGridViewRelays.Name = "dataGridViewRelays";
            this.dataGridViewRelays.Size = new System.Drawing.Size(542, 215);
            this.dataGridViewRelays.TabIndex = 6;
            this.dataGridViewRelays.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewSettings_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewInputs
            // 
            this.dataGridViewInputs.AllowUserToAddRows = false;
            this.dataGridViewInputs.AllowUserToDeleteRows = false;
            this.dataGridViewInputs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewInputs.Location = new System.Drawing.Point(6, 392);
            this.dataGridViewInputs.Name = "dataGridViewInputs";
            this.dataGridViewInputs.Size = new System.Drawing.Size(542, 215);
            this.dataGridViewInputs.TabIndex = 7;
            this.dataGridViewInputs.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewSettings_CurrentCellDirtyStateChanged);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStripTray;
            this.notifyIcon1.Text = "RelayBoard";
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.toolStripMenuItemTrayMain_Click);
            // 
            // contextMenuStripTray
            // 
            this.contextMenuStripTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTrayMain,
            this.toolStripMenuItemTrayCompact,
            this.toolStripMenuItemTrayExit});
            this.contextMenuStripTray.Name = "contextMenuStripTray";
            // 
            // toolStripMenuItemTrayMain
            // 
            this.toolStripMenuItemTrayMain.Name = "toolStripMenuItemTrayMain";
            this.toolStripMenuItemTrayMain.Text = "Main window";
            this.toolStripMenuItemTrayMain.Click += new System.EventHandler(this.toolStripMenuItemTrayMain_Click);
            // 
            // toolStripMenuItemTrayCompact
            // 
            this.toolStripMenuItemTrayCompact.Name = "toolStripMenuItemTrayCompact";
            this.toolStripMenuItemTrayCompact.Text = "Compact window";
            this.toolStripMenuItemTrayCompact.Click += new System.EventHandler(this.toolStripMenuItemCompact_Click);
            // 
            // toolStripMenuItemTrayExit
            // 
            this.toolStripMenuItemTrayExit.Name = "toolStripMenuItemTrayExit";
            this.toolStripMenuItemTrayExit.Text = "Exit";
            this.toolStripMenuItemTrayExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // timerInputs
            // 
            this.timerInputs.Enabled = true;
            this.timerInputs.Tick += new System.EventHandler(this.timerInputs_Tick);
            // 
            // timerScheduler
            // 
            this.timerScheduler.Interval = 500;
            this.timerScheduler.Tick += new System.EventHandler(this.timerScheduler_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 436);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "RelayBoard";
            this.Deactivate += new System.EventHandler(this.FormMain_Leave);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControlMain_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControlMain_KeyUp);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRelays.ResumeLayout(false);
            this.tabPageTimers.ResumeLayout(false);
            this.tabPageScheduler.ResumeLayout(false);
            this.tabPageScheduler.PerformLayout();
            this.tabPageServer.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSettingsServerTcpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRelays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).EndInit();
            this.contextMenuStripTray.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCompact;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCheckForUpdates;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRelays;
        internal RealyBoard.PanelOutInControl panelOutInControl1;
        private System.Windows.Forms.TabPage tabPageTimers;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTimers;
        private System.Windows.Forms.TabPage tabPageScheduler;
        internal System.Windows.Forms.ListView listViewScheduler;
        internal System.Windows.Forms.ComboBox comboBoxSchedulerType;
        internal System.Windows.Forms.DateTimePicker dateTimePickerSchedulerDate;
        internal System.Windows.Forms.ComboBox comboBoxSchedulerCycle;
        internal System.Windows.Forms.DateTimePicker dateTimePickerSchedulerTime;
        internal System.Windows.Forms.ComboBox comboBoxSchedulerRelay;
        internal System.Windows.Forms.ComboBox comboBoxSchedulerAction;
        internal System.Windows.Forms.Button buttonSchedulerAdd;
        internal System.Windows.Forms.Button buttonSchedulerRemove;
        internal System.Windows.Forms.CheckBox checkBoxSchedulerEnabled;
        private System.Windows.Forms.TabPage tabPageServer;
        public RealyBoard.ServerControl serverControl1;
        internal System.Windows.Forms.CheckBox checkBoxServerEnabled;
        private System.Windows.Forms.TabPage tabPageSettings;
        internal System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSettings;
        private System.Windows.Forms.Label labelLanguage;
        internal System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelComPort;
        internal System.Windows.Forms.ComboBox comboBoxComPort;
        internal System.Windows.Forms.Button buttonConnect;
        internal System.Windows.Forms.Label labelBoardStatus;
        private System.Windows.Forms.Label labelServerPort;
        public System.Windows.Forms.NumericUpDown numericUpDownSettingsServerTcpPort;
        private System.Windows.Forms.Label labelServerPassword;
        public System.Windows.Forms.TextBox textBoxSettingsServerPassword;
        internal System.Windows.Forms.DataGridView dataGridViewRelays;
        internal System.Windows.Forms.DataGridView dataGridViewInputs;
        internal System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTray;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTrayMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTrayCompact;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTrayExit;
        private System.Windows.Forms.Timer timerInputs;
        private System.Windows.Forms.Timer timerScheduler;
    }
}
