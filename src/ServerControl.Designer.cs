namespace RealyBoard
{
    partial class ServerControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.labelServerTx = new System.Windows.Forms.Label();
            this.pictureBoxServerTx = new System.Windows.Forms.PictureBox();
            this.labelServerRx = new System.Windows.Forms.Label();
            this.pictureBoxServerRx = new System.Windows.Forms.PictureBox();
            this.labelServerStatus = new System.Windows.Forms.Label();
            this.pictureBoxServerStatus = new System.Windows.Forms.PictureBox();
            this.labelActiveSessionsValue = new System.Windows.Forms.Label();
            this.labelActiveSessions = new System.Windows.Forms.Label();
            this.buttonClearLog = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTipServer = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerTx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerRx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelServerTx);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBoxServerTx);
            this.splitContainer1.Panel2.Controls.Add(this.labelServerRx);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBoxServerRx);
            this.splitContainer1.Panel2.Controls.Add(this.labelServerStatus);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBoxServerStatus);
            this.splitContainer1.Panel2.Controls.Add(this.labelActiveSessionsValue);
            this.splitContainer1.Panel2.Controls.Add(this.labelActiveSessions);
            this.splitContainer1.Panel2.Controls.Add(this.buttonClearLog);
            this.splitContainer1.Size = new System.Drawing.Size(560, 376);
            this.splitContainer1.SplitterDistance = 334;
            this.splitContainer1.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(560, 334);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // labelServerTx
            // 
            this.labelServerTx.AutoSize = true;
            this.labelServerTx.Location = new System.Drawing.Point(226, 13);
            this.labelServerTx.Name = "labelServerTx";
            this.labelServerTx.Size = new System.Drawing.Size(22, 13);
            this.labelServerTx.TabIndex = 50;
            this.labelServerTx.Text = "Tx:";
            // 
            // pictureBoxServerTx
            // 
            this.pictureBoxServerTx.Image = global::RealyBoard.Properties.Resources.StatusGray;
            this.pictureBoxServerTx.Location = new System.Drawing.Point(255, 10);
            this.pictureBoxServerTx.Name = "pictureBoxServerTx";
            this.pictureBoxServerTx.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxServerTx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxServerTx.TabIndex = 49;
            this.pictureBoxServerTx.TabStop = false;
            // 
            // labelServerRx
            // 
            this.labelServerRx.AutoSize = true;
            this.labelServerRx.Location = new System.Drawing.Point(160, 13);
            this.labelServerRx.Name = "labelServerRx";
            this.labelServerRx.Size = new System.Drawing.Size(23, 13);
            this.labelServerRx.TabIndex = 48;
            this.labelServerRx.Text = "Rx:";
            // 
            // pictureBoxServerRx
            // 
            this.pictureBoxServerRx.Image = global::RealyBoard.Properties.Resources.StatusGray;
            this.pictureBoxServerRx.Location = new System.Drawing.Point(189, 10);
            this.pictureBoxServerRx.Name = "pictureBoxServerRx";
            this.pictureBoxServerRx.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxServerRx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxServerRx.TabIndex = 47;
            this.pictureBoxServerRx.TabStop = false;
            // 
            // labelServerStatus
            // 
            this.labelServerStatus.AutoSize = true;
            this.labelServerStatus.Location = new System.Drawing.Point(13, 13);
            this.labelServerStatus.Name = "labelServerStatus";
            this.labelServerStatus.Size = new System.Drawing.Size(72, 13);
            this.labelServerStatus.TabIndex = 46;
            this.labelServerStatus.Text = "Server status:";
            // 
            // pictureBoxServerStatus
            // 
            this.pictureBoxServerStatus.Image = global::RealyBoard.Properties.Resources.StatusGray;
            this.pictureBoxServerStatus.Location = new System.Drawing.Point(91, 10);
            this.pictureBoxServerStatus.Name = "pictureBoxServerStatus";
            this.pictureBoxServerStatus.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxServerStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxServerStatus.TabIndex = 45;
            this.pictureBoxServerStatus.TabStop = false;
            this.pictureBoxServerStatus.MouseHover += new System.EventHandler(this.pictureBoxServerStatus_MouseHover);
            // 
            // labelActiveSessionsValue
            // 
            this.labelActiveSessionsValue.AutoSize = true;
            this.labelActiveSessionsValue.Location = new System.Drawing.Point(416, 13);
            this.labelActiveSessionsValue.Name = "labelActiveSessionsValue";
            this.labelActiveSessionsValue.Size = new System.Drawing.Size(13, 13);
            this.labelActiveSessionsValue.TabIndex = 3;
            this.labelActiveSessionsValue.Text = "0";
            // 
            // labelActiveSessions
            // 
            this.labelActiveSessions.AutoSize = true;
            this.labelActiveSessions.Location = new System.Drawing.Point(327, 13);
            this.labelActiveSessions.Name = "labelActiveSessions";
            this.labelActiveSessions.Size = new System.Drawing.Size(83, 13);
            this.labelActiveSessions.TabIndex = 2;
            this.labelActiveSessions.Text = "Active sessions:";
            // 
            // buttonClearLog
            // 
            this.buttonClearLog.Location = new System.Drawing.Point(469, 8);
            this.buttonClearLog.Name = "buttonClearLog";
            this.buttonClearLog.Size = new System.Drawing.Size(75, 23);
            this.buttonClearLog.TabIndex = 0;
            this.buttonClearLog.Text = "Clear Log";
            this.buttonClearLog.UseVisualStyleBackColor = true;
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ServerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ServerControl";
            this.Size = new System.Drawing.Size(560, 376);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerTx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerRx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label labelActiveSessions;
        private System.Windows.Forms.Button buttonClearLog;
        private System.Windows.Forms.Label labelActiveSessionsValue;
        private System.Windows.Forms.Label labelServerStatus;
        private System.Windows.Forms.PictureBox pictureBoxServerStatus;
        private System.Windows.Forms.Label labelServerTx;
        private System.Windows.Forms.PictureBox pictureBoxServerTx;
        private System.Windows.Forms.Label labelServerRx;
        private System.Windows.Forms.PictureBox pictureBoxServerRx;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolTip toolTipServer;
    }
}
